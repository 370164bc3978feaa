using System;
using System.Linq;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models.ScpEntity;
using Xunit;

namespace JALDATIX.SCP.Tests
{
    /// <summary>
    /// J1-J5: purchase orders and their lines, shipments, receipts, invoices.
    /// </summary>
    public class BillTests
    {
        [Fact]
        public void PurchaseOrderIsFoundChangedAndDeleted()
        {
            POController.UpdatePOState(new TF_PO { BillNum = "PO-J1", VendId = "V-J1", State = 1, BillTime = DateTime.Now });
            POController.UpdatePOState(new TF_PO { BillNum = "PO-J1B", VendId = "V-J1", State = 1, BillTime = DateTime.Now });
            var po = POController.GetlistByBillNum("PO-J1");

            Assert.Equal("PO-J1", POController.GetlistByID(po.UID).BillNum);
            Assert.Equal("PO-J1", POController.GetPOModel(po.UID).BillNum);
            Assert.Equal(po.UID, POController.GetPOAlllistByBillNum("PO-J1").UID);
            Assert.Equal(po.UID, POController.GetlistByBillNum(new V_POAll { BillNum = "PO-J1" }).Single().UID);
            Assert.Equal(po.UID, POController.GetASNlist("PO-J1", "V-J1").UID);
            Assert.Equal(2, POController.GetASNlist().Count(p => p.VendId == "V-J1"));
            Assert.Equal(2, POController.Getlist().Count(p => p.BillNum.StartsWith("PO-J1")));

            POController.UpdatePOOBybillno(po);
            Assert.Equal(2, POController.GetlistByID(po.UID).State);
            POController.UpdateOrderByUID(5, po.UID);
            Assert.Equal(5, POController.GetlistByID(po.UID).State);

            POController.DeletePO(po);
            Assert.Null(POController.GetlistByID(po.UID));
            Assert.Null(POController.GetlistByBillNum("PO-J1"));
            Assert.NotNull(POController.GetlistByBillNum("PO-J1B"));
        }

        [Fact]
        public void PurchaseOrderLinesAreFoundAndDeleted()
        {
            Db.Add(new TA_VENDER { VendId = "V-J2", VendName = "Vendor J2" });
            Db.Add(new TF_PO_DETAIL { BillNum = "PO-J2", ErpLineNum = 1, PartCode = "P-1", UmConv = 1 },
                new TF_PO_DETAIL { BillNum = "PO-J2", ErpLineNum = 2, PartCode = "P-2", UmConv = 1 });

            Assert.Equal(new[] { 1, 2 }, PODetailController.GetDetaillistByBillNum("PO-J2").Select(d => d.ErpLineNum).OrderBy(n => n));
            Assert.Equal(2, PODetailController.GetDetaillistBybillnos("PO-J2").Count);
            var line = PODetailController.GetDetaillistBybillidandline("PO-J2", 2);
            Assert.Equal("P-2", line.PartCode);
            Assert.Equal("P-2", PODetailController.GetDetaillistByuid(line.UID).PartCode);
            Assert.Equal("Vendor J2", PODetailController.GetlistBySupplierCode("V-J2").VendName);
            Assert.Equal("PO-J2", PODetailController.GetlistByBillNum("PO-J2").BillNum);

            PODetailController.Delete(line);
            Assert.Null(PODetailController.GetDetaillistByuid(line.UID));
            Assert.Equal(1, PODetailController.GetDetaillistByBillNum("PO-J2").Single().ErpLineNum);
        }

