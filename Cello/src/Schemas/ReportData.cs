/*
 * Builds data sets for the payslip, remittance and tax voucher reports of one contractor payment.
 * Each subclass constructor calls Load once per table. Load runs a stored procedure with
 * @ContractorPaymentID and adds a copy of its result to the set under the given table name. The
 * loaded tables are also kept in properties.
 */
using System.Data;

namespace Cello.Schemas
{
	/// <summary>
	/// Data set of a report about one contractor payment: each table is filled by a stored
	/// procedure that takes @ContractorPaymentID.
	/// </summary>
	public class ReportData : DataSet
	{
		/// <summary>
		/// Set once by the constructor and sent to every procedure that Load runs.
		/// </summary>
		private readonly int contractorPaymentID;

		protected ReportData(string name, int contractorPaymentID)
		{
			DataSetName = name;
			this.contractorPaymentID = contractorPaymentID;
		}

		protected DataTable Load(string tableName, string procedure)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorPaymentID", contractorPaymentID);
				data.Open(procedure);
				// The set receives a copy instead of the DataObject's own table, because that
				// table belongs to an object disposed at the end of this block. With no result, an
				// empty table is added instead, so the property set from the return value is never
				// null.
				DataTable table = data.DataTable != null ? data.DataTable.Copy() : new DataTable();
				// Names must differ within one set, since a DataSet rejects a second table of the
				// same name; ContractorPayslipData, for example, uses Summary and PayrollPayRates.
				table.TableName = tableName;
				Tables.Add(table);
				return table;
			}
		}
	}

	public class TrustPayslipData : ReportData
	{
		public DataTable SummaryData { get; private set; }

		public TrustPayslipData(int contractorPaymentID) : base("TrustPayslipData", contractorPaymentID)
		{
			SummaryData = Load("Summary", "Report_TrustPayslip");
		}
	}
}

namespace Cello.Reports
{
	public class ContractorPayslipData : Schemas.ReportData
	{
		public DataTable SummaryData { get; private set; }
		public DataTable PayrollPayRatesData { get; private set; }

		public ContractorPayslipData(int contractorPaymentID) : base("ContractorPayslipData", contractorPaymentID)
		{
			SummaryData = Load("Summary", "Report_ContractorPayslip");
			PayrollPayRatesData = Load("PayrollPayRates", "Report_ContractorPayslipPayRates");
		}
	}

	public class ContractorRemittanceSummaryData : Schemas.ReportData
	{
		public DataTable SummaryData { get; private set; }
		public DataTable TimesheetItemRatesData { get; private set; }

		public ContractorRemittanceSummaryData(int contractorPaymentID) : base("ContractorRemittanceSummaryData", contractorPaymentID)
		{
			SummaryData = Load("Summary", "Report_ContractorRemittanceSummary");
			TimesheetItemRatesData = Load("TimesheetItemRates", "Report_ContractorRemittanceItemRates");
		}
	}

	public class ContractorTaxVoucherData : Schemas.ReportData
	{
		public DataTable SummaryData { get; private set; }

		public ContractorTaxVoucherData(int contractorPaymentID) : base("ContractorTaxVoucherData", contractorPaymentID)
		{
			SummaryData = Load("Summary", "Report_ContractorTaxVoucher");
		}
	}

	public class UmbrellaPaylsipData : Schemas.ReportData
	{
		public DataTable SummaryData { get; private set; }
		public DataTable TimesheetRatesData { get; private set; }

		public UmbrellaPaylsipData(int contractorPaymentID) : base("UmbrellaPayslipData", contractorPaymentID)
		{
			SummaryData = Load("Summary", "Report_UmbrellaPayslip");
			TimesheetRatesData = Load("TimesheetRates", "Report_UmbrellaPayslipRates");
		}
	}
}
