/*
 * Loads, saves and removes one qualification row through stored procedures, and stores its scanned
 * documents through QualificationDocument. Both constructors end by calling Open, which loads the
 * row by ID or throws when the ID is -1. The three-argument constructor first adds the row and
 * reads its new ID from an output parameter; when the add fails, the ID is -1, so the Open that
 * follows throws. Documents sit in numbered slots whose fields are "Document{n}ID" and
 * "DocumentName{n}". AddDocument only sets the slot's field, so Save must run afterwards to write
 * it. Static helpers store documents that belong to no qualification, link documents to
 * contractors, or write slot 1's blob to a file.
 */
using System.Data;
using System.IO;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A qualification (certificate, licence...) of a contractor or agency, with its scanned
	/// documents.
	/// </summary>
	public class Qualification : DataObject
	{
		public enum StatusTypes
		{
			Valid,
			Warning,
			Expired
		}

		/// <summary>
		/// Only the constructors set this, so an instance stays tied to the one row it opened.
		/// </summary>
		private int IDOfQualification;
		public int ID { get { return IDOfQualification; } }

		public Qualification(int ID)
		{
			NewlyCreated = false;
			IDOfQualification = ID;
			Open();
		}

		/// <summary>
		/// A new qualification of a contractor at an agency.
		/// </summary>
		public Qualification(int contractorID, int agencyID, int ID)
		{
			NewlyCreated = true;
			using (DataObject data = new DataObject())
			{
				// Passed by ref to Open; when Open returns true, its value is taken as the new
				// row's ID.
				int id = -1;
				data.AddParameter("@ContractorID", contractorID);
				data.AddParameter("@AgencyID", agencyID);
				// Output parameter that carries the ID of the added row back from
				// Qualification_Add.
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				IDOfQualification = data.Open("Qualification_Add", ref id) ? id : -1;
			}
			Open();
		}

		public override bool Open()
		{
			// Refuses to query with -1 rather than loading nothing.
			if (IDOfQualification == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfQualification", nameOfQuery);
			AddParameter("@ID", IDOfQualification);
			return Open("Qualification_GetByID");
		}

		public override bool Save(ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfQualification);
				// Values come from the loaded row through GetField, so fields changed with
				// SetFieldValue are what gets written; of the document slots, only slot 1 is in
				// this list.
				foreach (string field in new[] { "ContractorID", "AgencyID", "TypeID", "Reference", "Provider", "Detail", "StartDate", "EndDate", "WarningDate", "Document1ID", "DocumentName1" })
					data.AddParameter("@" + field, GetField(field));
				// Success returns before any error is added; on failure control falls through once
				// data is disposed.
				if (data.Execute("Qualification_UpdateByID"))
					return true;
			}
			// Appends to the caller's list and returns false, so several failures can be gathered
			// into one list.
			errorList.Add("The qualification could not be saved.");
			return false;
		}

		public bool Remove(ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfQualification);
				if (data.Execute("Qualification_RemoveByID"))
					return true;
			}
			errorList.Add("The qualification could not be removed.");
			return false;
		}

		/// <summary>
		/// The document held in slot number (Document1ID...).
		/// </summary>
		public QualificationDocument GetDocument(int number)
		{
			// For example, number 2 reads the field "Document2ID" and opens that document by its
			// ID.
			return new QualificationDocument(GetFieldAsInt("Document" + number + "ID"));
		}

		/// <summary>
		/// Stores a document in slot number; the caller saves the qualification.
		/// </summary>
		public void AddDocument(int number, string contentType, MemoryStream document)
		{
			// The stored name comes from the slot's DocumentName field, and the new ID (or -1) is
			// only set on the field, not saved.
			SetFieldValue("Document" + number + "ID", QualificationDocument.Add(GetFieldAsString("DocumentName" + number), contentType, document));
		}

		/// <summary>
		/// Replaces the document in slot number, or stores it there when the slot is empty.
		/// </summary>
		public void UpdateDocument(int number, MemoryStream document)
		{
			// An ID above zero is taken to mean the slot already holds a document.
			int documentID = GetFieldAsInt("Document" + number + "ID");
			if (documentID > 0)
			{
				// The old document is opened only to keep its file extension; the slot's current
				// name and the new blob replace the rest.
				using (QualificationDocument old = new QualificationDocument(documentID))
					QualificationDocument.UpdateDocument(documentID, GetFieldAsString("DocumentName" + number), old.GetFieldAsString("FileExtension"), document);
			}
			else
			{
				StringList errors = new StringList();
				// An empty slot gets a new document with an empty content type, and the
				// qualification is saved at once so the new ID is written.
				AddDocument(number, string.Empty, document);
				Save(ref errors);
			}
		}

		public static int AddDocument(string fileExt, MemoryStream document)
		{
			return QualificationDocument.Add(string.Empty, fileExt, document);
		}

		/// <summary>
		/// Stores a contractor payment's payslip (a PDF file).
		/// </summary>
		public static int AddDocument(int contractorPaymentID, MemoryStream document)
		{
			// For example, payment 42 is stored under the name "Payslip 42" with the extension
			// ".pdf".
			return QualificationDocument.Add("Payslip " + contractorPaymentID, ".pdf", document);
		}

		public static int AddContractorDocument(int contractorID, string fileName, string fileExt, MemoryStream document)
		{
			// The document is stored first because the link needs its new ID.
			int documentID = QualificationDocument.Add(fileName, fileExt, document);
			AddContractorDocumentLink(contractorID, documentID, fileName);
			return documentID;
		}

		public static void AddContractorDocumentLink(int contractorID, int documentID, string fileName)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorID", contractorID);
				data.AddParameter("@DocumentID", documentID);
				data.AddParameter("@DocumentName", fileName);
				data.Execute("ContractorDocument_Add");
			}
		}

		/// <summary>
		/// Writes the qualification's document to the Laserfiche watch folder path.
		/// </summary>
		public static void SaveDocFileToLaserfiche(string filePath, int qualificationID)
		{
			using (Qualification qualification = new Qualification(qualificationID))
			using (QualificationDocument document = qualification.GetDocument(1))
			{
				// Count is zero when the document row was not found, and then no file is written.
				if (document.Count > 0)
					File.WriteAllBytes(filePath, document.GetFieldAsMemoryStream("DocumentBlob").ToArray());
			}
		}
	}
}
