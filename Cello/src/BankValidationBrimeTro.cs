/*
 * Validates UK account/sort-code pairs, IBANs and BICs through the BrimeTro services and looks up
 * UK and international bank details. Each validation stores the service's result dictionary in the
 * caller's Result, reads its "result" key, and turns that into a bool. A valid or invalid outcome
 * also bumps a UK or international counter, both in Setting.Global and through a stored procedure.
 * Any other outcome, and any exception, is logged and yields false (or null for lookups) with no
 * count.
 */
using System;
using System.Collections.Generic;

namespace Cello
{
	public class BankValidationBrimeTro : BankValidation
	{
		/// <summary>
		/// These credentials are read from Setting.Global once, when the instance is built, so
		/// later setting changes do not reach an existing instance.
		/// </summary>
		string IntUID = Setting.Global.BankValIntUID;
		string IntPin = Setting.Global.BankValIntPin;
		string UKUID = Setting.Global.BankValUKUID;
		string UKPin = Setting.Global.BankValUKPin;

		public override bool ValidateUK(string Number, string SortCode, ref Dictionary<string, string> Result)
		{
			try
			{
				bool rtn = false;
				Result = BrimeTro.BankValUK.bankValPlus2Obj(Number, SortCode, UKUID, UKPin);

				// Only "VALID" gives true. A missing "result" key leaves rtn false and counts as
				// invalid.
				if (Result.ContainsKey("result"))
				{
					rtn = Result["result"] == "VALID";
					// Any result other than VALID or INVALID is thrown so the catch logs it.
					// Result still holds the dictionary, but no counter moves.
					if (!rtn && Result["result"] != "INVALID")
					{
						throw new Exception(Result["result"]);						
					}
				}
				if (rtn)
					IncrimentUKValidCount();
				else
					IncrimentUKInvalidCount();

				return rtn;
			}
			catch(Exception ex)
			{
				ShowExceptionThenLog(ex);
				return false;
			}
		}

		public override bool ValidateIBAN(string IBAN, ref Dictionary<string, string> Result)
		{
			try
			{
				bool rtn = false;

				// Spaces are removed before the call, e.g. "AB12 3456" is sent as "AB123456".
				IBAN = IBAN.Replace(" ", "");

				Result = BrimeTro.BankValInt.ibanValidateObj(IBAN, IntUID, IntPin);
				
				if (Result.ContainsKey("result"))
				{
					rtn = Result["result"] == "VALID";
					if (!rtn && Result["result"] != "INVALID")
					{
						throw new Exception(Result["result"]);
					}
				}
				
				if (rtn)
					IncrimentIntValidCount();
				else
					IncrimentIntInvalidCount();

				return rtn;
			}
			catch(Exception ex)
			{
				ShowExceptionThenLog(ex);
				return false;
			}
		}

		public override bool ValidateBic(string Bic, ref Dictionary<string, string> Result)
		{
			try
			{
				bool rtn = false;
				
				// Length picks the lookup: 8 characters query bank details, 11 query branch
				// details. Any other length returns false at once, leaving Result and the counters
				// untouched.
				if (Bic.Length == 8)
					Result = BrimeTro.BankValInt.getBankDetails2Obj(Bic, IntUID, IntPin);
				else if (Bic.Length == 11)
					Result = BrimeTro.BankValInt.getBranchDetailsObj(Bic, IntUID, IntPin);
				else
					return false;

				if (Result.ContainsKey("result"))
				{
					rtn = Result["result"] == "VALID";
					if (!rtn && Result["result"] != "INVALID")
					{
						throw new Exception(Result["result"]);
					}
				}

				if (rtn)
					IncrimentIntValidCount();
				else
					IncrimentIntInvalidCount();

				return rtn;
			}
			catch (Exception ex)
			{
				ShowExceptionThenLog(ex);
				return false;
			}
		}

		public override Dictionary<string, string> GetBankDetailsUK(string SortCode)
		{
			try
			{
				return BrimeTro.BankValUK.getBranchDetails2Obj(SortCode, UKUID, UKPin);
			}
			catch(Exception ex)
			{
				ShowExceptionThenLog(ex);
				return null;
			}
		}

		public override Dictionary<string, string> GetBankDetailsInt(string Bic)
		{
			try
			{ 
				return BrimeTro.BankValInt.getBankDetails2Obj(Bic, IntUID, IntPin);
			}
			catch (Exception ex)
			{
				ShowExceptionThenLog(ex);
				return null;
			}
		}

		/// <summary>
		/// Only writes the exception to Log; nothing here displays it.
		/// </summary>
		private void ShowExceptionThenLog(Exception ex)
		{
			Log.AddException(ex);
		}

		#region Bank Validation Count

		private void IncrimentUKValidCount()
		{
			IncrimentCount("BankValUKValidCount");
		}

		private void IncrimentUKInvalidCount()
		{
			IncrimentCount("BankValUKInvalidCount");
		}

		private void IncrimentIntValidCount()
		{
			IncrimentCount("BankValIntValidCount");
		}

		private void IncrimentIntInvalidCount()
		{
			IncrimentCount("BankValIntInvalidCount");
		}

		/// <summary>
		/// The in-memory setting is raised first, then BankVal_IncrimentCount is run with the field
		/// name. Failures are logged and swallowed, so counting never changes a validation's return
		/// value.
		/// </summary>
		private void IncrimentCount(string FieldName)
		{
			try
			{
				int Count = Setting.Global.GetFieldAsInt(FieldName);
				Setting.Global.SetFieldValue(FieldName, Count + 1);
				using (DataObject sqldo = new DataObject())
				{
					sqldo.AddParameter("@Field", FieldName);
					sqldo.Execute("BankVal_IncrimentCount");
				}
			}
			catch (Exception ex)
			{
				Log.AddException(ex);
			}
		}

		#endregion
	}
}
