namespace Cello
{
    /// <summary>
    /// Shows the rows a hot fix returned.
    /// </summary>
    public partial class HotFixResultsForm : StandardControls.FormControl
    {
        public HotFixResultsForm(DataObject results)
        {
            InitializeComponent();
            ResultsGrid.SetDataBinding(results.DataSet, results.QueryName);
            ResultsGrid.RetrieveStructure();
            CountLabel.Text = results.Count + " row(s)";
        }
    }
}
