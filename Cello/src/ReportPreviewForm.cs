/*
 * Loads a report file with an ID parameter when the form opens, exports it to a rich-text file in
 * the temp folder and shows that file. Print sends the same loaded report to the printer. FileName
 * and ID must be set before the form is shown, because OnLoad reads them.
 */
using System;
using System.IO;
using CrystalDecisions.Shared;

namespace Cello
{
    /// <summary>
    /// Previews a report file for one record (invoice, direct billing or payment) and prints it.
    /// </summary>
    public partial class ReportPreviewForm : StandardControls.FormControl
    {
        Report report = new Report();
        string previewFile;

        public string FileName { get; set; }
        public int ID { get; set; }

        public ReportPreviewForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StringList errors = new StringList();
            ParameterField parameter = new ParameterField { Name = "ID" };
            parameter.CurrentValues.Add(new ParameterDiscreteValue { Value = ID });
            // For FileName Invoice.rpt and ID 42, the preview file is Invoice_42.rtf in the temp
            // folder.
            previewFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(FileName) + "_" + ID + ".rtf");
            // Export runs only if loading succeeded; if either step fails, the gathered errors are
            // shown instead.
            if (report.LoadReport(FileName, parameter, ref errors) && report.Export(previewFile, Report.ReportExportTypes.RichText, ref errors))
                PreviewText.LoadFile(previewFile);
            else
                UI.ShowErrorDialog(errors.Text);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            if (!report.Print(ref errors)) UI.ShowErrorDialog(errors.Text);
        }
    }
}
