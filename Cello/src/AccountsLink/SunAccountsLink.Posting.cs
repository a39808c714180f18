/*
 * Writes a payment list's XML to a temporary file and, outside debug mode, passes the string from
 * Authenticate to PostInvoice, then shows the returned journal number and stores it against every
 * payment ID in the list through a stored procedure. SaveXMLToDatabase separately logs an
 * invoice's XML with a reference, timestamp and method name. Both methods catch and log exceptions
 * instead of rethrowing them.
 */
using System;
using System.Linq;

namespace Cello.AccountsLink
{
    public partial class SunAccountsLink : AccountsLink
    {
        public async static void PostPaymentList(SunInvoiceDetail PaymentList, DataObject CelloPaymentList, int agencyInvoiceID)
        {
            // Print XML for testing
            string tempFolder = Helper.GetTempDocumentsFolder();
            // A new GUID in the file name keeps repeated runs from overwriting one another's
            // files.
            string tempFile = string.Format("{0}Sun Payments Transaction-{1}.xml", tempFolder, Guid.NewGuid());
            System.IO.File.WriteAllText(tempFile, PaymentList.ToXml());

            // In debug mode the file is only opened, and the method returns before anything is
            // posted.
            if (Helper.IsRunningInDebugMode())
            {
                // Open the file for testing
                System.Diagnostics.Process.Start(tempFile);
                return;
            }
            else
            {
                try
                {
                string result = await Authenticate();

                SunInvoiceResult paymentResult = await PostInvoice(result, PaymentList, agencyInvoiceID, false);
                // When the post fails, nothing is shown or saved here.
                if (paymentResult.Success)
                {
                    string invoiceIDs = "";
                    // Builds a comma-separated ID list; rows with IDs 5 and 9 give "5,9", because
                    // a comma is added only once the string is non-empty.
                    foreach (dynamic row in CelloPaymentList.Items)
                    {
                        if (!string.IsNullOrWhiteSpace(invoiceIDs))
                            invoiceIDs += ",";
                        invoiceIDs += row.ID.ToString();
                    }
                    // Uses the first ledger line's journal number, or null if there are no lines;
                    // that value is still shown and saved.
                    string journalNumber = paymentResult.Payload.Ledger.Line.FirstOrDefault()?.JournalNumber;
                    UI.ShowMessageDialog("Payment has been posted to Sun successfully. The journal number returned is " + journalNumber);

                    // Save the Journal No. to Cello for future reference
                    using (DataObject db = new DataObject())
                    {
                        db.AddParameter("@ListOfIDs", invoiceIDs);
                        db.AddParameter("@JournalNumber", journalNumber);
                        db.Execute("ContractorPayment_AddSunJournalNumber");
                    }
                }
                }
                catch (Exception ex)
                {
                    Log.AddException("Error trying to post the payment list to Sun", ex, false, true);
                }
            }
        }

        public static void SaveXMLToDatabase(string reference, SunInvoiceDetail sunInvoice, string methodName)
        {
            try
            {
                using (DataObject db = new DataObject())
                {
                    db.AddParameter("@TransactionReference", reference);
                    // Stamps the entry with local time at the moment of logging.
                    db.AddParameter("@TransactionDate", DateTime.Now);
                    db.AddParameter("@XmlBlob", sunInvoice.ToXml());
                    db.AddParameter("@MethodName", methodName);
                    db.Execute("SunLog_Add");
                }
            }
            catch (Exception ex)
            {
                Log.AddException("Error trying to save the Sun XML to the database", ex, false, true);
            }
        }
    }
}
