/*
 * Builds the XML that posts a journal to a Sun Systems ledger and defines the shapes used to read
 * its reply. SunInvoiceDetail holds the header settings and a list of SunInvoiceItemDetail lines.
 * Its ToXml writes an SSC document and places the output of each line's ToXml, in list order,
 * inside Payload/Ledger. SunInvoiceResult and the classes below it carry XmlSerializer attributes
 * matching the reply's SSC root, error messages and ledger lines, and Success reduces the reply to
 * a single flag. SunAccountsLink is only declared partial here, and SunAccountsLinkList adds
 * nothing to its base list.
 */
using Cello;
using System;
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrimeTro;
namespace Cello.AccountsLink
{
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Collections.Generic;

    public partial class SunAccountsLink : AccountsLink
    {
    }

    /// <summary>
    /// A list type with no members of its own; all behaviour comes from AccountsDatabaseLinkList.
    /// </summary>
    internal class SunAccountsLinkList :
    AccountsDatabaseLinkList
    {
        public SunAccountsLinkList()
        {
        }
    }

    /// <summary>
    /// The header of one journal posting. Most settings have defaults, so a caller usually sets
    /// only BusinessUnit, Description, Reference, the value and the lines.
    /// </summary>
    public class SunInvoiceDetail
    {
        /// <summary>
        /// Written as-is into SunSystemsContext/BudgetCode.
        /// </summary>
        public string BudgetCode { get; set; } = "A";

        public string BusinessUnit { get; set; }

        /// <summary>
        /// Written as Y when true and N when false in AllowBalTran.
        /// </summary>
        public bool AllowBalTrans { get; set; } = true;

        public string Description { get; set; }

        public string JournalType { get; set; } = "CELLO";

        /// <summary>
        /// Written as the enum's integer, so this default appears as 2 in the PostingType element.
        /// </summary>
        public SunInvoiceDetail.PostingTypes PostingType { get; set; } = SunInvoiceDetail.PostingTypes.PostIfNoErrors;

        /// <summary>
        /// ReportingAccount, SuspenseAccount and TransactionAmountAccount all start with the same
        /// account code, and each is written to the element of the same name.
        /// </summary>
        public string ReportingAccount { get; set; } = "77798";

        public string SuspenseAccount { get; set; } = "77798";

        public string TransactionAmountAccount { get; set; } = "77798";

        public string Reference { get; set; }

        public int AgencyInvoiceID { get; set; }

        public decimal Value { get; set; }

        /// <summary>
        /// Starts empty, so ToXml writes an empty Ledger element unless lines are added.
        /// </summary>
        public List<SunInvoiceItemDetail> ItemList { get; set; } = new List<SunInvoiceItemDetail>();

        /// <summary>
        /// Each text value is escaped as it is put into the markup, here and in the lines.
        /// </summary>
        public string ToXml()
        {
            // Line markup is gathered by string concatenation, one ToXml call per item in list
            // order.
            string itemListAsXml = "";
            // A null ItemList is treated like an empty one, giving an empty Ledger instead of an
            // exception.
            if (this.ItemList != null)
            {
                foreach (SunInvoiceItemDetail item in this.ItemList)
                {
                    itemListAsXml += item.ToXml();
                }
            }

            // Text values pass through Helper.EscapeXMLChars, while the flags AllowOverBudget,
            // AllowPostToSuspended, LoadOnly, PostProvisional, PostToHold, ReportErrorsOnly and
            // SupressSubstitutedMessages are fixed in the markup. Reference, AgencyInvoiceID and
            // Value are never written here.
            return "<SSC>\n <SunSystemsContext>\n  <BusinessUnit>" + Helper.EscapeXMLChars(this.BusinessUnit) + "</BusinessUnit>\n  <BudgetCode>" + Helper.EscapeXMLChars(this.BudgetCode) + "</BudgetCode>\n </SunSystemsContext>\n <MethodContext>\n  <LedgerPostingParameters>\n   <AllowBalTran>" + (this.AllowBalTrans ? "Y" : "N") + "</AllowBalTran>\n   <AllowOverBudget>Y</AllowOverBudget>\n   <AllowPostToSuspended>Y</AllowPostToSuspended>\n   <BalancingOptions />\n   <Description>" + Helper.EscapeXMLChars(this.Description) + "</Description>\n   <DefaultPeriod />\n   <JournalType>" + Helper.EscapeXMLChars(this.JournalType) + "</JournalType>\n   <LoadOnly>N</LoadOnly>\n   <PostProvisional>N</PostProvisional>\n   <PostToHold>N</PostToHold>\n" + string.Format("   <PostingType>{0}</PostingType>\n", (int)this.PostingType) + "   <ReportingAccount>" + Helper.EscapeXMLChars(this.ReportingAccount) + "</ReportingAccount>\n   <ReportErrorsOnly>Y</ReportErrorsOnly>\n   <SupressSubstitutedMessages>N</SupressSubstitutedMessages>\n   <SuspenseAccount>" + Helper.EscapeXMLChars(this.SuspenseAccount) + "</SuspenseAccount>\n   <TransactionAmountAccount>" + Helper.EscapeXMLChars(this.TransactionAmountAccount) + "</TransactionAmountAccount>\n  </LedgerPostingParameters>\n </MethodContext>\n <Payload>\n  <Ledger>\n" + itemListAsXml + "  </Ledger>\n </Payload>\n</SSC>\n";
        }

