/*
 * Takes one bill number as its only argument. It passes a purchase order header to
 * POController.UpdatePOState and adds two order lines straight through a ScpEntities context. It
 * then prints the orders and that bill's lines, hands the order and lines to
 * UniApiController.CreateBy as a DeletePo, and prints the interface records that
 * GetNewInterfaceList yields.
 */
using System;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.Enums;
using JALDATIX.SCP.Models.ScpEntity;

namespace JALDATIX.SCP.Example
{
    /// <summary>
    /// 示例：录入一张采购订单及其两行明细，列出订单和明细，生成删除该订单的统一接口记录并列出新的接口记录
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Anything but exactly one argument prints the usage text to standard error and exits
            // with code 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <bill number>");
                return 1;
            }
            string billNum = args[0];
            POController.UpdatePOState(new TF_PO { BillNum = billNum, VendId = "V001", State = 1, OperName = "admin", BillTime = DateTime.Now, ErpBillNum = "ERP-" + billNum, Buyer = "Zhang" });
            // SaveDb has to run inside this block: the two Add calls only stage the rows, and
            // disposing the context without saving drops them.
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                _db.TF_PO_DETAIL.Add(new TF_PO_DETAIL { BillNum = billNum, ErpLineNum = 1, PartCode = "PART-A", BillQty = 100, PoUnit = "PC", LocUnit = "PC", DueDate = DateTime.Today.AddDays(7), Price = 2.5m, PackQty = 10, Currency = "CNY", UmConv = 1 });
                _db.TF_PO_DETAIL.Add(new TF_PO_DETAIL { BillNum = billNum, ErpLineNum = 2, PartCode = "PART-B", BillQty = 40, PoUnit = "BOX", LocUnit = "PC", DueDate = DateTime.Today.AddDays(14), Price = 12m, PackQty = 4, Currency = "CNY", UmConv = 4 });
                EntitiesFactory.SaveDb(_db);
            }

            Console.WriteLine("Orders:");
            foreach (var po in POController.Getlist())
            {
                Console.WriteLine("  UID {0}  {1}", po.UID, po.BillNum);
            }
            // These lines are fetched once and reused as the input to CreateBy, so the records are
            // built from the same lines that were printed.
            var lines = PODetailController.GetDetaillistByBillNum(billNum);
            Console.WriteLine("Lines of {0}:", billNum);
            foreach (var line in lines)
            {
                Console.WriteLine("  line {0}  {1}  qty {2} {3}  price {4} {5}", line.ErpLineNum, line.PartCode, line.BillQty, line.PoUnit, line.Price, line.Currency);
            }

            UniApiController.CreateBy(POController.GetlistByBillNum(billNum), lines, UniApiType.DeletePo);
            Console.WriteLine("New interface records:");
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // The loop stays inside the using block so the records are read while this context
                // is still open.
                foreach (var api in UniApiController.GetNewInterfaceList(_db))
                {
                    Console.WriteLine("  UID {0}  {1} {2}  bill {3} line {4}  {5}  qty {6}", api.UID, api.InterfaceType, api.TableName, api.BillNum, api.ErpLineNum, api.PartCode, api.Qty);
                }
            }
            return 0;
        }
    }
}
