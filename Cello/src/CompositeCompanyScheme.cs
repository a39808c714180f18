/*
 * Computes the pay breakdown for a contractor paid through a composite company and prints that
 * payment's documents. Calculate checks the payment's inputs and a global setting, then works from
 * invoice cost down through salary, admin fee, corporation tax and dividend to net pay, writing
 * each figure back onto the ContractorPayment with SetFieldValue. CreateExportPayRates adds one
 * payroll pay-rate entry for each active pay rate. PrintPayslip prints or previews the payslip,
 * the remittance summary and the tax voucher, in that order.
 */
using System;

namespace Cello
{
	/// <summary>
	/// Creates the payment scheme for a composite company contractor
	/// </summary>
	class CompositeCompanyScheme : ContractorPaymentScheme
	{
		const string ERROR_CORPTAXINVALIDVALUE = " is not valid value for corporation tax percent.";
		const string ERROR_SHAREPURCHASEINVALIDVALUE = " is not valid value for share purchase.";

		public CompositeCompanyScheme()
		{
		}

		public override bool CreateExportPayRates(ContractorPayment contractorPayment, decimal totalUnits, ref StringList errorList)
		{
			using (PayrollPayRateList payRateList = new PayrollPayRateList())
			{
				for (int i = 0; i < payRateList.Count; i++)
				{
					if (payRateList.GetFieldAsBool(i, "IsActive"))
					{
						int payRateID = payRateList.GetFieldAsInt(i, "ID");
						decimal amount = payRateList.GetFieldAsDecimal(i, "Amount");
						// Non-expense rates are added with totalUnits as the quantity argument,
						// for example 37.5. Expense rates are added with a quantity of 1.
						if (!payRateList.GetFieldAsBool(i, "IsExpense"))
						{
							contractorPayment.ListOfPayrollPayRatePaymentEntries.Add(
								contractorPayment.ID, 
								payRateID, amount, totalUnits);							
						}
						else
						{
							contractorPayment.ListOfPayrollPayRatePaymentEntries.Add(
								contractorPayment.ID, 
								payRateID, amount, 1);	
						}

					}
				}
			}

			// Refreshes the entry list so it shows the rows just added; the method then returns
			// true.
			contractorPayment.ListOfPayrollPayRatePaymentEntries.Refresh();
			return true;
		}

