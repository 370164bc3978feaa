/*
 * Checks how UniApiController builds a TS_UNI_API record from a bill header plus an order line,
 * shipment line, barcode or invoice line, and how the interface type maps to a table name. It also
 * checks the order of calls for storing records: add, save, list, then remove them and add history
 * rows, and save again.
 */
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
        /// <summary>
        /// This header is shared by both tests that build order records.
        /// </summary>
        private static readonly TF_PO Po = new TF_PO { BillNum = "PO-UNI", VendId = "V-UNI", OperName = "oper", BillTime = new DateTime(2026, 1, 2), ErpBillNum = "ERP-UNI", Buyer = "buyer", BuyerPhone = "123", ModType = "M" };

        [Fact]
        public void CreateByPoLineCarriesBillAndLineFields()
        {
            var line = new TF_PO_DETAIL { PartCode = "P-1", BillQty = 5, PoUnit = "PC", LocUnit = "EA", DueDate = new DateTime(2026, 2, 3), ErpLineNum = 7, Price = 1.5m, PackQty = 10, Currency = "CNY", UmConv = 2 };

            var api = UniApiController.CreateBy(Po, line, UniApiType.DeletePo);

            // The interface type is stored as the enum member's name, and the table name as the
            // WmsTableName name mapped from that type.
            Assert.Equal("DeletePo", api.InterfaceType);
            Assert.Equal("WmsPo", api.TableName);
            Assert.Equal((int)PoBillType.POWAIT, api.BillType);
            Assert.Equal("PO-UNI", api.BillNum);
            Assert.Equal("P-1", api.PartCode);
            Assert.Equal(5, api.Qty);
            Assert.Equal(7, api.ErpLineNum);
            Assert.Equal("ERP-UNI", api.ErpBillNum);
            // ValidDate comes from the line's DueDate, and ErpBillNum comes from the header.
            Assert.Equal(new DateTime(2026, 2, 3), api.ValidDate);
            Assert.Equal("buyer", api.Buyer);
            Assert.Equal(2, api.UmConv);
        }

        [Fact]
        public void RecordsAreStoredListedAndMovedToHistory()
        {
            var asn = new TF_ASN { BillNum = "ASN-UNI", PoBillNum = "PO-UNI", VendId = "V-UNI", BillTime = DateTime.Now };
            var invoice = new TB_INVOICE { BillNum = "IV-UNI", InvoiceNum = "N-UNI", VendId = "V-UNI", BillTime = DateTime.Now };
            var fromAsnLine = UniApiController.CreateBy(asn, new TF_ASN_DETAIL { PartCode = "P-A", Batch = "B-1", PoLineNum = 3, VendBatch = "VB", UmConv = 4 }, UniApiType.DeleteAsn);
            var fromBarcode = UniApiController.CreateBy(asn, new TS_BARCODE { BarCode = "BC-1", FullBarCode = "FULL-BC-1", PartCode = "P-B", Qty = 6, PoBillLine = 4 }, UniApiType.DeleteAsn);
            var fromInvoiceLine = UniApiController.CreateBy(invoice, new TB_INVOICE_DETAIL { PartCode = "P-C", PoBillNum = "PO-UNI", PoLineNum = 5, Tax = 0.13m, TaxAmt = 1.3m }, UniApiType.DeleteInvoice);
            // A shipment line's order number and line become ErpBillNum and ErpLineNum, with
            // UmConv as a decimal. A barcode feeds FullBarCode into SourceBillNum and PoBillLine
            // into ErpLineNum. An invoice feeds the header's InvoiceNum into Invoice.
            Assert.Equal(new object[] { "DeleteAsn", "ASN-UNI", "PO-UNI", 3, "B-1", "VB", 4m }, new object[] { fromAsnLine.InterfaceType, fromAsnLine.BillNum, fromAsnLine.ErpBillNum, fromAsnLine.ErpLineNum, fromAsnLine.Batch, fromAsnLine.VendBatch, fromAsnLine.UmConv });
            Assert.Equal(new object[] { "BC-1", "FULL-BC-1", "P-B", 6m, 4 }, new object[] { fromBarcode.Barcode, fromBarcode.SourceBillNum, fromBarcode.PartCode, fromBarcode.Qty, fromBarcode.ErpLineNum });
            Assert.Equal(new object[] { "DeleteInvoice", "N-UNI", "PO-UNI", 5, 0.13m, 1.3m }, new object[] { fromInvoiceLine.InterfaceType, fromInvoiceLine.Invoice, fromInvoiceLine.ErpBillNum, fromInvoiceLine.ErpLineNum, fromInvoiceLine.Tax, fromInvoiceLine.TaxAmt });

            var lines = new List<TF_PO_DETAIL> { new TF_PO_DETAIL { PartCode = "P-1", ErpLineNum = 1, UmConv = 1 }, new TF_PO_DETAIL { PartCode = "P-2", ErpLineNum = 2, UmConv = 1 } };
            // The list overload runs twice on parallel threads over the same header and lines, and
            // each result is expected to carry the last line, P-2.
            Assert.All(Enumerable.Range(0, 2).AsParallel().Select(i => UniApiController.CreateBy(Po, lines, UniApiType.DeletePo)), a => Assert.Equal("P-2", a.PartCode));
            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                UniApiController.AddApiData(db, fromAsnLine);
                UniApiController.AddApiDataList(db, new List<TS_UNI_API> { fromBarcode, fromInvoiceLine });
                db.SaveChanges();

                var newList = UniApiController.GetNewInterfaceList(db);
                // Besides the three records added here, the list is expected to hold two P-1 and
                // two P-2 records, in ascending UID order, with the first four of order type.
                Assert.Equal(new[] { "P-1", "P-1", "P-2", "P-2", "P-A", "P-B", "P-C" }, newList.Select(a => a.PartCode).OrderBy(p => p));
                Assert.Equal(newList.Select(a => a.UID).OrderBy(uid => uid), newList.Select(a => a.UID));
                Assert.All(newList.Take(4), a => Assert.Equal((int)PoBillType.POWAIT, a.BillType));

                // Moving to history removes each record and adds one history row for it, all
                // committed by one SaveChanges. Afterwards no new records remain and history holds
                // exactly seven rows.
                UniApiController.RemoveList(db, newList);
                UniApiController.AddHisList(db, newList.Select(a => new TS_UNI_API_HIS()).ToList());
                db.SaveChanges();
                Assert.Empty(UniApiController.GetNewInterfaceList(db));
                Assert.Equal(7, db.TS_UNI_API_HIS.Count());
            }
        }

        [Fact]
        public void GetTableNameThrowsForAnUnmappedType()
        {
            // DeleteMto also maps to WmsPo, and a value outside the enum throws
            // ArgumentOutOfRangeException.
            Assert.Equal(WmsTableName.WmsPo, UniApiController.GetTableName(UniApiType.DeleteMto));
            Assert.Throws<ArgumentOutOfRangeException>(() => UniApiController.GetTableName((UniApiType)99));
        }
    }
}