        /// <summary>
        /// The numeric values are what appear in the PostingType element, so changing them changes
        /// what is sent.
        /// </summary>
        public enum PostingTypes : int
        {
            ValidateOnly = 0,
            Post = 1,
            PostIfNoErrors = 2
        }
    }

    /// <summary>
    /// One ledger line of a posting, serialized by SunInvoiceDetail.ToXml into a Line element.
    /// </summary>
    public class SunInvoiceItemDetail
    {
        public string Account { get; set; }

        /// <summary>
        /// Set when the object is constructed: a literal 0, then the two-digit month and four-digit
        /// year, seven characters in all, so March gives 003 followed by the year.
        /// </summary>
        public string AccountingPeriod { get; set; } = System.DateTime.Today.ToString("0MMyyyy");

        public bool IsCredit { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }

        public decimal BaseAmount { get; set; }

        public decimal ConversionRate { get; set; }

        public string TransactionReference { get; set; }

        public string JournalSource { get; set; }

        public string JournalType { get; set; } = "CELLO";

        /// <summary>
        /// TransactionDate and DueDate default to the day the object is constructed, with the time
        /// part at midnight. Both are written as ddMMyyyy.
        /// </summary>
        public System.DateTime TransactionDate { get; set; } = System.DateTime.Today;

        public System.DateTime DueDate { get; set; } = System.DateTime.Today;

        public string ControlGroup { get; set; }

        public string CostCentre { get; set; }

        /// <summary>
        /// POReference is written to AnalysisCode3 and Cash_TravelDestination to AnalysisCode9, so
        /// these defaults fill those two codes unless overridden.
        /// </summary>
        public string POReference { get; set; } = "OUT";

        public string ClaimReference { get; set; }

        public string StaffNo { get; set; }

        public string RevenueType { get; set; }

        public string ICO { get; set; }

        public string Cash_TravelDestination { get; set; } = "CRD";

        public string DestinationAccount { get; set; }

        public string Description { get; set; }

        public string GeneralDescription { get; set; }

        public string ToXml()
        {
            // Only IsCredit decides the side: true writes C, and false writes D.
            string DorC = this.IsCredit ? "C" : "D";
            // The analysis codes are filled in a fixed order: 1 ControlGroup, 2 CostCentre, 3
            // POReference, 4 ClaimReference, 5 StaffNo, 6 RevenueType, 7 always empty, 8 ICO, 9
            // Cash_TravelDestination, 10 DestinationAccount. Amounts use decimal's default
            // formatting under the current culture and keep their scale, so 10.50m is written as
            // 10.50 and 10m as 10.
            return "   <Line>\n    <AccountCode>" + Helper.EscapeXMLChars(this.Account) + "</AccountCode>\n    <AccountingPeriod>" + Helper.EscapeXMLChars(this.AccountingPeriod) + "</AccountingPeriod>\n    <DebitCredit>" + DorC + "</DebitCredit>\n    <CurrencyCode>" + Helper.EscapeXMLChars(this.CurrencyCode) + "</CurrencyCode>\n" + string.Format("    <TransactionAmount>{0}</TransactionAmount>\n", this.Amount) + string.Format("    <BaseAmount>{0}</BaseAmount>\n", this.BaseAmount) + string.Format("    <ConversionRate>{0}</ConversionRate>\n", this.ConversionRate) + "    <TransactionReference>" + Helper.EscapeXMLChars(this.TransactionReference) + "</TransactionReference>\n    <JournalSource>" + Helper.EscapeXMLChars(this.JournalSource) + "</JournalSource>\n    <JournalType>" + Helper.EscapeXMLChars(this.JournalType) + "</JournalType>\n    <TransactionDate>" + this.TransactionDate.ToString("ddMMyyyy") + "</TransactionDate>\n    <DueDate>" + this.DueDate.ToString("ddMMyyyy") + "</DueDate>\n    <AnalysisCode1>" + Helper.EscapeXMLChars(this.ControlGroup) + "</AnalysisCode1>\n    <AnalysisCode2>" + Helper.EscapeXMLChars(this.CostCentre) + "</AnalysisCode2>\n    <AnalysisCode3>" + Helper.EscapeXMLChars(this.POReference) + "</AnalysisCode3>\n    <AnalysisCode4>" + Helper.EscapeXMLChars(this.ClaimReference) + "</AnalysisCode4>\n    <AnalysisCode5>" + Helper.EscapeXMLChars(this.StaffNo) + "</AnalysisCode5>\n    <AnalysisCode6>" + Helper.EscapeXMLChars(this.RevenueType) + "</AnalysisCode6>\n    <AnalysisCode7></AnalysisCode7>\n    <AnalysisCode8>" + Helper.EscapeXMLChars(this.ICO) + "</AnalysisCode8>\n    <AnalysisCode9>" + Helper.EscapeXMLChars(this.Cash_TravelDestination) + "</AnalysisCode9>\n    <AnalysisCode10>" + Helper.EscapeXMLChars(this.DestinationAccount) + "</AnalysisCode10>\n    <Description>" + Helper.EscapeXMLChars(this.Description) + "</Description>\n    <DetailLad>\n     <GeneralDescription25>" + Helper.EscapeXMLChars(this.GeneralDescription) + "</GeneralDescription25>\n    </DetailLad>\n   </Line>\n";
        }