		public override bool Calculate(ContractorPayment contractorPayment, ref StringList errorList)
		{
			// Every check runs before the method returns, so all invalid inputs are reported
			// together rather than only the first one.
			bool error = false;
			errorList.Clear();

			if (!Helper.IsValidDecimal(
				Setting.Global.GetFieldAsDecimal("CorporationTaxPerent")) ||
				contractorPayment.GetFieldAsDecimal("Gross") < 1)
			{
				errorList.Add(
					"'" +
					Setting.Global.GetFieldAsString("CorporationTaxPerent") +
					"'" + ERROR_CORPTAXINVALIDVALUE + "\r\n");
				error = true;
			}

			if (!Helper.IsValidDecimal(
				contractorPayment.GetFieldAsDecimal("Gross")) ||
				contractorPayment.GetFieldAsDecimal("Gross") < 1)
			{
				errorList.Add(
					"'" +
					contractorPayment.GetFieldAsString("Gross") +
					"' is not valid value for gross salary portion.\r\n");
				error = true;
			}

			if (!Helper.IsValidDecimal(
				contractorPayment.GetFieldAsDecimal("InvoiceCost")) ||
				contractorPayment.GetFieldAsDecimal("InvoiceCost") < 1)
			{
				errorList.Add(
					"'" +
					contractorPayment.GetFieldAsString("InvoiceCost") +
					"' is not valid value for invoice cost.\r\n");
				error = true;
			}

		

			// For allowable expenses and bank charge, -1 is rejected as well as invalid decimals;
			// zero is accepted.
			if (!Helper.IsValidDecimal(contractorPayment.AllowableExpenses)
				|| contractorPayment.AllowableExpenses == -1)
			{
				errorList.Add("'" + contractorPayment.AllowableExpenses.ToString() + "' is not valid value for allowable expenses.\r\n");
				error = true;
			}

			if (!Helper.IsValidDecimal(contractorPayment.BankCharge)
				|| contractorPayment.BankCharge == -1)
			{
				errorList.Add("'" + contractorPayment.BankCharge.ToString() + "' is not valid value for bank charge.\r\n");
				error = true;
			}

			if (!Helper.IsValidDecimal(
				contractorPayment.SharePurchaseCost))
			{
				errorList.Add("'" + contractorPayment.SharePurchaseCost.ToString() + "'" + ERROR_SHAREPURCHASEINVALIDVALUE + "\r\n");
				error = true;
				
			}

			if (error) return false;
			decimal invoiceCost = contractorPayment.GetFieldAsDecimal("InvoiceCost");
			decimal vat = contractorPayment.GetFieldAsDecimal("VAT");
            decimal gross = contractorPayment.GetFieldAsDecimal("Gross");
			decimal employeeNI = contractorPayment.GetFieldAsDecimal("EmployeeNI");
			decimal employerNI = contractorPayment.GetFieldAsDecimal("EmployerNI");
			decimal tax = contractorPayment.GetFieldAsDecimal("Tax");

			decimal expenses = contractorPayment.AllowableExpenses;
			contractorPayment.SetFieldValue("Expenses", expenses);
			decimal bankCharge = contractorPayment.BankCharge;
			contractorPayment.SetFieldValue("BankCharge", bankCharge);
			decimal sharePurchaseCost = contractorPayment.SharePurchaseCost;
			// When the share purchase is not deducted, zero is both used in the calculation and
			// stored.
			if (!contractorPayment.DeductSharePurchaseCost)
				sharePurchaseCost = 0;
			contractorPayment.SetFieldValue("SharePurchaseCost", sharePurchaseCost);
		

			decimal adminFee = 0;
			bool adminFeeIsPercent = false;
			// The contractor's own admin fee applies first: if IsAdminFeeFixedValue is true the
			// fee is a fixed amount, otherwise it is a percent. A fee of zero falls back to the
			// global default percent.
			using (Contractor contractor = contractorPayment.GetContractor())
			{
				adminFee = contractor.GetFieldAsDecimal("AdminFee");
				if (contractor.GetFieldAsBool("IsAdminFeeFixedValue"))
					adminFeeIsPercent = false;
				else
					adminFeeIsPercent = true;
			}
			if (adminFee == 0.0M)
			{
				adminFee = Setting.Global.GetFieldAsDecimal("DefaultAdminFeePercent");
				adminFeeIsPercent = true;
			}
			decimal adminFeeMinValue = Setting.Global.GetFieldAsDecimal("MinAdminFeeAmount");
			decimal cpt = Setting.Global.GetFieldAsDecimal("CorporationTaxPerent");
			contractorPayment.SetFieldValue("CorporationTaxPercent", cpt);
			// Worked example: invoice cost 1200, VAT 200, gross 500, employee NI 20, employer NI
			// 30, tax 50, expenses 100, bank charge 10, no share purchase, admin fee 5 percent
			// with no higher minimum, and corporation tax 20 percent. Total salary is 500 - 70 =
			// 430, and the company's remainder is 1200 - 500 = 700.
			decimal subTotalPartTwo = gross - (employeeNI + tax);
			contractorPayment.SetFieldValue("TotalSalary", subTotalPartTwo);
			decimal subTotalPartOne = invoiceCost - (gross);

			decimal adminFeeValue = 0;
			if (adminFeeIsPercent)
			{
				// A percent fee applies to the invoice net of VAT: (1200 - 200) / 100 * 5 = 50.
				// Either kind of fee is raised to MinAdminFeeAmount when it is below that amount.
				adminFeeValue = Helper.Round(((invoiceCost - vat)/ 100 * adminFee), 2);
			}
			else
			{
				adminFeeValue = adminFee;
			}
			if (adminFeeValue < adminFeeMinValue)
				adminFeeValue = adminFeeMinValue;

			// AdminFeePercent is stored as 0 for a fixed fee, so only a percent-based fee shows a
			// rate.
			if (adminFeeIsPercent)
			{
				contractorPayment.SetFieldValue("AdminFeePercent", adminFee);
			}
			else
			{
				contractorPayment.SetFieldValue("AdminFeePercent", 0M);
			}
			contractorPayment.SetFieldValue("AdminFee", adminFeeValue);
			
			// Employer NI comes out of the company's remainder, not out of salary: 700 - (100 + 50
			// + 10 + 0 + 30) = 510.
			decimal taxableProfit = subTotalPartOne
				- (expenses + adminFeeValue + bankCharge + sharePurchaseCost + employerNI);

			
        
			// Corporation tax is 510 / 100 * 20 = 102, which leaves a dividend of 408.
			decimal corpTax = Helper.Round(taxableProfit / 100 * cpt, 2);
			contractorPayment.SetFieldValue("CorporationTax", corpTax);
			taxableProfit -= corpTax;

			contractorPayment.SetFieldValue("TotalDividend", taxableProfit);

			// The tax credit, 408 / 100 * 11 = 44.88 in the example, is recorded but is not added
			// to net pay.
			decimal taxCreditPercent = 11;
			decimal taxCreditValue = Helper.Round(taxableProfit / 100 * taxCreditPercent, 2);
			contractorPayment.SetFieldValue("TaxCreditPercent", taxCreditPercent);
			contractorPayment.SetFieldValue("TaxCredit", taxCreditValue);

			

			// Net is 430 + 100 + 408 = 938, and the deduction percent is (1 - 938 / 1200) * 100,
			// which rounds to 21.83. Invoice cost was checked to be at least 1, so the divisor is
			// not zero.
			decimal net = subTotalPartTwo + expenses + taxableProfit;
			contractorPayment.SetFieldValue("Net", net);

			decimal totalDeductionPercent = (1.0M - (net / invoiceCost))*100;
			totalDeductionPercent = Helper.Round(totalDeductionPercent, 2);
			contractorPayment.SetFieldValue("TotalDeductionPercent", totalDeductionPercent);

			return true;
		}

