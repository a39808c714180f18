/*
 * Builds an agency, contractor, default bank account and umbrella-scheme contract, invoices a
 * timesheet, then pays that invoice through the agency payment allocation. It then checks the
 * contractor payment that results and the payment's row in the payments list. The invoice item is
 * what links the two, through its ContractorPaymentID field.
 */
using System;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// Paying a contractor: an invoiced timesheet becomes a contractor payment calculated by its contract's scheme.
	/// </summary>
	public class PaymentTests
	{
		[Fact]
		public void AnInvoicedTimesheetIsPaidByTheUmbrellaRule()
		{
			Database.SignIn();
			// The global rates are fixed before the payment is calculated, so the expected
			// deduction percentage does not depend on values left by earlier tests.
			Setting.Global.SetFieldValue("EmployerNI", 13.8m);
			Setting.Global.SetFieldValue("NIThreshold", 8632m);
			Setting.Global.SetFieldValue("MinimumWageAmount", 8.91m);
			Setting.Global.SetFieldValue("HolidayRatePercent", 12.07m);
			int agency = Insert("INSERT INTO agency (name, reference, forcefullyallocatedinvoice) VALUES ('Payments', 'PAY', false) RETURNING id");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, agencyid) VALUES ('Payne', 'Pat', @p0) RETURNING id", agency);
			Insert("INSERT INTO bankaccount (contractorid, useasdefaultaccount, number, sort) VALUES (@p0, true, '12345678', '112233') RETURNING id", contractor);
			// The scheme id is the Umbrella enum value cast to int, which is what the list later
			// shows as the Structure.
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, payschemeid, currencyid) VALUES (@p0, @p1, @p2, 1) RETURNING id",
				contractor, agency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int invoice = InvoicedTimesheet(agency, contractor, contract, "PAY_1", out int item, out int timesheet);

			StringList errors = new StringList();
			// Any messages are collected into errors through the ref argument, and the call must
			// report success.
			Assert.True(AgencyPaymentAllocation.CreateContractorPayments(new AgencyInvoice(invoice), null, false, ref errors));

			int paymentID;
			// The invoice item, not the invoice, holds the ID of the payment it produced.
			using (AgencyInvoiceItem invoiceItem = new AgencyInvoiceItem(item))
				paymentID = invoiceItem.GetFieldAsInt("ContractorPaymentID");
			using (ContractorPayment payment = new ContractorPayment(paymentID))
			{
				Assert.Equal(timesheet, payment.GetFieldAsInt("TimesheetID"));
				Assert.Equal(1000m, payment.GetFieldAsDecimal("Gross"));
				// Net is checked as a relation rather than a fixed figure: gross, minus employee
				// NI and tax, plus expenses.
				Assert.Equal(1000m - (payment.GetFieldAsDecimal("EmployeeNI") + payment.GetFieldAsDecimal("Tax")) + payment.GetFieldAsDecimal("Expenses"),
					payment.GetFieldAsDecimal("Net"));
				Assert.Equal(16.67m, payment.GetFieldAsDecimal("TotalDeductionPercent"));
			}
			using (ContractorPaymentsList list = new ContractorPaymentsList(ContractorPayment.StatusViewTypes.All_Payments))
			{
				// The row is found by its ID because the All_Payments view also holds payments
				// made by other tests.
				int row = list.FindRow("ID", paymentID);
				Assert.Equal("Payne, Pat", list.GetFieldAsString(row, "ContractorName"));
				Assert.Equal("Umbrella", list.GetFieldAsString(row, "Structure"));
			}
		}
	}
}
