using System;

namespace Cello
{
	/// <summary>
	/// Base of the payment schemes: the shared admin fee and NI threshold rules, payslip printing and
	/// the mapping from a contract's PaySchemeID to the scheme type.
	/// </summary>
	public abstract class ContractorPaymentScheme
	{
		/// <summary>
		/// The values are the IDs of the rows in the ContractorPaymentScheme table.
		/// </summary>
		public enum SchemeTypes
		{
			None = 0,
			Umbrella = 1,
			CompositeCompany = 2,
			CIS = 3,
			Internal = 4,
			OffShore = 5,
			OffshoreNI = 6,
			SSScheme = 7,
			MaltaSS = 8
		}

		protected const string ERROR_HOLRATEINVALIDVALUE = " is not valid value for holiday rate percent.";
		protected const string ERROR_HOURLYRATEINVALIDVALUE = "The hourly rate {0} is below the minimum wage amount {1}.";

		public virtual ContractorPayment.StatusViewTypes PaymentStatus
		{
			get { return ContractorPayment.StatusViewTypes.Unprocessed; }
		}

		public abstract bool Calculate(ContractorPayment contractorPayment, ref StringList errorList);

		public abstract string GetReportName();

		/// <summary>
		/// The gross available to the scheme: the invoice cost less VAT.
		/// </summary>
		public virtual decimal CalculateGross(ContractorPayment contractorPayment, ref StringList errorList)
		{
			return contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT");
		}

		protected virtual bool ValidateGross(ref StringList errorList)
		{
			return errorList.Count == 0;
		}

		/// <summary>
		/// Spreads the gross over the worked units as one Basic pay rate entry.
		/// </summary>
		public virtual bool CreateExportPayRates(ContractorPayment contractorPayment, decimal totalUnits, ref StringList errorList)
		{
			decimal gross = CalculateGross(contractorPayment, ref errorList);
			if (errorList.Count > 0 || totalUnits == 0)
				return false;

			contractorPayment.ListOfPayrollPayRatePaymentEntries.Add(contractorPayment.ID, PayrollPayRateList.GetByName("Basic"), Helper.Round(gross / totalUnits, 5), totalUnits);
			contractorPayment.ListOfPayrollPayRatePaymentEntries.Refresh();
			return true;
		}

		/// <summary>
		/// The admin fee of the payment's contract: a fixed value, or a percentage of the invoice net
		/// of VAT (the global default percentage when the contract has none), never below the
		/// minimum admin fee. isPercentage tells which it was.
		/// </summary>
		protected decimal CalculateAdminFee(ContractorPayment contractorPayment, ref bool isPercentage)
		{
			Contract contract = contractorPayment.GetContract();
			decimal adminFee = contract.GetFieldAsDecimal("AdminFee");
			isPercentage = !contract.GetFieldAsBool("IsAdminFeeFixedValue");
			if (adminFee == decimal.Zero)
			{
				adminFee = Setting.Global.GetFieldAsDecimal("DefaultAdminFeePercent");
				isPercentage = true;
			}
			return AdminFeeValue(contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT"),
				adminFee, isPercentage, Setting.Global.GetFieldAsDecimal("MinAdminFeeAmount"));
		}

		public static decimal AdminFeeValue(decimal invoiceNet, decimal adminFee, bool isPercentage, decimal minimum)
		{
			decimal value = isPercentage ? Helper.Round(invoiceNet / 100 * adminFee, 2) : adminFee;
			return value < minimum ? minimum : value;
		}

		/// <summary>
		/// The part of the annual NI threshold that falls in one pay period of the contract.
		/// </summary>
		protected decimal CalculateNIThreshold(ContractorPayment contractorPayment)
		{
			Contract contract = contractorPayment.GetContract();
			System.Data.SqlTypes.SqlDateTime payDate = contractorPayment.GetFieldAsDateTime("PayDate");
			int periods = PayFrequency.GetNumberOfPeriodsInTaxYear(payDate.IsNull ? DateTime.Today : payDate.Value, contract.GetPayFrequencyType());
			return NIThresholdForPeriod(Setting.Global.GetFieldAsDecimal("NIThreshold"), periods);
		}

		public static decimal NIThresholdForPeriod(decimal annualThreshold, int periods)
		{
			// Frequencies without a fixed count (None, Period) take the whole year as one period.
			if (periods < 1)
				periods = 1;
			return Helper.Round(annualThreshold / periods, 2);
		}

		public virtual bool PrintPayslip(ContractorPayment contractorPayment, string printerName, bool preview, ref StringList errorList)
		{
			return PrintPayslip(contractorPayment, CreatePayslip(contractorPayment), printerName, preview, ref errorList);
		}

		public bool PrintPayslip(ContractorPayment contractorPayment, Report report, string printerName, bool preview, ref StringList errorList)
		{
			report.PrinterName = printerName;
			if (!report.Load(errorList))
				return false;
			return preview ? report.Preview(ref errorList) : report.Print(ref errorList);
		}

		public virtual bool ExportToFile(ContractorPayment contractorPayment, string fileName, Report.ReportExportTypes exportType, ref StringList errorList)
		{
			return ExportToFile(contractorPayment, CreatePayslip(contractorPayment), fileName, exportType, ref errorList);
		}

		public bool ExportToFile(ContractorPayment contractorPayment, Report report, string fileName, Report.ReportExportTypes exportType, ref StringList errorList)
		{
			report.PrinterName = string.Empty;
			if (!report.Load(errorList))
				return false;
			return report.Export(fileName, exportType, ref errorList);
		}

		private Report CreatePayslip(ContractorPayment contractorPayment)
		{
			if (GetReportName() == Report.REPORT_UMBRELLARPAYSLIP)
				return new UmbrellaPayslip(contractorPayment.ID);
			return new ContractorPayslip(contractorPayment.ID);
		}

		/// <summary>
		/// Scheme IDs are the SchemeTypes values; an unknown ID is None.
		/// </summary>
		public static SchemeTypes GetSchemeTypeFromSchemeID(int schemeID)
		{
			if (Enum.IsDefined(typeof(SchemeTypes), schemeID))
				return (SchemeTypes)schemeID;
			return SchemeTypes.None;
		}

		/// <summary>
		/// Matches a scheme name as shown in the lists ("Malta SS", "Offshore NI"...) to its type,
		/// ignoring case and spaces.
		/// </summary>
		public static SchemeTypes GetSchemeTypeFromName(string name)
		{
			string key = (name ?? string.Empty).Replace(" ", string.Empty);
			foreach (SchemeTypes type in Enum.GetValues(typeof(SchemeTypes)))
			{
				if (string.Equals(type.ToString(), key, StringComparison.OrdinalIgnoreCase))
					return type;
			}
			using (ContractorPaymentSchemeList list = new ContractorPaymentSchemeList())
			{
				int row = list.FindRow("Name", name);
				if (row != -1)
					return GetSchemeTypeFromSchemeID(list.GetFieldAsInt(row, "ID"));
			}
			return SchemeTypes.None;
		}

		public static bool GetSchemeMultiCurrencyFromSchemeID(int schemeID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", schemeID);
				return data.Open("ContractorPaymentScheme_GetByID") && data.Count > 0 && data.GetFieldAsBool("MultiCurrency");
			}
		}
	}
}
