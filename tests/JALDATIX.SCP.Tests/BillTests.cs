/*
 * Runs the order, order line, shipment, receipt and invoice controllers against the database that
 * ScpEntities opens. Each test inserts rows under its own bill numbers, through a controller save
 * method, Db.Add or raw SQL. It then checks that the different lookups land on the same record,
 * that updates persist when read back, and that deletes and updates touch only the targeted row.
 * Most tests add a neighbour under a similar bill number, so a query that matches too broadly
 * would show.
 */
using System;
using System.Linq;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models.ScpEntity;
using Xunit;

namespace JALDATIX.SCP.Tests
{
    /// <summary>
    /// Purchase orders and their lines, shipments, receipts, invoices.
    /// </summary>
    public class BillTests
    {
        [Fact]
        public void PurchaseOrderIsFoundChangedAndDeleted()
        {
            // UpdatePOState inserts both orders here; PO-T1B shares the vendor and the prefix, so
            // the counts and the delete below can be checked against it.
            POController.UpdatePOState(new TF_PO { BillNum = "PO-T1", VendId = "V-T1", State = 1, BillTime = DateTime.Now });
            POController.UpdatePOState(new TF_PO { BillNum = "PO-T1B", VendId = "V-T1", State = 1, BillTime = DateTime.Now });
            var po = POController.GetlistByBillNum("PO-T1");

            Assert.Equal("PO-T1", POController.GetlistByID(po.UID).BillNum);
            Assert.Equal("PO-T1", POController.GetPOModel(po.UID).BillNum);
            Assert.Equal(po.UID, POController.GetPOAlllistByBillNum("PO-T1").UID);
            Assert.Equal(po.UID, POController.GetlistByBillNum(new V_POAll { BillNum = "PO-T1" }).Single().UID);
            Assert.Equal(po.UID, POController.GetASNlist("PO-T1", "V-T1").UID);
            Assert.Equal(2, POController.GetASNlist().Count(p => p.VendId == "V-T1"));
            Assert.Equal(2, POController.Getlist().Count(p => p.BillNum.StartsWith("PO-T1")));

            // The test expects this call to move State from 1 to 2; UpdateOrderByUID below takes
            // the new state first and the key second, as the 5 shows.
            POController.UpdatePOOBybillno(po);
            Assert.Equal(2, POController.GetlistByID(po.UID).State);
            POController.UpdateOrderByUID(5, po.UID);
            Assert.Equal(5, POController.GetlistByID(po.UID).State);

            // After the delete the order is gone both by key and by number, while PO-T1B, with the
            // same prefix and vendor, is still found.
            POController.DeletePO(po);
            Assert.Null(POController.GetlistByID(po.UID));
            Assert.Null(POController.GetlistByBillNum("PO-T1"));
            Assert.NotNull(POController.GetlistByBillNum("PO-T1B"));
        }

        [Fact]
        public void PurchaseOrderLinesAreFoundAndDeleted()
        {
            Db.Add(new TA_VENDER { VendId = "V-T2", VendName = "Vendor T2" });
            // Both lines belong to bill PO-T2 and differ only by ERP line number, the key
            // GetDetaillistBybillidandline uses below.
            Db.Add(new TF_PO_DETAIL { BillNum = "PO-T2", ErpLineNum = 1, PartCode = "P-1", UmConv = 1 },
                new TF_PO_DETAIL { BillNum = "PO-T2", ErpLineNum = 2, PartCode = "P-2", UmConv = 1 });

            Assert.Equal(new[] { 1, 2 }, PODetailController.GetDetaillistByBillNum("PO-T2").Select(d => d.ErpLineNum).OrderBy(n => n));
            Assert.Equal(2, PODetailController.GetDetaillistBybillnos("PO-T2").Count);
            var line = PODetailController.GetDetaillistBybillidandline("PO-T2", 2);
            Assert.Equal("P-2", line.PartCode);
            Assert.Equal("P-2", PODetailController.GetDetaillistByuid(line.UID).PartCode);
            Assert.Equal("Vendor T2", PODetailController.GetlistBySupplierCode("V-T2").VendName);
            Assert.Equal("PO-T2", PODetailController.GetlistByBillNum("PO-T2").BillNum);

            PODetailController.Delete(line);
            Assert.Null(PODetailController.GetDetaillistByuid(line.UID));
            Assert.Equal(1, PODetailController.GetDetaillistByBillNum("PO-T2").Single().ErpLineNum);
        }

