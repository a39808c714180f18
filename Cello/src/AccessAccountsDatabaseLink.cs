/*
 * Connects the application to an external accounts database on SQL Server, chosen by this record's
 * DatabaseName field. It pushes contractors, agencies, addresses and cost centres through
 * insert/edit and delete stored procedures, and it reads purchase and sales accounts back into
 * local records. Postings are staged: rows go into a *_TRN_TEMP table under one reference, an
 * UPDATE changes their status, and a DELETE by that reference removes them when posting fails.
 * Allocations are staged in SL_ or PL_ALLOCATION_TEMP under a group ID, then run through
 * AA_TRN_MULTI_ALLOCATE_S. New staging IDs are read as a table's MAX plus one before the inserts.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Cello
{
    /// <summary>
    /// One accounts-database link, identified by the ID handed to the base class. Almost every
    /// method resolves its connection string from the DatabaseName field at call time, so a change
    /// to that field redirects later calls. Most methods create their own DataObject rather than
    /// sharing a connection or transaction. A multi-step posting therefore runs as separate
    /// statements, and the Clear* methods are what remove staged rows after a failed step.
    /// </summary>
    internal class AccessAccountsDatabaseLink : AccountsDatabaseLink
    {
        private static string ACCESS_DATABASELOGIN = "MSTR";
        /// <summary>
        /// Prefix for the progress text that ImportContractor and ImportAgency pass to the base
        /// class before each row is imported; the imported name is appended, as in
        /// MESSAGE_IMPORTING + fullName.
        /// </summary>
        private const string MESSAGE_IMPORTING = "Importing contractor: ";
        private const string QUERY_ISACTIVEDB = "SELECT coad_usersort1 FROM sys_comp_address";
        /// <summary>
        /// Counts customer rows in SL_Accounts whose CUCODE equals a local agency's Reference.
        /// DoesAgencyExist treats any count above zero as present, and SynchronizeAgency turns that
        /// into the edit flag (0) rather than the insert flag (1).
        /// </summary>
        private const string QUERY_DOESAGENCYEXIST = "SELECT Count(CU_PRIMARY) FROM SL_Accounts WHERE CUCODE = @param";
        /// <summary>
        /// Reads every customer with its contact names for ImportAgencies. The inner join to
        /// SL_ACCOUNTS2 on CU_PRIMARY_2 means that a customer with no matching SL_ACCOUNTS2 row is
        /// not returned, so it is not imported.
        /// </summary>
        private const string QUERY_LISTAGENCIES = "SELECT CUCODE, CUNAME, CUADDRESS, CUPOSTCODE, CU_COUNTRY, CU_ADDRESS_USER1, CU_ADDRESS_USER2, CUPHONE, CUPHONE2, CUCONTACT, CUFAX, CU_EMAIL, CU_CONTACT_FIRSTNAME, CU_CONTACT_SURNAME FROM SL_ACCOUNTS, SL_ACCOUNTS2 WHERE SL_Accounts2.CU_PRIMARY_2 = CU_PRIMARY";
        private const string QUERY_DOESAGENCYADDRESSEXIST = "SELECT Count(SL_AD_PRIMARY) FROM SL_ADDRESSES WHERE AD_USERTEXT1 = @param";
        private const string QUERY_GETAGENCYADDRESSNUM = "SELECT AD_CODE FROM SL_ADDRESSES WHERE AD_USERTEXT1 = @param";
        private const string ACCESS_TABLENAME = "SYS_COMP_ADDRESS";
        private const string ACCESS_FLAGTEXT = "ACTIVE";
        /// <summary>
        /// Reads every supplier with bank and user-sort fields for ImportContractors. The join to
        /// PL_Accounts2 supplies SU_IBAN_NO; because it is an inner join, suppliers without a
        /// PL_Accounts2 row are left out.
        /// </summary>
        private const string QUERY_LISTCONTRACTORS = "SELECT SUCODE, SUNAME, SU_CONTACT_TITLE, SUADDRESS,SU_ADDRESS_USER1, SU_ADDRESS_USER2, SUPOSTCODE, SU_COUNTRY, SUPHONE, SUFAX, SU_BANK_SORT, SU_BANK_AC_NO, SU_BANK_AC_NAME, SU_BANK_BACSREF, SU_BANK_BANKNAME, SU_EMAIL, SUUSER1, SUUSER2, SUUSER3, PL_Accounts2.SU_IBAN_NO FROM PL_Accounts, PL_Accounts2 WHERE PL_Accounts2.SU_PRIMARY_2 = SU_PRIMARY";
        /// <summary>
        /// Supplier-account existence check that DoesContractorExist uses when
        /// Setting.Global.ResourceNominalLedger is off.
        /// </summary>
        private const string QUERY_DOESCONTRACTOREXIST = "SELECT Count(SU_PRIMARY) FROM PL_Accounts WHERE SUCODE = @param";
        /// <summary>
        /// Resource existence check that DoesContractorExist uses when ResourceNominalLedger is on.
        /// The code compared is again the contractor's Reference.
        /// </summary>
        private const string QUERY_DOESRESOURCEEXIST = "SELECT Count(PRCODE)FROM PRC_PRICE_RECS WHERE PRCODE = @param";
        /// <summary>
        /// Used by DoesCostCentreExist with the cost centre name that the caller passes to
        /// SynchronizeCostCentre.
        /// </summary>
        private const string QUERY_DOESCOSTCENTREEXIST = "SELECT Count(CC_CODE) FROM CST_COSTCENTRE WHERE CC_CODE = @param";
        /// <summary>
        /// GetTempTableID chooses one of these three from its LedgerList argument and adds one to
        /// the highest ID found to name a new journal batch.
        /// </summary>
        private const string QUERY_MAXNLID = "SELECT MAX(NL_TRAN_ID) FROM NL_TRN_TEMP";
        private const string QUERY_MAXPLID = "SELECT MAX(PL_TRAN_ID) FROM PL_TRN_TEMP";
        private const string QUERY_MAXSLID = "SELECT MAX(SL_TRAN_ID) FROM SL_TRN_TEMP";
        /// <summary>
        /// Invoice existence check for the sales-ledger mode. While
        /// createAgencyInvoiceAsSalesOrders is set, DoesAgencyInvoiceExist uses the sales-order
        /// query instead.
        /// </summary>
        private const string QUERY_SALESLEDGER_DOESAGENCYINVOICEEXIST = "SELECT Count(ST_PRIMARY) FROM SL_TRANSACTIONS WHERE ST_HEADER_REF = @param";
        /// <summary>
        /// Stages one sales-ledger invoice line when createAgencyInvoiceAsSalesOrders is false.
        /// Rows start at status 0 and SL_CURRENCY_RATE_CHNGED at 1. PostAgencyInvoice later moves
        /// every row with the same SL_TRAN_REFERENCE to status 2, and ClearAgencyInvoice deletes
        /// rows by that same column.
        /// </summary>
        private const string QUERY_SALESLEDGER_CREATEAGENCYINVOICE = " INSERT INTO "
                + "SL_TRN_TEMP("
                        + "SL_TRAN_ID, "
                        + "SL_DETAIL_LINE_NO, "
                        + "SL_STATUS_TEMP, "
                        + " SL_USER_ID, "
                        + " SL_TRANSACTION_TYPE, "
                        + "SL_CUSTOMER_CODE, "
                        + " SL_TRAN_REFERENCE, "
                        + "SL_TRAN_DATE, "
                        + "SL_TRAN_DESCRIPTION, "
                        + "SL_DETAIL_ANALYSIS_CODE, "
                        + "SL_DETAIL_HOME_VALUE, "
                        + "SL_DETAIL_DESCRIPTION, "
                        + "SL_DO_NOT_BATCH, "
                        + "SL_CURRENCY_RATE_CHNGED) "
                + "VALUES("
                        + "@param_invoiceID, "
                        + "@param_lineNo, "
                        + "0, "
                        + "@param_user, "
                        + "@param_type, "
                        + "@param_agency, "
                        + "@param_invoiceRef, "
                        + "@param_date, "
                        + "@param_header, "
                        + "@param_nominal, "
                        + "@param_value, "
                        + "@param_detail, "
                        + "@param_donotbatch, "
                        + "1)";
        /// <summary>
        /// Moves all staged rows of one reference to status 2 in a single statement, so every line
        /// of an invoice must be inserted before this runs.
        /// </summary>
        private const string QUERY_SALESLEDGER_POSTAGENCYINVOICE = "UPDATE sl_trn_temp SET sl_status_temp = 2 WHERE (sl_tran_reference = @param)";
        /// <summary>
        /// Removes the staged rows of a reference whatever their status. It is used after a failed
        /// post so that no partial invoice stays in SL_TRN_TEMP.
        /// </summary>
        private const string QUERY_SALESLEDGER_CLEARAGENCYINVOICE = "DELETE FROM sl_trn_temp WHERE (sl_tran_reference = @param)";
        /// <summary>
        /// IsSalesLedgerNominalCodeValid runs this before any invoice or payment line is staged. A
        /// count of zero makes the caller stop with ERROR_SALESLEDGERNOMINALCODEINVALID.
        /// </summary>
        private const string QUERY_VALIDATESALELEDGERNOMAC = "SELECT COUNT(SACODE) FROM SL_ANALYSIS WHERE SACODE = @param";
        /// <summary>
        /// CreateAgencyInvoice uses this to check both the standard and the zero VAT code from the
        /// global settings before it stages any line.
        /// </summary>
        private const string QUERY_VALIDATEVATCODE = "SELECT Count(VAT_CODE) FROM SYS_VATCONTROL WHERE VAT_CODE = @param";
        /// <summary>
        /// Highest sales-ledger temp transaction ID. GetMaxIDFromAgencyInvoiceTable returns it, or
        /// 0 for an empty table, and CreateAgencyInvoice adds one.
        /// </summary>
        private const string QUERY_SALESLEDGER_GETLASTTEMPTRANID = "SELECT MAX(SL_TRAN_ID) AS Num FROM SL_TRN_TEMP";
        /// <summary>
        /// Nominal journal line written by PostContractorPaymentLine. Every column is a parameter,
        /// so the status, contra and batch flags come from that method. The lines of one journal
        /// share NL_TRAN_ID and differ by NL_DETAIL_LINE_NO, and AA_PROCESS_NL_TRN_TEMP_S later
        /// processes them by that ID.
        /// </summary>
        private const string QUERY_NOMINALLEDGER_CREATECONTRACTORPAYMENTLINE = " INSERT INTO [NL_TRN_TEMP](  NL_TRAN_ID  ,NL_DETAIL_LINE_NO  ,NL_STATUS_TEMP  ,NL_USER_ID  ,NL_MODULE  ,NL_TRANSACTION_TYPE  ,NL_GROSS_CONTRA  ,NL_TRAN_REFERENCE  ,NL_CURRENCYSYMBOL  ,NL_CURRENCYCODE  ,NL_CURRENCY_TYPE  ,NL_CURRENCY_RATE  ,NL_TRANSACTION_DATE  ,NL_DESCRIPTION   ,NL_CREDIT_DEBIT_TRANSACTION  ,NL_JOURNAL_ACCOUNT   ,NL_HOME_TRANSACTION_VALUE  ,NL_CURRENCY_GROSS  ,NL_DETAIL_DATE  ,NL_DETAIL_JNL_REFERENCE  ,NL_DETAIL_DESCRIPTION  ,NL_POST_CONTRA  ,NL_DO_NOT_BATCH )  " +
                                                                                      "VALUES ( @NL_TRAN_ID ,@NL_DETAIL_LINE_NO ,@NL_STATUS_TEMP ,@NL_USER_ID ,@NL_MODULE ,@NL_TRANSACTION_TYPE ,@NL_GROSS_CONTRA ,@NL_TRAN_REFERENCE ,@NL_CURRENCYSYMBOL ,@NL_CURRENCYCODE ,@NL_CURRENCY_TYPE ,@NL_CURRENCY_RATE ,@NL_TRANSACTION_DATE ,@NL_DESCRIPTION ,@NL_CREDIT_DEBIT_TRANSACTION ,@NL_JOURNAL_ACCOUNT ,@NL_HOME_TRANSACTION_VALUE ,@NL_CURRENCY_GROSS ,@NL_DETAIL_DATE ,@NL_DETAIL_JNL_REFERENCE ,@NL_DETAIL_DESCRIPTION ,@NL_POST_CONTRA ,@NL_DO_NOT_BATCH )";

        /// <summary>
        /// Transaction-type codes for the sales ledger. AddAgencyInvoiceLine's sales-ledger branch
        /// writes the same text as literals.
        /// </summary>
        private const string ACCESS_SALESLEDGER_INVOICE = "INV";
        private const string ACCESS_SALESLEDGER_CREDITNOTEE = "CRN";

        /// <summary>
        /// Counts posted payments for one allocation. It takes detail rows of type PAY whose
        /// DET_DESCRIPTION equals the allocation ID as text and whose header reference equals the
        /// payment reference, and joins them to SL_TRANSACTIONS by header key. CreateAgencyPayment
        /// passes that allocation ID text as the line detail, which is the value this query
        /// matches.
        /// </summary>
        private const string QUERY_SALESLEDGER_DOESAGENCYPAYMENTEXIST = " SELECT "
           + "Count(ST_PRIMARY) "
       + "FROM "
           + "SL_PL_NL_DETAIL, "
           + "SL_TRANSACTIONS "
       + "WHERE "
           + "SL_PL_NL_DETAIL.DET_TYPE = 'PAY' " +
           "AND SL_PL_NL_DETAIL.DET_DESCRIPTION = @param_agencyAllocationID " +
           "AND SL_PL_NL_DETAIL.DET_HEADER_REF = @param_agencyPaymentRef " +
           "AND SL_PL_NL_DETAIL.DET_HEADER_KEY = SL_TRANSACTIONS.ST_HEADER_KEY";
        /// <summary>
        /// Uses the same match as the count query above but returns ST_PRIMARY. RemoveAgencyPayment
        /// passes that value to AA_SLTRN_DELETE_S.
        /// </summary>
        private const string QUERY_SALESLEDGER_GETAGENCYPAYMENTKEY = " SELECT "
           + "ST_PRIMARY "
       + "FROM "
           + "SL_PL_NL_DETAIL, "
           + "SL_TRANSACTIONS "
       + "WHERE "
           + "SL_PL_NL_DETAIL.DET_TYPE = 'PAY' " +
           "AND SL_PL_NL_DETAIL.DET_DESCRIPTION = @param_agencyAllocationID " +
           "AND SL_PL_NL_DETAIL.DET_HEADER_REF = @param_agencyPaymentRef " +
           "AND SL_PL_NL_DETAIL.DET_HEADER_KEY = SL_TRANSACTIONS.ST_HEADER_KEY";

        /// <summary>
        /// Stages one sales-ledger payment line for AddAgencyPaymentLine. Status starts at 0, and
        /// SL_DO_NOT_BATCH and SL_CURRENCY_RATE_CHNGED are fixed at 1. The home value and the
        /// currency gross come from separate parameters, so a foreign payment carries both the
        /// converted amount and the original amount.
        /// </summary>
        private const string QUERY_SALESLEDGER_CREATEAGENCYPAYMENT = " INSERT INTO "
           + "SL_TRN_TEMP("
               + "SL_TRAN_ID, "
               + "SL_DETAIL_LINE_NO, SL_STATUS_TEMP, "
               + " SL_USER_ID, "
               + " SL_TRANSACTION_TYPE, SL_CUSTOMER_CODE, " +
           " SL_TRAN_REFERENCE, SL_TRAN_DATE, SL_TRAN_DESCRIPTION, " +
           "SL_DETAIL_ANALYSIS_CODE, SL_DETAIL_HOME_VALUE, " +
           "SL_DETAIL_DESCRIPTION, SL_DO_NOT_BATCH, SL_CURRENCY_TYPE, " +
           "SL_CURRENCYCODE, SL_CURRENCYSYMBOL, SL_CURRENCY_RATE, " +
           "SL_DETAIL_CURR_GROSS, SL_CURRENCY_RATE_CHNGED) " +
       " VALUES(" +
           "@param_agencyPaymentAllocationID, " +
           "@param_lineNo, 0, " +
           "@param_user, " +
           "@param_type, @param_agency, " +
           "@param_agencyPaymentRef, @param_date, @param_header, " +
           "@param_nominal, @param_value, @param_detail, 1, " +
           "@param_currencyType, @param_currencyCode, " +
           "@param_currencySymbol, @param_currencyRate, " +
           "@param_currencyGross, 1)";
        /// <summary>
        /// Payment post and clear use the same table and the same SQL text as the sales-ledger
        /// invoice post and clear. Both are keyed on SL_TRAN_REFERENCE, which for payments holds
        /// the payment reference.
        /// </summary>
        private const string QUERY_SALESLEDGER_POSTAGENCYPAYMENT = "UPDATE sl_trn_temp SET sl_status_temp = 2 WHERE (sl_tran_reference = @param)";
        private const string QUERY_SALESLEDGER_CLEARAGENCYPAYMENT = "DELETE FROM sl_trn_temp WHERE (sl_tran_reference = @param)";

        private const string QUERY_NOMINALLEDGER_POSTINTERNALTRANSLINE = "INSERT INTO NL_TRN_TEMP ( " +
            "\tNL_TRAN_ID, " +
            "\tNL_DETAIL_LINE_NO, " +
            "\tNL_STATUS_TEMP, " +
            "\tNL_USER_ID, " +
            "\tNL_CURRENCYSYMBOL, " +
            "\tNL_MODULE, " +
            "\tNL_TRANSACTION_TYPE, " +
            "\tNL_CREDIT_DEBIT_TRANSACTION, " +
            "\tNL_JOURNAL_ACCOUNT, " +
            "\tNL_HOME_TRANSACTION_VALUE, " +
            "\tNL_CURRENCY_GROSS, " +
            "\tNL_DO_NOT_BATCH) " +
            "VALUES( " +
            "\t@NL_TRAN_ID, " +
            "\t@NL_DETAIL_LINE_NO, " +
            "\t@NL_STATUS_TEMP, " +
            "\t@NL_USER_ID, " +
            "\t@NL_CURRENCYSYMBOL, " +
            "\t@NL_MODULE, " +
            "\t@NL_TRANSACTION_TYPE, " +
            "\t@NL_CREDIT_DEBIT_TRANSACTION, " +
            "\t@NL_JOURNAL_ACCOUNT, " +
            "\t@NL_HOME_TRANSACTION_VALUE, " +
            "\t@NL_CURRENCY_GROSS, " +
            "\t@NL_DO_NOT_BATCH)";

        private const string QUERY_NOMINALLEDGER_POSTINTERNALTRANS = "EXEC [AA_PROCESS_NL_TRN_TEMP_S] {0}, '{1}',{2}";


        /// <summary>
        /// Transaction type that AddAgencyPaymentLine writes. It is the same text as the DET_TYPE =
        /// 'PAY' filter in the payment lookup queries.
        /// </summary>
        private const string ACCESS_SALESLEDGER_PAYMENT = "PAY";

        // Purchase Ledger
        private const string QUERY_PURCHASELEDGER_ADDCONTRACTORPAYMENTVALUES = " INSERT INTO "
            + "PL_TRN_TEMP("
                    + "PL_TRAN_ID, "
                    + "PL_DETAIL_LINE_NO, " 
                    + "PL_STATUS_TEMP, " 
                    + "PL_USER_ID, "
                    + "PL_TRANSACTION_TYPE, "
                    + "PL_SUPPLIER_CODE, "
                    + "PL_TRAN_REFERENCE, "
                    + "PL_TRAN_DATE, "
                    + "PL_TRAN_DESCRIPTION, "
                    + "PL_DETAIL_ANALYSIS_CODE, "
                    + "PL_DETAIL_HOME_VALUE, "
                    + "PL_CURRENCYSYMBOL, " 
                    + "PL_CURRENCY_RATE, " 
                    + "PL_DETAIL_CURR_GROSS, "
                    + "PL_CURRENCY_ENTRY_MODE, "
                    + "PL_DETAIL_DESCRIPTION, "
                    + "PL_ORDER_NUMBER, "
                    + "PL_DO_NOT_BATCH) "
            + "VALUES("
                    + "@param_invoiceID, "
                    + "@param_lineNo, "
                    + "0, "
                    + "@param_user, "
                    + "@param_type, "
                    + "@param_agency, "
                    + "@param_invoiceRef, "
                    + "@param_date, "
                    + "@param_header, "
                    + "@param_nominal, "
                    + "@param_value, "
                    + "@param_curr_symbol, " 
                    + "@param_curr_rate, "
                    + "@param_curr_value, "
                    + "@param_currency_entry, "
                    + "@param_detail, "
                    + "@param_orderno, "
                    + "1)";
        /// <summary>
        /// Posts only the rows still at status 0. AddContractorPaymentValues can therefore call it
        /// after every line, and each call moves only the lines added since the previous call.
        /// </summary>
        private const string QUERY_PURCHASELEDGER_POSTCONTRACTORPAYMENTVALUE = "UPDATE pl_trn_temp SET pl_status_temp = 2 WHERE pl_status_temp = 0 AND (pl_tran_reference = @param)";
        /// <summary>
        /// Deletes all purchase-ledger temp rows of a reference, including rows already moved to
        /// status 2.
        /// </summary>
        private const string QUERY_PURCHASELEDGER_CLEARCONTRACTORPAYMENTVALUE = "DELETE FROM pl_trn_temp WHERE (pl_tran_reference = @param)";
        /// <summary>
        /// Counts purchase-ledger analysis codes. Both AddContractorPaymentValues overloads check
        /// every configured code with it before they stage any line.
        /// </summary>
        private const string QUERY_VALIDATEPURCHASELEDGERNOMAC = "SELECT COUNT(PACODE) FROM PL_ANALYSIS WHERE PACODE = @param";
        /// <summary>
        /// Highest PL_TRAN_ID. GetMaxIDFromContractorPaymentTable turns an empty table into 0, and
        /// callers add one to get a new header ID.
        /// </summary>
        private const string QUERY_PURCHASELEDGER_GETLASTTEMPTRANID = "SELECT MAX(PL_TRAN_ID) AS Num FROM PL_TRN_TEMP";

        /// <summary>
        /// Purchase-ledger type codes. AddContractorPaymentValueLine writes "INV" or "PAY" as
        /// literals that match these values.
        /// </summary>
        private const string ACCESS_PURCHASELEDGER_INVOICE = "INV";
        private const string ACCESS_PURCHASELEDGER_CREDITNOTEE = "CRN";
        private const string ACCESS_PURCHASELEDGER_PAYMENT = "PAY";

        // Sales Order
        private const string QUERY_SALESORDER_DOESAGENCYINVOICEEXIST = "SELECT Count(OH_PRIMARY) FROM ORD_HEADER WHERE OH_DESCRIPTION = @param";
        private const string QUERY_SALESORDER_CREATEAGENCYINVOICE = " INSERT INTO "
                + "SOP_TRN_TEMP("
                        + "SOP_ORDER_ID, "
                        + "SOP_ORDER_LINE_NO, "
                        + "SOP_STATUS_TEMP, "
                        + "SOP_ACCOUNT, "
                        + "SOP_CUSTOMER_REF, "
                        + " SOP_ENTRYTYPE, "
                        + "SOP_ORDER_TYPE, "
                        + " SOP_USER_ID, "
                        + "SOP_ORDER_DATE, "
                        + "SOP_ORDER_DESCRIPTION, "
                        + "SOP_LINE_DETAIL, "
                        + "SOP_ANALYSIS, "
                        + "SOP_DELIVERY_ADDRESS_NO, "
                        + "SOP_QTY_ORDERED, "
                        + "SOP_UNITCOST, "
                        + "SOP_VATCODE, "
                        + "SOP_TAX_AMOUNT, "
                        + "SOP_USER_KEY1, "
                        + "SOP_USER_KEY2, "
                        + "SOP_CURRENCYCODE, "
                        + "SOP_CURRENCY_RATE, "
                        + "SOP_CURRENCY_UNITCOST, "
                        + "SOP_CURRENCY_ENTRY) "
                + "VALUES("
                        + "@param_invoiceID, "
                        + "@param_lineNo, "
                        + "0, "
                        + "@param_agency, "
                        + "@param_customer, "
                        + "'T', "
                        + "@param_type, "
                        + "@param_user, "
                        + "@param_date, "
                        + "@param_header, "
                        + "@param_detail, "
                        + "@param_nominal, "
                        + "1, "
                        + "@param_units, "
                        + "@param_unitCode, "
                        + "@param_vatCode, "
                        + "@param_vatAmount, "
                        + "@param_timesheetDate, "
                        + "@param_timesheetPeriod, "
                        + "@param_currencySymbol, "
                        + "@param_currencyRate, "
                        + "@param_currencyUnitcost, "
                        + "@param_currencyEntry)";

        /// <summary>
        /// Sales-order posting sets status 1 rather than the 2 used by the ledger tables, and it
        /// matches rows by description.
        /// </summary>
        private const string QUERY_SALESORDER_POSTAGENCYINVOICE = "UPDATE SOP_TRN_TEMP SET SOP_STATUS_TEMP = 1 WHERE (SOP_ORDER_DESCRIPTION = @param)";
        /// <summary>
        /// Removes every staged order line whose description is the invoice reference.
        /// </summary>
        private const string QUERY_SALESORDER_CLEARAGENCYINVOICE = "DELETE FROM SOP_TRN_TEMP WHERE (SOP_ORDER_DESCRIPTION = @param)";
        /// <summary>
        /// Highest SOP_ORDER_ID. CreateAgencyInvoice adds one to it so that all lines of a new
        /// invoice share one order ID.
        /// </summary>
        private const string QUERY_SALESORDER_GETLASTTEMPTRANID = "SELECT MAX(SOP_ORDER_ID) AS Num FROM SOP_TRN_TEMP";

        /// <summary>
        /// Highest line number and highest group ID in the sales allocation table.
        /// GetMaxGroupIDFromAllocationTempTable("S") picks the group ID query.
        /// </summary>
        private const string QUERY_ALLOCATE_SL_TABLE_GETLASTTEMPTRANID = "SELECT MAX(PL_AL_LINE_NUMBER) AS Num FROM SL_ALLOCATION_TEMP";
        private const string QUERY_ALLOCATE_SL_TABLE_GETLASTTEMPTRANGROUPID = "SELECT MAX(PL_AL_ID) AS Num FROM SL_ALLOCATION_TEMP";

        /// <summary>
        /// Purchase-side equivalents. AddAllocationLine takes its next line number from the line
        /// query here for whichever ledger it writes to, and AddContractorPaymentValues takes its
        /// group ID from the group query.
        /// </summary>
        private const string QUERY_ALLOCATE_PL_TABLE_GETLASTTEMPTRANID = "SELECT MAX(PL_AL_LINE_NUMBER) AS Num FROM PL_ALLOCATION_TEMP";
        private const string QUERY_ALLOCATE_PL_TABLE_GETLASTTEMPTRANGROUPID = "SELECT MAX(PL_AL_ID) AS Num FROM PL_ALLOCATION_TEMP";

        /// <summary>
        /// Sales-order type codes that AddAgencyInvoiceLine writes into SOP_ORDER_TYPE: "ORD" for
        /// invoices and "CRN" for credit notes.
        /// </summary>
        private const string ACCESS_SALESORDER_INVOICE = "ORD";
        private const string ACCESS_SALESORDER_CREDITNOTEE = "CRN";

        /// <summary>
        /// These two find the processed order header for an invoice reference. GetAgencyInvoiceID
        /// reads OH_TYPE 'O' for invoices and 'C' for credit notes. The ID found is handed to the
        /// process, print and confirm procedures.
        /// </summary>
        private const string QUERY_INVOICE_GETINVOICEID = "SELECT ID = OH_PRIMARY from ORD_HEADER where OH_DESCRIPTION = @agencyInvoiceReference AND OH_TYPE = 'O'";
        private const string QUERY_INVOICE_GETCREDITID = "SELECT ID = OH_PRIMARY from ORD_HEADER where OH_DESCRIPTION = @agencyInvoiceReference AND OH_TYPE = 'C'";

        private const string QUERY_SL_ACCOUNTS_BY_CUSTOMER = "select CU_PRIMARY, CUCODE, CUNAME, CUBALANCE, CU_CREDIT_LIMIT, CU_ON_STOP from SL_ACCOUNTS where CUCODE = @CUCODE";
        private const string QUERY_SL_ALLOCATE_ADDLINE = " DECLARE @min float " +
          " SET @min = (SELECT  MIN(ST_UNALLOCATED)" +
                      "  FROM SL_TRANSACTIONS " +
                      " WHERE ST_DESCRIPTION = @param_description AND ST_UNALLOCATED > 0) " +
          " INSERT INTO SL_ALLOCATION_TEMP" +
          "(SL_AL_ID, " +
          " SL_AL_LINE_NUMBER, " +
          " SL_AL_STATUS, " +
          " SL_AL_PRIMARY, " +
         " SL_AL_USER_ID, " +
          " SL_AL_CURRENCY_SYMBOL, " +
          " SL_AL_VALUE) " +
          " SELECT @param_ID AS AL_ID, ROW_NUMBER() OVER(ORDER BY ST_PRIMARY DESC) +1 AS 'Row Number' , 0 As Status, ST_PRIMARY, ST_ALLOC_USER1, ST_CURRENCYCODE, @min As Gross FROM SL_TRANSACTIONS WHERE ST_DESCRIPTION = @param_description AND ST_UNALLOCATED > 0";
        private const string QUERY_SL_ALLOCATE_ADDLINE_WITH_CURRENCY = " DECLARE @min float " +
            " SET @min = (SELECT  MIN(ST_CURR_UNAL)" +
                        "  FROM SL_TRANSACTIONS " +
                        " WHERE ST_DESCRIPTION = @param_description AND ST_CURR_UNAL > 0) " +
            " INSERT INTO SL_ALLOCATION_TEMP" +
            "(SL_AL_ID, " +
            " SL_AL_LINE_NUMBER, " +
            " SL_AL_STATUS, " +
            " SL_AL_PRIMARY, " +
            " SL_AL_USER_ID, " +
            " SL_AL_CURRENCY_SYMBOL, " +
            " SL_AL_VALUE, " +
            " SL_AL_DISPUTE) " +
            " SELECT @param_ID AS AL_ID, ROW_NUMBER() OVER(ORDER BY ST_PRIMARY DESC) +1 AS 'Row Number' , 0 As Status, ST_PRIMARY, ST_ALLOC_USER1, @currency_code AS ST_CURRENCYCODE, @min As Gross, 0 AS Dispute " +
            " FROM SL_TRANSACTIONS " +
            " WHERE ST_DESCRIPTION = @param_description AND ST_CURR_UNAL > 0 ";
        /// <summary>
        /// GetAuditNumberFromReference uses this to turn a transaction description, such as a
        /// credit note reference, into its ST_PRIMARY.
        /// </summary>
        private const string QUERY_SL_TRANSACTIONS_GET_PRIMARY_FROM_DESCRIPTION = "SELECT TOP 1 " +
            " [ST_PRIMARY] " +
            " ,[ST_DESCRIPTION] " +
            " FROM [SL_TRANSACTIONS] " +
            " WHERE [ST_DESCRIPTION] = @param";

        /// <summary>
        /// UpdateAgencyPayment uses this to set the description of every sales transaction whose
        /// header is the payment reference to the invoice reference. The allocation queries above
        /// select transactions by that description.
        /// </summary>
        private const string QUERY_SL_TRANSACTION_UPDATE = "UPDATE SL_TRANSACTIONS SET ST_DESCRIPTION = @param_description WHERE (ST_HEADER_REF = @param_header)";
        /// <summary>
        /// These remove a staged allocation group by its ID from the sales or the purchase temp
        /// table; ClearAllocation picks one by its sales flag.
        /// </summary>
        private const string QUERY_SL_TRANSACTION_CLEARALLOCATION = "DELETE FROM sl_allocation_temp WHERE (sl_al_id = @paramId)";

        private const string QUERY_PL_TRANSACTION_CLEARALLOCATION = "DELETE FROM pl_allocation_temp WHERE (pl_al_id = @paramId)";
        private const string QUERY_PL_ALLOCATE_ADDLINE = " DECLARE @min float " +
            " SET @min = (SELECT  MIN(PT_UNALLOCATED)" +
                        "  FROM PL_TRANSACTIONS " +
                        " WHERE PT_DESCRIPTION = @param_description AND PT_UNALLOCATED > 0) " +
            " INSERT INTO PL_ALLOCATION_TEMP" +
            "(PL_AL_ID, " +
            " PL_AL_LINE_NUMBER, " +
            " PL_AL_STATUS, " +
            " PL_AL_PRIMARY, " +
            " PL_AL_USER_ID, " +
            " PL_AL_CURRENCY_SYMBOL, " +
            " PL_AL_VALUE) " +
            " SELECT @param_ID AS AL_ID, ROW_NUMBER() OVER(ORDER BY PT_PRIMARY DESC) AS 'Row Number' , 0 As Status, PT_PRIMARY, PT_ALLOC_USER1, PT_CURRENCYCODE, @min As Gross FROM PL_TRANSACTIONS WHERE PT_DESCRIPTION = @param_description AND PT_UNALLOCATED > 0";

        // Nominal
        private const string QUERY_NOMINALLEDGER_CREATETIMESHEET = " INSERT INTO CST_TRN_TEMP(CST_TRAN_ID, CST_STATUS_TEMP, CST_USER_ID, CST_TRAN_STATUS, CST_TRAN_TYPE, " +
                                " CST_TRAN_REFERENCE, " +
                                " CST_TRAN_DATE, " +
                                " CST_WEEK_NO, " +
                                " CST_DESCRIPTION, " +
                                " CST_COSTHEADER, " +
                                " CST_RESOURCE, " +
                                " CST_CURRENCYCODE, " +
                                " CST_QUANTITY, " +
                                " CST_HOME_PRICE, " +
                                " CST_CURR_PRICE, " +
                                " CST_COSTCENTRE, " +
                                " CST_DO_NOT_BATCH, " +
                                " CST_EXCLUDE_RESORCE_FLAG, " +
                                " CST_ENTER_CURRENCY) " +
                            " VALUES(@param_id, " +
                                "@param_status, " +
                                "@param_userID, " +
                                "@param_tranStatus, " +
                                "@param_tranType, " +
                                "@param_tranReference, " +
                                "@param_date, " +
                                "@param_weekNo, " +
                                "@param_description, " +
                                "@param_costHeader, " +
                                "@param_resource, " +
                                "@param_currCode ," +
                                "@param_quantity, " +
                                "@param_homePrice, " +
                                "@param_currencyPrice, " +
                                "@param_costCentre, " +
                                "1, " +
                                "0,0)";

        /// <summary>
        /// Selects the sales-order path (SOP_TRN_TEMP and ORD_HEADER) instead of the sales-ledger
        /// path (SL_TRN_TEMP and SL_TRANSACTIONS) in AddAgencyInvoiceLine, PostAgencyInvoice,
        /// ClearAgencyInvoice, DoesAgencyInvoiceExist and GetMaxIDFromAgencyInvoiceTable. The field
        /// is private and is not reassigned in this class, so the sales-order path is the one
        /// taken.
        /// </summary>
        private bool createAgencyInvoiceAsSalesOrders = true;

        /// <summary>
        /// The ID is passed to the base class to load the link record. The list that
        /// RefreshListOfExternalAccountsDatabases fills starts empty here.
        /// </summary>
        public AccessAccountsDatabaseLink(int ID) : base(ID)
        {
            listOflExternalAccountsDatabases = new StringList();
        }

        /// <summary>
        /// Lists candidate database names through a new SQLServer object rather than through
        /// DatabaseName. The list is cleared first, so after a failed connection or an exception it
        /// stays empty and the method returns false. Exceptions are logged but not rethrown.
        /// </summary>
        public override bool RefreshListOfExternalAccountsDatabases()
        {
            listOflExternalAccountsDatabases.Clear();
            SQLServer sqlServer = new SQLServer();
            try
            {
                if (sqlServer.Connect())
                {
                    // Each row of the first result table must have a DatabaseName column; the
                    // procedure's other columns are not read.
                    DataSet resultsDataSet = sqlServer.OpenQueryWithResults("EXEC AccountsDatabaseLink_ListAvailable");
                    foreach (DataRow dataRow in resultsDataSet.Tables[0].Rows)
                    {
                        listOflExternalAccountsDatabases.Add(dataRow["DatabaseName"].ToString());
                    }
                    // Returns true once every row has been read, including when the procedure
                    // returns no rows.
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (sqlServer != null)
                {
                    ((IDisposable)sqlServer).Dispose();
                }
            }
        }

        /// <summary>
        /// Setting.Global.ResourceNominalLedger decides whether a contractor is kept in the
        /// accounts database as a costing resource or as a purchase-ledger account.
        /// DoesContractorExist reads the same flag, so the insert/edit choice is checked against
        /// the table that the chosen procedure writes.
        /// </summary>
        public override bool SynchronizeContractor(int contractorID, ref StringList errorList)
        {
            bool flag = false;
            if (Setting.Global.ResourceNominalLedger)
            {
                flag = SynchronizeResource(contractorID, ref errorList);
            }
            else
            {
                flag = SynchronizePLAccount(contractorID, ref errorList);
            }
            return flag;
        }

        /// <summary>
        /// Upserts the contractor's purchase-ledger account through AA_PL_ACCOUNT_INSERT_EDIT_S.
        /// Optional fields are added as parameters only when they are non-empty, so a blank local
        /// value is simply not sent. Success means the value of primaryKey changed from -1 after
        /// Open. Any exception is logged and reported through errorList.
        /// </summary>
        public bool SynchronizePLAccount(int contractorID, ref StringList errorList)
        {
            Contractor contractor = new Contractor(contractorID);
            // These are declared outside the try so that the outer finally can dispose whichever
            // of them were created before a failure.
            Code code = null;
            BankAccount bankAccount = null;
            Bank bank = null;
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                // An empty DatabaseName is turned into an ArgumentNullException and caught at
                // once. The catch builds the error text without logging and returns before any
                // connection string is resolved. Most methods below open with the same guard.
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                // Connection string for the named accounts database; the DataObject in this method
                // runs against it through CustomConnectionString.
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                // Return-value parameter. Open receives primaryKey by ref, and the value it holds
                // after the call decides success at the end of the method.
                dataObject.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                // A blank contractor Reference makes DoesContractorExist throw. That exception
                // reaches the catch below and is reported like a procedure failure.
                if (this.DoesContractorExist(contractorID))
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 0);
                }
                else
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 1);
                }
                // Fixed user id for the procedure. The account code is the local Reference, which
                // is also the key that DoesContractorExist and RemoveContractor look up.
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string accountCode = contractor.GetFieldAsString("Reference");
                dataObject.AddParameter("@PS_Account_Code", accountCode);
                string title = string.Empty;
                try
                {
                    // Title and job title are looked up as Code descriptions only when their ID is
                    // positive. An ID of 0 or -1 leaves the text empty and the parameter out.
                    if (contractor.GetFieldAsInt("TitleID") > 0)
                    {
                        code = new Code(contractor.GetFieldAsInt("TitleID"));
                        title = code.GetFieldAsString("Description");
                    }
                    if (title != string.Empty)
                    {
                        dataObject.AddParameter("@PS_Contact_Title", title);
                    }
                }
                finally
                {
                    if (code != null)
                    {
                        ((IDisposable)code).Dispose();
                    }
                }
                // The account name is the optional title, a space, then the full name from
                // Helper.GetFullName, cut to 20 characters. Example: title "Mr" plus a
                // 19-character full name makes 22 characters, of which only the first 20 are sent,
                // so the end of the name is lost.
                string name = string.Empty;
                if (title != string.Empty)
                {
                    name = title + " ";
                }
                name = name + Helper.GetFullName(contractor.GetFieldAsString("Surname"), contractor.GetFieldAsString("Forenames"), false);
                if (name.Length > 20)
                {
                    name = name.Substring(0, 20);
                }
                dataObject.AddParameter("@PS_Account_Name", name);
                // Surname and forenames are also sent separately without the 20-character cut, so
                // the contact fields keep the full name even when the account name was shortened.
                string contactSurname = contractor.GetFieldAsString("Surname");
                dataObject.AddParameter("@PS_Contact_Surname", contactSurname);
                string contactFirstname = contractor.GetFieldAsString("Forenames");
                dataObject.AddParameter("@PS_Contact_Fname", contactFirstname);
                // Sent whether it is true or false, unlike the optional text fields around it.
                bool multiCurrency = contractor.GetFieldAsBool("MultiCurr");
                dataObject.AddParameter("@PS_Multi_Curr_Flag", multiCurrency);
                string jobTitle = string.Empty;
                try
                {
                    if (contractor.GetFieldAsInt("OccupationID") > 0)
                    {
                        code = new Code(contractor.GetFieldAsInt("OccupationID"));
                        jobTitle = code.GetFieldAsString("Description");
                    }
                    if (jobTitle != string.Empty)
                    {
                        dataObject.AddParameter("@PS_Contact_Job", jobTitle);
                    }
                }
                finally
                {
                    if (code != null)
                    {
                        ((IDisposable)code).Dispose();
                    }
                }
                // The address fields follow the optional-parameter rule: each one is sent only
                // when the contractor has a value, and a field cleared locally is not sent at all.
                string address = contractor.GetFieldAsString("Address");
                if (address != string.Empty)
                {
                    dataObject.AddParameter("@PS_Address", address);
                }
                string town = contractor.GetFieldAsString("Town");
                if (town != string.Empty)
                {
                    dataObject.AddParameter("@PS_Town", town);
                }
                string county = contractor.GetFieldAsString("County");
                if (county != string.Empty)
                {
                    dataObject.AddParameter("@PS_County", county);
                }
                string postcode = contractor.GetFieldAsString("Postcode");
                if (postcode != string.Empty)
                {
                    dataObject.AddParameter("@PS_Postcode", postcode);
                }
                string country = contractor.GetFieldAsString("Country");
                if (country != string.Empty)
                {
                    dataObject.AddParameter("@PS_Country", country);
                }
                string telephone = contractor.GetFieldAsString("Telephone");
                if (telephone != string.Empty)
                {
                    dataObject.AddParameter("@PS_Phone", telephone);
                }
                string mobile = contractor.GetFieldAsString("Mobile");
                if (mobile != string.Empty)
                {
                    dataObject.AddParameter("@PS_Mobile_Number", mobile);
                }
                string fax = contractor.GetFieldAsString("Fax");
                if (fax != string.Empty)
                {
                    dataObject.AddParameter("@PS_Fax", fax);
                }
                string email = contractor.GetFieldAsString("Email");
                if (email != string.Empty)
                {
                    dataObject.AddParameter("@PS_Email_Address", email);
                }
                // A user-sort field is sent only when the global setting of the same name is
                // non-blank and the contractor has a value for that field.
                if (Setting.Global.GetFieldAsString("UserSort1").Trim() != string.Empty)
                {
                    string userSort1 = contractor.GetFieldAsString("UserSort1");
                    if (userSort1 != string.Empty)
                    {
                        dataObject.AddParameter("@PS_User1", userSort1);
                    }
                }
                if (Setting.Global.GetFieldAsString("UserSort2").Trim() != string.Empty)
                {
                    string userSort2 = contractor.GetFieldAsString("UserSort2");
                    if (userSort2 != string.Empty)
                    {
                        dataObject.AddParameter("@PS_User2", userSort2);
                    }
                }
                if (Setting.Global.GetFieldAsString("UserSort3").Trim() != string.Empty)
                {
                    string userSort3 = contractor.GetFieldAsString("UserSort3");
                    if (userSort3 != string.Empty)
                    {
                        dataObject.AddParameter("@PS_User3", userSort3);
                    }
                }
                // When this is null, every bank value below stays empty and no bank parameter is
                // sent.
                bankAccount = BankAccountList.GetDefaultBankAccountForContractor(contractorID);
                string bankName = string.Empty;
                string bankAccountName = string.Empty;
                string bankAccountNumber = string.Empty;
                string bankSortCode = string.Empty;
                string bankBACSReference = string.Empty;
                string bankIBANReference = string.Empty;
                try
                {
                    if (bankAccount != null)
                    {
                        bankAccountName = bankAccount.GetFieldAsString("Name");
                        bankAccountNumber = bankAccount.GetFieldAsString("Number");
                        try
                        {
                            // Bank name, sort code, BACS reference and IBAN are read only when the
                            // account points at a bank (BankID > 0). Otherwise only the account
                            // name and number can be sent.
                            if (bankAccount.GetFieldAsInt("BankID") > 0)
                            {
                                bank = new Bank(bankAccount.GetFieldAsInt("BankID"));
                                if (bank != null)
                                {
                                    bankName = bank.GetFieldAsString("Name");
                                    bankSortCode = bank.GetFieldAsString("SortCode");
                                    bankBACSReference = bank.GetFieldAsString("BACS");
                                    bankIBANReference = bankAccount.GetFieldAsString("IBAN");
                                }
                            }
                        }
                        finally
                        {
                            if (bank != null)
                            {
                                ((IDisposable)bank).Dispose();
                            }
                        }
                    }
                }
                finally
                {
                    if (bankAccount != null)
                    {
                        ((IDisposable)bankAccount).Dispose();
                    }
                }
                // The bank parameters also follow the non-empty rule.
                if (bankSortCode != string.Empty)
                {
                    dataObject.AddParameter("@PS_Bank_Sort", bankSortCode);
                }
                if (bankAccountNumber != string.Empty)
                {
                    dataObject.AddParameter("@PS_Bank_Account_No", bankAccountNumber);
                }
                if (bankAccountName != string.Empty)
                {
                    dataObject.AddParameter("@PS_Bank_Account_Name", bankAccountName);
                }
                if (bankName != string.Empty)
                {
                    dataObject.AddParameter("@PS_Bank_Name", bankName);
                }
                if (bankBACSReference != string.Empty)
                {
                    dataObject.AddParameter("@PS_BACS_Reference", bankBACSReference);
                }
                if (bankIBANReference != string.Empty)
                {
                    dataObject.AddParameter("@PS_IBAN_Number", bankIBANReference);
                }
                // Stays -1 unless Open changes it. A procedure call that leaves it at -1 is
                // reported as failure, and no error message is added.
                int primaryKey = -1;
                dataObject.Open("AA_PL_ACCOUNT_INSERT_EDIT_S", ref primaryKey);
                if (primaryKey != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Every failure after the DatabaseName guard ends here, including one from
                // DoesContractorExist or from loading the contractor's codes and bank. Three lines
                // are added to errorList and the exception is logged.
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    ((IDisposable)dataObject).Dispose();
                }
                if (contractor != null)
                {
                    ((IDisposable)contractor).Dispose();
                }
                if (code != null)
                {
                    ((IDisposable)code).Dispose();
                }
                if (bankAccount != null)
                {
                    ((IDisposable)bankAccount).Dispose();
                }
                if (bank != null)
                {
                    ((IDisposable)bank).Dispose();
                }
            }
        }

        /// <summary>
        /// Upserts the contractor as a costing resource through AA_CST_RESOURCE_INSERT_EDIT_S; this
        /// is the path used when ResourceNominalLedger is on. Only the code, a name of at most 20
        /// characters and the address are sent. Success again means primaryKey changed from -1.
        /// </summary>
        public bool SynchronizeResource(int contractorID, ref StringList errorList)
        {
            Contractor contractor = new Contractor(contractorID);
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                // The insert flag again comes from DoesContractorExist, which in this mode checks
                // PRC_PRICE_RECS for the same Reference.
                dataObject.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                if (this.DoesContractorExist(contractorID))
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 0);
                }
                else
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 1);
                }
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string accountCode = contractor.GetFieldAsString("Reference");
                dataObject.AddParameter("@PS_Resource_Code", accountCode);
                string name = string.Empty;
                // No title is put in front here, so the name is the full name alone, cut to 20
                // characters.
                name = name + Helper.GetFullName(contractor.GetFieldAsString("Surname"), contractor.GetFieldAsString("Forenames"), false);
                if (name.Length > 20)
                {
                    name = name.Substring(0, 20);
                }
                dataObject.AddParameter("@PS_Resource_Name", name);
                string address = contractor.GetFieldAsString("Address");
                // The whole address text goes into the resource detail, and it is sent even when
                // it is empty.
                dataObject.AddParameter("@PS_Resource_Detail", address);
                int primaryKey = -1;
                dataObject.Open("AA_CST_RESOURCE_INSERT_EDIT_S", ref primaryKey);
                if (primaryKey != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    ( dataObject).Dispose();
                }
                if (contractor != null)
                {
                    ((IDisposable)contractor).Dispose();
                }
            }
        }
        /// <summary>
        /// Upserts a cost centre, named by the caller, for a contract through
        /// AA_CST_CENTRE_INSERT_EDIT_S. The project code is the Reference of the contract's agency,
        /// the first user field is the client name, and the analysis code is the global
        /// AccessNominalCode. The status is sent as 'A'. Errors are reported through errorList and
        /// logged.
        /// </summary>
        public override bool SynchronizeCostCentre(int contractID, string nameOfCostCentre, ref StringList errorList)
        {
            Contract contract = new Contract(contractID);
            int contractorID = contract.GetFieldAsInt("ContractorID");
            int clientID = contract.GetFieldAsInt("ClientID");
            int agencyID = contract.GetFieldAsInt("AgencyID");
            Contractor contractor = new Contractor(contractorID);
            Client client = new Client(clientID);
            Agency agency = new Agency(agencyID);
            // The currency decides the analysis code: for a non-default currency,
            // Helper.GetCurrencyAnalysisExtention is appended with no separator.
            // CreateAgencyInvoice applies the same rule to its base code.
            int currencyId = contract.GetFieldAsInt("CurrencyID");
            Currency currency = new Currency(currencyId);
            bool isdefault = true;
            isdefault = currency.GetFieldAsBool("Default");
            string symbol = currency.GetFieldAsString("Symbol");
            string analysisCodes = Setting.Global.GetFieldAsString("AccessNominalCode");
            if (!isdefault)
            {
                analysisCodes = analysisCodes + Helper.GetCurrencyAnalysisExtention(currencyId);
            }
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                // Existence is checked by the cost centre name passed in, which is also the code
                // sent below.
                if (this.DoesCostCentreExist(nameOfCostCentre))
                {

                    dataObject.AddParameter("@PS_Insert_Flag", 0);
                }
                else
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 1);
                }
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string costCode = contract.GetFieldAsString("Reference");
                string projectCode = agency.GetFieldAsString("Reference");
                string userField1 = client.GetFieldAsString("Name");
                dataObject.AddParameter("@PS_CostCentre_Code", nameOfCostCentre);
                dataObject.AddParameter("@PS_Project_Code", projectCode);
                dataObject.AddParameter("@PS_User_Char1", userField1);
                dataObject.AddParameter("@PS_Analysis_Code", analysisCodes);
                dataObject.AddParameter("@PS_CostCentre_Status", 'A');
                int primaryKey = -1;
                dataObject.Open("AA_CST_CENTRE_INSERT_EDIT_S", ref primaryKey);
                if (primaryKey != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
                if (contract != null)
                {
                    ((IDisposable)contract).Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the contractor's purchase-ledger account through AA_PL_ACCOUNT_DELETE_S.
        /// DoesContractorExist runs before the try, so a blank Reference throws to the caller
        /// instead of being reported in errorList.
        /// </summary>
        public override bool RemoveContractor(int contractorID, ref StringList errorList)
        {
            // A contractor that is not found counts as removed, so this returns true without
            // calling the delete procedure.
            if (!this.DoesContractorExist(contractorID))
            {
                return true;
            }
            Contractor contractor = new Contractor(contractorID);
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string accountCode = contractor.GetFieldAsString("Reference");
                dataObject.AddParameter("@PS_Account_Code", accountCode);
                // Execute's return value is not checked; the method reports true as long as the
                // call does not throw.
                dataObject.Execute("AA_PL_ACCOUNT_DELETE_S");
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (contractor != null)
                {
                    ((IDisposable)contractor).Dispose();
                }
                if (dataObject != null)
                {
                    ((IDisposable)dataObject).Dispose();
                }
            }
        }

        /// <summary>
        /// Counts the contractor's Reference in PRC_PRICE_RECS or in PL_Accounts, depending on
        /// ResourceNominalLedger. A blank Reference throws ArgumentNullException, which this method
        /// does not catch. A failed scalar read and a count of 0 both give false.
        /// </summary>
        protected override bool DoesContractorExist(int contractorID)
        {
            Contractor contractor = null; ;
            DataObject dataObject = new DataObject();
            try
            {
                contractor = new Contractor(contractorID);
                string contractorReference = contractor.GetFieldAsString("Reference");
                if (contractorReference.Trim() == string.Empty)
                {
                    throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "contractorReference");
                }
                string queryString = null;
                if (Setting.Global.ResourceNominalLedger)
                {
                    queryString = QUERY_DOESRESOURCEEXIST;
                }
                else
                {
                    queryString = QUERY_DOESCONTRACTOREXIST;
                }
                dataObject.AddParameter("@param", contractorReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                object result = -1;
                if (dataObject.OpenSQLScalar("queryToFindContractor", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    ((IDisposable)dataObject).Dispose();
                }
                if (contractor != null)
                {
                    ((IDisposable)contractor).Dispose();
                }
            }
        }

        /// <summary>
        /// Reads every supplier from the accounts database and imports each one as a local
        /// contractor through ImportContractor. Per-row results are not checked, so the method
        /// returns true once the list was read. An exception from any row stops the loop and is
        /// reported with ERROR_RETRIEVEFAILED1.
        /// </summary>
        public override bool ImportContractors(bool updateIfAlreadyExists, ref StringList errorList)
        {
            string reference = string.Empty;
            string fullName = string.Empty;
            string title = string.Empty;
            string address = string.Empty;
            string userSort1 = string.Empty;
            string userSort2 = string.Empty;
            string town = string.Empty;
            string county = string.Empty;
            string postcode = string.Empty;
            string country = string.Empty;
            string telephone = string.Empty;
            string fax = string.Empty;
            string email = string.Empty;
            string bankName = string.Empty;
            string userSort3 = string.Empty;
            string branchName = string.Empty;
            string bankSortCode = string.Empty;
            string bankBACSReference = string.Empty;
            string bankAccountNumber = string.Empty;
            string bankAccountName = string.Empty;
            string bankIBANReference = string.Empty;
            DataObject dataObject = new DataObject();
            try
            {
                string queryString = QUERY_LISTCONTRACTORS;
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                if (dataObject.OpenSQLCommand("queryToListContractors", queryString, "SUCODE"))
                {
                    for (int loop = 0; loop < dataObject.Count; loop++)
                    {
                        reference = dataObject.GetFieldAsString(loop, "SUCODE");
                        fullName = dataObject.GetFieldAsString(loop, "SUNAME");
                        title = dataObject.GetFieldAsString(loop, "SU_CONTACT_TITLE");
                        address = dataObject.GetFieldAsString(loop, "SUADDRESS");
                        town = dataObject.GetFieldAsString(loop, "SU_ADDRESS_USER1");
                        county = dataObject.GetFieldAsString(loop, "SU_ADDRESS_USER2");
                        postcode = dataObject.GetFieldAsString(loop, "SUPOSTCODE");
                        country = dataObject.GetFieldAsString(loop, "SU_COUNTRY");
                        telephone = dataObject.GetFieldAsString(loop, "SUPHONE");
                        fax = dataObject.GetFieldAsString(loop, "SUFAX");
                        email = dataObject.GetFieldAsString(loop, "SU_EMAIL");
                        userSort1 = dataObject.GetFieldAsString(loop, "SUUSER1");
                        userSort2 = dataObject.GetFieldAsString(loop, "SUUSER2");
                        userSort3 = dataObject.GetFieldAsString(loop, "SUUSER3");
                        bankName = dataObject.GetFieldAsString(loop, "SU_BANK_BANKNAME");
                        bankSortCode = dataObject.GetFieldAsString(loop, "SU_BANK_SORT");
                        bankBACSReference = dataObject.GetFieldAsString(loop, "SU_BANK_BACSREF");
                        bankIBANReference = dataObject.GetFieldAsString(loop, "SU_IBAN_NO");
                        bankAccountNumber = dataObject.GetFieldAsString(loop, "SU_BANK_AC_NO");
                        bankAccountName = dataObject.GetFieldAsString(loop, "SU_BANK_AC_NAME");
                        // The branch name is the sort code in brackets: sort code 12-34-56 becomes
                        // "(12-34-56)", and an empty sort code gives "()".
                        branchName = "(" + bankSortCode + ")";
                        this.ImportContractor(reference, fullName, title, address, town, county, postcode, country, telephone, fax, email, userSort1, userSort2, userSort3, bankName, branchName, bankSortCode, bankBACSReference, bankIBANReference, bankAccountNumber, bankAccountName, updateIfAlreadyExists, ref errorList);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add(ERROR_RETRIEVEFAILED1 + "\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Creates or updates one local contractor from accounts values. A Reference with no local
        /// match gives -1, and new Contractor(-1) starts a new record. An existing contractor is
        /// rewritten only when updateIfAlreadyExists is set; otherwise the row is skipped and still
        /// counts as success.
        /// </summary>
        protected bool ImportContractor(string reference,
            string fullName,
            string title,
            string address,
            string town,
            string county,
            string postcode,
            string country,
            string telephone,
            string fax,
            string email,
            string userSort1,
            string userSort2,
            string userSort3,
            string bankName,
            string branchName,
            string bankSortCode,
            string bankBACSReference,
            string bankIBANReference,
            string bankAccountNumber,
            string bankAccountName,
            bool updateIfAlreadyExists,
            ref StringList errorList)
        {
            // Reports progress to the base class before any lookup, so the message appears even
            // for rows that are then skipped.
            base.ImportContractor(MESSAGE_IMPORTING + fullName);
            int contractorID = Contractor.GetContractorIDFromReference(reference);
            Contractor contractor = null;
            try
            {
                if (contractorID == -1)
                {
                    contractor = new Contractor(-1);
                }
                else
                {
                    contractor = new Contractor(contractorID);
                }
                if ((contractorID == -1) || ((contractorID != -1) && (updateIfAlreadyExists)))
                {
                    // This link's ID is passed as the first argument of UpdateFromValues. In that
                    // call the bank account name comes before the account number, which is the
                    // reverse of this method's own parameter order.
                    int accountsContractorID = this.GetFieldAsInt("ID");
                    if (contractor.UpdateFromValues(accountsContractorID, reference, fullName, title, address, town, county, postcode, country, telephone, fax, email, userSort1, userSort2, userSort3, bankName, branchName, bankSortCode, bankBACSReference, bankIBANReference, bankAccountName, bankAccountNumber))
                    {
                        // Save's result becomes the method's result. If UpdateFromValues rejects
                        // the values, the method returns false without saving.
                        return contractor.Save(ref errorList);
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            finally
            {
                if (contractor != null)
                {
                    ((IDisposable)contractor).Dispose();
                }
            }
        }

        /// <summary>
        /// Upserts the agency's sales-ledger customer account through AA_SL_ACCOUNT_INSERT_EDIT_S.
        /// Unlike the contractor sync, every field is sent even when it is empty. With
        /// ResourceNominalLedger on, it also upserts a costing project whose code and customer
        /// account are the agency Reference. Only the account procedure's primaryKey decides the
        /// result; the project call's id is not checked.
        /// </summary>
        public override bool SynchronizeAgency(int agencyID, ref StringList errorList)
        {
            Agency agency = new Agency(agencyID);
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                if (this.DoesAgencyExist(agencyID))
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 0);
                }
                else
                {
                    dataObject.AddParameter("@PS_Insert_Flag", 1);
                }
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string accountCode = agency.GetFieldAsString("Reference");
                // The account code is the agency Reference, which is the key that DoesAgencyExist
                // and RemoveAgency use. The local AccountNo is stored in the first user field.
                dataObject.AddParameter("@PS_Account", accountCode);
                string accountNo = agency.GetFieldAsString("AccountNo");
                dataObject.AddParameter("@PS_User1", accountNo);
                string name = agency.GetFieldAsString("Name");
                dataObject.AddParameter("@PS_Name", name);
                string address = agency.GetFieldAsString("Address");
                dataObject.AddParameter("@PS_Address", address);
                string town = agency.GetFieldAsString("Town");
                // Town and county go into the two address user fields, which ImportAgencies reads
                // back as town and county.
                dataObject.AddParameter("@PS_Address_User1", town);
                string county = agency.GetFieldAsString("County");
                dataObject.AddParameter("@PS_Address_User2", county);
                string postcode = agency.GetFieldAsString("Postcode");
                dataObject.AddParameter("@PS_Postcode", postcode);
                string country = agency.GetFieldAsString("Country");
                dataObject.AddParameter("@PS_Country", country);
                // Fixed subject text for emailed invoices. The email address sent is the agency's
                // Email.
                string invoiceEmailSubject = "Invoice email";
                dataObject.AddParameter("@PS_Inv_Email_Subject", invoiceEmailSubject);
                string invoiceEmailAddress = agency.GetFieldAsString("Email");
                dataObject.AddParameter("@PS_Email", invoiceEmailAddress);
                bool invoiceByEmail = agency.GetFieldAsBool("InvoiceByEmail");
                int invoiceDestination;
                // The document destination is 4 when the agency wants invoices by email and 0
                // otherwise; both numbers are sent as they stand.
                if (invoiceByEmail)
                {
                    invoiceDestination = 4;
                }
                else
                {
                    invoiceDestination = 0;
                }
                // Any-currency is 1 for a multi-currency agency and 0 otherwise.
                if (agency.GetFieldAsBool("MultiCurr") == true)
                {
                    dataObject.AddParameter("@PS_Any_Currency", 1);
                }
                else
                {
                    dataObject.AddParameter("@PS_Any_Currency", 0);
                }
                dataObject.AddParameter("@PS_Inv_Doc_Dest", invoiceDestination);
                int primaryKey = -1;
                dataObject.Open("AA_SL_ACCOUNT_INSERT_EDIT_S", ref primaryKey);
                // The project upsert runs after the account procedure, whatever primaryKey that
                // call left, with its own DataObject on the same connection string.
                if (Setting.Global.ResourceNominalLedger)
                {
                    DataObject dobj = new DataObject();
                    dobj.CustomConnectionString = connectionString;
                    dobj.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                    dobj.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                    dobj.AddParameter("@PS_Project_Code", accountCode);
                    dobj.AddParameter("@PS_Customer_Account", accountCode);
                    dobj.AddParameter("@PS_Project_Name", name);
                    dobj.AddParameter("@PS_Charge_Rate_Type", 1);
                    dobj.AddParameter("@PS_Source", 'A');
                    dobj.AddParameter("@PS_Project_Status", 'A');
                    int id = -1;
                    dobj.Open("AA_CST_PROJECT_INSERT_EDIT_S", ref id);
                }

                if (primaryKey != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                // Besides the exception entry, the message and stack trace are also written as a
                // plain log message.
                Log.AddMessage(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
                if (agency != null)
                {
                    ((IDisposable)agency).Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the agency's customer account through AA_SL_ACCOUNT_DELETE_S. Unlike
        /// RemoveContractor, it does not check existence first, so the procedure is called for any
        /// Reference. The method returns true once Execute returns without throwing.
        /// </summary>
        public override bool RemoveAgency(int agencyID, ref StringList errorList)
        {
            Agency agency = new Agency(agencyID);
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                string accountCode = agency.GetFieldAsString("Reference");
                dataObject.AddParameter("@PS_Account_Code", accountCode);
                dataObject.Execute("AA_SL_ACCOUNT_DELETE_S");
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (agency != null)
                {
                    ((IDisposable)agency).Dispose();
                }
                if (dataObject != null)
                {
                    ((IDisposable)dataObject).Dispose();
                }
            }
        }

        /// <summary>
        /// Counts the agency's Reference in SL_Accounts. A blank Reference throws
        /// ArgumentNullException to the caller. A failed read and a zero count both give false.
        /// </summary>
        protected override bool DoesAgencyExist(int agencyID)
        {
            Agency agency =null; ;
            DataObject dataObject = new DataObject();
            try
            {
                agency = new Agency(agencyID);
                string agencyReference = agency.GetFieldAsString("Reference");
                if (agencyReference.Trim() == string.Empty)
                {
                    throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "agencyReference");
                }
                string queryString = QUERY_DOESAGENCYEXIST;
                dataObject.AddParameter("@param", agencyReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                object result = -1;
                if (dataObject.OpenSQLScalar("queryToFindAgency", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
                if (agency != null)
                {
                    ((IDisposable)agency).Dispose();
                }
            }
        }

        /// <summary>
        /// Counts cost centres with the given code. There is no blank check, so an empty code is
        /// looked up as it is.
        /// </summary>
        protected bool DoesCostCentreExist(string ccCode)
        {
            DataObject dataObject = new DataObject();
            try
            {
                string queryString = QUERY_DOESCOSTCENTREEXIST;
                dataObject.AddParameter("@param", ccCode);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                object result = -1;
                if (dataObject.OpenSQLScalar("queryToFindCostCentre", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    ((IDisposable)dataObject).Dispose();
                }
            }
        }

        /// <summary>
        /// Reads every customer with its contact names and imports each one through ImportAgency.
        /// As with contractors, per-row results are not checked, so true means the list was read.
        /// An exception stops the loop and is reported with ERROR_RETRIEVEFAILED1.
        /// </summary>
        public override bool ImportAgencies(bool updateIfAlreadyExists, ref StringList errorList)
        {
            string reference = string.Empty;
            string fullName = string.Empty;
            string title = string.Empty;
            string address = string.Empty;
            string town = string.Empty;
            string county = string.Empty;
            string postcode = string.Empty;
            string country = string.Empty;
            string telephone = string.Empty;
            string fax = string.Empty;
            string email = string.Empty;
            string surname = string.Empty;
            string firstname = string.Empty;
            DataObject dataObject = new DataObject();
            try
            {
                string queryString = QUERY_LISTAGENCIES;
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                if (dataObject.OpenSQLCommand("queryToListAgencies", queryString, "CUCODE"))
                {
                    for (int loop = 0; loop < dataObject.Count; loop++)
                    {
                        reference = dataObject.GetFieldAsString(loop, "CUCODE");
                        fullName = dataObject.GetFieldAsString(loop, "CUNAME");
                        address = dataObject.GetFieldAsString(loop, "CUADDRESS");
                        telephone = dataObject.GetFieldAsString(loop, "CUPHONE");
                        fax = dataObject.GetFieldAsString(loop, "CUFAX");
                        email = dataObject.GetFieldAsString(loop, "CU_EMAIL");
                        surname = dataObject.GetFieldAsString(loop, "CU_CONTACT_SURNAME");
                        firstname = dataObject.GetFieldAsString(loop, "CU_CONTACT_FIRSTNAME");
                        postcode = dataObject.GetFieldAsString(loop, "CUPOSTCODE");
                        country = dataObject.GetFieldAsString(loop, "CU_COUNTRY");
                        // The two address user columns are read as town and county;
                        // SynchronizeAgency writes those fields into the same columns.
                        town = dataObject.GetFieldAsString(loop, "CU_ADDRESS_USER1");
                        county = dataObject.GetFieldAsString(loop, "CU_ADDRESS_USER2");
                        this.ImportAgency(reference, fullName, address, firstname, surname, telephone, fax, email, postcode, country, county, town, updateIfAlreadyExists, ref errorList);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add(ERROR_RETRIEVEFAILED1 + "\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Creates or updates one local agency by Reference, with the same rules as
        /// ImportContractor: -1 means a new agency, an existing agency is rewritten only when
        /// updateIfAlreadyExists is set, and a skipped row returns true.
        /// </summary>
        protected bool ImportAgency(string reference, string fullName, string address, string firstname, string surname, string telephone, string fax, string email, string postcode, string country, string county, string town, bool updateIfAlreadyExists, ref StringList errorList)
        {
            base.ImportAgency(MESSAGE_IMPORTING + fullName);
            int agencyID = Agency.GetAgencyIDFromReference(reference);
            Agency agency = null;
            try
            {
                if (agencyID == -1)
                {
                    agency = new Agency(-1);
                }
                else
                {
                    agency = new Agency(agencyID);
                }
                if ((agencyID == -1) || ((agencyID != -1) && (updateIfAlreadyExists)))
                {
                    int accountsAgencyID = this.GetFieldAsInt("ID");
                    if (agency.UpdateFromValues(accountsAgencyID, reference, fullName, address, firstname, surname, telephone, fax, email, postcode, country, county, town))
                    {
                        return agency.Save(ref errorList);
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            finally
            {
                if (agency != null)
                {
                    agency.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes every local address of an agency into the accounts database through
        /// AA_EDIT_SL_ADDRESS_S, one call per address on a reused DataObject. Each address carries
        /// its local link ID in the first user text field, and that tag is how a later run finds
        /// the address number to edit. An agency with no addresses returns true without calling the
        /// procedure. Per-address results are not checked.
        /// </summary>
        public override bool SynchronizeAgencyAddresses(int agencyID, ref StringList errorList)
        {
            AgencyAddressLinkList list = new AgencyAddressLinkList(agencyID);
            string accountCode = string.Empty;
            // Only the Reference is needed from the agency, so the agency is read and disposed
            // before the address loop.
            using (Agency agency = new Agency(agencyID))
            {
                accountCode = agency.GetFieldAsString("Reference");
            }
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                int agencyAddressLinkID = -1;
                // Loop through and add all the addresses
                for (int count = 0; count < list.Count; count++)
                {
                    // Clears the previous address's parameters, because the same DataObject is
                    // used for every address.
                    dataObject.Parameters.Clear();
                    agencyAddressLinkID = list.GetFieldAsInt(count, "ID");
                    dataObject.AddParameter("@ID", -1, (ParameterDirection.ReturnValue));
                    // An address already tagged with this link ID is edited by its accounts
                    // address number; otherwise 0 is sent as the number. DoesAgencyAddressExist
                    // throws for a link ID of -1.
                    if (this.DoesAgencyAddressExist(agencyAddressLinkID))
                    {
                        int addressNumber = this.GetAgencyAddressNumber(agencyAddressLinkID);
                        dataObject.AddParameter("@PS_Address_Number", addressNumber);
                    }
                    else
                    {
                        dataObject.AddParameter("@PS_Address_Number", 0);
                    }
                    dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                    string autCode = accountCode;
                    dataObject.AddParameter("@PS_Account_Code", autCode);
                    string address = list.GetFieldAsString(count, "Details");
                    dataObject.AddParameter("@PS_Address", address);
                    string town = list.GetFieldAsString(count, "Town");
                    dataObject.AddParameter("@PS_Definable_Address_1", town);
                    string county = list.GetFieldAsString(count, "County");
                    dataObject.AddParameter("@PS_Definable_Address_2", county);
                    string postcode = list.GetFieldAsString(count, "Postcode");
                    dataObject.AddParameter("@PS_Postcode", postcode);
                    string country = list.GetFieldAsString(count, "Country");
                    dataObject.AddParameter("@PS_Country", country);
                    string emailAddress = list.GetFieldAsString(count, "Email");
                    dataObject.AddParameter("@PS_Email_Address", emailAddress);
                    // The link ID is written as text into the first user text field.
                    // DoesAgencyAddressExist and GetAgencyAddressNumber match AD_USERTEXT1 against
                    // this same text.
                    string idOfAddressLink = list.GetFieldAsInt(count, "ID").ToString();
                    dataObject.AddParameter("@PS_User_Text_1", idOfAddressLink);
                    // A link whose Type matches the name of the Invoice address type is flagged as
                    // the default invoice address. Both sides are upper-cased, so case differences
                    // do not matter. Every other type is sent as 0.
                    if (list.GetFieldAsString(count, "Type").ToString().ToUpper() == AgencyAddressLink.AgencyAddressTypes.Invoice.ToString().ToUpper())
                    {
                        dataObject.AddParameter("@PS_Def_Invoice_Address", 1);
                    }
                    else
                    {
                        dataObject.AddParameter("@PS_Def_Invoice_Address", 0);
                    }
                    int primaryKey = -1;
                    dataObject.Open("AA_EDIT_SL_ADDRESS_S", ref primaryKey);
                }
                // Reached after the last address, whatever each call left in primaryKey.
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (list != null)
                {
                    list.Dispose();
                }
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Upserts a resource for a calculated contractor through AA_CST_RESOURCE_INSERT_EDIT_S,
        /// keyed on the ResourceCode the caller gives. The agency name goes into the first user
        /// sort field, and the pay date and week-end date go into the two user date fields. The
        /// method returns true when the call does not throw; the returned primaryKey is not
        /// checked.
        /// </summary>
        public override bool SynchronizeCalculatedContractor(string Name, string AgencyName, string ResourceCode, DateTime PayDate, DateTime WeekEndDate, ref StringList errorList)
        {
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;

                dataObject.AddParameter("@PS_Default_String", '1');
                dataObject.AddParameter("@PS_User_ID", ACCESS_DATABASELOGIN);
                int iFlag = 1;
                // The flag is 0 (edit) when PRC_PRICE_RECS already holds the code and 1 (insert)
                // otherwise. CheckForExistingCalculatedContractor also returns false when its own
                // query fails, and in that case an insert is attempted.
                if (CheckForExistingCalculatedContractor(ResourceCode, ref errorList))
                {
                    iFlag = 0;
                }
                dataObject.AddParameter("@PS_Insert_Flag", iFlag);
                dataObject.AddParameter("@PS_Validate_Only", 0);
                // Passed as input/output, so the procedure can send a resource code back; the
                // returned value is not read afterwards.
                dataObject.AddParameter("@PS_Resource_Code", ResourceCode, (ParameterDirection.InputOutput));
                dataObject.AddParameter("@PS_Resource_Name", Name);
                dataObject.AddParameter("@PS_User_Sort_Field1", AgencyName);
                dataObject.AddParameter("@PS_User_Date1", PayDate);
                dataObject.AddParameter("@PS_User_Date2", WeekEndDate);
                dataObject.AddParameter("@PS_Primary", -1, (ParameterDirection.ReturnValue));
                dataObject.AddParameter("@PS_InstanceId", -1, (ParameterDirection.ReturnValue));
                int primaryKey = -1;
                dataObject.Open("AA_CST_RESOURCE_INSERT_EDIT_S", ref primaryKey);
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        public override bool CheckForExistingCalculatedContractor(string ResourceCode, ref StringList errorList)
        {
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@PRCODE", ResourceCode);
                dataObject.OpenTable("PRC_PRICE_RECS", false);
                if (((DataSet)dataObject.DataSet).Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes one agency address from the accounts database through AA_SL_ADDRESS_DELETE_S. A
        /// link ID of -1 is rejected with an exception before anything is read. The agency's
        /// Reference is found through the link's AgencyID, and the accounts address number through
        /// the ID tag that SynchronizeAgencyAddresses wrote.
        /// </summary>
        public override bool RemoveAgencyAddress(int agencyAddressLinkID, ref StringList errorList)
        {
            if (agencyAddressLinkID == -1)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "agencyAddressLinkID");
            }
            int fkAgencyID = -1;
            // Both lookups run before the try, so a failure while loading the link or the agency
            // throws to the caller instead of being reported in errorList.
            using (AgencyAddressLink agencyAddressLink = new AgencyAddressLink(agencyAddressLinkID))
            {
                fkAgencyID = agencyAddressLink.GetFieldAsInt("AgencyID");
            }
            string accountCode = string.Empty;
            using (Agency agency = new Agency(fkAgencyID))
            {
                accountCode = agency.GetFieldAsString("Reference");
            }
            DataObject dataObject = null;
            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;
                databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject = new DataObject();
                dataObject.CustomConnectionString = connectionString;
                dataObject.AddParameter("@PS_AccountCode", accountCode);
                dataObject.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                // GetAgencyAddressNumber returns -1 when the tag is not found, and that -1 is then
                // sent as the address number.
                int addressNumber = this.GetAgencyAddressNumber(agencyAddressLinkID);
                dataObject.AddParameter("@PS_AddressNumber", addressNumber);
                dataObject.Execute("AA_SL_ADDRESS_DELETE_S");
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Counts addresses tagged with the link ID in AD_USERTEXT1. The ID is compared as text
        /// because that is how SynchronizeAgencyAddresses stores it. An ID of -1 is rejected with
        /// an exception.
        /// </summary>
        protected override bool DoesAgencyAddressExist(int agencyAddressLinkID)
        {
            if (agencyAddressLinkID == -1)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "agencyAddressID");
            }
            DataObject dataObject = new DataObject();
            try
            {
                string queryString = QUERY_DOESAGENCYADDRESSEXIST;
                dataObject.AddParameter("@param", agencyAddressLinkID.ToString());
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                object result = -1;
                if (dataObject.OpenSQLScalar("queryToFindAgencyAddress", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the AD_CODE of the address tagged with the link ID, or -1 when the read fails or
        /// the code is not positive. An input of -1 is rejected with an exception.
        /// </summary>
        protected override int GetAgencyAddressNumber(int agencyAddressID)
        {
            if (agencyAddressID == -1)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "agencyAddressID");
            }
            DataObject dataObject = new DataObject();
            try
            {
                string queryString = QUERY_GETAGENCYADDRESSNUM;
                dataObject.AddParameter("@param", agencyAddressID.ToString());
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataObject.CustomConnectionString = connectionString;
                object result = -1;
                if (dataObject.OpenSQLScalar("queryToGetAgencyAddressNum", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return Convert.ToInt32(result);
                    }
                    return -1;
                }
                return -1;
            }
            finally
            {
                if (dataObject != null)
                {
                    dataObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Posts one allocation of an agency payment against an invoice in the sales ledger. The
        /// payment is staged under the payment reference, with the invoice reference as its
        /// description and the allocation ID as line detail. It is then posted, and AllocatePayment
        /// matches every sales transaction whose description is that invoice reference. If posting
        /// or allocation fails, the staged payment rows are deleted; a failure while staging
        /// returns false without that cleanup.
        /// </summary>
        public override bool CreateAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPaymentAllocation");
            }
            decimal paymentAllocationValue = agencyPaymentAllocation.GetFieldAsDecimal("Amount");
            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");
            string agencyPaymentReference = string.Empty;
            DateTime dateOfPayment = DateTime.Today;
            int agencyID = -1;
            int currencyID = -1;
            // Reference, date, agency and currency come from the parent AgencyPayment. Casting a
            // null ReceivedDate to DateTime would throw.
            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
                dateOfPayment = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
                agencyID = agencyPayment.GetFieldAsInt("AgencyID");
                currencyID = agencyPayment.GetFieldAsInt("CurrencyID");
            }

            string currencySymbol = string.Empty;
            string currencyCode = string.Empty;
            bool currencyDefault = true;
            decimal currencyRate = 0.0m;
            // Currency_GetByIDWithRate supplies the symbol, code, default flag and day rate, with
            // Setting.Global.ExtendExchangeTimeout passed as @ByMonth. Here the day rate is kept
            // even for the default currency; AddAgencyPaymentLine divides by it only for a
            // non-default currency.
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("ID", currencyID);
                dataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                dataObject.Open("Currency_GetByIDWithRate");
                currencySymbol = dataObject.GetFieldAsString("Symbol");
                currencyCode = dataObject.GetFieldAsString("CurrencyCode");
                currencyDefault = dataObject.GetFieldAsBool("Default");
                currencyRate = dataObject.GetFieldAsDecimal("CurrencyDayRateValue");
            }
            string paymentAnalysisCode = string.Empty;
            string agencyReference = string.Empty;
            using (Agency agency = new Agency(agencyID))
            {
                agencyReference = agency.GetFieldAsString("Reference");
                // The analysis code comes from the batch code of the agency's default bank account
                // for this currency. When that account has no batch code, or the batch code's
                // AnalysisCode is empty, the code stays empty and the validation below rejects it.
                using (BankAccount bankAccount = BankAccountList.GetDefaultBankAccountForAgency(agencyID, currencyID))
                {
                    int batchCodeID = bankAccount.GetFieldAsInt("BatchCodeID");
                    if (batchCodeID > 0)
                    {
                        using (BatchCode batchCode = new BatchCode(batchCodeID))
                        {
                            if (!String.IsNullOrEmpty(batchCode.GetFieldAsString("AnalysisCode")))
                            {
                                paymentAnalysisCode = batchCode.GetFieldAsString("AnalysisCode");
                            }
                        }
                    }
                }
            }
            // Validation happens before anything is staged, and the rejected code is also written
            // to the log.
            if (!this.IsSalesLedgerNominalCodeValid(paymentAnalysisCode))
            {
                errorList.Add(ERROR_SALESLEDGERNOMINALCODEINVALID);
                Log.AddMessage(paymentAnalysisCode + " The specified sales ledger nominal code for the external accounts database is invalid.");
                return false;
            }
            int agencyInvoiceID = agencyPaymentAllocation.GetFieldAsInt("AgencyInvoiceID");
            string agencyInvoiceReference = string.Empty;
            using (AgencyInvoice agencyInvoice = new AgencyInvoice(agencyInvoiceID))
            {
                agencyInvoiceReference = agencyInvoice.GetFieldAsString("Reference");
            }

            // The allocation ID is used as the SL_TRAN_ID and, as text, as the line detail that
            // DoesAgencyPaymentExist and GetKeyForAgencyPayment later search for.
            if (!AddAgencyPaymentLine(agencyPaymentAllocation.ID, agencyPaymentReference, agencyReference, dateOfPayment, agencyInvoiceReference, paymentAnalysisCode, paymentAllocationValue, agencyPaymentAllocation.ID.ToString(), currencyDefault, currencyCode, currencySymbol, currencyRate, ref errorList))
            {
                return false;
            }

            // The && operator keeps the order: allocation runs only after posting succeeds. The
            // agency invoice ID is used as the allocation group ID, and the allocation matches
            // sales transactions whose description is the invoice reference.
            if (PostAgencyPayment(agencyPaymentReference, ref errorList) && AllocatePayment(agencyInvoiceID, agencyInvoiceReference, currencySymbol, currencyDefault, ref errorList))
            {
                return true;
            }
            // Deletes staged rows by payment reference, so rows from other allocations of the same
            // payment that are still in SL_TRN_TEMP are deleted as well.
            ClearAgencyPayment(agencyPaymentReference);
            return false;
        }

        /// <summary>
        /// Points an existing payment allocation at its invoice. Every sales transaction whose
        /// header reference is the payment reference gets the invoice reference as its description,
        /// and the payment's staged rows are then posted. The nominal code checked here is the
        /// Payment entry of ContractorPaymentAccountsAnalysisCode, not the bank batch code that
        /// CreateAgencyPayment uses. An invalid code stops the method before anything else runs.
        /// </summary>
        public override bool UpdateAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPaymentUpdate");
            }
            string paymentAnalysisCode = string.Empty;
            using (ContractorPaymentAccountsAnalysisCode payment = new ContractorPaymentAccountsAnalysisCode(ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Payment))
            {
                paymentAnalysisCode = payment.GetFieldAsString("AnalysisCode");
            }
            if (!this.IsSalesLedgerNominalCodeValid(paymentAnalysisCode))
            {
                errorList.Add(ERROR_SALESLEDGERNOMINALCODEINVALID);
                return false;
            }
            int agencyPaymentAllocationID = agencyPaymentAllocation.ID;
            decimal paymentAllocationValue = agencyPaymentAllocation.GetFieldAsDecimal("Amount");
            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");
            string agencyPaymentReference = string.Empty;
            string currencySymbol = string.Empty;
            string agencyReference = string.Empty;
            DateTime dateOfPayment = DateTime.Today;
            bool currencyDefault = false;
            bool updated = false;
            int agencyInvoiceID = agencyPaymentAllocation.GetFieldAsInt("AgencyInvoiceID");
            string agencyInvoiceReference = string.Empty;
            using (AgencyInvoice agencyInvoice = new AgencyInvoice(agencyInvoiceID))
            {
                agencyInvoiceReference = agencyInvoice.GetFieldAsString("Reference");
            }

            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                currencySymbol = Helper.GetCurrencySymbol(agencyPayment.GetFieldAsInt("CurrencyID"));
                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
                dateOfPayment = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
                using (DataObject dataObject = new DataObject())
                {
                    dataObject.AddParameter("ID", agencyPayment.GetFieldAsInt("CurrencyID"));
                    dataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                    dataObject.Open("Currency_GetByIDWithRate");
                    currencyDefault = dataObject.GetFieldAsBool("Default");
                }
            }

            DataObject objData = null;
            try
            {
                objData = new DataObject();
                // The update and the post run as two separate statements. A failed post deletes
                // the staged rows of the payment reference, but the description change already
                // made in SL_TRANSACTIONS stays.
                string queryString = QUERY_SL_TRANSACTION_UPDATE;
                objData.AddParameter("@param_description", agencyInvoiceReference);
                objData.AddParameter("@param_header", agencyPaymentReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                updated = objData.ExecuteSQL(queryString);
            }
            catch (Exception ex)
            {
                errorList.Add("An agency payment could not be updated in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    ((IDisposable)objData).Dispose();
                }
            }
            // When ExecuteSQL returns false, the method returns false without posting or clearing.
            if (updated)
            {
                if (PostAgencyPayment(agencyPaymentReference, ref errorList))
                {
                    return true;
                }
                this.ClearAgencyPayment(agencyPaymentReference);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Posts a whole agency payment to the sales ledger without tying it to an invoice. With
        /// removed set, the amount is negated so the posting reverses it: 250.00 becomes -250.00.
        /// The description is the fixed text "N/A", and no allocation is run.
        /// </summary>
        public override bool CreateAgencyPayment(AgencyPayment agencyPayment, bool removed, ref StringList errorList)
        {
            if (agencyPayment == null)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPayment");
            }
            decimal paymentAllocationValue = agencyPayment.GetFieldAsDecimal("Amount");
            if (removed)
            {
                paymentAllocationValue = -1M * paymentAllocationValue;
            }
            int agencyPaymentID = agencyPayment.GetFieldAsInt("ID");
            string agencyPaymentReference = string.Empty;
            DateTime dateOfPayment = DateTime.Today;
            int agencyID = -1;
            dateOfPayment = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
            int currencyID = agencyPayment.GetFieldAsInt("CurrencyID");
            string currencySymbol = string.Empty;
            string currencyCode = string.Empty;
            bool currencyDefault = true;
            decimal currencyRate = 0.0m;
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("ID", currencyID);
                dataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                dataObject.Open("Currency_GetByIDWithRate");
                currencySymbol = dataObject.GetFieldAsString("Symbol");
                currencyCode = dataObject.GetFieldAsString("CurrencyCode");
                currencyDefault = dataObject.GetFieldAsBool("Default");
                // For the default currency the rate is set to 1, so the row records 1 instead of
                // the day rate.
                if (currencyDefault)
                {
                    currencyRate = 1m;
                }
                else
                {
                    currencyRate = dataObject.GetFieldAsDecimal("CurrencyDayRateValue");
                }
            }
            agencyID = agencyPayment.GetFieldAsInt("AgencyID");
            string paymentAnalysisCode = string.Empty;
            string agencyReference = string.Empty;
            using (Agency agency = new Agency(agencyID))
            {
                agencyReference = agency.GetFieldAsString("Reference");
                using (BankAccount bankAccount = BankAccountList.GetDefaultBankAccountForAgency(agencyID, currencyID))
                {
                    int batchCodeID = bankAccount.GetFieldAsInt("BatchCodeID");
                    if (batchCodeID > 0)
                    {
                        using (BatchCode batchCode = new BatchCode(batchCodeID))
                        {
                            if (!String.IsNullOrEmpty(batchCode.GetFieldAsString("AnalysisCode")))
                            {
                                paymentAnalysisCode = batchCode.GetFieldAsString("AnalysisCode");
                            }
                        }
                    }
                }
            }
            agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
            // AddAgencyPaymentLine throws on an empty header, so a fixed text is passed when no
            // invoice is involved.
            string agencyInvoiceReference = "N/A";
            if (!this.IsSalesLedgerNominalCodeValid(paymentAnalysisCode))
            {
                errorList.Add(ERROR_SALESLEDGERNOMINALCODEINVALID);
                return false;
            }
            // The payment ID fills both the transaction ID and, as text, the line detail.
            if (!AddAgencyPaymentLine(agencyPayment.ID, agencyPaymentReference, agencyReference, dateOfPayment, agencyInvoiceReference, paymentAnalysisCode, paymentAllocationValue, agencyPayment.ID.ToString(), currencyDefault, currencyCode, currencySymbol, currencyRate, ref errorList))
            {
                return false;
            }

            // On a failed post, the staged rows of this payment reference are deleted. A failure
            // while staging returns false without that cleanup.
            if (PostAgencyPayment(agencyPaymentReference, ref errorList))
            {
                return true;
            }
            this.ClearAgencyPayment(agencyPaymentReference);
            return false;
        }

        /// <summary>
        /// Inserts one staged sales-ledger payment line. Every required argument is checked first:
        /// an empty one throws ArgumentNullException and an invalid date or amount throws
        /// ArgumentOutOfRangeException, all before any database work. The line number is 0 and the
        /// type is "PAY". Database errors are caught, reported in errorList and logged, and the
        /// method returns false.
        /// </summary>
        protected override bool AddAgencyPaymentLine(int IDOfAgencyPaymentAllocation, string agencyPaymentReference, string agencyReference, DateTime date, string headerDetail, string nominalAccount, decimal value, string lineDetail, bool currencyDefault, string currencyCode, string currencySymbol, decimal currencyRate, ref StringList errorList)
        {
            if (agencyPaymentReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPaymentReference");
            }
            if (agencyReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyReference");
            }
            if (!Helper.IsValidDate(date))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "date");
            }
            if (headerDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "headerDetail");
            }
            if (nominalAccount == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "nominalAccount");
            }
            if (!Helper.IsValidDecimal(value))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "value");
            }
            if (lineDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "lineDetail");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                queryString = QUERY_SALESLEDGER_CREATEAGENCYPAYMENT;
                objData.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                // The allocation ID becomes SL_TRAN_ID, so the allocations of one payment are
                // staged under different IDs but the same reference.
                objData.AddParameter("@param_agencyPaymentAllocationID", IDOfAgencyPaymentAllocation);
                objData.AddParameter("@param_agencyPaymentRef", agencyPaymentReference);
                objData.AddParameter("@param_type", ACCESS_SALESLEDGER_PAYMENT);
                objData.AddParameter("@param_lineNo", 0);
                objData.AddParameter("@param_agency", agencyReference);
                objData.AddParameter("@param_date", date);
                objData.AddParameter("@param_header", headerDetail);
                objData.AddParameter("@param_nominal", nominalAccount);
                // When the currency is not the default and the rate is non-zero, the home value is
                // the currency amount divided by the rate and rounded to 2 places: 118.00 at 1.18
                // gives 100.00. For the default currency or a zero rate, the amount is written
                // unchanged.
                if (!currencyDefault && currencyRate != 0)
                {
                    objData.AddParameter("@param_value", Helper.Round(value / currencyRate, 2));
                }
                else
                {
                    objData.AddParameter("@param_value", value);
                }
                objData.AddParameter("@param_detail", lineDetail);
                // Currency type is "H" for the default currency and "D" otherwise.
                if (currencyDefault)
                {
                    objData.AddParameter("@param_currencyType", "H");
                }
                else
                {
                    objData.AddParameter("@param_currencyType", "D");
                }
                objData.AddParameter("@param_currencyCode", currencyCode);
                objData.AddParameter("@param_currencySymbol", currencySymbol);
                objData.AddParameter("@param_currencyRate", currencyRate);
                // The currency gross is the amount before conversion, so a foreign line carries
                // both the converted and the original figure.
                objData.AddParameter("@param_currencyGross", value);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Moves every staged sales-ledger row of the reference to status 2, including rows staged
        /// by earlier calls with the same reference. An empty reference throws. Database errors are
        /// reported and the method returns false.
        /// </summary>
        public override bool PostAgencyPayment(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                queryString = QUERY_SALESLEDGER_POSTAGENCYPAYMENT;
                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes every staged row of the payment reference. There is no catch, so a database
        /// error propagates to the caller; the callers in this class ignore the returned bool.
        /// </summary>
        protected override bool ClearAgencyPayment(string agencyPaymentReference)
        {
            if (agencyPaymentReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPaymentReference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                queryString = QUERY_SALESLEDGER_CLEARAGENCYPAYMENT;
                objData.AddParameter("@param", agencyPaymentReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                return objData.ExecuteSQL(queryString);
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the next free transaction ID for the nominal, purchase or sales temp table as
        /// MAX plus one; a max of 41 gives 42. An empty table (NULL max), a failed read, or a max
        /// of 0 or less all give 1.
        /// </summary>
        private int GetTempTableID(LedgerList Ledger)
        {
            int defaultValue = 1;

            // Nominal is the default; only Purchase and Sales switch to their own tables.
            string queryString = QUERY_MAXNLID;

            if (Ledger == LedgerList.Purchase)
            {
                queryString = QUERY_MAXPLID;
            }
            else if (Ledger == AccessAccountsDatabaseLink.LedgerList.Sales)
            {
                queryString = QUERY_MAXSLID;
            }

            DataObject objData = new DataObject();
            try
            {

                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                object result = -1;
                if (objData.OpenSQLScalar("queryToFindMaxID", queryString, ref result))
                {
                    if (Convert.IsDBNull(result))
                    {
                        defaultValue = 1;
                    }
                    else if (Convert.ToInt32(result) > 0)
                    {
                        defaultValue = Convert.ToInt32(result) + 1;
                    }
                }

            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }

            return defaultValue;
        }
        /// <summary>
        /// Selects which temp table GetTempTableID reads.
        /// </summary>
        private enum LedgerList
        {
            Nominal = 0,
            Sales = 1,
            Purchase = 2,
        }

        public override bool PostContractorPayment(int ContractorPaymentID, ref StringList errorList)
        {
            try
            {
                bool result = false;
                using (ContractorPayment objContractorPayment = new ContractorPayment(ContractorPaymentID))
                {

                    // Read once, so every line of this journal shares the ID.
                    int tempTableId = this.GetTempTableID(LedgerList.Nominal);
                    int lineNo = 1;
                    int CurrencyID = objContractorPayment.GetFieldAsInt("CurrencyID");
                    // The journal account is this link's PayrollPaymentCode. The NI lines below
                    // replace it with the agency's NI batch codes.
                    string analysisCodes = GetFieldAsString("PayrollPaymentCode");
                    decimal value = objContractorPayment.GetFieldAsDecimal("Net");
                    string journalRef = "";
                    string detailJournalRef = "";
                    string CurrencySymbol = String.Empty;
                    string CurrencyCode = String.Empty;
                    // The currency extension is appended to the journal account only on lines
                    // whose currency type is not "H"; PostContractorPaymentLine does the
                    // appending.
                    string CurrencyISO = Helper.GetCurrencyAnalysisExtention(CurrencyID);
                    string CurrencyType = "H";

                    decimal CurrencyRate;
                    CurrencyRate = 0m;
                    using (Currency currency = new Currency(CurrencyID))
                    {
                        CurrencySymbol = currency.GetFieldAsString("Symbol").Trim();
                        CurrencyCode = currency.GetFieldAsString("Code").Trim();
                        if (currency.GetFieldAsBool("Default") == false)
                        {
                            CurrencyType = "D";
                        }
                        // DayRate is taken for every currency, including the default one, and
                        // stored on each line as NL_CURRENCY_RATE.
                        CurrencyRate = currency.DayRate;
                    }
                    // These initial texts are overwritten by the contractor's Reference here and
                    // by the invoice Reference below.
                    string journalAccount = "Tran Ref";
                    using (Contractor contractor = objContractorPayment.GetContractor())
                    {
                        journalAccount = contractor.GetFieldAsString("Reference");
                    }
                    int agencyId = 0;
                    string tranReference = "Salary payment";
                    using (AgencyInvoice agencyInvoice = objContractorPayment.GetAgencyInvoice())
                    {
                        agencyId = agencyInvoice.GetFieldAsInt("AgencyID");
                        tranReference = agencyInvoice.GetFieldAsString("Reference");
                    }
                    string analysisCode = "";
                    // The contra code is the batch code of the agency's default bank account for
                    // the payment currency. In the calls that follow it fills PaymentAnalysis, the
                    // contractor Reference fills TranReference, the invoice Reference fills
                    // Description, and the payroll or NI code fills JournalAccount.
                    using (BatchCode batchCode = new BatchCode(objContractorPayment.GetAgency().GetDefaultBankAccount(CurrencyID).GetFieldAsInt("BatchCodeID")))
                    {
                        analysisCode = batchCode.GetFieldAsString("AnalysisCode");
                    }
                    // Post a net payment
                    result = PostContractorPaymentLine(tempTableId, lineNo, analysisCode, journalAccount, tranReference, analysisCodes, value, journalRef, detailJournalRef, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, ref errorList);
                    // Post National insurance

                    if (ContractorPaymentScheme.GetSchemeTypeFromSchemeID(objContractorPayment.GetFieldAsInt("PaySchemeID")) == ContractorPaymentScheme.SchemeTypes.MaltaSS)
                    {
                        // NI lines are written only when at least one NI figure is non-zero. Each
                        // NI line overwrites result, so the processing step depends on the last
                        // line written.
                        if (objContractorPayment.GetFieldAsDecimal("EmployeeNI") != decimal.Zero || objContractorPayment.GetFieldAsDecimal("EmployerNI") != decimal.Zero)
                        {
                            // NI lines are forced to home currency, so their values go to the home
                            // amount and the journal account gets no currency extension.
                            // CurrencyType stays "H" afterwards and is passed to the prepaid-card
                            // journal with that value.
                            CurrencyType = "H";
                            using (var objAgency = new Agency(agencyId))
                            {
                                if (objContractorPayment.GetFieldAsDecimal("EmployeeNI") != decimal.Zero)
                                {
                                    value = objContractorPayment.GetFieldAsDecimal("EmployeeNI");
                                    // Line numbers are 1 for net pay, then 2 and, if present, 3.
                                    // With only employer NI, the employer line is number 2.
                                    lineNo++;
                                    using (BatchCode batchCode = new BatchCode(objAgency.GetFieldAsInt("MaltaSSeeBatchCodeID")))
                                    {
                                        analysisCodes = batchCode.GetFieldAsString("AnalysisCode");
                                    }
                                    result = PostContractorPaymentLine(tempTableId, lineNo, analysisCode, journalAccount, tranReference, analysisCodes, value, journalRef, detailJournalRef, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, ref errorList);
                                }

                                if (objContractorPayment.GetFieldAsDecimal("EmployerNI") != decimal.Zero)
                                {
                                    value = objContractorPayment.GetFieldAsDecimal("EmployerNI");
                                    lineNo++;
                                    using (BatchCode batchCode = new BatchCode(objAgency.GetFieldAsInt("MaltaSSerBatchCodeID")))
                                    {
                                        analysisCodes = batchCode.GetFieldAsString("AnalysisCode");
                                    }
                                    result = PostContractorPaymentLine(tempTableId, lineNo, analysisCode, journalAccount, tranReference, analysisCodes, value, journalRef, detailJournalRef, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, ref errorList);
                                }
                            }
                        }
                    }

                    // Processing with status 2 happens only when the last line written succeeded.
                    // The prepaid-card journal is attempted only after that, and its outcome
                    // becomes the method's result.
                    if (result)
                    {
                        string databaseName = this.GetFieldAsString("DatabaseName");
                        string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                        DataObject objData = new DataObject();
                        objData.AddParameter("@PS_TRN_TEMP_ID", tempTableId);
                        objData.AddParameter("@PS_USER_ID", ACCESS_DATABASELOGIN);
                        objData.AddParameter("@PS_Proccess_Status", 2);
                        objData.CustomConnectionString = connectionString;
                        objData.AddParameter("@PS_Header_Primary", -1, ParameterDirection.ReturnValue);
                        int primaryKey = -1;
                        // The header primary is passed back through primaryKey but is not checked.
                        objData.Open("AA_PROCESS_NL_TRN_TEMP_S", ref primaryKey);
                        result = this.PostContractorPaymentPrePaidCardLines(ContractorPaymentID, ref errorList, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, tranReference, journalAccount);
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return false;
            }
        }

        /// <summary>
        /// Writes one nominal journal line per prepaid-card payment line and processes them under a
        /// fresh NL_TRAN_ID. Lines are read in order, and reading stops at the first line with no
        /// bank account (BankAccountID &lt; 1), even if later lines have one. Each prepaid line
        /// takes its contra code from the card account's batch code, with the currency extension
        /// for a non-default currency, and uses the fixed analysisCodeBase text as the journal
        /// account.
        /// </summary>
        public bool PostContractorPaymentPrePaidCardLines(int ContractorPaymentID, ref StringList errorList, string CurrencySymbol, string CurrencyCode, string CurrencyISO, string CurrencyType, decimal CurrencyRate, string Description, string TranReference)
        {
            try
            {
                bool result = false;
                using (ContractorPayment objContractorPayment = new ContractorPayment(ContractorPaymentID))
                {
                    int tempTableId = this.GetTempTableID(LedgerList.Nominal);
                    int lineNo = 1;
                    int currencyID = objContractorPayment.GetFieldAsInt("CurrencyID");
                    string analysisCodes = "";
                    decimal value = new decimal();
                    string journalRef = "";
                    string detailJournalRef = "";
                    // Journal account for every prepaid line. PostContractorPaymentLine appends
                    // the currency extension to it on lines whose type is not "H". The string is
                    // used as it stands.
                    string analysisCodeBase = "6170-";
                    ContractorPaymentLine items = objContractorPayment.GetLines();
                    for (int i = 0; i < items.Count; i++)
                    {
                        int bankAccountId = items.GetFieldAsInt(i, "BankAccountID");
                        // This ends the whole scan, not just the current line.
                        if (bankAccountId < 1)
                        {
                            break;
                        }
                        using (BankAccount bankAccount = new BankAccount(bankAccountId))
                        {
                            if (bankAccount.IsPrePaidCard())
                            {
                                // Numbering starts at 2, because lineNo begins at 1 and is
                                // incremented before each prepaid line.
                                lineNo++;
                                int batchCodeId = bankAccount.GetFieldAsInt("BatchCodeID");
                                if (batchCodeId > 0)
                                {
                                    var batchCode = new BatchCode(batchCodeId);
                                    analysisCodes = batchCode.GetFieldAsString("AnalysisCode");
                                    // Without a batch code, analysisCodes keeps the previous
                                    // prepaid line's code, or the empty string for the first line.
                                    if (Helper.GetDefaultCurrencyID() != currencyID)
                                    {
                                        analysisCodes += Helper.GetCurrencyAnalysisExtention(currencyID);
                                    }
                                }
                                value = items.GetFieldAsDecimal(i, "Value");
                                // Description holds the invoice Reference and TranReference holds
                                // the contractor Reference, as PostContractorPayment passes them.
                                // They reach PostContractorPaymentLine in the same slots as on the
                                // net-pay line.
                                result = PostContractorPaymentLine(tempTableId, lineNo, analysisCodes, TranReference, Description, analysisCodeBase, value, journalRef, detailJournalRef, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, ref errorList);
                            }
                        }

                    }

                    if (result)
                    {
                        string databaseName = this.GetFieldAsString("DatabaseName");
                        string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                        DataObject objData = new DataObject();
                        objData.AddParameter("@PS_TRN_TEMP_ID", tempTableId);
                        objData.AddParameter("@PS_USER_ID", ACCESS_DATABASELOGIN);
                        objData.AddParameter("@PS_Proccess_Status", 2);
                        objData.CustomConnectionString = connectionString;
                        objData.AddParameter("@PS_Header_Primary", -1, ParameterDirection.ReturnValue);
                        int primaryKey = -1;
                        objData.Open("AA_PROCESS_NL_TRN_TEMP_S", ref primaryKey);
                    }
                    // A payment with no prepaid lines leaves lineNo at 1 and counts as success;
                    // when there are prepaid lines, the last line's result decides. Example: two
                    // bank lines, neither of them a prepaid card, return true without anything
                    // being written.
                    return result || lineNo == 1;
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return false;
            }
        }

        /// <summary>
        /// Inserts one debit line into NL_TRN_TEMP, already at status 2 and dated today. For
        /// currency type "H", the value is the home amount, the currency gross is 0 and the journal
        /// account is unchanged. For any other type, the home amount is 0, the value is the
        /// currency gross, and CurrencyISO is appended to the journal account. Post-contra and
        /// do-not-batch are both 1. Database errors are reported and the method returns false.
        /// </summary>
        protected override bool PostContractorPaymentLine(int TranID, int LineNo, string PaymentAnalysis, string TranReference, string Description, string JournalAccount, decimal Value, string JournalReference, string DetailDescription, string CurrencySymbol, string CurrencyCode, string CurrencyISO, string CurrencyType, decimal CurrencyRate, ref StringList errorList)
        {
            string creditDebit = "DR";
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;

                #region Query
                queryString = QUERY_NOMINALLEDGER_CREATECONTRACTORPAYMENTLINE;
                #endregion

                #region Parameters
                objData.AddParameter("@NL_TRAN_ID", TranID);
                objData.AddParameter("@NL_DETAIL_LINE_NO", LineNo);
                objData.AddParameter("@NL_STATUS_TEMP", 2);
                objData.AddParameter("@NL_USER_ID", ACCESS_DATABASELOGIN);
                objData.AddParameter("@NL_MODULE", "NL");
                objData.AddParameter("@NL_TRANSACTION_TYPE", "JNL");
                objData.AddParameter("@NL_TRAN_REFERENCE", TranReference);
                objData.AddParameter("@NL_CURRENCYSYMBOL", CurrencySymbol);
                objData.AddParameter("@NL_CURRENCYCODE", CurrencyCode);
                objData.AddParameter("@NL_CURRENCY_TYPE", CurrencyType);
                objData.AddParameter("@NL_CURRENCY_RATE", CurrencyRate);
                objData.AddParameter("@NL_TRANSACTION_DATE", DateTime.Today);
                objData.AddParameter("@NL_DESCRIPTION", Description);
                objData.AddParameter("@NL_CREDIT_DEBIT_TRANSACTION", creditDebit);
                if (CurrencyType == "H")
                {
                    objData.AddParameter("@NL_HOME_TRANSACTION_VALUE", Value);
                    objData.AddParameter("@NL_CURRENCY_GROSS", 0);
                    objData.AddParameter("@NL_GROSS_CONTRA", PaymentAnalysis);
                    objData.AddParameter("@NL_JOURNAL_ACCOUNT", JournalAccount);
                }
                else
                {
                    objData.AddParameter("@NL_HOME_TRANSACTION_VALUE", 0);
                    objData.AddParameter("@NL_CURRENCY_GROSS", Value);
                    objData.AddParameter("@NL_GROSS_CONTRA", PaymentAnalysis);
                    objData.AddParameter("@NL_JOURNAL_ACCOUNT", JournalAccount + CurrencyISO);
                }
                objData.AddParameter("@NL_DETAIL_DATE", DateTime.Today);
                objData.AddParameter("@NL_DETAIL_JNL_REFERENCE", JournalReference);
                objData.AddParameter("@NL_DETAIL_DESCRIPTION", DetailDescription);
                objData.AddParameter("@NL_POST_CONTRA", 1);
                objData.AddParameter("@NL_DO_NOT_BATCH", 1);

                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the posted sales transaction for one payment allocation through
        /// AA_SLTRN_DELETE_S. The ST_PRIMARY is found by allocation ID and payment reference. When
        /// none is found, ERROR_UPDATEPAYMENTFAILED1 is reported and nothing is deleted. The method
        /// returns true once the procedure call does not throw.
        /// </summary>
        public override bool RemoveAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyPaymentAllocation");
            }
            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");
            string agencyPaymentReference = string.Empty;
            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
            }
            // GetKeyForAgencyPayment runs before the try, so its database errors propagate to the
            // caller.
            string agencyPaymentKey = this.GetKeyForAgencyPayment(agencyPaymentAllocation.ID,agencyPaymentReference);
            if (agencyPaymentKey == string.Empty)
            {
                errorList.Add(ERROR_UPDATEPAYMENTFAILED1);
                return false;
            }

            DataObject objData = null;
            try
            {
                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData = new DataObject();
                objData.CustomConnectionString = connectionString;
                objData.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                // The key is passed as the text that was read back, not converted to a number.
                objData.AddParameter("@PS_Primary", agencyPaymentKey);
                objData.Execute("AA_SLTRN_DELETE_S");
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns the ST_PRIMARY, as a string, of the payment detail that matches the allocation
        /// ID text and the payment reference. A failed read or a null result gives an empty string,
        /// and a DBNull result also becomes empty through ToString.
        /// </summary>
        private string GetKeyForAgencyPayment(int paymentAllocationID, string agencyPaymentReference)
        {
            DataObject objData = null;
            try
            {
                #region Query

                objData = new DataObject();

                string queryString = string.Empty;

                queryString = QUERY_SALESLEDGER_GETAGENCYPAYMENTKEY;

                #endregion

                #region Parameters
                objData.AddParameter("@param_agencyAllocationID", paymentAllocationID.ToString());
                objData.AddParameter("@param_agencyPaymentRef", agencyPaymentReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion
                object result = string.Empty;
                if (objData.OpenSQLScalar("queryToFindPaymentKey", queryString, ref result))
                {
                    if (result != null)
                    {
                        return result.ToString();
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Counts posted payment details for the allocation ID text and the payment reference. A
        /// failed read gives false.
        /// </summary>
        protected override bool DoesAgencyPaymentExist(int paymentAllocationID, string agencyPaymentReference)
        {
            DataObject objData = null;
            try
            {
                #region Query

                objData = new DataObject();

                string queryString = string.Empty;

                queryString = QUERY_SALESLEDGER_DOESAGENCYPAYMENTEXIST;

                #endregion

                #region Parameters
                objData.AddParameter("@param_agencyAllocationID", paymentAllocationID.ToString());
                objData.AddParameter("@param_agencyPaymentRef", agencyPaymentReference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToFindPayment", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }


        /// <summary>
        /// Builds and posts an agency invoice or credit note from timesheets. The first timesheet's
        /// contract decides the currency, agency and contractor for the whole document. Every
        /// billable item becomes one staged line under a single new transaction ID, numbered from 0
        /// across all timesheets, followed by an optional admin fee line. The lines are then posted
        /// by reference and deleted again if posting fails.
        /// </summary>
        public override bool CreateAgencyInvoice(int[] IDsOfTimesheets, string agencyInvoiceReference, DateTime invoiceDate, decimal AdminFee, decimal VAT, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {
            #region Validation
            Timesheet objTimesheet = null;
            Contract objContract = null;
            decimal currencyRate = -1m;
            decimal PayRateValue = -1m;
            string currencyCode = "";
            currencyRate = 0.0m;
            PayRateValue = 0.0m;

            bool isdefault = false;
            string symbol = "";
            // The first timesheet's contract supplies the currency that the validation below needs
            // to build the analysis code.
            objTimesheet = new Timesheet(IDsOfTimesheets[0]);
            objContract = new Contract(objTimesheet.GetFieldAsInt("ContractID"));
            int currencyId = objContract.GetFieldAsInt("CurrencyID");
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("ID", currencyId);
                dataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                dataObject.Open("Currency_GetByIDWithRate");
                symbol = dataObject.GetFieldAsString("Symbol").Trim();
                currencyCode = dataObject.GetFieldAsString("CurrencyCode");
                isdefault = dataObject.GetFieldAsBool("Default");
                currencyRate = dataObject.GetFieldAsDecimal("CurrencyDayRateValue");
            }

            // For the default currency the rate becomes 1, and the isdefault checks below skip the
            // conversions in that case anyway.
            if (isdefault)
            {
                currencyRate = 1m;
            }
            if (IDsOfTimesheets.Length < 1)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "IDsOfTimehseets");
            }
            if (agencyInvoiceReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyInvoiceReference");
            }
            if (!Helper.IsValidDate(invoiceDate))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "date");
            }
            // The base analysis code is the global AccessNominalCode, with the currency extension
            // appended for a non-default currency. It is used for items without a batch code and
            // for the admin fee.
            string analysisCodes = Setting.Global.GetFieldAsString("AccessNominalCode");
            if (!isdefault)
            {
                analysisCodes = analysisCodes + Helper.GetCurrencyAnalysisExtention(currencyId);
            }
            if (!this.IsSalesLedgerNominalCodeValid(analysisCodes))
            {
                errorList.Add(ERROR_SALESLEDGERNOMINALCODEINVALID);
                return false;
            }
            // Both VAT codes are validated because AddAgencyInvoiceLine picks one for each line
            // depending on whether that line's VAT is above zero.
            string vatCode = Setting.Global.GetFieldAsString("AccessVATCode");
            if (!this.IsVATCodeValid(vatCode))
            {
                errorList.Add(String.Format(ERROR_VATCODEINVALID,vatCode));
                return false;
            }
            vatCode = Setting.Global.GetFieldAsString("AccessZeroVATCode");
            if (!this.IsVATCodeValid(vatCode))
            {
                errorList.Add(String.Format(ERROR_VATCODEINVALID,vatCode));
                return false;
            }
            #endregion
            try
            {

                #region Get field values

                objTimesheet = new Timesheet(IDsOfTimesheets[0]);
                objContract = new Contract(objTimesheet.GetFieldAsInt("ContractID"));
                int contractorID = objContract.GetFieldAsInt("ContractorID");
                currencyId = objContract.GetFieldAsInt("CurrencyID");
                int agencyID = objContract.GetFieldAsInt("AgencyID");

                // The agency must already exist as a customer and the invoice reference must be
                // new; otherwise nothing is staged.
                if (!this.DoesAgencyExist(agencyID))
                {
                    errorList.Add(AgencyInvoice.ERROR_AGENCYMISSING);
                    return false;
                }

                // In sales-order mode this checks ORD_HEADER, so only an order that has already
                // been processed there blocks the reference.
                if (this.DoesAgencyInvoiceExist(agencyInvoiceReference))
                {
                    errorList.Add(AgencyInvoice.ERROR_INVOICEALREADYEXISTS);
                    return false;
                }

                string agencyReference = string.Empty;
                using (Agency agency = new Agency(agencyID))
                {
                    agencyReference = agency.GetFieldAsString("Reference");
                }

                string consultantReference;
                using (Contractor consultant = new Contractor(contractorID))
                {
                    consultantReference = consultant.GetFieldAsString("Reference");
                }

                // Disposed here because the loop below creates a fresh Timesheet for each ID,
                // including the first one.
                if (objTimesheet != null)
                {
                    objTimesheet.Dispose();
                }
                #endregion

                bool allInvoiceLinesCreated = true;

                // One transaction ID for every line of this document: the table's current maximum
                // plus one, so 57 gives 58 and an empty table gives 1.
                int transID = GetMaxIDFromAgencyInvoiceTable() + 1;
                string onDate = "";
                string periodOf = "";

                #region Add lines
                int lineNo = 0;
                for (int t = 0; t < IDsOfTimesheets.Length && allInvoiceLinesCreated; t++)
                {
                    TimesheetItemList listOfItems = null;
                    try
                    {
                        objTimesheet = new Timesheet(IDsOfTimesheets[t]);
                        listOfItems = new TimesheetItemList(IDsOfTimesheets[t]);
                        // Items are included when they are not expenses or when they are billable
                        // expenses. Non-billable expenses are skipped and take no line number.
                        for (int i = 0; i < listOfItems.Count; i++)
                        {
                            // create an invoice lines for expenses
                            if ((listOfItems.GetFieldAsBool(i, "IsExpense") == false) || (listOfItems.GetFieldAsBool(i, "IsExpenseBillable") == true))
                            {
                                var itemName = listOfItems.GetFieldAsString(i, "Name");
                                var units = listOfItems.GetFieldAsDecimal(i, "Units");

                                // calculate the payRateValue
                                bool isDeduction = listOfItems.GetFieldAsBool(i, "IsDeduction");
                                // TimesheetItem.GetPayRateValue adjusts the stored rate for
                                // deductions. The same adjustment is applied again below to the
                                // unconverted currency unit cost.
                                PayRateValue = listOfItems.GetFieldAsDecimal(i, "PayRateValue");
                                PayRateValue = TimesheetItem.GetPayRateValue(isDeduction, PayRateValue);

                                // check if this pay rate is on a Foreign currency  and normalise to GBP
                                decimal lineVAT = VAT;
                                // For a non-default currency with a non-zero rate, the unit rate
                                // and the VAT are divided by the day rate: a rate of 50.00 at 1.25
                                // becomes 40.00. Every item line gets the same VAT figure passed
                                // in, converted the same way.
                                if (!isdefault && currencyRate != 0)
                                {
                                    PayRateValue = PayRateValue / currencyRate;
                                    lineVAT = VAT / currencyRate;
                                }

                                // An item's own batch code replaces the base analysis code, again
                                // with the currency extension for a non-default currency.
                                string analysisCode = analysisCodes;
                                var batchCodeId = listOfItems.GetFieldAsInt(i, "BatchCodeID");
                                if (batchCodeId > 0)
                                {
                                    using (var batchCode = new BatchCode(batchCodeId))
                                    {
                                        analysisCode = batchCode.GetFieldAsString("AnalysisCode");
                                    }
                                    if (!isdefault)
                                    {
                                        analysisCode = analysisCode + Helper.GetCurrencyAnalysisExtention(currencyId);
                                    }                                    
                                }
                                // An invalid item code is logged with the item name and the
                                // contractor's names, and the method returns false at once.
                                // Nothing is added to errorList and nothing is posted.
                                if (!this.IsSalesLedgerNominalCodeValid(analysisCode))
                                {
                                    Contractor Cons = new Contractor(listOfItems.GetFieldAsInt(i, "ContractorID"));
                                    Log.AddException(new Exception("Analysis code " + analysisCode + " is not valid on payrate " + listOfItems.GetFieldAsString(i, "Name") + " for " + Cons.GetFieldAsString("Forenames") + " " + Cons.GetFieldAsString("Surname") + " "));
                                    return false;
                                }

                                decimal currencyUnitCost = listOfItems.GetFieldAsDecimal(i, "PayRateValue");
                                currencyUnitCost = TimesheetItem.GetPayRateValue(isDeduction, currencyUnitCost);
                                // The pay date and period of the current timesheet go onto every
                                // line. After the loop they hold the last timesheet's values,
                                // which the admin fee line reuses.
                                onDate = objTimesheet.GetFieldAsDateTime("PayDate").Value.ToShortDateString();
                                periodOf = objTimesheet.GetFieldAsInt("Period").ToString();
                                // The invoice reference is both the staged reference and the
                                // header, which becomes SOP_ORDER_DESCRIPTION and so the key for
                                // posting, clearing and the ORD_HEADER lookups. The contractor's
                                // Reference fills the customer-reference slot. Value is 0 because
                                // the sales-order insert uses units and rate instead.
                                allInvoiceLinesCreated = this.AddAgencyInvoiceLine(transID, agencyInvoiceReference, consultantReference, InvoiceType, lineNo, agencyReference, invoiceDate, agencyInvoiceReference, analysisCode, 0, units, PayRateValue, lineVAT, itemName, onDate, periodOf, currencyCode, currencyRate, currencyUnitCost, isdefault, ref errorList);
                                if (!allInvoiceLinesCreated)
                                {
                                    // The break leaves the item loop, and the timesheet loop stops
                                    // on allInvoiceLinesCreated, so nothing is posted.
                                    break;
                                }
                                // Incremented only for lines actually written, so skipped items
                                // leave no gaps in the numbering.
                                lineNo += 1;
                            }
                        }
                    }
                    finally
                    {
                        if (objTimesheet != null)
                        {
                            objTimesheet.Dispose();
                        }
                        if (listOfItems != null)
                        {
                            listOfItems.Dispose();
                        }
                    }
                }
                // The admin fee line is added only when the fee is positive and every item line
                // succeeded. It has one unit, no VAT, the base analysis code and the text "Admin
                // Fee". For a non-default currency the fee is converted at the day rate, and the
                // original fee is passed as the currency unit cost.
                if (AdminFee > decimal.Zero)
                {
                    if (allInvoiceLinesCreated)
                    {
                        decimal units = 1;
                        VAT = 0;
                        decimal adminfee = AdminFee;
                        if (!isdefault && currencyRate != 0)
                        {
                            adminfee = AdminFee / currencyRate;
                        }
                        allInvoiceLinesCreated = this.AddAgencyInvoiceLine(transID, agencyInvoiceReference, consultantReference, InvoiceType, lineNo, agencyReference, invoiceDate, agencyInvoiceReference, analysisCodes, 0, units, adminfee, VAT, "Admin Fee", onDate, periodOf, currencyCode, currencyRate, AdminFee, isdefault, ref errorList);
                    }
                    #endregion
                }
                // Posting requires every line to have been written. A failed post deletes the
                // staged lines by reference, and a failed line returns false without posting.
                if (allInvoiceLinesCreated)
                {
                    if (PostAgencyInvoice(agencyInvoiceReference, ref errorList))
                    {
                        return true;
                    }
                    else
                    {
                        ClearAgencyInvoice(agencyInvoiceReference);
                        return false;
                    }
                }
                return false;
            }
            finally
            {
                if (objTimesheet != null)
                {
                    objTimesheet.Dispose();
                }
                if (objContract != null)
                {
                    objContract.Dispose();
                }
            }
        }
        /// <summary>
        /// Stages and posts a sales order for a direct billing attached to an agency invoice. The
        /// local AgencyInvoiceID is used directly as the order ID, and each billing item becomes
        /// one line numbered by its index from 0. Any exception, including division by a zero rate,
        /// is caught and returns false without touching errorList or the log.
        /// </summary>
        public override bool CreateAgencyInvoice(int AgencyInvoiceID, string agencyInvoiceReference, DateTime date, ref StringList errorList)
        {
            bool allInvoiceLinesCreated = false;
            // Fixed text passed in the timesheet-period slot of each line. The currency's own
            // Code, read below, goes into the currency-symbol slot.
            string currencyCode = "1";
            try
            {
                int directBillingID = 0;
                int agencyID = 0;
                DateTime invoiceDate = DateTime.Today;
                using (DataObject dataObject = new DataObject())
                {
                    // The agency and the issued date come from the AgencyInvoice row, and the
                    // issued date becomes both the document date and the line date.
                    dataObject.OpenTable("AgencyInvoice", AgencyInvoiceID);

                    agencyID = dataObject.GetFieldAsInt("AgencyID");
                    invoiceDate = (DateTime)dataObject.GetFieldAsDateTime("IssuedDate");
                }

                string agencyCode = String.Empty;
                decimal VatRate = -1;
                using (Agency agency = new Agency(agencyID))
                {
                    agencyCode = agency.GetFieldAsString("Reference");
                    // VATRate is applied as a percentage; see the VAT formula below.
                    VatRate = agency.VATRate;
                }
                int currencyID=0;
                int bankAccountID=0;
                decimal rate = 0m;
                using (DataObject dataObject = new DataObject())
                {
                    dataObject.AddParameter("@ID", AgencyInvoiceID);
                    // The billing supplies the currency, the bank account and the rate. A currency
                    // of -1 falls back to the bank account's currency when a bank account is set.
                    dataObject.Open("DirectBilling_GetByAgencyInvoiceID");
                    directBillingID = dataObject.GetFieldAsInt("ID");
                    currencyID = dataObject.GetFieldAsInt("CurrencyID");
                    bankAccountID = dataObject.GetFieldAsInt("BankAccountID");
                    if (currencyID == -1 && bankAccountID != -1)
                    {
                        using (var bankAccount = new BankAccount(bankAccountID))
                        {
                            currencyID = bankAccount.GetFieldAsInt("CurrencyID");
                        }
                    }
                    rate = dataObject.GetFieldAsDecimal("Rate");
                }
                // The default-currency test compares currency IDs rather than reading the
                // currency's Default flag as the timesheet path does.
                bool currencyDefault = Helper.GetDefaultCurrencyID() == currencyID;
                string currencyCode1;
                
                using (Currency currency = new Currency(currencyID))
                {
                    currencyCode1 = currency.GetFieldAsString("Code").Trim();
                }
                // An empty billing leaves allInvoiceLinesCreated false, so nothing is posted and
                // false is returned.
                var itemsOnBilling = new DirectBillingItemList(directBillingID);
                for (int i = 0; i < itemsOnBilling.Count; i++)
                {
                    decimal units = itemsOnBilling.GetFieldAsDecimal(i, "Units");
                    decimal costBefore = itemsOnBilling.GetFieldAsDecimal(i, "Cost");
                    decimal cost = costBefore;
                    // Cost is divided by the billing rate for every currency, default or not:
                    // 300.00 at 1.20 gives 250.00. The unconverted cost is kept as the currency
                    // unit cost.
                    cost = cost / rate;
                    decimal VAT = new decimal();
                    string itemName = itemsOnBilling.GetFieldAsString(i, "Description");
                    string itemRef = itemsOnBilling.GetFieldAsString(i, "ID");
                    
                    var batchCodeId = itemsOnBilling.GetFieldAsInt(i, "BatchCodeID");
                    string analysisCode;
                    // The batch code is loaded whatever its ID, and a non-default currency appends
                    // the extension.
                    using (BatchCode batchCode = new BatchCode(batchCodeId))
                    {
                        analysisCode = batchCode.GetFieldAsString("AnalysisCode");
                    }
                    if (!currencyDefault)
                    {
                        analysisCode = analysisCode + Helper.GetCurrencyAnalysisExtention(currencyID);
                    }
                    if (itemsOnBilling.GetFieldAsBool(i, "VAT") == true)
                    {
                        // VAT is a percentage of the converted line total: cost 200.00, 3 units
                        // and a VatRate of 20 give 120.00. Items not flagged for VAT keep 0.
                        VAT = (cost * units / 100m) * VatRate;
                    }
                    
                    // Lines use the billing item ID as the contractor reference and the loop index
                    // as the line number, starting at 0. The first failed line stops the invoice.
                    allInvoiceLinesCreated = this.AddAgencyInvoiceLine(AgencyInvoiceID, agencyInvoiceReference, itemRef, AgencyInvoice.AgencyInvoiceTypes.Invoice, i, agencyCode, invoiceDate, agencyInvoiceReference, analysisCode, 0m, units, cost, VAT, itemName, invoiceDate.ToLongDateString(), currencyCode, currencyCode1, rate, costBefore, currencyDefault, ref errorList);
                    if (!allInvoiceLinesCreated)
                    {
                        break;
                    }
                }
                if (allInvoiceLinesCreated)
                {
                    if (this.PostAgencyInvoice(agencyInvoiceReference, ref errorList))
                    {
                        return true;
                    }
                    this.ClearAgencyInvoice(agencyInvoiceReference);
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs AA_SOP_PROCESS_BATCH_S, over a plain SqlConnection, for the processed order header
        /// of an invoice reference. The document primary and error number are output parameters,
        /// but their values are not read. Only SqlException is caught: it adds
        /// ERROR_COMBINEDELIVERYANDINVOICE to errorList and is logged. Other exceptions propagate.
        /// </summary>
        public bool ProcessAgencyInvoice(string agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes invoiceType, ref StringList errorList)
        {
            // Found through ORD_HEADER by description and OH_TYPE. This lookup runs outside the
            // try, so its errors propagate.
            int tempTableID = this.GetAgencyInvoiceID(agencyInvoiceReference, invoiceType);

            string errorNumber = " ";
            int primaryKey = 0;
            SqlCommand objCommand = null;
            SqlConnection MyConnection = null;
            try
            {
                string connectionString = String.Empty;
                string databaseName = this.GetFieldAsString("DatabaseName");
                string databaseConnectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                // Falls back to the application's own connection string when the link's database
                // name resolves to an empty string.
                if (databaseConnectionString != String.Empty)
                {
                    connectionString = databaseConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                MyConnection = new SqlConnection(connectionString);
                objCommand = new SqlCommand("AA_SOP_PROCESS_BATCH_S", MyConnection);
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Parameters.Add(new SqlParameter("@PS_ID", tempTableID));
                objCommand.Parameters.Add(new SqlParameter("@PS_Document_Type", "I"));
                objCommand.Parameters.Add(new SqlParameter("@PS_User_Id", ACCESS_DATABASELOGIN));
                objCommand.Parameters.Add(new SqlParameter("@PS_Process", 5));

                SqlParameter primKeyParam = new SqlParameter("@PS_Document_Primary", primaryKey);
                primKeyParam.Direction = ParameterDirection.Output;
                objCommand.Parameters.Add(primKeyParam);

                SqlParameter errorNoParam = new SqlParameter("@PS_Error_Number", errorNumber);
                errorNoParam.Direction = ParameterDirection.Output;
                objCommand.Parameters.Add(errorNoParam);

                objCommand.Connection.Open();
                objCommand.ExecuteNonQuery();
                objCommand.Connection.Close();

                // Returns true once ExecuteNonQuery returns, whatever the output error number
                // holds.
                return true;
            }
            catch (SqlException Error)
            {
                errorList.Add(ERROR_COMBINEDELIVERYANDINVOICE);
                string outputerrorNo = Error.Message.ToString();
                // This particular conversion message is replaced in the log by the standard error
                // text for ERROR_COMBINEDELIVERYANDINVOICE; other messages are logged as they
                // stand.
                if (Error.Message.ToString() == "Error converting data type int to nvarchar.")
                {
                    outputerrorNo = Helper.GetStandarError(ERROR_COMBINEDELIVERYANDINVOICE);
                }
                Log.AddException(outputerrorNo, Error, true);
                return false;
            }
            finally
            {
                // Disposing the connection also closes it when ExecuteNonQuery threw before Close
                // was reached.
                if (MyConnection != null)
                {
                    MyConnection.Dispose();
                }
                if (objCommand != null)
                {
                    objCommand.Parameters.Clear();
                    objCommand.Dispose();
                }
            }
        }


        /// <summary>
        /// Issues the same AA_SOP_PROCESS_BATCH_S call as ProcessAgencyInvoice, for invoices or
        /// credit notes; CreateCreditNote runs it right after staging a credit note. The only
        /// difference is the logging, where the SQL message is passed through
        /// Helper.GetStandarError.
        /// </summary>
        public override bool PrintAgencyInvoice(string agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {
            int tempTableID = this.GetAgencyInvoiceID(agencyInvoiceReference, InvoiceType);

            string errorNumber = " ";
            int primaryKey = 0;
            SqlCommand objCommand = null;
            SqlConnection MyConnection = null;
            try
            {
                string connectionString = String.Empty;
                string databaseName = this.GetFieldAsString("DatabaseName");
                string databaseConnectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                if (databaseConnectionString != String.Empty)
                {
                    connectionString = databaseConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                MyConnection = new SqlConnection(connectionString);
                objCommand = new SqlCommand("AA_SOP_PROCESS_BATCH_S", MyConnection);
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Parameters.Add(new SqlParameter("@PS_ID", tempTableID));
                objCommand.Parameters.Add(new SqlParameter("@PS_Document_Type", "I"));
                objCommand.Parameters.Add(new SqlParameter("@PS_User_Id", ACCESS_DATABASELOGIN));
                objCommand.Parameters.Add(new SqlParameter("@PS_Process", 5));

                SqlParameter primKeyParam = new SqlParameter("@PS_Document_Primary", primaryKey);
                primKeyParam.Direction = ParameterDirection.Output;
                objCommand.Parameters.Add(primKeyParam);

                SqlParameter errorNoParam = new SqlParameter("@PS_Error_Number", errorNumber);
                errorNoParam.Direction = ParameterDirection.Output;
                objCommand.Parameters.Add(errorNoParam);

                objCommand.Connection.Open();
                objCommand.ExecuteNonQuery();
                objCommand.Connection.Close();
                return true;
            }
            catch (SqlException Error)
            {
                errorList.Add(ERROR_COMBINEDELIVERYANDINVOICE);
                string outputerrorNo = Helper.GetStandarError(Error.Message.ToString());
                if (Error.Message.ToString() == "Error converting data type int to nvarchar.")
                {
                    outputerrorNo = Helper.GetStandarError(ERROR_COMBINEDELIVERYANDINVOICE);
                }
                Log.AddException(outputerrorNo, Error, true);
                return false;
            }
            finally
            {
                if (MyConnection != null)
                {
                    MyConnection.Dispose();
                }
                if (objCommand != null)
                {
                    objCommand.Parameters.Clear();
                    objCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Confirms a processed invoice through AA_SOP_CONFIRM_DOCUMENT_S with a confirm value of
        /// 2. The order header is always looked up as an invoice (OH_TYPE 'O'). The output error
        /// number is not read, so true means only that the call did not throw.
        /// </summary>
        public override bool ConfirmAgencyInvoice(string agencyInvoiceReference, ref StringList errorList)
        {
            DataObject objData = null;
            try
            {
                string accountCode = string.Empty;
                string databaseName = string.Empty;
                int errorNumber = -1;
                databaseName = this.GetFieldAsString("DatabaseName");
                // Runs inside the outer try, so a lookup failure is reported in errorList like a
                // procedure failure.
                int tempTableID = GetAgencyInvoiceID(agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes.Invoice);
                try
                {
                    if (databaseName.Trim() == string.Empty)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "databaseName");
                    }
                }
                catch (ArgumentNullException ex)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(ex.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");
                    return false;
                }
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData = new DataObject();
                objData.CustomConnectionString = connectionString;
                objData.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                objData.AddParameter("@PS_Confirm", 2);
                objData.AddParameter("@PS_ID", tempTableID);
                objData.AddParameter("@PS_Error_Number", errorNumber, (ParameterDirection.Output));
                objData.Execute("AA_SOP_CONFIRM_DOCUMENT_S");
                return true;
            }
            catch (Exception ex)
            {
                errorList.Add(ex.ToString() + "\r\n");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Reverses an agency invoice. It lists the invoice's non-proforma timesheets, stages and
        /// posts a credit note "&lt;reference&gt;-CR" dated today with the same admin fee and no
        /// VAT, and runs the batch procedure on it. It then allocates the credit note against the
        /// invoice in the sales ledger. Each step runs only when the previous one succeeded, and
        /// the first false is returned.
        /// </summary>
        public override bool CreateCreditNote(int agencyInvoiceID, ref StringList errorList)
        {
            DataObject objData = new DataObject();
            int[] timesheetIDs = null;
            try
            {
                // The timesheet IDs are copied out before the DataObject is disposed. An invoice
                // with no timesheets gives an empty array.
                objData.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                objData.AddParameter("@IsProforma", false);
                objData.Open("AgencyInvoice_ListTimesheetsByID");
                timesheetIDs = new int[objData.Count];
                for (int i = 0; i < objData.Count; i++)
                {
                    timesheetIDs[i] = objData.GetFieldAsInt(i, "ID");
                }
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }


            string agencyInvoiceReference = String.Empty, newCreditNoteReference = String.Empty;
            decimal adminFee = 0;

            int currencyID = 0;
            decimal amount = 0;
            using (AgencyInvoice objAgencyInvoice = new AgencyInvoice(agencyInvoiceID))
            {
                agencyInvoiceReference = objAgencyInvoice.GetFieldAsString("Reference");
                adminFee = objAgencyInvoice.GetFieldAsDecimal("AdminFee");
                currencyID = objAgencyInvoice.GetFieldAsInt("CurrencyID");
                amount = objAgencyInvoice.GetFieldAsDecimal("Cost");
            }

            bool result = true;
            // An invoice reference "INV1001" gives the credit note reference "INV1001-CR".
            newCreditNoteReference = agencyInvoiceReference + "-CR";
            // The credit note is built from the same timesheets, so its currency, agency and lines
            // follow the timesheet data as it stands now. A VAT of 0 makes every line use the zero
            // VAT code.
            result = this.CreateAgencyInvoice(timesheetIDs, newCreditNoteReference, DateTime.Today, adminFee, 0,
                                                AgencyInvoice.AgencyInvoiceTypes.CreditNote, ref errorList);
            if (result)
            {
                result = this.PrintAgencyInvoice(newCreditNoteReference, AgencyInvoice.AgencyInvoiceTypes.CreditNote, ref errorList);
            }
            if (result)
            {
                // The currency symbol and the default flag come from the invoice's own CurrencyID.
                string symbol = Helper.GetCurrencySymbol(currencyID);
                bool isDefault = Helper.GetDefaultCurrencyID() == currencyID;
                // The credit note is found in the sales ledger by its description, and its audit
                // number becomes the allocation line. The allocation runs only when that line
                // was added.
                result = this.AddAllocationLine(agencyInvoiceID, this.GetAuditNumberFromReference(newCreditNoteReference), amount, "S", symbol, ref errorList);
                if (result)
                {
                    result = this.AllocatePayment(agencyInvoiceID, agencyInvoiceReference, symbol, isDefault, ref errorList);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true without writing anything; this link does not post timesheet items one by
        /// one.
        /// </summary>
        public override bool AddTimesheetTransaction(int timesheetItemID, ref StringList errorList)
        {
            return true;
        }

        #region Database Queries
        /// <summary>
        /// Stages one invoice or credit-note line: a sales-order line while
        /// createAgencyInvoiceAsSalesOrders is true, and a sales-ledger line otherwise. All
        /// required arguments are checked first, and an empty one throws before any database work.
        /// Database errors are reported in errorList and logged, and the method returns false.
        /// </summary>
        protected override bool AddAgencyInvoiceLine(int IDOfInvoice, string reference, string contractorReference, AgencyInvoice.AgencyInvoiceTypes invoiceType, int lineNo, string agencyReference, DateTime date, string headerDetail, string nominalAccount, decimal value, decimal units, decimal rate, decimal VAT, string lineDetail, string dateOfTimesheet, string periodOfTimesheet, string currencySymbol, decimal currencyRate, decimal currencyUnitCost, bool currencyDefault, ref StringList errorList)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            if (contractorReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "contractorReference");
            }
            if (agencyReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "agencyReference");
            }
            if (!Helper.IsValidDate(date))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "date");
            }
            if (headerDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "headerDetail");
            }
            if (nominalAccount == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "nominalAccount");
            }
            if (!Helper.IsValidDecimal(value))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "value");
            }
            if (lineDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "lineDetail");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (createAgencyInvoiceAsSalesOrders)
                {
                    queryString = QUERY_SALESORDER_CREATEAGENCYINVOICE;

                    #region Parameters w/ Sales Order
                    objData.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    objData.AddParameter("@param_invoiceID", IDOfInvoice);
                    objData.AddParameter("@param_invoiceRef", reference);

                    string transactionType = String.Empty;
                    int doNotBatch = 0;

                    // Credit notes get "CRN" and every other invoice type gets "ORD". doNotBatch
                    // is 0 in both cases.
                    if (invoiceType != AgencyInvoice.AgencyInvoiceTypes.CreditNote)
                    {
                        transactionType = ACCESS_SALESORDER_INVOICE;
                        doNotBatch = 0;
                    }
                    else
                    {
                        transactionType = ACCESS_SALESORDER_CREDITNOTEE;
                        doNotBatch = 0;
                    }
                    objData.AddParameter("@param_type", transactionType);
                    objData.AddParameter("@param_dontobatch", doNotBatch);
                    objData.AddParameter("@param_lineNo", lineNo);
                    objData.AddParameter("@param_agency", agencyReference);
                    objData.AddParameter("@param_customer", contractorReference);
                    objData.AddParameter("@param_date", date);
                    objData.AddParameter("@param_header", headerDetail);
                    objData.AddParameter("@param_nominal", nominalAccount);
                    objData.AddParameter("@param_units", units);
                    // The VAT code is chosen for each line: the standard AccessVATCode when VAT is
                    // above zero, and AccessZeroVATCode for zero or negative VAT. Both are read as
                    // integers here.
                    int vatcode = -1;
                    if (VAT > decimal.Zero)
                    {
                        vatcode = Setting.Global.GetFieldAsInt("AccessVATCode");
                    }
                    else
                    {
                        vatcode = Setting.Global.GetFieldAsInt("AccessZeroVATCode");
                    }
                    objData.AddParameter("@param_vatCode", vatcode);
                    objData.AddParameter("@param_vatAmount", VAT);
                    // The rate argument, already converted for a foreign currency, is the unit
                    // cost. The unconverted rate goes in as the currency unit cost.
                    objData.AddParameter("@param_unitCode", rate);
                    objData.AddParameter("@param_detail", lineDetail);
                    objData.AddParameter("@param_timesheetDate", dateOfTimesheet);
                    objData.AddParameter("@param_timesheetPeriod", periodOfTimesheet);
                    objData.AddParameter("@param_currencySymbol", currencySymbol);
                    objData.AddParameter("@param_currencyRate", currencyRate);
                    objData.AddParameter("@param_currencyUnitcost", currencyUnitCost);

                    // Currency entry is 0 for the default currency and 1 otherwise.
                    if (currencyDefault)
                    {
                        objData.AddParameter("@param_currencyEntry", 0);
                    }
                    else
                    {
                        objData.AddParameter("@param_currencyEntry", 1);
                    }

                    #endregion
                }
                else
                {
                    // The sales-ledger line records the value and the nominal code, but no units,
                    // VAT or currency fields.
                    queryString = QUERY_SALESLEDGER_CREATEAGENCYINVOICE;

                    #region Parameters w/ Sales Ledger
                    objData.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    objData.AddParameter("@param_invoiceID", IDOfInvoice);
                    objData.AddParameter("@param_invoiceRef", reference);
                    string transactionType = string.Empty;

                    if (invoiceType != AgencyInvoice.AgencyInvoiceTypes.CreditNote)
                    {
                        transactionType = "INV";
                    }
                    else
                    {
                        transactionType = "CRN";
                    }
                    objData.AddParameter("@param_type", transactionType);
                    objData.AddParameter("@param_lineNo", lineNo);
                    objData.AddParameter("@param_agency", agencyReference);
                    objData.AddParameter("@param_date", date);
                    objData.AddParameter("@param_header", headerDetail);
                    objData.AddParameter("@param_nominal", nominalAccount);
                    objData.AddParameter("@param_value", value);
                    objData.AddParameter("@param_detail", lineDetail);
                    #endregion
                }
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                bool result = objData.ExecuteSQL(queryString);
                return result;

            }
            catch (Exception ex)
            {
                errorList.Add("An agency invoice could not be created in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }


        /// <summary>
        /// Posts every staged line of a document in one statement. Sales-order lines are matched by
        /// description and set to status 1; sales-ledger lines are matched by reference and set to
        /// 2. Callers pass the invoice reference in both cases. An empty reference throws, and
        /// database errors are reported and return false.
        /// </summary>
        protected override bool PostAgencyInvoice(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (createAgencyInvoiceAsSalesOrders)
                {
                    queryString = QUERY_SALESORDER_POSTAGENCYINVOICE;
                }
                else
                {
                    queryString = QUERY_SALESLEDGER_POSTAGENCYINVOICE;
                }
                #region Parameters

                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add("An agency invoice could not be created in the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes every staged line of a document by the same key that PostAgencyInvoice uses.
        /// There is no catch, so database errors propagate; the callers ignore the result.
        /// </summary>
        protected override bool ClearAgencyInvoice(string reference)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (createAgencyInvoiceAsSalesOrders)
                {
                    queryString = QUERY_SALESORDER_CLEARAGENCYINVOICE;
                }
                else
                {
                    queryString = QUERY_SALESLEDGER_CLEARAGENCYINVOICE;
                }

                #region Parameters

                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes one staged allocation group, from the sales table when sales is true and from
        /// the purchase table otherwise. The AllocatePayment overloads call it after a failure.
        /// Errors propagate.
        /// </summary>
        protected bool ClearAllocation(int paramID, bool sales)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (sales)
                {
                    queryString = QUERY_SL_TRANSACTION_CLEARALLOCATION;
                }
                else
                {
                    queryString = QUERY_PL_TRANSACTION_CLEARALLOCATION;
                }

                #region Parameters

                objData.AddParameter("@paramId", paramID);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// An empty code returns false without a query; otherwise the method returns true when
        /// SL_ANALYSIS has the code.
        /// </summary>
        public override bool IsSalesLedgerNominalCodeValid(string nominalCode)
        {
            if (nominalCode == string.Empty)
            {
                return false;
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = QUERY_VALIDATESALELEDGERNOMAC;
                #region Parameters

                objData.AddParameter("@param", nominalCode);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                object result = -1;
                if (objData.OpenSQLScalar("queryToValdiateNominalCode", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when SYS_VATCONTROL has the code. An empty code is looked up as it is.
        /// </summary>
        public override bool IsVATCodeValid(string vatCode)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = QUERY_VALIDATEVATCODE;
                #region Parameters
                objData.AddParameter("@param", vatCode);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion
                object result = -1;
                if (objData.OpenSQLScalar("queryToValdiateVATCode", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks whether a document with this reference already exists: ORD_HEADER by description
        /// in sales-order mode, and SL_TRANSACTIONS by header reference otherwise. Rows that are
        /// only staged in a temp table are not counted.
        /// </summary>
        public override bool DoesAgencyInvoiceExist(string reference)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (createAgencyInvoiceAsSalesOrders)
                {
                    queryString = QUERY_SALESORDER_DOESAGENCYINVOICEEXIST;
                }
                else
                {
                    queryString = QUERY_SALESLEDGER_DOESAGENCYINVOICEEXIST;
                }


                #region Parameters
                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToFindInvoice", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the ORD_HEADER primary for a reference, reading OH_TYPE 'C' for credit notes and
        /// 'O' for any other type. Returns -1 when the read fails.
        /// </summary>
        protected int GetAgencyInvoiceID(string reference, AgencyInvoice.AgencyInvoiceTypes invoiceType)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (invoiceType != AgencyInvoice.AgencyInvoiceTypes.CreditNote)
                {
                    queryString = QUERY_INVOICE_GETINVOICEID;
                }
                else
                {
                    queryString = QUERY_INVOICE_GETCREDITID;
                }

                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                objData.AddParameter("agencyInvoiceReference", reference);
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetID", queryString, ref result))
                {
                    return Convert.ToInt32(result);
                }
                return -1;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Highest staged document ID, read from SOP_TRN_TEMP or SL_TRN_TEMP according to
        /// createAgencyInvoiceAsSalesOrders. NULL, a failed read or a value of 0 or less give 0, so
        /// the caller's plus one starts at 1.
        /// </summary>
        protected override int GetMaxIDFromAgencyInvoiceTable()
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (createAgencyInvoiceAsSalesOrders)
                {
                    queryString = QUERY_SALESORDER_GETLASTTEMPTRANID;
                }
                else
                {
                    queryString = QUERY_SALESLEDGER_GETLASTTEMPTRANID;
                }
                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetLasrID", queryString, ref result))
                {
                    if (result == System.DBNull.Value)
                    {
                        return 0;
                    }
                    if (((Convert.ToInt32(result)) > 0))
                    {
                        return Convert.ToInt32(result);
                    }
                    return 0;
                }
                return 0;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Highest allocation line number. "S" in any case selects the sales table, and any other
        /// value selects the purchase table. NULL or a failed read give 0.
        /// </summary>
        protected override int GetMaxIDFromAllocationTempTable(string Ledger)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (Ledger.ToUpper() == "S")
                {
                    queryString = QUERY_ALLOCATE_SL_TABLE_GETLASTTEMPTRANID;
                }
                else
                {
                    queryString = QUERY_ALLOCATE_PL_TABLE_GETLASTTEMPTRANID;
                }
                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetLasrID", queryString, ref result))
                {
                    if (result == System.DBNull.Value)
                    {
                        return 0;
                    }
                    if (((Convert.ToInt32(result)) > 0))
                    {
                        return Convert.ToInt32(result);
                    }
                    return 0;
                }
                return 0;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Highest allocation group ID, with the same ledger choice and zero rule.
        /// AddContractorPaymentValues adds one to it to start a new group.
        /// </summary>
        protected override int GetMaxGroupIDFromAllocationTempTable(string Ledger)
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                if (Ledger.ToUpper() == "S")
                {
                    queryString = QUERY_ALLOCATE_SL_TABLE_GETLASTTEMPTRANGROUPID;
                }
                else
                {
                    queryString = QUERY_ALLOCATE_PL_TABLE_GETLASTTEMPTRANGROUPID;
                }
                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetLasrID", queryString, ref result))
                {
                    if (result == System.DBNull.Value)
                    {
                        return 0;
                    }
                    if (((Convert.ToInt32(result)) > 0))
                    {
                        return Convert.ToInt32(result);
                    }
                    return 0;
                }
                return 0;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }
        #endregion
        #region Purchase Ledger
        /// <summary>
        /// Stages a contractor payment in the purchase ledger, one line per configured analysis
        /// code, and posts each line as soon as it is staged. All codes are validated first, and
        /// every invalid one is listed in a single error. Each code's Description names the payment
        /// field its amount comes from, and the IsNegative flag flips the sign. All lines share one
        /// new PL_TRAN_ID and the invoice reference.
        /// </summary>
        public override bool AddContractorPaymentValues(ContractorPayment contractorPayment, ref StringList errorList)
        {
            if (contractorPayment == null)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "contractorPayment");
            }

            #region Validation
            ContractorPaymentAccountsAnalysisCodeList analysisCodes = null;
            StringBuilder message = new StringBuilder();
            bool error = false;
            // The list is loaded, checked and disposed here, then loaded again for the staging
            // pass below.
            try
            {
                analysisCodes = new ContractorPaymentAccountsAnalysisCodeList();
                for (int count = 0; count < analysisCodes.Count; count++)
                {
                    string analysisCode = analysisCodes.GetFieldAsString(count, "AnalysisCode");
                    if (!this.IsPurchaseLedgerNominalCodeValid(analysisCode))
                    {
                        message.Append(string.Format("'{0}' is not a valid purchase ledger analysis code.", analysisCode) + "\r\n");
                        error = true;
                    }
                }
            }
            finally
            {
                if (analysisCodes != null)
                {
                    analysisCodes.Dispose();
                }
            }
            if (error)
            {
                errorList.Add(ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n" + message);
                return false;
            }
            #endregion

            #region Get field values
            bool allInvoiceLinesCreated = true;
            int lineNo = 0;
            // Max PL_TRAN_ID plus one, read once and used for every line.
            int invoiceID = GetMaxIDFromContractorPaymentTable() + 1;
            AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice();
            string agencyInvoiceReference = agencyInvoice.GetFieldAsString("Reference");
            Contractor contractor = contractorPayment.GetContractor();
            string contractorReference = contractor.GetFieldAsString("Reference");
            // agencyReference is the contractor Reference and fills the headerDetail slot of
            // AddContractorPaymentValueLine, while the local headerDetail (the invoice Reference)
            // fills its lineDetail slot.
            string agencyReference = contractorReference;
            DateTime date = (DateTime)contractorPayment.GetFieldAsDateTime("DateOfPayment");
            string headerDetail = agencyInvoiceReference;
            #endregion
            try
            {
                analysisCodes = new ContractorPaymentAccountsAnalysisCodeList();
                for (int count = 0; count < analysisCodes.Count; count++)
                {
                    string analysisCode = analysisCodes.GetFieldAsString(count, "AnalysisCode");
                    string analysisDescription = analysisCodes.GetFieldAsString(count, "Description");
                    decimal amount = -1m;
                    // Every line is an invoice-type line except the Payment entry, which is staged
                    // as a payment with the Net amount.
                    ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Invoice;
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.CorporationTax.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("CorporationTax");
                    }
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Dividend.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("TotalDividend");
                    }
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.PAYE.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("Tax");
                    }
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Salary.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("Gross");
                    }
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Payment.ToString())
                    {
                        valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment;
                        amount = contractorPayment.GetFieldAsDecimal("Net");
                    }
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.BankCharge.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("BankCharge");
                    }
                    // A zero share purchase cost skips the line entirely, without using a line
                    // number.
                    if (analysisDescription == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.ShareValue.ToString())
                    {
                        amount = contractorPayment.GetFieldAsDecimal("SharePurchaseCost");
                        if (amount == decimal.Zero)
                        {
                            continue;
                        }
                    }
                    // A description that matches none of the known value types leaves the -1
                    // marker and throws. The exception is not caught in this method, so lines
                    // already staged and posted remain.
                    if (amount == -1m)
                    {
                        throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "value");
                    }
                    // A Tax amount of 150.00 on a code flagged IsNegative is staged as -150.00.
                    if (analysisCodes.GetFieldAsBool(count, "IsNegative") == true)
                    {
                        amount = amount * -1;
                    }

                    allInvoiceLinesCreated = AddContractorPaymentValueLine(invoiceID, agencyInvoiceReference, valuePostType, lineNo, contractorReference, date, agencyReference, analysisCode, amount, headerDetail, contractorPayment.GetFieldAsInt("CurrencyID"), ref errorList);
                    if (!allInvoiceLinesCreated)
                    {
                        break;
                    }
                    lineNo = lineNo + 1;
                    // Posting after each line moves only rows still at status 0, that is, the line
                    // just staged. The post result is not checked.
                    PostContractorPaymentValues(agencyInvoiceReference, ref errorList);
                }
            }
            finally
            {
                if (agencyInvoice != null)
                {
                    agencyInvoice.Dispose();
                }
                if (contractor != null)
                {
                    contractor.Dispose();
                }
                if (analysisCodes != null)
                {
                    analysisCodes.Dispose();
                }
            }
            // Holds the result of the last line attempted. It is true when every line was staged,
            // including when the list is empty.
            return allInvoiceLinesCreated;
        }

        /// <summary>
        /// Stages, posts and allocates a contractor payment split across bank accounts in the
        /// purchase ledger. For each analysis code it writes a payment document (one line per
        /// positive bank line, plus an optional CHAPS line) and an offshore invoice document, each
        /// under a new PL_TRAN_ID. Both are added to one allocation group, the group's lines are
        /// resolved to purchase transaction primaries, and the allocation runs. The first failure
        /// stops the loop.
        /// </summary>
        public override bool AddContractorPaymentValues(System.Collections.ArrayList BankAccountList, decimal CHAPSPayment, ContractorPayment contractorPayment, ref StringList errorList)
        {
            // With ResourceNominalLedger on, nothing is written and the call counts as success.
            if (Setting.Global.ResourceNominalLedger)
            {
                return true;
            }
            bool result = false;
            #region Validation
            ContractorPaymentAccountsAnalysisCodeList analysisCodes = null;
            StringBuilder message = new StringBuilder();
            bool error = false;
            try
            {
                analysisCodes = new ContractorPaymentAccountsAnalysisCodeList();
                for (int count = 0; count < analysisCodes.Count; count++)
                {
                    string analysisCode = analysisCodes.GetFieldAsString(count, "AnalysisCode");
                    if (!this.IsPurchaseLedgerNominalCodeValid(analysisCode))
                    {
                        message.Append(string.Format("'{0}' is not a valid purchase ledger analysis code.", analysisCode) + "\r\n");
                        error = true;
                    }
                }
            }
            finally
            {
                if (analysisCodes != null)
                {
                    (analysisCodes).Dispose();
                }
            }
            if (error)
            {
                errorList.Add(ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n" + message);
                return false;
            }
            #endregion

            #region Get field values

            int lineNo = 0;
            AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice();
            string agencyInvoiceReference = agencyInvoice.GetFieldAsString("Reference");
            Contractor contractor = contractorPayment.GetContractor();
            string contractorReference = contractor.GetFieldAsString("Reference");
            string agencyReference = contractorReference;
            DateTime date = (DateTime)contractorPayment.GetFieldAsDateTime("DateOfPayment");
            #endregion
            try
            {
                // One allocation group for the whole call; every payment and invoice document
                // below is added to it.
                int GroupID = this.GetMaxGroupIDFromAllocationTempTable("P") + 1;
                analysisCodes = new ContractorPaymentAccountsAnalysisCodeList();
                for (int count = 0; count < analysisCodes.Count; count++)
                {
                    string analysisCode = analysisCodes.GetFieldAsString(count, "AnalysisCode");
                    string analysisDescription = analysisCodes.GetFieldAsString(count, "Description");
                    #region Post Agency Contractor Payment
                    // The currency suffix for analysis codes is empty for the default currency, so
                    // home-currency codes are used without a suffix.
                    string currencySymbol = Helper.GetCurrencySymbolForAAC(contractorPayment.GetFieldAsInt("CurrencyID"));
                    if (currencySymbol == Helper.GetDefaultCurrency())
                    {
                        currencySymbol = String.Empty;
                    }

                    int currencyID = contractorPayment.GetFieldAsInt("CurrencyID");
                    string analysisDetailLine = analysisDescription;
                    ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment;
                    valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment;
                    // Read before each document's first insert, so the payment and invoice
                    // documents get consecutive IDs when the payment document has lines.
                    int header = GetMaxIDFromContractorPaymentTable() + 1;

                    #region Contractor Payment
                    int PaymentLines=0;
                    result = true;
                    // Only lines with a positive value are written. Each is numbered in turn and
                    // described as "Bank Account Payment 1", "2" and so on, and the first failure
                    // stops the scan.
                    foreach (ContractorPaymentLineItem PaymentLine in BankAccountList)
                    {
                        if (PaymentLine.Value > 0)
                        {
                            PaymentLines++;
                            ++lineNo;
                            analysisDetailLine = "Bank Account Payment " + PaymentLines.ToString();
                            // Each bank line's code is the analysis code plus the symbol for that
                            // line's own currency, which may differ from the payment currency.
                            string currencyAnalysis = analysisCode + Helper.GetCurrencySymbolForAAC(PaymentLine.CurrencyID);
                            result = AddContractorPaymentValueLine(header, agencyInvoiceReference, valuePostType, lineNo, contractorReference, date, agencyReference, currencyAnalysis, PaymentLine.Value, analysisDetailLine, PaymentLine.CurrencyID, ref errorList);
                            if (!result)
                            {
                                break;
                            }
                        }
                    }
                    // The CHAPS amount is written in the default currency with the analysis code
                    // and no suffix.
                    if (CHAPSPayment > 0 && result)
                    {
                        lineNo++;
                        analysisDetailLine = "CHAPS Payment";
                        result = AddContractorPaymentValueLine(header, agencyInvoiceReference, valuePostType, lineNo, contractorReference, date, agencyReference, analysisCode, CHAPSPayment, analysisDetailLine, Helper.GetDefaultCurrencyID(), ref errorList);
                    }
                    // The gross pay is the allocation value for both the payment document and the
                    // invoice document.
                    decimal allocationValue = contractorPayment.GetFieldAsDecimal("Gross");
                    if (result)
                    {
                        // The allocation line records the PL_TRAN_ID as its primary.
                        // UpdateAllocationLineIDs later replaces it with the real transaction
                        // primary, found through PL_ORDER_NUMBER.
                        result = this.AddAllocationLine(GroupID, header, allocationValue, "P", currencySymbol, ref errorList);
                    }

                    #endregion
                    #region Offshore Invoice
                    valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Invoice;
                    // A fresh ID for the invoice document, read after the payment lines were
                    // inserted.
                    header = GetMaxIDFromContractorPaymentTable() + 1;
                    lineNo = 1;
                    analysisDetailLine = "Offshore Invoice";
                    using (ContractorPaymentAccountsAnalysisCode offshore = new ContractorPaymentAccountsAnalysisCode(ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Salary))
                    {
                        // The invoice code is the Salary entry's analysis code with the same
                        // currency suffix. It also replaces analysisCode for the rest of this loop
                        // pass.
                        analysisCode = offshore.GetFieldAsString("AnalysisCode") + currencySymbol;
                    }
                    if (result)
                    {
                        result = AddContractorPaymentValueLine(header, agencyInvoiceReference, valuePostType, lineNo, contractorReference, date, agencyReference, analysisCode, allocationValue, analysisDetailLine, currencyID, ref errorList);
                    }
                    if (result)
                    {
                        result = this.AddAllocationLine(GroupID, header, allocationValue, "P", currencySymbol, ref errorList);
                    }
                    // A failure in either document stops the loop before posting or allocating.
                    if (!result)
                    {
                        break;
                    }
                    #endregion
                    ++lineNo;
                    // Posts every status-0 line of the invoice reference, which covers both
                    // documents at once. The result is not checked.
                    PostContractorPaymentValues(agencyInvoiceReference, ref errorList);
                    // UpdateAllocationLineIDs must run before the allocation, so that
                    // AA_TRN_MULTI_ALLOCATE_S sees transaction keys instead of PL_TRAN_IDs. The &&
                    // operator enforces that order, and a false from either step ends the loop.
                    if (!this.UpdateAllocationLineIDs(GroupID) || !this.AllocatePayment(GroupID, agencyReference, ref errorList, "P", currencySymbol))
                    {
                        break;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (agencyInvoice != null)
                {
                    agencyInvoice.Dispose();
                }
                if (contractor != null)
                {
                    contractor.Dispose();
                }
                if (analysisCodes != null)
                {
                    analysisCodes.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// Stages one purchase-ledger line, checking every required argument first and throwing on
        /// an empty or invalid one. A Payment post type writes "PAY" and anything else writes
        /// "INV". For the default currency, the value is both the home and the currency amount at
        /// rate 1 with entry "H". Otherwise the day rate is read, the home value is value / rate
        /// rounded to 2 places (500.00 at 1.25 gives 400.00), and the entry is "C". A zero rate
        /// throws DivideByZeroException, which is reported and returns false.
        /// </summary>
        protected override bool AddContractorPaymentValueLine(int IDOfInvoice, string reference, ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType, int lineNo, string contractorReference, DateTime date, string headerDetail, string nominalAccount, decimal value, string lineDetail, int CurrencyID, ref StringList errorList)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            if (contractorReference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "contractorReference");
            }
            if (!Helper.IsValidDate(date))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "date");
            }
            if (headerDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "headerDetail");
            }
            if (nominalAccount == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "nominalAccount");
            }
            if (!Helper.IsValidDecimal(value))
            {
                throw Log.ArgumentOutOfRangeException(null, System.Reflection.MethodBase.GetCurrentMethod(), "value");
            }
            if (lineDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "lineDetail");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                    queryString = QUERY_PURCHASELEDGER_ADDCONTRACTORPAYMENTVALUES;
                objData.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                objData.AddParameter("@param_invoiceID", IDOfInvoice);
                objData.AddParameter("@param_invoiceRef", reference);
                string transactionType = "INV";
                if (valuePostType.ToString() == ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment.ToString())
                {
                    transactionType = "PAY";
                }
                objData.AddParameter("@param_type", transactionType);
                objData.AddParameter("@param_lineNo", lineNo);
                objData.AddParameter("@param_agency", contractorReference);
                objData.AddParameter("@param_date", date);
                objData.AddParameter("@param_header", headerDetail);
                objData.AddParameter("@param_nominal", nominalAccount);
                objData.AddParameter("@param_detail", lineDetail);
                objData.AddParameter("@param_curr_symbol", Helper.GetCurrencySymbolForAAC(CurrencyID));
                if (CurrencyID == Helper.GetDefaultCurrencyID())
                {
                    objData.AddParameter("@param_value", value);
                    objData.AddParameter("@param_curr_rate", 1);
                    objData.AddParameter("@param_curr_value", value);
                    objData.AddParameter("@param_currency_entry", "H");
                }
                else
                {
                    decimal CurrencyRate;
                    CurrencyRate = decimal.Zero;
                    using (DataObject dataObject = new DataObject())
                    {
                        dataObject.AddParameter("@ID", CurrencyID);
                        dataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                        dataObject.Open("Currency_GetByIDWithRate");

                        CurrencyRate = dataObject.GetFieldAsDecimal("CurrencyDayRateValue");
                    }
                    objData.AddParameter("@param_curr_rate", CurrencyRate);
                    objData.AddParameter("@param_curr_value", value);
                    objData.AddParameter("@param_value", Helper.Round(value / CurrencyRate,2));
                    objData.AddParameter("@param_currency_entry", "C");
                }

                // The document ID is also written as the order number, which is how
                // UpdateAllocationLineIDs finds the posted transaction for an allocation line.
                objData.AddParameter("@param_orderno", IDOfInvoice);

                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add(ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }



        /// <summary>
        /// Moves the status-0 lines of the reference to status 2. An empty reference throws, and
        /// database errors are reported and return false.
        /// </summary>
        protected override bool PostContractorPaymentValues(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                    queryString = QUERY_PURCHASELEDGER_POSTCONTRACTORPAYMENTVALUE;
                #region Parameters

                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            catch (Exception ex)
            {
                errorList.Add(ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Highest staged PL_TRAN_ID, or 0 for NULL, a failed read or a non-positive value.
        /// </summary>
        protected override int GetMaxIDFromContractorPaymentTable()
        {
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                    queryString = QUERY_PURCHASELEDGER_GETLASTTEMPTRANID;

                #region Parameters
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetLasrID", queryString, ref result))
                {
                    if (result == System.DBNull.Value)
                    {
                        return 0;
                    }
                    if (((Convert.ToInt32(result)) > 0))
                    {
                        return Convert.ToInt32(result);
                    }
                    return 0;
                }
                return 0;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes every staged purchase line of the reference, whatever its status. Errors
        /// propagate.
        /// </summary>
        protected override bool ClearContractorPaymentValues(string reference)
        {
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "reference");
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = string.Empty;
                    queryString = QUERY_PURCHASELEDGER_CLEARCONTRACTORPAYMENTVALUE;
                #region Parameters

                objData.AddParameter("@param", reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                bool result = objData.ExecuteSQL(queryString);
                return result;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// An empty code returns false without a query; otherwise the method returns true when
        /// PL_ANALYSIS has the code.
        /// </summary>
        public override bool IsPurchaseLedgerNominalCodeValid(string nominalCode)
        {
            if (nominalCode == string.Empty)
            {
                return false;
            }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = QUERY_VALIDATEPURCHASELEDGERNOMAC;
                #region Parameters

                objData.AddParameter("@param", nominalCode);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;

                #endregion
                object result = -1;
                if (objData.OpenSQLScalar("queryToValdiateNominalCode", queryString, ref result))
                {
                    if (Convert.ToInt32(result) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs AA_TRN_MULTI_ALLOCATE_S for an allocation group that is already staged in the temp
        /// table of Ledger; headerDetail is only checked for emptiness. On an exception, the
        /// group's staged rows are deleted from the table matching Ledger ("S" for sales, anything
        /// else for purchase), the error is reported and logged, and false is returned.
        /// </summary>
        protected override bool AllocatePayment(int IDOfAllocation, string headerDetail, ref StringList errorList, string Ledger, string currencyCode)
        {
            if (headerDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "headerDetail");
            }

            DataObject objData = null;
            try
            {
                objData = new DataObject();

                #region parameters
                objData.AddParameter("@PS_AllocationTempID", IDOfAllocation);
                objData.AddParameter("@PS_AllocDate", DateTime.Today);
                objData.AddParameter("PS_Ledger", Ledger);
                objData.AddParameter("PS_Correction", 0);
                objData.AddParameter("@PS_AllocUser", ACCESS_DATABASELOGIN);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                // Returns Execute's own result. A false result without an exception leaves the
                // staged rows in place.
                return objData.Execute("AA_TRN_MULTI_ALLOCATE_S");

            }
            catch (Exception ex)
            {
                if (Ledger.ToUpper() == "S")
                {
                    errorList.Add("The allocation values for the contractor payment could not be inserted in the sales ledger of the accounts database:\r\n");
                    ClearAllocation(IDOfAllocation, true);
                }
                else
                {
                    errorList.Add("The allocation values for the contractor payment could not be inserted in the purchase ledger of the accounts database:\r\n");
                    ClearAllocation(IDOfAllocation, false);
                }
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Stages a sales allocation group for every transaction whose description is headerDetail,
        /// then runs AA_TRN_MULTI_ALLOCATE_S on it. The default currency uses the home-currency
        /// staging query; any other currency uses the currency variant, with currencyCode written
        /// as the symbol. The allocation runs only when the staging statement succeeds. On an
        /// exception, the group's rows are deleted from SL_ALLOCATION_TEMP.
        /// </summary>
        protected override bool AllocatePayment(int IDOfAllocation, string headerDetail, string currencyCode, bool currencyDefault, ref StringList errorList)
        {
            if (headerDetail == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodBase.GetCurrentMethod(), "headerDetail");
            }

            DataObject objData = null;
            DataObject objDataAllocate = null;
            try
            {
                objData = new DataObject();
                objDataAllocate = new DataObject();
                string queryString = string.Empty;
                if (currencyDefault)
                {
                    queryString = QUERY_SL_ALLOCATE_ADDLINE;
                }
                else
                {
                    queryString = QUERY_SL_ALLOCATE_ADDLINE_WITH_CURRENCY;
                }

                #region parameters
                objData.AddParameter("@param_id", IDOfAllocation);
                objData.AddParameter("@param_description", headerDetail);
                if (!currencyDefault)
                {
                    objData.AddParameter("@currency_code", currencyCode);
                }
                // The allocation call is prepared with the same group ID on its own DataObject
                // before either statement runs.
                objDataAllocate.AddParameter("@PS_AllocationTempID", IDOfAllocation);
                objDataAllocate.AddParameter("@PS_AllocDate", DateTime.Today);
                objDataAllocate.AddParameter("PS_Ledger", 'S');
                objDataAllocate.AddParameter("PS_Correction", 0);
                objDataAllocate.AddParameter("@PS_AllocUser", ACCESS_DATABASELOGIN);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                objDataAllocate.CustomConnectionString = connectionString;

                #endregion

                if (objData.ExecuteSQL(queryString))
                {
                    return objDataAllocate.Execute("AA_TRN_MULTI_ALLOCATE_S");
                }
                return false;

            }
            catch (Exception ex)
            {
                errorList.Add("The allocation values for the contractor payment could not be inserted in the sales ledger of the accounts database:\r\n");
                errorList.Add(ex.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");
                Log.AddException(ex);
                ClearAllocation(IDOfAllocation, true);
                return false;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// Appends one row to SL_ALLOCATION_TEMP for ledger "S", or to PL_ALLOCATION_TEMP for any
        /// other ledger, with status 0 and dispute 0. The line number is read from
        /// PL_ALLOCATION_TEMP for both ledgers. Exceptions are caught and return false without any
        /// message; otherwise the method returns true whatever ExecuteSQL reports.
        /// </summary>
        protected override bool AddAllocationLine(int GroupID, int AuditNumber, decimal AllocationValue, string Ledger, string CurrencySymbol, ref StringList errorList)
        {
            try
            {
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                int LineNumber = this.GetMaxIDFromAllocationTempTable("P") + 1;
                string TableName = String.Empty;
                string AllocationPrefix = "";
                if (Ledger == "S")
                {
                    TableName = "SL_ALLOCATION_TEMP";
                    AllocationPrefix = "SL_AL_";
                }
                else
                {
                    TableName = "PL_ALLOCATION_TEMP";
                    AllocationPrefix = "PL_AL_";
                }

                // Column names are built from the prefix, so "SL_AL_" + "ID" gives SL_AL_ID. Only
                // the fixed table name and prefix are spliced into the SQL; all values are
                // parameters.
                string queryString = "INSERT INTO " + TableName + " (" + AllocationPrefix + "ID," + AllocationPrefix + "LINE_NUMBER," + AllocationPrefix + "STATUS," + AllocationPrefix + "PRIMARY," + AllocationPrefix + "USER_ID," + AllocationPrefix + "CURRENCY_SYMBOL," + AllocationPrefix + "VALUE," + AllocationPrefix + "DISPUTE)" +
                "VALUES (@param_groupID, @param_lineNumber, 0, @param_auditNumber, @param_user, @param_currencySymbol, @param_value, 0)";
                using (DataObject dataObject = new DataObject())
                {
                    dataObject.CustomConnectionString = connectionString;
                    dataObject.AddParameter("@param_groupID", GroupID);
                    dataObject.AddParameter("@param_lineNumber", LineNumber);
                    dataObject.AddParameter("@param_auditNumber", AuditNumber);
                    dataObject.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    dataObject.AddParameter("@param_currencySymbol", CurrencySymbol);
                    dataObject.AddParameter("@param_value", AllocationValue);
                    // The statement's bool result is not used, and AcceptChanges is called on the
                    // DataObject afterwards.
                    dataObject.ExecuteSQL(queryString);
                    dataObject.AcceptChanges();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the ST_PRIMARY of a sales transaction with the given description, or -1 when the
        /// reference is empty, the read fails or the result is not an integer. CreateCreditNote
        /// passes this value straight to AddAllocationLine, so a -1 is staged as the allocation's
        /// primary.
        /// </summary>
        protected int GetAuditNumberFromReference(string Reference)
        {
            if (Reference == String.Empty) { return -1; }
            DataObject objData = null;
            try
            {
                objData = new DataObject();
                string queryString = QUERY_SL_TRANSACTIONS_GET_PRIMARY_FROM_DESCRIPTION;
                #region Parameters
                objData.AddParameter("@param", Reference);
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                objData.CustomConnectionString = connectionString;
                #endregion

                object result = -1;
                if (objData.OpenSQLScalar("queryToGetPrimary", queryString, ref result))
                {
                    int i = -1;
                    // The result is parsed from its text form, and a DBNull becomes an empty
                    // string that fails the parse.
                    if (int.TryParse(result.ToString(), out i))
                    {
                        return i;
                    }
                    return -1;
                }
                return -1;
            }
            finally
            {
                if (objData != null)
                {
                    objData.Dispose();
                }
            }
        }

        /// <summary>
        /// In a purchase allocation group, each line's temporary primary holds a PL_TRAN_ID. This
        /// replaces it with the newest PT_PRIMARY whose PT_ORDER_NUMBER equals that ID. Lines with
        /// no matching transaction keep their value because of the EXISTS filter. Returns false
        /// only on an exception.
        /// </summary>
        protected bool UpdateAllocationLineIDs(int GroupID)
        {
            try
            {
                string databaseName = this.GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                string queryString = string.Empty;
                queryString = "UPDATE PL_ALLOCATION_TEMP SET PL_AL_PRIMARY = (" +
                                            "\tSELECT TOP 1 " +
                                                "\t\tPL_TRANSACTIONS.PT_PRIMARY " +
                                            "\tFROM PL_TRANSACTIONS " +
                                            "\tWHERE PT_ORDER_NUMBER = PL_ALLOCATION_TEMP.PL_AL_PRIMARY " +
                                            "\tORDER BY PL_TRANSACTIONS.PT_PRIMARY DESC) " +
                                        "WHERE PL_AL_ID = @param_groupID AND EXISTS(" +
                                        "SELECT " +
                                            "\t\tPL_TRANSACTIONS.PT_PRIMARY FROM PL_TRANSACTIONS WHERE PT_ORDER_NUMBER = PL_ALLOCATION_TEMP.PL_AL_PRIMARY )";
                using (DataObject objData = new DataObject())
                {
                    #region Parameters
                    objData.CustomConnectionString = connectionString;
                    objData.AddParameter("@param_groupID", GroupID);
                    #endregion
                    objData.ExecuteSQL(queryString);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
