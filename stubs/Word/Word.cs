// Stands in for Microsoft.Office.Interop.Word: the COM interfaces of Word that the program calls (Word itself is a host program and is not here).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Unlike the interop assembly, this Application has no CoClass attribute and each interface
	/// lists only a few members, so "new Application()" cannot start Word through it.
	/// </summary>
	[ComImport, Guid("00020970-0000-0000-C000-000000000046")]
	public interface Application
	{
		bool Visible { get; set; }
		Documents Documents { get; }
		Selection Selection { get; }
	}

	[ComImport, Guid("0002096C-0000-0000-C000-000000000046")]
	public interface Documents
	{
		Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType, [Optional] ref object Visible);
		Document Open(ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly, [Optional] ref object AddToRecentFiles,
			[Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate, [Optional] ref object Revert, [Optional] ref object WritePasswordDocument,
			[Optional] ref object WritePasswordTemplate, [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible);
	}

	[ComImport, Guid("0002096B-0000-0000-C000-000000000046")]
	public interface Document
	{
		void Select();
		MailMerge MailMerge { get; }
	}

	[ComImport, Guid("00020975-0000-0000-C000-000000000046")]
	public interface Selection { }

	[ComImport, Guid("00020920-0000-0000-C000-000000000046")]
	public interface MailMerge
	{
		void OpenDataSource(string Name, [Optional] ref object Format, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly,
			[Optional] ref object LinkToSource, [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate,
			[Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate, [Optional] ref object Connection,
			[Optional] ref object SQLStatement, [Optional] ref object SQLStatement1, [Optional] ref object OpenExclusive, [Optional] ref object SubType);
	}
}
