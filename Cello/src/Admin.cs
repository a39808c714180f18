/*
 * Static admin helpers that each create a short-lived DataObject, set named parameters, and run a
 * stored procedure or table read, disposing the object before returning. The invoice helpers read
 * or delete AgencyInvoice data. The backup passes a target file and the configured database name
 * to a procedure and reports the outcome through UI dialogs. The qualification update derives a
 * document name and extension from a file path and looks up the matching qualification ID, then
 * loads the file into memory for Qualification.UpdateDocument.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Cello
{
  public class Admin : DataObject
  {
    /// <summary>
    /// Joins every Reference into one comma-separated string, adding the comma before each item
    /// except the first, so rows A, B, C give "A,B,C" and no rows give an empty string.
    /// </summary>
    public static string GetInvoiceReferenceList()
    {
      string ReferencesString = string.Empty;
      using (DataObject DO = new DataObject())
      {
        DO.OpenTable("AgencyInvoice", "Reference");
        for (int Index = 0; Index < DO.Count; Index++)
        {
          if (Index != 0)
            ReferencesString += ",";

          ReferencesString += DO.GetFieldAsString(Index, "Reference");

        }
      }
      return ReferencesString;
    }

    public static int GetAgencyInvoiceIDFromReference(string Reference)
    {
      int ID = 0;
      using(DataObject DO = new DataObject())
      {
        DO.AddParameter("Reference", Reference);
        // The Reference parameter added above selects the row, and the ID is then read from the
        // result.
        DO.OpenTable("AgencyInvoice", false);
        ID = DO.GetFieldAsInt("ID");
      }
      return ID;
    }

    public static void DeleteInvoice(int SelectedID, Boolean RemoveTimesheets)
    {
      using (DataObject DO = new DataObject())
      {
        DO.AddParameter("@Invoice", SelectedID);
        DO.AddParameter("@RemoveTimesheets", RemoveTimesheets);
        DO.Execute("Admin_DeleteInvoice");
      }
    }

    public static void BackupDatabase(string FileName)
    {
      // The busy indicator is cleared in finally, so it resets whether the backup succeeds or
      // throws; errors are logged and shown but not rethrown.
      try
      {
        UI.ShowBusy(true);
        using (DataObject DO = new DataObject())
        {
          DO.AddParameter("@FileName", FileName);
          DO.AddParameter("@DatabaseName", Setting.Application.GetFieldAsString("DatabaseName"));
          DO.Execute("Admin_BackupDatabase");
        }
        UI.ShowMessageDialog("Backup finished.");
      }
      catch(Exception Ex)
      {
        Log.AddException("Error backing up database \n" + Ex.Message, Ex, true);
        UI.ShowErrorDialog("Error backing up database \n" + Ex.Message);
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    public static void ChangeBankRelationship()
    {
      using(DataObject DataObject = new DataObject())
      {
        DataObject.Execute("BankAccount_ChangeRelationship");
      }
    }

    public static void UpdateQualificationFromFile(string FileName)
    {
      // Keeps the text after the last backslash; with no backslash, LastIndexOf gives -1 and the
      // whole string is kept.
      string DocumentName = FileName.Substring(FileName.LastIndexOf("\\") + 1);
      string DocumentExtension = "pdf";
      if (!DocumentName.Contains("."))
      {
        DocumentName = DocumentName + ".pdf";
      }
      else
      {
        // This extension keeps its leading dot and is cut from the full path, so
        // "C:\Docs\cert.doc" gives ".doc", while the default above is "pdf" without a dot.
        DocumentExtension = FileName.Substring(FileName.LastIndexOf('.'));
      }
      // Strips the extension, so "cert.doc" becomes "cert"; a name without a dot had ".pdf"
      // appended first, so a dot is always found here.
      DocumentName = DocumentName.Substring(0, DocumentName.LastIndexOf('.'));
      int QualificationID = -1;
      using (DataObject DataObject = new DataObject())
      {
        DataObject.AddParameter("@DocumentName", DocumentName);
        DataObject.AddParameter("@FileExtension", DocumentExtension);
        DataObject.AddParameter("@ID", -1, ParameterDirection.Output);
        // The @ID output parameter fills QualificationID; a result of zero returns before the file
        // is read.
        DataObject.Open("Qualification_GetIDByFileName", ref QualificationID);
        if (QualificationID == 0)
        {
          return;
        }
      }
      using (Qualification Qualification = new Qualification(QualificationID))
      {
        MemoryStream Document = GetMemoryStreamFromFile(FileName);
        if (Document == null)
        {
          return;
        }
        if (DocumentName.Length > 79)
        {
          DocumentName = DocumentName.Substring(0, 79);
        }
        if (Document != null)
        {
          Qualification.UpdateDocument(1, Document);
        }
      }
    }

    /// <summary>
    /// Sizes the stream to the file length, then reads straight into its buffer in one call,
    /// leaving the position at zero.
    /// </summary>
    private static MemoryStream GetMemoryStreamFromFile(String FileName)
    {
      MemoryStream Document = new MemoryStream();
      using (FileStream Reader = File.OpenRead(FileName))
      {
        Document.SetLength(Reader.Length);
        Reader.Read(Document.GetBuffer(), 0, (int)Reader.Length);
        Document.Flush();
        Reader.Close();
      }
      return Document;
    }

  }

}