        [Fact]
        public void ShipmentAndItsLinesAreFoundChangedAndDeleted()
        {
            ShipDetailController.UpdateShip(new TF_ASN { BillNum = "ASN-J3", PoBillNum = "PO-J3", VendId = "V-J3", OperName = "a", BillTime = DateTime.Now });
            ShipDetailController.UpdateShip(new TF_ASN { BillNum = "ASN-J3B", PoBillNum = "PO-J3", VendId = "V-J3", OperName = "a", BillTime = DateTime.Now });
            Db.Add(new TF_ASN_DETAIL { BillNum = "ASN-J3", PoBillNum = "PO-J3", PoLineNum = 1, PartCode = "P-1" },
                new TF_ASN_DETAIL { BillNum = "ASN-J3", PoBillNum = "PO-J3", PoLineNum = 2, PartCode = "P-2" });
            var asn = ShipDetailController.GetlistByBillNo("ASN-J3");

            Assert.Equal("ASN-J3", ASNController.GetDetaillistByuid(asn.UID).BillNum);
            Assert.Equal(asn.UID, ASNController.GetASNlist("PO-J3", "V-J3").UID);
            Assert.Equal(asn.UID, ShipDetailController.GetBillShiplistByBillNo("ASN-J3").UID);
            Assert.Equal("P-1", ASNController.GetASNlistDetail("PO-J3").PartCode);
            Assert.Equal("P-1", ShipDetailController.GetDeatillistByBillNo("ASN-J3").PartCode);
            Assert.Equal("ASN-J3", ShipDetailController.GetlistByBillNum("ASN-J3").BillNum);
            Assert.Equal("P-2", ASNController.GetASNlistDetailByLine("ASN-J3", 2).PartCode);

            asn.OperName = "b";
            ShipDetailController.UpdateShip(asn);
            Assert.Equal("b", ASNController.GetDetaillistByuid(asn.UID).OperName);

            ShipController.DeleteById(asn.UID);
            Assert.Null(ASNController.GetDetaillistByuid(asn.UID));
            ShipController.DeleteById(asn.UID);
        }

        [Fact]
        public void ReceiptsAreReadAndChangedThroughTheirViews()
        {
            Db.Sql("INSERT INTO \"TB_RECEIVE\" (\"BillNum\") VALUES ('RC-J4'); INSERT INTO \"TB_RECEIVE_DETAIL\" (\"BillNum\") VALUES ('RC-J4'), ('RC-J4B'), ('RC-J4B')");

            Assert.Equal("RC-J4", ReceiveController.GetlistByBillNum("RC-J4").BillNum);
            var detail = ReceiveDetailController.GetlistByBillNum("RC-J4");
            detail.BillNum = "RC-J4C";
            ReceiveDetailController.UpdateReceive(detail);

            Assert.Equal(detail.UID, ReceiveDetailController.GetlistByBillNum("RC-J4C").UID);
            Assert.Null(ReceiveDetailController.GetlistByBillNum("RC-J4"));
            Assert.NotNull(ReceiveDetailController.GetlistByBillNum("RC-J4B"));
        }

        [Fact]
        public void InvoicesAreReadAndTheirStateAndRemarkSet()
        {
            Db.Add(new TB_INVOICE { BillNum = "IV-J5", InvoiceNum = "N-1", VendId = "V-J5", State = 1 },
                new TB_INVOICE { BillNum = "IV-J5B", InvoiceNum = "N-2", VendId = "V-J5", State = 1 });
            Db.Sql("INSERT INTO \"TB_INVOICE_DETAIL\" (\"BillNum\") VALUES ('IV-J5'), ('IV-J5'), ('IV-J5B')");

            Assert.Equal("IV-J5", InvoiceController.GetDataByBillInvoice("IV-J5").Single().BillNum);
            Assert.Equal("IV-J5", InvoiceController.GetDataByBillInvoiceDetailModel("IV-J5").BillNum);
            Assert.Equal("IV-J5", InvoiceController.GetBillInvoiceByBillNum("IV-J5").BillNum);
            Assert.Equal(2, InvoiceDetailController.GetDataByBillInvoiceDetail("IV-J5").Count);
            Assert.Equal("IV-J5", InvoiceDetailController.GetDataByBillInvoiceDetailModel("IV-J5").BillNum);
            Assert.Equal("IV-J5", InvoiceDetailController.GetDataByBillInvoiceDetailBillNum("IV-J5").BillNum);

            var invoice = InvoiceController.GetDataByBillInvoiceBillNum("IV-J5");
            InvoiceController.UpdateData(3, invoice);
            Assert.Equal(3, InvoiceController.GetDataByBillInvoiceBillNum("IV-J5").State);
            InvoiceController.UpdateDataRemark("checked", invoice);
            Assert.Equal("checked", InvoiceController.GetDataByBillInvoiceBillNum("IV-J5").Remark);
            InvoiceController.UpdateDataReason("rejected", "IV-J5");
            invoice = InvoiceController.GetDataByBillInvoiceBillNum("IV-J5");
            Assert.Equal("rejected", invoice.Remark);
            Assert.Equal(3, invoice.State);
            Assert.Equal("N-1", invoice.InvoiceNum);
            Assert.Null(InvoiceController.GetDataByBillInvoiceBillNum("IV-J5B").Remark);
        }
    }
}