        /// <summary>
        /// Copies all 23 properties. The initializer runs after the defaults, so the copy keeps the
        /// source's AccountingPeriod and dates instead of taking the current day. Every property is
        /// a string or a value type, so editing the copy does not change the source.
        /// </summary>
        public SunInvoiceItemDetail DeepCopy()
        {
            return new SunInvoiceItemDetail()
            {
                Account = this.Account,
                AccountingPeriod = this.AccountingPeriod,
                IsCredit = this.IsCredit,
                CurrencyCode = this.CurrencyCode,
                Amount = this.Amount,
                BaseAmount = this.BaseAmount,
                ConversionRate = this.ConversionRate,
                TransactionReference = this.TransactionReference,
                JournalSource = this.JournalSource,
                JournalType = this.JournalType,
                TransactionDate = this.TransactionDate,
                DueDate = this.DueDate,
                ControlGroup = this.ControlGroup,
                CostCentre = this.CostCentre,
                POReference = this.POReference,
                ClaimReference = this.ClaimReference,
                StaffNo = this.StaffNo,
                RevenueType = this.RevenueType,
                ICO = this.ICO,
                Cash_TravelDestination = this.Cash_TravelDestination,
                DestinationAccount = this.DestinationAccount,
                Description = this.Description,
                GeneralDescription = this.GeneralDescription
            };
        }
    }

    /// <summary>
    /// Maps the reply's SSC root, so the reply can be deserialized directly into this type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SSC", Namespace = "", IsNullable = false)]
    public class SunInvoiceResult
    {
        public SunInvoiceResultUser User { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ErrorMessages")]
        public SunInvoiceResultErrorMessageList ErrorMessages { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Payload")]
        public SunPayload Payload { get; set; }

        public bool Success
        {
            get
            {
                // True when the reply has no ErrorMessages element or that element holds zero
                // Message entries. One message is enough to make it false.
                return this.ErrorMessages == null || this.ErrorMessages.ErrorMessages.Count == 0;
            }
        }
    }

    [System.Xml.Serialization.XmlRootAttribute("User", Namespace = "", IsNullable = false)]
    public class SunInvoiceResultUser
    {
        public string Name { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("ErrorMessages", Namespace = "", IsNullable = false)]
    public class SunInvoiceResultErrorMessageList
    {
        /// <summary>
        /// Each repeated Message child becomes one entry in this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Message")]
        public List<SunInvoiceResultErrorMessage> ErrorMessages { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("Message", Namespace = "", IsNullable = false)]
    public class SunInvoiceResultErrorMessage
    {
        [System.Xml.Serialization.XmlElementAttribute("PayloadRef")]
        public string PayloadRef { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UserText")]
        public string UserText { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("Payload", Namespace = "", IsNullable = false)]
    public class SunPayload
    {
        [System.Xml.Serialization.XmlElementAttribute("Ledger")]
        public SunLedger Ledger { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("Ledger", Namespace = "", IsNullable = false)]
    public class SunLedger
    {
        /// <summary>
        /// Each repeated Line element of the reply's ledger becomes one SunLine, which carries the
        /// journal and line numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public List<SunLine> Line { get; set; }
    }

    [System.Xml.Serialization.XmlRootAttribute("Line", Namespace = "", IsNullable = false)]
    public class SunLine
    {
        /// <summary>
        /// Both numbers are kept as strings exactly as the reply gives them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("JournalLineNumber")]
        public string JournalLineNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("JournalNumber")]
        public string JournalNumber { get; set; }
    }
}
