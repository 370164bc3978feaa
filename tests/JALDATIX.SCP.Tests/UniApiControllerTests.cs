using System;
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.Enums;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models.UniApiEntity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALDATIX.SCP.Tests
{
    public class UniApiControllerTests
    {
        private static readonly TF_PO Po = new TF_PO { BillNum = "PO-UNI", VendId = "V-UNI", OperName = "oper", BillTime = new DateTime(2026, 1, 2), ErpBillNum = "ERP-UNI", Buyer = "buyer", BuyerPhone = "123", ModType = "M" };

        [Fact]
        public void CreateByPoLineCarriesBillAndLineFields()
        {
            var line = new TF_PO_DETAIL { PartCode = "P-1", BillQty = 5, PoUnit = "PC", LocUnit = "EA", DueDate = new DateTime(2026, 2, 3), ErpLineNum = 7, Price = 1.5m, PackQty = 10, Currency = "CNY", UmConv = 2 };

            var api = UniApiController.CreateBy(Po, line, UniApiType.DeletePo);

            Assert.Equal("DeletePo", api.InterfaceType);
            Assert.Equal("WmsPo", api.TableName);
            Assert.Equal("PO-UNI", api.BillNum);
            Assert.Equal("P-1", api.PartCode);
            Assert.Equal(5, api.Qty);
            Assert.Equal(7, api.ErpLineNum);
            Assert.Equal("ERP-UNI", api.ErpBillNum);
            Assert.Equal(new DateTime(2026, 2, 3), api.ValidDate);
            Assert.Equal("buyer", api.Buyer);
            Assert.Equal(2, api.UmConv);
        }
    }
}
