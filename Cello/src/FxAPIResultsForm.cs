/*
 * Shows the results of an FX API payment run. The constructor walks the exported payments in order
 * and pairs each one with the API output row and API message at the same index. For each payment
 * it writes the exchange rate, reference and any error back through
 * FxAPI.LinkBase.UpdatePaymentValues and adds to the running charge and amount totals. It then
 * loads the stored lines for the reference it ended on into the grid and fills in the totals
 * label. OK closes with DialogResult.OK, and the Excel button exports the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    public class FxAPIResultsForm : Cello.StandardControls.FormControl
    {
        public FxAPIResultsForm(BankPaymentExportValues[] ExportValues, System.Data.DataTable APIOutput, List<FxAPI.APIMessage.Message> APIMessages, bool OverrideSuccess)
        {
            InitializeComponent();

            TopMost = true;
            // A fresh GUID is the reference for payments that have no API message at the same
            // index. Each message that is found replaces it, so the query after the loop uses the
            // last message's reference.
            string APIReference = Guid.NewGuid().ToString();
            decimal runningTotal = 0.0m;
            decimal liveOutputTotal = 0.0m;
            for (var i = 0; i < ExportValues.Length; ++i)
            {
                try
                {
                    Dictionary<string, object> OutputValues = new Dictionary<string, object>();
                    if (APIOutput != null)
                    {
                        for (var j = 0; j < APIOutput.Columns.Count; ++j)
                        {
                            // Row i of APIOutput is taken to belong to ExportValues[i]. If there
                            // are fewer rows than payments, this line throws, and the catch below
                            // logs the error and skips that payment.
                            OutputValues.Add(APIOutput.Columns[j].ToString(), APIOutput.Rows[i].ItemArray[j]);
                        }
                    }
                    var id = ExportValues[i].ContractorPaymentID;
                    var lineNumber = ExportValues[i].LineNumber;

                    decimal amount = ExportValues[i].NettContract;
                    decimal exchangeRate = 0.0m;
                    string reference = "";


                    if (APIMessages.Count > i)
                    {
                        exchangeRate = APIMessages[i].ExchangeRate;
                        reference = APIMessages[i].Reference;
                        APIReference = APIMessages[i].Reference;
                    }
                    else
                    {
                        reference = APIReference;
                    }

                    // GetField returns an empty string when there is no ErrorMessage column, so
                    // payments without API output record a blank error.
                    var errorMessage = GetField(OutputValues, "ErrorMessage").ToString();

                    FxAPI.LinkBase.UpdatePaymentValues(id, lineNumber, amount, exchangeRate, reference, "", errorMessage);
                    // The charge is looked up per currency through Helper, not taken from the API.
                    // It and the nett amount are added only after the update call returns without
                    // throwing.
                    runningTotal += Helper.GetCurrencyTransactionCharge(ExportValues[i].CurrencyID);
                    liveOutputTotal += amount;

                }
                catch (Exception ex)
                {
                    // A failure for one payment is logged and the loop goes on to the next
                    // payment.
                    Log.AddException(ex);
                }
            }
            DataObject outputResults = ContractorPaymentLine.GetLinesFromAPIReference(APIReference);

            resultsListGrid.SetDataBinding(outputResults.DataSet, outputResults.QueryName);

            Decimal NoOfItems = ExportValues.Count();
            // The placeholders are {0} count, {1} charges, {2} value and {3} ContractCurrency as a
            // prefix. For example, 3 payments with 15.00 in charges and 1200.50 in value give the
            // lines "3", "15.00" and "1200.50". The count includes payments whose update threw.
            TotalsLabel.Text = String.Format(TotalsLabel.Text, NoOfItems.ToString(), runningTotal.ToString(), liveOutputTotal.ToString(), ContractCurrency);
        }

        /// <summary>
        /// Does a linear scan for an exact, case-sensitive key match. It returns String.Empty
        /// rather than null when the key is absent.
        /// </summary>
        private object GetField(Dictionary<string, object> Data, string Name)
        {
            foreach (KeyValuePair<string, Object> KeyValue in Data)
            {
                if (KeyValue.Key == Name)
                {
                    return KeyValue.Value;
                }
            }
            return String.Empty;
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Passes the grid to Helper.ExportListToExcel, along with a new, empty StringList by
        /// reference.
        /// </summary>
        private void OutputButton_Click(object sender, EventArgs e)
        {
            var TempList = new StringList();
            Helper.ExportListToExcel(resultsListGrid, ref TempList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            GridEXLayout resultsListGrid_DesignTimeLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FxAPIResultsForm));
            OkButton = new StandardControls.ButtonControl();
            resultsListGrid = new GridEX();
            OutputButton = new StandardControls.ButtonControl();
            TotalsLabel = new Label();
            TotalTextLabel = new Label();
            ((ISupportInitialize)(resultsListGrid)).BeginInit();
            SuspendLayout();
            // 
            // OkButton
            // 
            OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkButton.Location = new System.Drawing.Point(632, 366);
            OkButton.Name = "OkButton";
            OkButton.Size = new System.Drawing.Size(75, 23);
            OkButton.TabIndex = 0;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += OkButton_Click;
            // 
            // resultsListGrid
            // 
            resultsListGrid.AllowDrop = true;
            resultsListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            resultsListGrid.AlternatingColors = true;
            resultsListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
            resultsListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            resultsListGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            resultsListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            resultsListGrid.ColumnAutoResize = true;
            resultsListGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.Column;
            resultsListGrid_DesignTimeLayout.LayoutString = resources.GetString("resultsListGrid_DesignTimeLayout.LayoutString");
            resultsListGrid.DesignTimeLayout = resultsListGrid_DesignTimeLayout;
            resultsListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            resultsListGrid.EmptyRows = true;
            resultsListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            resultsListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            resultsListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Line;
            resultsListGrid.Font = new System.Drawing.Font("Verdana", 8.25f);
            resultsListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
            resultsListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            resultsListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            resultsListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            resultsListGrid.GroupByBoxFormatStyle.BlendGradient = 0f;
            resultsListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            resultsListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            resultsListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            resultsListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0f;
            resultsListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25f);
            resultsListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            resultsListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            resultsListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            resultsListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            resultsListGrid.GroupRowFormatStyle.BlendGradient = 0f;
            resultsListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            resultsListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            resultsListGrid.Location = new System.Drawing.Point(12, 12);
            resultsListGrid.Name = "resultsListGrid";
            resultsListGrid.Size = new System.Drawing.Size(695, 292);
            resultsListGrid.TabIndex = 17;
            resultsListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.Header | Janus.Windows.GridEX.ThemedArea.GroupByBox | Janus.Windows.GridEX.ThemedArea.GroupRow | Janus.Windows.GridEX.ThemedArea.BoundHeader;
            // 
            // OutputButton
            // 
            OutputButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OutputButton.Location = new System.Drawing.Point(529, 366);
            OutputButton.Name = "OutputButton";
            OutputButton.Size = new System.Drawing.Size(97, 23);
            OutputButton.TabIndex = 18;
            OutputButton.Text = "Output to Excel";
            OutputButton.UseVisualStyleBackColor = true;
            OutputButton.Click += OutputButton_Click;
            // 
            // TotalsLabel
            // 
            TotalsLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TotalsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TotalsLabel.Location = new System.Drawing.Point(208, 307);
            TotalsLabel.Name = "TotalsLabel";
            TotalsLabel.Size = new System.Drawing.Size(315, 87);
            TotalsLabel.TabIndex = 19;
            TotalsLabel.Text = "{0}\r\n{3} {1}\r\n{3} {2}";
            TotalsLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // TotalTextLabel
            // 
            TotalTextLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TotalTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TotalTextLabel.Location = new System.Drawing.Point(12, 307);
            TotalTextLabel.Name = "TotalTextLabel";
            TotalTextLabel.Size = new System.Drawing.Size(190, 87);
            TotalTextLabel.TabIndex = 20;
            TotalTextLabel.Text = "No. of Payments:\r\nCharges:\r\nValue to Transfer:";
            TotalTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FxAPIResultsForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(719, 401);
            ControlBox = false;
            Controls.Add(TotalTextLabel);
            Controls.Add(OutputButton);
            Controls.Add(resultsListGrid);
            Controls.Add(OkButton);
            Controls.Add(TotalsLabel);
            MinimizeBox = false;
            Name = "FxAPIResultsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "API Results";
            ((ISupportInitialize)(resultsListGrid)).EndInit();
            ResumeLayout(false);

        }

        private IContainer components = null;
        private StandardControls.ButtonControl OkButton;
        private GridEX resultsListGrid;
        private StandardControls.ButtonControl OutputButton;
        private Label TotalsLabel;
        private System.Data.DataTable List = new DataTable();
        private Label TotalTextLabel;
        private string ContractCurrency = String.Empty;
    }
}
