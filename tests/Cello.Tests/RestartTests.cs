/*
 * Constructs the restart program's main form inside an empty temporary folder that is made the
 * current directory. It does this once with neither file present and once with both, then checks
 * the form's error list and whether the output file replaced the program.
 */
extern alias Restart;
using System;
using System.IO;
using Xunit;
using RestartForm = Restart::CelloRestart.MainForm;

namespace Cello.Tests
{
	/// <summary>
	/// Tests in the same xUnit collection run one at a time, so other tests that change the current
	/// directory do not run alongside these.
	/// </summary>
	[Collection("CurrentDirectory")]
	public class RestartTests
	{
		static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "restart-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		[Fact]
		public void WithoutTheFilesBothErrorsAreListedAndNothingIsCopied()
		{
			string folder = NewFolder();
			string old = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				RestartForm form = new RestartForm();
				Assert.Equal(2, form.ListOfErrors.Count);
				Assert.Equal("Application doesn’t exist.", form.ListOfErrors[0]);
				Assert.Equal("Source doesn’t exist.", form.ListOfErrors[1]);
				Assert.Empty(Directory.GetFiles(folder));
			}
			finally { Environment.CurrentDirectory = old; }
		}

		[Fact]
		public void WithBothFilesTheOutputIsCopiedOverTheProgram()
		{
			string folder = NewFolder();
			File.WriteAllText(Path.Combine(folder, "Cello.exe"), "old");
			File.WriteAllText(Path.Combine(folder, "CelloOutput.exe"), "new");
			string old = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				RestartForm form = new RestartForm();
				Assert.Equal(0, form.ListOfErrors.Count);
				// With both files present, the form's constructor does the copy and disposes the
				// form.
				Assert.True(form.IsDisposed);
				Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "Cello.exe")));
			}
			finally { Environment.CurrentDirectory = old; }
		}
	}
}
