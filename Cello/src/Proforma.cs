namespace Cello
{
	/// <summary>
	/// Proforma invoices: shown with the proforma layout, never posted.
	/// </summary>
	public static class Proforma
	{
		public static void ViewProforma(int agencyInvoiceID)
		{
			UI.ShowBusy(true);
			try
			{
				using (ReportPreviewForm preview = new ReportPreviewForm())
				{
					preview.FileName = Helper.GetReportsFolder() + "\\" + Report.REPORT_PROFORMA;
					preview.ID = agencyInvoiceID;
					preview.ShowDialog();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
	}
}
