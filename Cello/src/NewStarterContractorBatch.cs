/*
 * Creates or loads one new-starter contractor batch record, fills it from a PDF form when built
 * from a file path, and saves it back with the PDF bytes. The ID constructor either creates a
 * record through New() or uses the given key, then opens the row. The path constructor reads the
 * whole file into DocStream, wraps the file in a NewStarterContractorImport, opens the new row,
 * and then copies the form fields into it through LoadFromPDF. Save validates through BatchItem,
 * sends every field plus AgencyID as parameters, then writes the document blob in a second call
 * that uses the resulting ID.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Reflection;
using Cello.PDF;

namespace Cello {
	/// <summary>Used for managing new starter contractor batches.</summary>
	public class NewStarterContractorBatch : DataObject {
		/// <summary>Used for storing the batch item details.</summary>
		private NewStarterContractorImport _BatchItem;
		/// <summary>The contractor batch primary key.</summary>
		private int _ID;
		/// <summary>The contractor agency id.</summary>
		private int _AgencyID;

		/// <summary>New Starter Contractor Import instance.</summary>
		public NewStarterContractorImport BatchItem {
			get { return _BatchItem; }
		}

		/// <summary>The contractor batch primary key.</summary>
		public int ID {
			get { return _ID; }
		}

		/// <summary>The contractor agency id.</summary>
		public int AgencyID {
			get { return _AgencyID; }
		}

		/// <summary>Path of the pdf that's being imported.</summary>
		private string _Path = string.Empty;
		public string Path {
			get { return _Path; }
			set { _Path = value; }
		}

		/// <summary>DocumentStream</summary>
		private MemoryStream _DocStream;
		/// <summary>
		/// Set only by the path constructor, so it is null for a batch opened by ID.
		/// </summary>
		public MemoryStream DocStream {
			get { return _DocStream; }
		}

		/// <summary>DocumentLoaded</summary>
		private bool _DocumentLoaded;
		public bool DocumentLoaded {
			get { return _DocumentLoaded; }
		}

		/// <summary>Creates a Contractor object.</summary>
		/// <param name="ID">Primary key.Parameter value of -1 indicates that a new record should be created.</param>
		public NewStarterContractorBatch(int ID) {
			// An ID of -1 means a new row is created first, and New() supplies the key that Open
			// then reads.
			if (ID == -1) {
				NewlyCreated = true;
				_ID = New();
			} else {
				NewlyCreated = false;
				_ID = ID;
			}

			Open();
		}

		/// <summary>Creates a new contractor object from a PDF file</summary>
		/// <param name="FilePath"></param>
		public NewStarterContractorBatch(string FilePath, int AgencyIDIn) {
			Path = FilePath;
			_AgencyID = AgencyIDIn;

			NewlyCreated = true;
			// A file import always creates a new row, so NewlyCreated is true and LoadFromPDF
			// stores the document blob.
			_ID = New();
			_DocStream = new MemoryStream();
			using (FileStream newfile = File.OpenRead(FilePath)) {
				// SetLength grows the stream's internal buffer to the file size, so GetBuffer
				// returns an array large enough for the file to be read straight into it, and
				// Position stays at 0.
				DocStream.SetLength(newfile.Length);
				newfile.Read(DocStream.GetBuffer(), 0, (int)newfile.Length);
				DocStream.Flush();
				newfile.Close();
			}

			_BatchItem = new NewStarterContractorImport(FilePath);

			// Open must run before LoadFromPDF so that the field values it sets land on the opened
			// row.
			Open();
			LoadFromPDF();
		}

		/// <summary>Opens a contractor for edit using the primary key, ID.</summary>
		/// <returns>True if it is opened successfully. Otherwise false.</returns>
		public override bool Open() {
			// Guards against calling Open before an ID is set.
			if (_ID == -1) {
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "ID", nameOfQuery);
			}

			return OpenTable("NewStarterContractorBatch", ID);
		}

		/// <summary>Loads the class from the BatchItem class.</summary>
		public void LoadFromPDF() {

			// BatchItem is assigned only by the path constructor, so this method must not be
			// called on a batch opened by ID.
			if (NewlyCreated) {
				SetFieldValue("DocumentBlob", DocStream);
			}
			
			// The strings passed to BatchItem are PDF form field names and must match the form
			// exactly as written, including their spelling and underscores.
			SetFieldValue("Forenames", BatchItem.GetFieldValue("First Name"));
			SetFieldValue("MiddleNames", BatchItem.GetFieldValue("Middle Name"));
			SetFieldValue("Surname", BatchItem.GetFieldValue("Last Name"));
			SetFieldValue("Title", BatchItem.GetFieldValue("Title"));

			// A date is copied only when the form field holds a valid date; otherwise the column
			// keeps the value Open loaded. SqlDateTime only covers the years 1753 to 9999.
			if (BatchItem.FieldHasDateTime("Date Of Birth")) { SetFieldValue("DateOfBirth", (SqlDateTime)BatchItem.GetFieldValueAsDateTime("Date Of Birth")); }
			SetFieldValue("PlaceOfBirth", BatchItem.GetFieldValue("Place Of Birth"));
			SetFieldValue("Nationality", BatchItem.GetFieldValue("Nationality"));

			// The four numbered address lines map by position to Address, Town, County and
			// Country.
			SetFieldValue("Address", BatchItem.GetFieldValue("Address 1"));
			SetFieldValue("Town", BatchItem.GetFieldValue("Address 2"));
			SetFieldValue("County", BatchItem.GetFieldValue("Address 3"));
			SetFieldValue("Country", BatchItem.GetFieldValue("Address 4"));
			SetFieldValue("PostCode", BatchItem.GetFieldValue("Postcode"));

			SetFieldValue("TaxCountry", BatchItem.GetFieldValue("Country Of Tax Residency"));
			SetFieldValue("MobileNumber", BatchItem.GetFieldValue("Mobile Number"));
			SetFieldValue("Email", BatchItem.GetFieldValue("Email"));

			SetFieldValue("PassPortNumber", BatchItem.GetFieldValue("Passport Number"));
			
			if (BatchItem.FieldHasDateTime("Issue Date")) { SetFieldValue("PassportIssueDate", (SqlDateTime)BatchItem.GetFieldValueAsDateTime("Issue Date")); }
			if (BatchItem.FieldHasDateTime("Expiry Date")) { SetFieldValue("PassportExpiryDate", (SqlDateTime)BatchItem.GetFieldValueAsDateTime("Expiry Date")); }

			// The checkbox field is read as a bool for the NoTextAdvice column.
			SetFieldValue("NoTextAdvice", BatchItem.GetFieldValueAsBool("Check Box4"));
			
			SetFieldValue("NOKName", BatchItem.GetFieldValue("Next_Of_Kin"));
			SetFieldValue("NOKRelation", BatchItem.GetFieldValue("Relationship"));
			SetFieldValue("NOKAddress", BatchItem.GetFieldValue("Address_1_Kin"));
			SetFieldValue("NOKTown", BatchItem.GetFieldValue("Address_2_Kin"));
			SetFieldValue("NOKCounty", BatchItem.GetFieldValue("Address_3_Kin"));
			SetFieldValue("NOKCountry", BatchItem.GetFieldValue("Address_4_Kin"));
			SetFieldValue("NOKPostCode", BatchItem.GetFieldValue("Postcode_Kin"));
			SetFieldValue("NOKAddressTel", BatchItem.GetFieldValue("Telephone_Number_Kin"));
			SetFieldValue("NOKAddressEmail", BatchItem.GetFieldValue("Email_Kin"));

			if (BatchItem.FieldHasDateTime("Comencement Of Employment Date")) { SetFieldValue("StartDate", (SqlDateTime)BatchItem.GetFieldValueAsDateTime("Comencement Of Employment Date")); }
			if (BatchItem.FieldHasDateTime("Termination Of Employment Date")) { SetFieldValue("EndDate", (SqlDateTime)BatchItem.GetFieldValueAsDateTime("Termination Of Employment Date")); }

			SetFieldValue("Port", BatchItem.GetFieldValue("Embarkation Port"));

			SetFieldValue("RankName", BatchItem.GetFieldValue("Position Rank"));
			SetFieldValue("Currency", BatchItem.GetFieldValue("Currency"));

		}





		/// <summary>Checks that the contractor is contains valid values. Returns true if the contractor is valid. Otherwise false.</summary>
		/// <returns>True if the contractor is valid. Otherwise false.</returns>
		public override bool Validate(ref StringList errorList) {
			// The list is cleared first, so it holds only this call's errors.
			errorList.Clear();

			// A batch opened by ID has no BatchItem and always counts as valid here.
			return BatchItem == null || BatchItem.Validate(ref errorList);
		}

		public override bool Save(ref StringList errorList) {
			try {

				if (!this.Validate(ref errorList)) {
					return false;
				}

				// These parameters are built up on this object and are consumed by the
				// parameterless Save call below.
				AddParameter("@ID", _ID);
				AddParameter("@Forenames", GetFieldAsString("Forenames"));
				AddParameter("@MiddleNames", GetFieldAsString("MiddleNames"));
				AddParameter("@Surname", GetFieldAsString("Surname"));
				AddParameter("@Title", GetFieldAsString("Title"));
				AddParameter("@DateOfBirth", GetFieldAsDateTime("DateOfBirth"));
				AddParameter("@PlaceOfBirth", GetFieldAsString("PlaceOfBirth"));
				AddParameter("@Nationality", GetFieldAsString("Nationality"));

				AddParameter("@Address", GetFieldAsString("Address"));
				AddParameter("@Town", GetFieldAsString("Town"));
				AddParameter("@County", GetFieldAsString("County"));
				AddParameter("@Country", GetFieldAsString("Country"));
				AddParameter("@PostCode", GetFieldAsString("PostCode"));

				AddParameter("@TaxCountry", GetFieldAsString("TaxCountry"));
				AddParameter("@MobileNumber", GetFieldAsString("MobileNumber"));
				AddParameter("@Email", GetFieldAsString("Email"));
			
				AddParameter("@PassPortNumber", GetFieldAsString("PassPortNumber"));
				AddParameter("@PassportIssueDate", GetFieldAsDateTime("PassportIssueDate"));
				AddParameter("@PassportExpiryDate", GetFieldAsDateTime("PassportExpiryDate"));

				AddParameter("@NoTextAdvice", GetFieldAsBool("NoTextAdvice"));
				
				AddParameter("@NOKName", GetFieldAsString("NOKName"));
				AddParameter("@NOKRelation", GetFieldAsString("NOKRelation"));
				AddParameter("@NOKAddress", GetFieldAsString("NOKAddress"));
				AddParameter("@NOKTown", GetFieldAsString("NOKTown"));
				AddParameter("@NOKCounty", GetFieldAsString("NOKCounty"));
				AddParameter("@NOKCountry", GetFieldAsString("NOKCountry"));
				AddParameter("@NOKPostCode", GetFieldAsString("NOKPostCode"));
				AddParameter("@NOKAddressTel", GetFieldAsString("NOKAddressTel"));
				AddParameter("@NOKAddressEmail", GetFieldAsString("NOKAddressEmail"));

				AddParameter("@StartDate", GetFieldAsDateTime("StartDate"));
				AddParameter("@EndDate", GetFieldAsDateTime("EndDate"));

				AddParameter("@Port", GetFieldAsString("Port"));
				AddParameter("@RankName", GetFieldAsString("RankName"));
				AddParameter("@Currency", GetFieldAsString("Currency"));
				AddParameter("@AgencyID", AgencyID);

				if (Save()) {
					// ID is taken from ReturnValue after the base save, and the document update
					// below uses this value.
					_ID = ReturnValue;

					using (DataObject d = new DataObject()) {
						d.AddParameter("@ID", ID);
						// The blob is sent as a byte array typed DbType.Binary in its own call.
						// ToArray copies only the stream's length, not the whole buffer.
						d.AddParameter("@DocumentBlob", GetFieldAsMemoryStream("DocumentBlob").ToArray(), ParameterDirection.Input, DbType.Binary);

						d.Execute("NewStarterContractorBatch_UpdateDocument");
					}
				} else {
					return false;
				}

				// Reached only when Save() succeeded.
				return true;
			} catch (Exception e) {
				// Any exception is logged and reported only as false. errorList is not filled in
				// that case.
				Log.AddException(e);
				return false;
			}
		}

		/// <summary>Removes a contractor from the SQL database.</summary>
		/// <returns>True is the contractor was removed successfully. Otherwise false.</returns>
		public bool Remove(ref StringList errorList) {
			DataObject d = new DataObject();

			try {
				d.AddParameter("@ID", ID, ParameterDirection.Input);
				return d.Execute("NewStarterContractorBatch_RemoveByID");
			} finally {
				// Disposing in finally releases the DataObject whether Execute returns or throws.
				d.Dispose();
			}
		}
	}
}
