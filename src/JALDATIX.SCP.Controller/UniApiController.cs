/*
 * Turns purchase-order, ASN, barcode and invoice lines into TS_UNI_API interface records, and
 * stages or queries those records in a ScpEntities context. Every CreateBy overload first resolves
 * a table name through GetTableName. It then copies header fields from the bill and line fields
 * from the detail, stamping PutTime with ScpCache.GetServerTime(). The single-detail overloads
 * only build the object, which the caller stages with AddApiData or AddApiDataList on its own
 * context. The list overload opens its own context and saves each line itself. GetNewInterfaceList
 * reads records still in the initial state, and RemoveList and AddHisList stage deletions and
 * history inserts on a context the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.Enums;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models.UniApiEntity;

namespace JALDATIX.SCP.Controller
{
    /// <summary>
    /// UniApi表
    /// </summary>
    public static class UniApiController
    {
        /// <summary>
        /// 删除列表数据
        /// </summary>
        /// <param name="db">总wcs实体</param>
        /// <param name="uniApiList">unabi实体列表</param>
        public static void RemoveList(ScpEntities db, List<TS_UNI_API> uniApiList)
        {
            // The removal is only staged on db; nothing here calls SaveChanges, so the caller's
            // save decides when it is written.
            db.TS_UNI_API.RemoveRange(uniApiList);
        }

        /// <summary>
        /// 添加历史记录列表
        /// </summary>
        /// <param name="db">总wcs实体</param>
        /// <param name="uniApiHisList">Unapi历史表的实体列表</param>
        public static void AddHisList(ScpEntities db, List<TS_UNI_API_HIS> uniApiHisList)
        {
            // Like RemoveList, this only stages the history rows on the given context and leaves
            // saving to the caller.
            db.TS_UNI_API_HIS.AddRange(uniApiHisList);
        }

        /// <summary>
        /// 添加API
        /// </summary>
        /// <param name="wdb"></param>
        /// <param name="apiData"></param>
        public static void AddApiData(ScpEntities wdb, TS_UNI_API apiData)
        {
            // Staging only; the record built by a single-detail CreateBy overload reaches the
            // database when the caller saves wdb.
            wdb.TS_UNI_API.Add(apiData);
        }

        /// <summary>
        /// 添加API列表.
        /// </summary>
        /// <param name="wdb">The database.</param>
        /// <param name="apiDataList">The public list.</param>
        public static void AddApiDataList(ScpEntities wdb, List<TS_UNI_API> apiDataList)
        {
            // Stages the whole list in one call; the caller still has to save wdb.
            wdb.TS_UNI_API.AddRange(apiDataList);
        }

        /// <summary>
        /// 类型和统一接口抽象表名的 转换.
        /// </summary>
        /// <param name="uniApiType">Type of the uni API.</param>
        /// <returns>WmsTableName.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">uniApiType - null</exception>
        public static WmsTableName GetTableName(UniApiType uniApiType)
        {
            // All four supported types map to WmsPo; for example, DeleteAsn gives WmsPo, stored by
            // the callers as the text "WmsPo". Any other UniApiType throws, so a CreateBy call
            // with such a type fails before it reads any bill field.
            switch (uniApiType)
            {
                case UniApiType.DeletePo:
                    return WmsTableName.WmsPo;
                case UniApiType.DeleteAsn:
                    return WmsTableName.WmsPo;
                case UniApiType.DeleteInvoice:
                    return WmsTableName.WmsPo;
                case UniApiType.DeleteMto:
                    return WmsTableName.WmsPo;
                default:
                    throw new ArgumentOutOfRangeException("uniApiType", uniApiType, null);
            }
        }

        /// <summary>
        /// 根据单据的单据明细，创建统一的API接口模型
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="detail"></param>
        /// <param name="uniApiType"></param>
        /// <returns></returns>
        public static TS_UNI_API CreateBy(TF_PO bill, TF_PO_DETAIL detail, UniApiType uniApiType)
        {
            // Resolved first so that an unsupported type throws before the record is built.
            var table = GetTableName(uniApiType);
            // BillType and SubBillType are fixed to POWAIT/NOMAL whatever uniApiType is. Batch,
            // VendBatch, SourceBillNum, Attn and Receiver are set to empty strings.
            // detail.UmConv.Value throws InvalidOperationException when UmConv is null.
            var uniApi = new TS_UNI_API()
            {
                InterfaceType = uniApiType.ToString(),
                TableName = table.ToString(),
                BillNum = bill.BillNum,
                PartCode = detail.PartCode,
                Batch = "",
                Qty = detail.BillQty,
                PoUnit = detail.PoUnit,
                LocUnit = detail.LocUnit,
                State = detail.State,
                CreateOper = bill.OperName,
                CreateTime = bill.BillTime,
                PutTime = ScpCache.GetServerTime(),
                VendId = bill.VendId,
                BillType = (int)PoBillType.POWAIT,
                SubBillType = (int)PoBillSubType.NOMAL,
                ValidDate = detail.DueDate,
                ErpBillNum = bill.ErpBillNum,
                ErpLineNum = detail.ErpLineNum,
                //UNI_API接口负责获取10位批次，但是采购入库单上没有，这里组编码统一
                VendBatch = "",
                SourceBillNum = "",
                Price = detail.Price,
                PackQty = detail.PackQty,
                Currency = detail.Currency,
                Attn = "",
                Buyer = bill.Buyer,
                BuyerPhone = bill.BuyerPhone,
                ModType = bill.ModType,
                Receiver = "",
                UmConv = detail.UmConv.Value
            };
            // The record is not attached to any context; pass it to AddApiData or AddApiDataList
            // to store it.
            return uniApi;
        }

        /// <summary>
        /// 根据单据的单据明细，创建统一的API接口模型-删除订单-列表
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="detail"></param>
        /// <param name="uniApiType"></param>
        /// <returns></returns>
        public static TS_UNI_API CreateBy(TF_PO bill, List<TF_PO_DETAIL> detail, UniApiType uniApiType)
        {
            var table = GetTableName(uniApiType);
            // One instance is created before the loop, and every iteration overwrites its fields.
            var uniApi = new TS_UNI_API();
            // Uses its own context from EntitiesFactory, separate from any context the caller
            // holds, and disposes it when the using block ends.
            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                // With an empty detail list nothing is saved, and the method returns a TS_UNI_API
                // whose fields are all left at their defaults.
                foreach (var item in detail)
                {
                    uniApi.InterfaceType = uniApiType.ToString();
                    uniApi.TableName = table.ToString();
                    uniApi.BillNum = bill.BillNum;
                    uniApi.Batch = string.Empty;
                    uniApi.CreateOper = bill.OperName;
                    uniApi.CreateTime = bill.BillTime;
                    uniApi.PutTime = ScpCache.GetServerTime();
                    uniApi.VendId = bill.VendId;
                    uniApi.BillType = (int)PoBillType.POWAIT;
                    uniApi.SubBillType = (int)PoBillSubType.NOMAL;
                    //UNI_API接口负责获取10位批次，但是采购入库单上没有，这里组编码统一
                    uniApi.VendBatch = string.Empty;
                    uniApi.SourceBillNum = string.Empty;
                    uniApi.Attn = "";
                    uniApi.Buyer = bill.Buyer;
                    uniApi.BuyerPhone = bill.BuyerPhone;
                    uniApi.ModType = bill.ModType;
                    uniApi.Receiver = "";
                    uniApi.PartCode = item.PartCode;
                    uniApi.Qty = item.BillQty;
                    uniApi.PoUnit = item.PoUnit;
                    uniApi.LocUnit = item.LocUnit;
                    uniApi.State = item.State;
                    uniApi.ValidDate = item.DueDate;
                    // Here ErpBillNum takes bill.BillNum, while the single-detail PO overload
                    // takes bill.ErpBillNum.
                    uniApi.ErpBillNum = bill.BillNum;
                    uniApi.ErpLineNum = item.ErpLineNum;
                    uniApi.Price = item.Price;
                    uniApi.PackQty = item.PackQty;
                    uniApi.Currency = item.Currency;
                    // If UmConv is null this throws before Add, and the lines saved in earlier
                    // iterations stay in the database.
                    uniApi.UmConv = item.UmConv.Value;
                    // Add and SaveChanges run once per item, so each line is written as the loop
                    // goes rather than in one batch at the end.
                    db.TS_UNI_API.Add(uniApi);
                    db.SaveChanges();
                }
            }
            // Returns the shared instance, which holds the values of the last item in the list.
            return uniApi;
        }

        /// <summary>
        /// Creates the uniAPI by.
        /// </summary>
        /// <param name="bill">The bill.</param>
        /// <param name="detail">The detail.</param>
        /// <param name="uniApiType">Typeom uniAPI.</param>
        /// <returns>TS_UNI_API.</returns>
        public static TS_UNI_API CreateBy(TF_ASN bill, TF_ASN_DETAIL detail, UniApiType uniApiType)
        {
            // Throws for an unsupported type before any ASN field is read.
            var table = GetTableName(uniApiType);
            // Batch, VendBatch and ProduceDate (as ValidDate) come from the ASN line. ErpBillNum
            // and ErpLineNum point back to the purchase order through bill.PoBillNum and
            // detail.PoLineNum. SourceBillNum, Attn and Receiver are not set, and UmConv.Value
            // throws when the line's UmConv is null.
            TS_UNI_API uniApi = new TS_UNI_API()
            {
                InterfaceType = uniApiType.ToString(),
                TableName = table.ToString(),
                BillNum = bill.BillNum,
                PartCode = detail.PartCode,
                Batch = detail.Batch,
                Qty = detail.BillQty,
                PoUnit = detail.PoUnit,
                LocUnit = detail.LocUnit,
                State = detail.State,
                CreateOper = bill.OperName,
                CreateTime = bill.BillTime,
                PutTime = ScpCache.GetServerTime(),
                VendId = bill.VendId,
                BillType = (int)AsnBillType.ASN,
                SubBillType = (int)AsnBillSubType.NOMAL,
                ValidDate = detail.ProduceDate,
                ErpBillNum = bill.PoBillNum,
                ErpLineNum = detail.PoLineNum,
                VendBatch = detail.VendBatch,
                Price = detail.Price,
                PackQty = detail.PackQty,
                Currency = detail.Currency,
                UmConv = detail.UmConv.Value
            };
            return uniApi;
        }

        /// <summary>
        /// Creates the by.
        /// </summary>
        /// <param name="bill">The bill.</param>
        /// <param name="detail">The detail.</param>
        /// <param name="uniApiType">Typeom uniAPI.</param>
        /// <returns>TS_UNI_API.</returns>
        public static TS_UNI_API CreateBy(TF_ASN bill, TS_BARCODE detail, UniApiType uniApiType)
        {
            // Same type check as the other overloads, run before the barcode is read.
            var table = GetTableName(uniApiType);
            // The barcode supplies Barcode, Qty and PoBillLine (as ErpLineNum), and FullBarCode
            // goes into SourceBillNum. Price, Currency and UmConv are not set, so no nullable
            // value is read here.
            TS_UNI_API uniApi = new TS_UNI_API()
            {
                Barcode = detail.BarCode,
                InterfaceType = uniApiType.ToString(),
                TableName = table.ToString(),
                BillNum = bill.BillNum,
                PartCode = detail.PartCode,
                Batch = detail.Batch,
                Qty = detail.Qty,
                PoUnit = detail.PoUnit,
                LocUnit = detail.LocUnit,
                State = detail.State,
                CreateOper = bill.OperName,
                CreateTime = bill.BillTime,
                PutTime = ScpCache.GetServerTime(),
                VendId = bill.VendId,
                BillType = (int)AsnBillType.ASN,
                SubBillType = (int)AsnBillSubType.NOMAL,
                ValidDate = detail.ProduceDate,
                ErpBillNum = bill.PoBillNum,
                ErpLineNum = detail.PoBillLine,
                VendBatch = detail.VendBatch,
                SourceBillNum = detail.FullBarCode,
                PackQty = detail.PackQty
            };
            return uniApi;
        }

        /// <summary>
        /// 根据单据的单据明细，创建统一的API接口模型
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="detail"></param>
        /// <param name="uniApiType"></param>
        /// <returns></returns>
        public static TS_UNI_API CreateBy(TB_INVOICE bill, TB_INVOICE_DETAIL detail, UniApiType uniApiType)
        {
            // Same type check, so an unsupported type fails before the invoice fields are read.
            var table = GetTableName(uniApiType);
            // Uses the ASN bill-type constants. ErpBillNum comes from the invoice line's
            // PoBillNum, not from the header. The header adds InvoiceNum, and the line adds Tax
            // and TaxAmt. UmConv is not set.
            TS_UNI_API uniApi = new TS_UNI_API()
            {
                InterfaceType = uniApiType.ToString(),
                TableName = table.ToString(),
                BillNum = bill.BillNum,
                PartCode = detail.PartCode,
                Batch = "",
                Qty = detail.Qty,
                PoUnit = detail.PoUnit,
                LocUnit = detail.LocUnit,
                State = detail.State,
                CreateOper = bill.OperName,
                CreateTime = bill.BillTime,
                PutTime = ScpCache.GetServerTime(),
                VendId = bill.VendId,
                BillType = (int)AsnBillType.ASN,
                SubBillType = (int)AsnBillSubType.NOMAL,
                ValidDate = detail.ProduceDate,
                ErpBillNum = detail.PoBillNum,
                ErpLineNum = detail.PoLineNum,
                //UNI_API接口负责获取10位批次，但是采购入库单上没有，这里组编码统一
                VendBatch = "",
                SourceBillNum = "",
                Price = detail.Price,
                PackQty = detail.PackQty,
                Currency = detail.Currency,
                Invoice = bill.InvoiceNum,
                Tax = detail.Tax,
                TaxAmt = detail.TaxAmt
            };
            return uniApi;
        }

        /// <summary>
        /// 获取新的接口
        /// </summary>
        /// <returns></returns>
        public static List<TS_UNI_API> GetNewInterfaceList(ScpEntities wdb)
        {
            // Only records whose State equals WcsDataStatus.INITIAL are returned, in ascending UID
            // order. ToList runs the query at once, and the result is an empty list when none
            // match.
            return wdb.TS_UNI_API.Where(p => p.State == (int)WcsDataStatus.INITIAL).OrderBy(p => p.UID).ToList();
        }
    }
}
