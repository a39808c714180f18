/*
 * Drives the program's bank validation and payment classes against local HTTP services, then
 * checks what they answer and what they store. The validation test reads the global settings' UK
 * counters before and after its checks. The payment test points the settings' URLs at the local
 * services and inserts a contractor, a bank and two accounts with Insert. It then adds
 * beneficiaries through a link subclass that already carries a password.
 */
using System;
using System.Collections.Generic;
using Cello.FxAPI;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// The bank validation service (BrimeTro) and the Ebury payment API, through the program's classes, against their
	/// stand-ins (stubs/Services, started by tests/run.sh on SERVICES_PORT).
	/// </summary>
	public class BankServiceTests
	{
		/// <summary>
		/// Ends with a slash, so the relative paths appended below form whole service URLs.
		/// </summary>
		static readonly string Services = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SERVICES_PORT") ?? "14340") + "/";

		/// <summary>Ebury's sign-in asks for the password unless the link has one given.</summary>
		class SignedInEbury : LinkEbury
		{
			public SignedInEbury() { _OverRidePassword = "password"; }
		}

		[Fact]
		public void BrimeTroValidatesAUKAccountAndAnIBANAndCountsThem()
		{
			Database.SignIn();
			// Read first so the check at the end measures only this run. The two UK checks, one
			// valid and one not, must add exactly one to each counter, and the IBAN checks must
			// leave both unchanged.
			int valid = Setting.Global.GetFieldAsInt("BankValUKValidCount"), invalid = Setting.Global.GetFieldAsInt("BankValUKInvalidCount");

			Dictionary<string, string> result = null;
			BankValidation validation = new BankValidationBrimeTro();
			Assert.True(validation.ValidateUK("12345679", "20-04-15", ref result));
			Assert.Equal("EXAMPLE BANK PLC", result["bankname"]);
			Assert.False(validation.ValidateUK("12345678", "20-04-15", ref result));
			Assert.True(validation.ValidateIBAN("GB48 EXMP 2004 1512 3456 79", ref result));
			Assert.False(validation.ValidateIBAN("GB49EXMP20041512345679", ref result));
			Assert.Equal(new[] { valid + 1, invalid + 1 }, new[] { Setting.Global.GetFieldAsInt("BankValUKValidCount"), Setting.Global.GetFieldAsInt("BankValUKInvalidCount") });
		}

		[Fact]
		public void EburyGivesABeneficiaryAnIDAndRefusesOneWithNoAccount()
		{
			Database.SignIn();
			Setting.Global.SetFieldValue("PaymentProcessingAuthURL", Services + "ebury/auth");
			Setting.Global.SetFieldValue("PaymentProcessingURL", Services + "ebury/");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, address, postcode, country) VALUES ('Ware', 'Ben', '1 High Street', 'EX1 1AA', 'United Kingdom') RETURNING id");
			int bank = Insert("INSERT INTO bank (name, sortcode, swift, country) VALUES ('Example Bank', '200415', 'EXMPGB2L', 'United Kingdom') RETURNING id");
			int account = Insert("INSERT INTO bankaccount (contractorid, bankid, currencyid, name, number) VALUES (@p0, @p1, 1, 'B Ware', '12345679') RETURNING id", contractor, bank);
			// Same contractor and bank but no account number: the case the link must refuse.
			int noNumber = Insert("INSERT INTO bankaccount (contractorid, bankid, currencyid, name) VALUES (@p0, @p1, 1, 'B Ware') RETURNING id", contractor, bank);

			LinkEbury link = new SignedInEbury();
			Assert.True(link.AddBeneficiary(new BankAccount(account), new Bank(bank)));
			// Opened fresh so the beneficiary ID is read from the stored row, not from the object
			// passed to AddBeneficiary.
			using (BankAccount stored = new BankAccount(account))
				Assert.StartsWith("BEN", stored.GetFieldAsString("PaymentProcessingBeneficiaryID"));
			Assert.False(link.AddBeneficiary(new BankAccount(noNumber), new Bank(bank)));
		}
	}
}
