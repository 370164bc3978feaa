-- JALDATIX SCP 数据库结构 (PostgreSQL)
DROP TABLE IF EXISTS "TF_PO", "TF_PO_DETAIL", "TF_ASN", "TF_ASN_DETAIL", "TB_INVOICE", "TB_INVOICE_DETAIL", "TB_RECEIVE", "TB_RECEIVE_DETAIL", "TA_VENDER", "TA_VEND_USER", "TA_PART", "TA_Info", "TB_PublicData", "TB_PlanMonth", "TS_UNI_API", "TS_UNI_API_HIS" CASCADE;

CREATE TABLE "TF_PO" ("UID" serial PRIMARY KEY, "BillNum" text, "VendId" text, "State" int, "OperName" text, "BillTime" timestamp, "ErpBillNum" text, "Buyer" text, "BuyerPhone" text, "ModType" text);
CREATE TABLE "TF_PO_DETAIL" ("UID" serial PRIMARY KEY, "BillNum" text, "ErpLineNum" int, "PartCode" text, "BillQty" numeric, "PoUnit" text, "LocUnit" text, "State" int, "DueDate" timestamp, "Price" numeric, "PackQty" numeric, "Currency" text, "UmConv" numeric);
CREATE TABLE "TF_ASN" ("UID" serial PRIMARY KEY, "BillNum" text, "PoBillNum" text, "VendId" text, "OperName" text, "BillTime" timestamp);
CREATE TABLE "TF_ASN_DETAIL" ("UID" serial PRIMARY KEY, "BillNum" text, "PoBillNum" text, "PoLineNum" int, "PartCode" text, "Batch" text, "BillQty" numeric, "PoUnit" text, "LocUnit" text, "State" int, "ProduceDate" timestamp, "VendBatch" text, "Price" numeric, "PackQty" numeric, "Currency" text, "UmConv" numeric);
CREATE TABLE "TB_INVOICE" ("UID" serial PRIMARY KEY, "BillNum" text, "InvoiceNum" text, "VendId" text, "State" int, "Remark" text, "OperName" text, "BillTime" timestamp);
CREATE TABLE "TB_INVOICE_DETAIL" ("UID" serial PRIMARY KEY, "BillNum" text, "PartCode" text, "Qty" numeric, "PoUnit" text, "LocUnit" text, "State" int, "ProduceDate" timestamp, "PoBillNum" text, "PoLineNum" int, "Price" numeric, "PackQty" numeric, "Currency" text, "Tax" numeric, "TaxAmt" numeric);
CREATE TABLE "TB_RECEIVE" ("UID" serial PRIMARY KEY, "BillNum" text);
CREATE TABLE "TB_RECEIVE_DETAIL" ("UID" serial PRIMARY KEY, "BillNum" text);
CREATE TABLE "TA_VENDER" ("UID" serial PRIMARY KEY, "VendId" text, "VendName" text, "Email" text);
CREATE TABLE "TA_VEND_USER" ("UID" serial PRIMARY KEY);
CREATE TABLE "TA_PART" ("UID" serial PRIMARY KEY, "PartCode" text);
CREATE TABLE "TA_Info" ("ID" serial PRIMARY KEY);
CREATE TABLE "TB_PublicData" ("ID" serial PRIMARY KEY);
CREATE TABLE "TB_PlanMonth" ("ID" serial PRIMARY KEY, "IsSend" text, "SendTime" timestamp);
CREATE TABLE "TS_UNI_API" ("UID" serial PRIMARY KEY, "InterfaceType" text, "TableName" text, "BillNum" text, "PartCode" text, "Batch" text, "Barcode" text, "Qty" numeric, "PoUnit" text, "LocUnit" text, "State" int, "CreateOper" text, "CreateTime" timestamp, "PutTime" timestamp, "VendId" text, "BillType" int, "SubBillType" int, "ValidDate" timestamp, "ErpBillNum" text, "ErpLineNum" int, "VendBatch" text, "SourceBillNum" text, "Price" numeric, "PackQty" numeric, "Currency" text, "Attn" text, "Buyer" text, "BuyerPhone" text, "ModType" text, "Receiver" text, "UmConv" numeric, "Invoice" text, "Tax" numeric, "TaxAmt" numeric);
CREATE TABLE "TS_UNI_API_HIS" ("UID" serial PRIMARY KEY);

CREATE VIEW "V_POAll" AS SELECT "UID", "BillNum" FROM "TF_PO";
CREATE VIEW "V_POAllDetail" AS SELECT "UID", "BillNum" FROM "TF_PO_DETAIL";
CREATE VIEW "V_BillShip" AS SELECT "UID", "BillNum" AS "Bill" FROM "TF_ASN";
CREATE VIEW "V_BillShipDetail" AS SELECT "UID", "BillNum" FROM "TF_ASN_DETAIL";
CREATE VIEW "V_BillInvoice" AS SELECT "UID", "BillNum" FROM "TB_INVOICE";
CREATE VIEW "V_BillInvoiceDetail" AS SELECT "UID", "BillNum" FROM "TB_INVOICE_DETAIL";
CREATE VIEW "V_Receive" AS SELECT "UID", "BillNum" FROM "TB_RECEIVE";
CREATE VIEW "V_ReceiveDetail" AS SELECT "UID", "BillNum" FROM "TB_RECEIVE_DETAIL";
CREATE VIEW "V_Info" AS SELECT "ID" FROM "TA_Info";
