/*
 * Lists the payment lines for a set of API payment IDs in a grid and can export that grid to
 * Excel. On OK, the contractor payment behind each successful line is marked as processed before
 * the form closes with an OK result.
 */
using System;
using System.Collections.Generic;

namespace Cello
{
    public partial class EburyResultsForm : Cello.StandardControls.FormControl
	{
		DataObject Lines;

		public EburyResultsForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must run before OK is clicked, since OK reads the same Lines object that feeds the grid.
		/// </summary>
		public void Initialise(List<string> PaymentIDs)
		{
			Lines = ContractorPaymentLine.GetLinesFromAPIReference(PaymentIDs);

			resultsListGrid.SetDataBinding(Lines.DataSet, Lines.QueryName);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			StringList ProcesedPaymentIDs = new StringList();

			using (DataObject sqldo = new DataObject())
			{
				for (int i = 0; i < Lines.Count; i++)
				{
					if (Lines.GetFieldAsBool(i, "Success"))
					{
						ContractorPayment cp = new ContractorPayment(Lines.GetFieldAsInt(i, "ContractorPaymentID"));
                        // Every call gets the same ProcesedPaymentIDs list by ref.
                        cp.MarkAsProcessed(ref ProcesedPaymentIDs, false);
					}
				}
			}
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void OutputButton_Click(object sender, EventArgs e)
		{
			StringList FilterCaption = new StringList();
			Helper.ExportListToExcel(resultsListGrid, ref FilterCaption);
		}
	}
}