        public override bool PrintPayslip(ContractorPayment contractorPayment, 
				string printerName, 
				bool preview, 
				ref StringList errorList)
        {
	
            // The payslip is printed first through the base overload. A failure there is recorded,
            // but the other two reports are still attempted.
            bool error = !PrintPayslip(contractorPayment, new ContractorPayslip(contractorPayment.ID), printerName, preview, ref errorList);

            ContractorRemittanceSummary report = null;
            try
            {
                report = new ContractorRemittanceSummary(contractorPayment.ID);
                if (report.Load(errorList))
                {
                    report.PrinterName = printerName;
                    bool success;
                    if (preview)
                        success = report.Preview(ref errorList);
                    else
                        success = report.Print(ref errorList);
                    if (!success)
                        error = true;
                }
                else
                {
                    error = true;
                }
            }
            catch (Exception ex)
            {
                // An exception adds its message and returns false at once, which skips any report
                // not yet printed. The finally block still disposes the report.
                error = true;
                errorList.Add(ex.Message);
                return false;
            }
            finally
            {
                if (report != null)
                    report.Dispose();
            }

            ContractorTaxVoucher report2 = null;

            try
            {
               
                report2 = new ContractorTaxVoucher(contractorPayment.ID);
                if (report2.Load(errorList))
                {
                    report2.PrinterName = printerName;
                    bool success;
                    if (preview)
                        success = report2.Preview(ref errorList);
                    else
                        success = report2.Print(ref errorList);
                    if (!success)
                        error = true;
                }
                else
                {
                    error = true;
                }
            }
            catch (Exception ex)
            {
                error = true;
                errorList.Add(ex.Message);
                return false;
            }
            finally
            {
                if (report2 != null)
                    report2.Dispose();
            }
            
            return !error;

        }

		public override string GetReportName()
		{
			return "ContractorPayslip.rpt";
		}

	}
}
