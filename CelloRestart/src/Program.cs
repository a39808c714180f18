using System;
using System.Windows.Forms;

namespace CelloRestart
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// The form closes itself in its constructor once the copy is done.
			MainForm form = new MainForm();
			if (!form.IsDisposed)
				Application.Run(form);
		}
	}
}
