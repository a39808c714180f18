/*
 * Opens the ApiLog table into a DataObject, binds the grid to it and builds the grid layout from
 * the table's column captions. Double-clicking a grid row looks up the item with that row's ID and
 * fills the detail labels, then shows the details panel over the grid. Double-clicking the panel
 * or any of its labels hides it again.
 */
using System;
using Cello.StandardControls;
using Janus.Windows.GridEX;
using System.Data;
using Janus.Windows.UI.Dock;

namespace Cello
{
    public partial class ApiLogForm : FormControl
    {
        #region Private Properties
        private DataObject ResultList { get; set; }

        /// <summary>
        /// Joins the first table's captions with commas, e.g. ID, URI, Verb gives "ID,URI,Verb";
        /// ResultList must already be open.
        /// </summary>
        private string Visible_columns
        {
            get
            {
                string temp = string.Empty;
                var first = true;
                foreach (DataColumn dc in ((DataSet)ResultList.DataSet).Tables[0].Columns)
                {
                    if (first != true) temp += ",";
                    temp += dc.Caption;
                    first = false;
                }

                return temp;
            }
        }

        private string Hidden_Colums
        {
            get
            {
                return "";
            }
        }
        #endregion

        public ApiLogForm()
        {
            // OpenTable must run before BuildLayoutFile, which reads Tables[0] of the loaded data
            // set.
            ResultList = new DataObject();
            ResultList.OpenTable("ApiLog");
            InitializeComponent();
            BuildLayoutFile();
        }

        public void BuildLayoutFile()
        {
            var layout = new Janus.Windows.GridEX.GridEXLayout();
            if (listGrid.CurrentLayout != layout)
            {
                // Clearing bindings first leaves the grid bound only to ResultList's data set and
                // query.
                listGrid.DataBindings.Clear();
                listGrid.SetDataBinding(ResultList.DataSet, ResultList.QueryName);
            }

            var vDV = ((DataSet)ResultList.DataSet).Tables[0].DefaultView;

            // Every column is listed as visible and none as hidden.
            layout.LayoutString = Helper.BuildGridLayoutString(vDV, Visible_columns, Hidden_Colums, string.Empty);

            listGrid.DesignTimeLayout = layout;
        }

        private void listGrid_DoubleClick(object sender, EventArgs e)
        {
            int id = UI.GetIDColumnForBoundList(listGrid);

            // Each item is checked, so if IDs repeat the last match fills the labels; with no
            // match the panel stays as it was.
            foreach (dynamic item in ResultList.Items)
            {
                if (item.ID == id)
                {
                    UriLabel.Text = "URI:   " + item.URI.ToString();
                    VerbLabel.Text = "Verb:   " + item.Verb.ToString();
                    RequestedOnLabel.Text = "Requested On:   " + item.RequestedOn.ToString();
                    ResponseOnLabel.Text = "Response On:   " + item.ResponseOn.ToString();
                    ResponseStatusCodeLabel.Text = "Response Status Code:   " + item.ResponseStatusCode.ToString();
                    RequestBodyLabel.Text = "Request Body:   " + Helper.JsonPrettify(item.RequestBody.ToString());
                    ResponseBodyLabel.Text = "Response Body:   " + Helper.JsonPrettify(item.ResponseBody.ToString());
                    // Fill docking stretches the panel over the whole form, hiding the grid.
                    DetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    DetailsPanel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Only visibility changes; the Fill dock stays set.
        /// </summary>
        private void DetailsPanel_DoubleClick(object sender, EventArgs e) => DetailsPanel.Visible = false;
    }
}
