using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A stored document (qualification scan, contractor document, cached payslip).
	/// </summary>
	public class QualificationDocument : DataObject
	{
		private int IDOfDocument;
		public int ID { get { return IDOfDocument; } }

		public QualificationDocument(int ID)
		{
			NewlyCreated = false;
			IDOfDocument = ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfDocument == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfDocument", nameOfQuery);
			AddParameter("@ID", IDOfDocument);
			return Open("QualificationDocument_GetByID");
		}

		/// <summary>
		/// Writes the document to a temporary file and opens it with the program of its extension.
		/// </summary>
		public void ViewDocument()
		{
			if (Count == 0)
				return;
			string tempFile = Helper.GetTempDocumentsFolder() + Guid.NewGuid() + GetFieldAsString("FileExtension");
			using (MemoryStream stream = GetFieldAsMemoryStream("DocumentBlob"))
				File.WriteAllBytes(tempFile, stream.ToArray());
			Process.Start(tempFile);
		}

		/// <summary>
		/// Stores a document and gives its new ID, or -1.
		/// </summary>
		public static int Add(string fileName, string fileExt, MemoryStream document)
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@DocumentName", fileName);
				data.AddParameter("@FileExtension", fileExt);
				data.AddParameter("@DocumentBlob", document.ToArray());
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				return data.Open("QualificationDocument_Add", ref id) ? id : -1;
			}
		}

		public static void UpdateDocument(int documentID, string fileName, string fileExt, MemoryStream document)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", documentID);
				data.AddParameter("@DocumentName", fileName);
				data.AddParameter("@FileExtension", fileExt);
				data.AddParameter("@DocumentBlob", document.ToArray());
				data.Execute("QualificationDocument_UpdateByID");
			}
		}

		public static bool RemoveDocument(int documentID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", documentID);
				return data.Execute("QualificationDocument_RemoveByID");
			}
		}

		/// <summary>
		/// The documents linked to a contractor (DocumentID, DocumentName). The caller disposes it.
		/// </summary>
		public static DataObject GetContractorDocuments(int contractorID)
		{
			DataObject data = new DataObject();
			data.AddParameter("@ContractorID", contractorID);
			data.Open("ContractorDocument_ListByContractorID");
			return data;
		}

		/// <summary>
		/// Removes only the contractor's link; the document stays for others who use it.
		/// </summary>
		public static void RemoveContractorDocument(int documentID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@DocumentID", documentID);
				data.Execute("ContractorDocument_RemoveByDocumentID");
			}
		}
	}
}