        [Fact]
        public void ShipmentAndItsLinesAreFoundChangedAndDeleted()
        {
            ShipDetailController.UpdateShip(new TF_ASN { BillNum = "ASN-T3", PoBillNum = "PO-T3", VendId = "V-T3", OperName = "a", BillTime = DateTime.Now });
            ShipDetailController.UpdateShip(new TF_ASN { BillNum = "ASN-T3B", PoBillNum = "PO-T3", VendId = "V-T3", OperName = "a", BillTime = DateTime.Now });
            Db.Add(new TF_ASN_DETAIL { BillNum = "ASN-T3", PoBillNum = "PO-T3", PoLineNum = 1, PartCode = "P-1" },
                new TF_ASN_DETAIL { BillNum = "ASN-T3", PoBillNum = "PO-T3", PoLineNum = 2, PartCode = "P-2" });
            var asn = ShipDetailController.GetlistByBillNo("ASN-T3");

            Assert.Equal("ASN-T3", ASNController.GetDetaillistByuid(asn.UID).BillNum);
            Assert.Equal(asn.UID, ASNController.GetASNlist("PO-T3", "V-T3").UID);
            Assert.Equal(asn.UID, ShipDetailController.GetBillShiplistByBillNo("ASN-T3").UID);
            Assert.Equal("P-1", ASNController.GetASNlistDetail("PO-T3").PartCode);
            Assert.Equal("P-1", ShipDetailController.GetDeatillistByBillNo("ASN-T3").PartCode);
            Assert.Equal("ASN-T3", ShipDetailController.GetlistByBillNum("ASN-T3").BillNum);
            Assert.Equal("P-2", ASNController.GetASNlistDetailByLine("ASN-T3", 2).PartCode);

            asn.OperName = "b";
            ShipDetailController.UpdateShip(asn);
            Assert.Equal("b", ASNController.GetDetaillistByuid(asn.UID).OperName);

            ShipController.DeleteById(asn.UID);
            Assert.Null(ASNController.GetDetaillistByuid(asn.UID));
            // Deleting a key that is already gone is expected to return without an exception,
            // since an exception would fail the test.
            ShipController.DeleteById(asn.UID);
        }

        [Fact]
        public void ReceiptsAreReadAndChangedThroughTheirViews()
        {
            // These rows carry only BillNum. RC-T4B is on two detail rows, so the lookup by that
            // number below must cope with more than one match.
            Db.Sql("INSERT INTO \"TB_RECEIVE\" (\"BillNum\") VALUES ('RC-T4'); INSERT INTO \"TB_RECEIVE_DETAIL\" (\"BillNum\") VALUES ('RC-T4'), ('RC-T4B'), ('RC-T4B')");

            Assert.Equal("RC-T4", ReceiveController.GetlistByBillNum("RC-T4").BillNum);
            var detail = ReceiveDetailController.GetlistByBillNum("RC-T4");
            detail.BillNum = "RC-T4C";
            ReceiveDetailController.UpdateReceive(detail);

            Assert.Equal(detail.UID, ReceiveDetailController.GetlistByBillNum("RC-T4C").UID);
            Assert.Null(ReceiveDetailController.GetlistByBillNum("RC-T4"));
            // The detail lookup is expected to return one of the duplicate RC-T4B rows rather than
            // fail.
            Assert.NotNull(ReceiveDetailController.GetlistByBillNum("RC-T4B"));
        }

        [Fact]
        public void InvoicesAreReadAndTheirStateAndRemarkSet()
        {
            Db.Add(new TB_INVOICE { BillNum = "IV-T5", InvoiceNum = "N-1", VendId = "V-T5", State = 1 },
                new TB_INVOICE { BillNum = "IV-T5B", InvoiceNum = "N-2", VendId = "V-T5", State = 1 });
            Db.Sql("INSERT INTO \"TB_INVOICE_DETAIL\" (\"BillNum\") VALUES ('IV-T5'), ('IV-T5'), ('IV-T5B')");

            Assert.Equal("IV-T5", InvoiceController.GetDataByBillInvoice("IV-T5").Single().BillNum);
            Assert.Equal("IV-T5", InvoiceController.GetDataByBillInvoiceDetailModel("IV-T5").BillNum);
            Assert.Equal("IV-T5", InvoiceController.GetBillInvoiceByBillNum("IV-T5").BillNum);
            Assert.Equal(2, InvoiceDetailController.GetDataByBillInvoiceDetail("IV-T5").Count);
            Assert.Equal("IV-T5", InvoiceDetailController.GetDataByBillInvoiceDetailModel("IV-T5").BillNum);
            Assert.Equal("IV-T5", InvoiceDetailController.GetDataByBillInvoiceDetailBillNum("IV-T5").BillNum);

            var invoice = InvoiceController.GetDataByBillInvoiceBillNum("IV-T5");
            // UpdateData takes the new state first, UpdateDataRemark sets Remark on the passed
            // invoice, and UpdateDataReason writes Remark by bill number.
            InvoiceController.UpdateData(3, invoice);
            Assert.Equal(3, InvoiceController.GetDataByBillInvoiceBillNum("IV-T5").State);
            InvoiceController.UpdateDataRemark("checked", invoice);
            Assert.Equal("checked", InvoiceController.GetDataByBillInvoiceBillNum("IV-T5").Remark);
            InvoiceController.UpdateDataReason("rejected", "IV-T5");
            // After the reason is written, the state set earlier and the invoice number are
            // expected to be unchanged.
            invoice = InvoiceController.GetDataByBillInvoiceBillNum("IV-T5");
            Assert.Equal("rejected", invoice.Remark);
            Assert.Equal(3, invoice.State);
            Assert.Equal("N-1", invoice.InvoiceNum);
            // The neighbour's remark stays null, so the update by bill number matched IV-T5 only.
            Assert.Null(InvoiceController.GetDataByBillInvoiceBillNum("IV-T5B").Remark);
        }
    }
}
