/*
 * Shows the charter list in two grids, a Janus GridEX and a GridControl, both bound to the DataSet
 * of one CharterList, and runs add, edit and remove through a modal CharterDetailForm. Initialize
 * must be called before anything that touches the list, because it creates the CharterList,
 * applies any stored layout file, binds both grids and only then attaches the GridControl's
 * layout-change handlers. Each data action checks a Security permission first, then reloads the
 * list and reselects a row by the charter ID kept in charterIDOfSelectedGridRow. Layout changes on
 * either grid call Save. Save serialises the GridControl's layout into a stream, keeps that stream
 * on Security.User and writes it to the database through the User_UpdateCharterGrid procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using System.Linq;

namespace Cello
{
public class CharterListControl : System.Windows.Forms.UserControl
{
  #region Constants

    /// <summary>
    /// Initialize joins this to the user settings folder with a backslash and an ".xml" suffix,
    /// giving CharterList.xml in that folder.
    /// </summary>
    const string FILE_CHARTERLIST = "CharterList";

    const string TEXT_HIDEGROUPBOX = "Hide the group box";
    const string TEXT_SHOWGROUPBOX = "Show the group box";

    /// <summary>
    /// Default visible columns used when the user has no saved layout; wrapped read-only so the
    /// shared static list cannot be changed.
    /// </summary>
    private static readonly IList<string> NEW_VISIBLE_COLUMNS = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
        new List<string>() { "Charterer", "Agency", "StartDate", "EndDate" });

    /// <summary>
    /// The same default columns, as a comma-separated string for the layout string builder.
    /// </summary>
    const string VISIBLE_COLUMNS = "Charterer,Agency,StartDate,EndDate";

  #endregion

    #region Enums

    public enum FilterTypes
    {
        BeginsWith,
        Contains,
        Equal,
        NotEqual,
        Range,
        Exclude
    }

    #endregion

    #region Instance Fields

    /// <summary>
    /// Created by Initialize and shared by both grids; Refresh, Edit, Remove, BuildLayoutFile and
    /// updateGridButton_Click all read it, so they need Initialize to have run first.
    /// </summary>
    CharterList listOfCharters;
    /// <summary>
    /// Charter ID remembered across a reload so HighlightSelectedRow can find the same row again;
    /// New sets it from the detail form and Edit from the grid selection.
    /// </summary>
    int charterIDOfSelectedGridRow;
    bool isInitialized;

    #endregion

    #region Auto Generated

    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Label header2Label;
    private System.Windows.Forms.Label headerLabel;
    private Janus.Windows.GridEX.GridEXPrintDocument introducerListPrintDocument;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
    private System.Windows.Forms.ContextMenu introducerGridContextMenu;
    private System.Windows.Forms.MenuItem addMenuItem;
    private System.Windows.Forms.MenuItem div1MenuItem;
    private System.Windows.Forms.MenuItem editMenuItem;
    private System.Windows.Forms.MenuItem div2MmenuItem;
    private System.Windows.Forms.MenuItem removeMenuItem;
    private System.Windows.Forms.Panel gridHolderPanel;
    private System.Windows.Forms.Panel listPanel;
    private Janus.Windows.GridEX.GridEX charterListGrid;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem groupsMenuItem;
    private System.Windows.Forms.MenuItem collapseGroupsMenuItem;
    private System.Windows.Forms.MenuItem expandGroupsMenuItem;
    private System.Windows.Forms.ImageList imageList;
    private System.ComponentModel.IContainer components;
    private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
    private Janus.Windows.UI.CommandBars.UICommand @add;
    private Janus.Windows.UI.CommandBars.UICommand remove2;
    private Janus.Windows.UI.CommandBars.UICommand customize;
    /// <summary>
    /// Its SelectedID tells Edit and Remove which charter is chosen, and its layout is the one Save
    /// persists.
    /// </summary>
    private Cello.StandardControls.GridControl CharterGridControl;

    /// <summary>
    /// Only the controls are built here; no data is loaded until Initialize is called.
    /// </summary>
    public CharterListControl()
    {
      //This call is required by the Windows.Forms Designer.
      InitializeComponent();

      //Add any initialization after the InitializeComponent() call
    }

    /// <summary>
    /// Command-bar Add, which goes through the same permission check as every other add entry
    /// point.
    /// </summary>
    private void add_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
    {
      New();
    }

    private void remove1_Click(object sender, CommandEventArgs e)
    {
          Remove();
    }

    private void print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
    {
      PrintList();
    }

    private void customize_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
    {
      ShowFieldChooser();
    }

  #endregion

  #region Event Handlers

    private void tasksAddLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      New();
    }

    private void tasksRemoveLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      Remove();
    }

    private void tasksPrintListLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      PrintList();
    }

    private void tasksChooseFieldsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      ShowFieldChooser();
    }

    private void tasksChooseFieldsLinkLabel_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      ShowFieldChooser();
    }

    /// <summary>
    /// F5 reloads the data and then reselects the charter last remembered in
    /// charterIDOfSelectedGridRow, so the user keeps their place after the reload.
    /// </summary>
    private void agencyListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5)
      {
        Refresh();
        HighlightSelectedRow();
      }
    }

    /// <summary>
    /// A double-click on the Janus grid opens the selected charter for editing, just as the
    /// GridControl's double-click does.
    /// </summary>
    private void charterListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
    {
      Edit();
    }

    private void addMenuItem_Click(object sender, EventArgs e)
    {
      New();
    }

    private void editMenuItem_Click(object sender, EventArgs e)
    {
      Edit();
    }

    private void removeMenuItem_Click(object sender, EventArgs e)
    {
      Remove();
    }

    /// <summary>
    /// Collapse and Expand share one method, with the flag choosing the direction.
    /// </summary>
    private void collapseGroupsMenuItem_Click(object sender, EventArgs e)
    {
      ToggleGroupOutlining(true);
    }

    private void expandGroupsMenuItem_Click(object sender, EventArgs e)
    {
      ToggleGroupOutlining(false);
    }

  #endregion

  #region Instance Methods

    /// <summary>
    /// Runs once per display setup: it loads, binds and restores layouts in order, then applies
    /// permissions.
    /// </summary>
    public void Initialize()
    {
      listOfCharters = new CharterList();

      string fileName = Helper.GetUserSettingsFolder() + @"\" + FILE_CHARTERLIST + ".xml";

      if (Helper.DoesFileExist(fileName))
      {
        // A stored layout file is applied before the data is bound, so the layout's columns are
        // present when binding happens.
        FileStream fileStream = new FileStream(fileName, FileMode.Open);
        charterListGrid.LoadLayoutFile(fileStream);
        fileStream.Close();
      }

      // An empty data member binds the grid straight to the DataSet object.
      charterListGrid.SetDataBinding(listOfCharters.DataSet, "");

      // Setting the property to false and then back to true forces the grid to size its columns
      // again for the newly bound data.
      charterListGrid.ColumnAutoResize = false;
      charterListGrid.ColumnAutoResize = true;

      charterListGrid.Refresh();

      // This binds the second grid and restores the user's saved layout for it; it has to come
      // after listOfCharters exists.
      NewGridBinding();

      isInitialized = true;

      // The grid is hidden rather than left unbound, so everything before this line still runs for
      // users without view permission.
      if (!Security.CanViewCharters)
      {
          this.charterListGrid.Visible = false;
          this.CharterGridControl.Visible = false;
      }

    }

    /// <summary>
    /// Overrides Control.Refresh to reload the charter data. The finally block clears the busy
    /// indicator even if the reload throws.
    /// </summary>
    public override void Refresh()
    {
      try
      {
        UI.ShowBusy(true);
        listOfCharters.Refresh();
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    /// <summary>
    /// Returns false without saving when the user lacks view permission. Because that return sits
    /// inside the try, ShowBusy(false) runs even though ShowBusy(true) was never called.
    /// </summary>
    public bool Save()
    {
      try
      {
        if (!Security.CanViewCharters) return false;

        
        UI.ShowBusy(true);

        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        // The layout is written into ms, passed by reference. The same stream object is then
        // stored on the user, which is why NewGridBinding must rewind it before reading.
        this.CharterGridControl.SaveLayoutToStream(ref ms);

        // The in-memory copy on the user is updated before the database write, so the restored
        // layout stays current for this session even if the write fails.
        Security.User.CharterListData = ms;


        // A failed database write is only logged; Save still returns true, so callers cannot tell
        // whether the layout reached the database.
        try
        {
          using (DataObject dataObject = new DataObject())
          {
            dataObject.AddParameter("@ID", Security.User.ID);
            // The layout bytes are taken from the same stream and sent as a binary input parameter
            // next to the user's ID.
            dataObject.AddParameter("@CharterList", Security.User.ToArrayIfNotNull(ms), ParameterDirection.Input, DbType.Binary);

            dataObject.Execute("User_UpdateCharterGrid");
          }

        }
        catch (Exception ex)
        {
          Log.AddException(ex);
        }

        return true;
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    /// <summary>
    /// The row is selected in charterListGrid by ID. A result of -1 means no row has that ID, and
    /// then focus is left where it was.
    /// </summary>
    private void HighlightSelectedRow()
    {
      if (UI.SelectGridRowIndexByID(charterListGrid, charterIDOfSelectedGridRow) != -1)
      {
        charterListGrid.Focus();
      }
    }

    /// <summary>
    /// True collapses every group row and false expands them all.
    /// </summary>
    private void ToggleGroupOutlining(bool collapseGroups)
    {
      if (collapseGroups)
      {
        charterListGrid.CollapseGroups();
      }
      else // expand
      {
        charterListGrid.ExpandGroups();
      }
    }

    /// <summary>
    /// The parent form is passed as the owner of the field chooser window.
    /// </summary>
    private void ShowFieldChooser()
    {
      charterListGrid.ShowFieldChooser(ParentForm);
    }

    /// <summary>
    /// The preview shows introducerListPrintDocument, which is tied to charterListGrid, in a 550 by
    /// 450 window centred on the parent.
    /// </summary>
    private void PrintList()
    {
      printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
      printPreviewDialog.Size = new System.Drawing.Size(550, 450);
      printPreviewDialog.ShowDialog();
    }

    /// <summary>
    /// Needs CanEditCharters; without it the user sees an error and nothing else happens.
    /// </summary>
    public void New()
    {
      if (!Security.CanEditCharters)
      {
        UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
        return;
      }

      // An ID of -1 opens the detail form for a new charter; after it closes, the form's ID is
      // used to reselect the row.
      using (CharterDetailForm charterDetailForm = new CharterDetailForm(-1))
      {

        charterDetailForm.ShowDialog();
        // The list is reloaded whatever the dialog result, so a cancelled add still refreshes the
        // grid.
        Refresh();
        // If the ID the form reports matches no row after the reload, HighlightSelectedRow leaves
        // the selection unchanged.
        charterIDOfSelectedGridRow = charterDetailForm.ID;
        HighlightSelectedRow();
      }
    }

    /// <summary>
    /// Only CanViewCharters is checked here; the detail form is opened with the selected charter's
    /// ID.
    /// </summary>
    private void Edit()
    {
      if (!Security.CanViewCharters)
      {
        UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
        return;
      }

      // With an empty list there is no row to edit, so nothing happens.
      if (listOfCharters.Count < 1)
      {
        return;
      }

      // The selected ID is stored before the lock check so the same row can be reselected after
      // the form closes.
      int charterId = CharterGridControl.SelectedID;

      charterIDOfSelectedGridRow = charterId;

      // Edit is refused when any lock already exists for this charter.
      if (Lock.DoesLockExistForItem(Lock.LockTypes.Charter, charterId))
      {
        UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
      }
      else
      {
        Lock _lock = null;

        try
        {
          // The lock is taken under the current user's ID before the form opens and is removed in
          // the finally block, so it is released even if the form throws.
          _lock = new Lock(Lock.LockTypes.Charter, Security.User.GetFieldAsInt("ID"), charterId, DateTime.Now);

          using (CharterDetailForm charterDetailForm = new CharterDetailForm(charterId))
          {
            // The list is reloaded only when the form returns OK. The row is reselected in both
            // cases.
            if (charterDetailForm.ShowDialog() == DialogResult.OK)
            {
              Refresh();
            }


            HighlightSelectedRow();
          }
        }
        finally
        {
          if (_lock != null)
          {
            // The lock is removed before the Lock object is disposed.
            _lock.Remove();
            _lock.Dispose();
          }
        }
      }
    }
    /// <summary>
    /// Needs CanRemoveCharters. It does nothing on an empty list, or when SelectedID is -1, or when
    /// the user answers anything but Yes.
    /// </summary>
    public void Remove()
    {
      if (!Security.CanRemoveCharters)
      {
        UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
        return;
      }

      if (listOfCharters.Count < 1) return;
      int charterId = CharterGridControl.SelectedID;

      // -1 is the grid control's initial SelectedID, meaning no row is selected.
      if(charterId != -1)
      {
          
          if (UI.ShowQueryDialog("Would you like to remove this charter?") == DialogResult.Yes)
          {
              {
                  try
                  {
                      UI.ShowBusy(true);
                      StringList errorList = new StringList();

      

                      // The data object is disposed in its own finally, so it is released even if
                      // the stored procedure throws.
                      DataObject dataObject = new DataObject();
                      try
                      {
                          dataObject.AddParameter("@ID", charterId, ParameterDirection.Input);
                          dataObject.Execute("Charter_RemoveByID");
                      }
                      finally
                      {
                          dataObject.Dispose();
                      }


                      // The list is reloaded only after the stored procedure completes; if it
                      // throws, the busy indicator is still cleared by the outer finally.
                      Refresh();
                  }
                  finally
                  {
                      UI.ShowBusy(false);
                  }
              }
          }
      }
    }

    /// <summary>
    /// Rebuilds the layout so that only the columns in VISIBLE_COLUMNS are shown, then rebinds to
    /// the list's query.
    /// </summary>
    private void BuildLayoutFile()
    {
      // A fresh layout object is built here and filled with the default column layout below.
      GridEXLayout gridLayout = new GridEXLayout();

      if (charterListGrid.CurrentLayout != gridLayout)
      {
        charterListGrid.DataBindings.Clear();
        charterListGrid.SetDataBinding(listOfCharters.DataSet, listOfCharters.QueryName);
      }

      // The cast requires listOfCharters.DataSet to be a DataView at run time; any other type
      // throws InvalidCastException. Both filter arguments are empty strings.
      gridLayout.LayoutString = Helper.BuildGridLayoutString((DataView)listOfCharters.DataSet, VISIBLE_COLUMNS, string.Empty, string.Empty);

      // Assigning the new layout object applies the default four visible columns to
      // charterListGrid.
      charterListGrid.DesignTimeLayout = gridLayout;
    }

    private void tasksAddButton_Click(object sender, EventArgs e)
    {
      New();
    }

    /// <summary>
    /// Resets charterListGrid to the default columns, then persists. Save stores the GridControl's
    /// layout, not this grid's.
    /// </summary>
    private void resetFormatLinkuiButton_Click(object sender, EventArgs e)
    {
      BuildLayoutFile();
      Save();
    }

    private void tasksChooseFieldsLinkuiButton_Click(object sender, EventArgs e)
    {
      ShowFieldChooser();
    }

    /// <summary>
    /// Keeps the root table in step with the data: columns new in the data are added as hidden,
    /// read-only text columns, and grid columns no longer in the data are removed.
    /// </summary>
    private void updateGridButton_Click(object sender, EventArgs e)
    {
      // Example: data columns A, B and C with grid columns A and D. B and C are added as hidden
      // columns, and D is then removed because it is not in the data.
      List<string> dataColumns = new List<string>();
      List<string> columnsToDelete = new List<string>();

      DataView dv = (DataView)listOfCharters.DataSet;

      for (int i = 0; i < dv.Table.Columns.Count; i++)
      {
        string columnName = dv.Table.Columns[i].ColumnName;

        if (!charterListGrid.RootTable.Columns.Contains(columnName))
        {
          charterListGrid.RootTable.Columns.Add(columnName, Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
          charterListGrid.RootTable.Columns[columnName].Visible = false;
        }

        dataColumns.Add(columnName);
      }

      // Keys are gathered first and removed afterwards, because removing while indexing forward
      // through the collection would skip the column after each one removed.
      for (int i = 0; i < charterListGrid.RootTable.Columns.Count; i++)
      {
        if (!dataColumns.Contains(charterListGrid.RootTable.Columns[i].Key))
        {
          columnsToDelete.Add(charterListGrid.RootTable.Columns[i].Key);
        }
      }

      foreach (string columnName in columnsToDelete)
      {
        charterListGrid.RootTable.Columns.Remove(columnName);
      }

      // The data is reloaded before Save so that the persisted layout matches the updated columns.
      Refresh();
      Save();
    }

    /// <summary>
    /// Every layout change on this grid writes the layout back to the database at once.
    /// </summary>
    private void charterListGrid_FieldChooserClosed(object sender, EventArgs e)
    {
      // Closing the field chooser persists the layout.
      Save();
    }

    private void charterListGrid_GroupsChanged(object sender, GroupsChangedEventArgs e)
    {
      // Adding or removing a grouping persists the layout.
      Save();
    }

    private void charterListGrid_ColumnMoved(object sender, ColumnActionEventArgs e)
    {
      // Dragging a column to a new position persists the layout.
      Save();
    }

    private void charterListGrid_ColumnVisibleChanged(object sender, ColumnActionEventArgs e)
    {
      // Showing or hiding a column persists the layout.
      Save();
    }

    /// <summary>
    /// Binds the data first, then either restores this user's saved layout or builds the default
    /// four-column layout for a user with nothing saved.
    /// </summary>
    private void NewGridBinding()
    {
        // The data source is set before any layout is applied, so the restored or built layout can
        // match the bound columns.
        CharterGridControl.DataSource = listOfCharters.DataSet;
        // A zero-length stream means no layout has been saved for this user; the default column
        // list is used instead.
        if (Security.User.CharterListData.Length > 0)
        {
            // Flush runs before the stream is rewound and read back.
            Security.User.CharterListData.Flush();
            // The stream position is left at its end by the previous write, so it must be rewound
            // before the grid can read the layout.
            Security.User.CharterListData.Seek(0, SeekOrigin.Begin);
            CharterGridControl.RestoreLayoutFromMemoryStream(Security.User.CharterListData);
        }
        else
        {
            // Builds the layout from the read-only four-column default list.
            CharterGridControl.BuildLayoutFromList(NEW_VISIBLE_COLUMNS);
        }

        // These handlers are attached only after the layout is applied, so restoring or building
        // the layout does not trigger Save while still loading.
        CharterGridControl.ColumnChanged += new System.EventHandler(this.CharterGridControl_ColumnChanged);
        CharterGridControl.ColumnPositionChanged += new System.EventHandler(this.CharterGridControl_ColumnPositionChanged);
        CharterGridControl.ColumnWidthChanged += new System.EventHandler(this.CharterGridControl_ColumnWidthChanged);
    }

    /// <summary>
    /// Calling this toggles the customisation window: it opens it when closed and destroys it when
    /// open.
    /// </summary>
    public void ShowGridCustomiser()
    {
        if (CharterGridControl.GridMainView.CustomizationForm == null)
        {
            this.CharterGridControl.GridMainView.ShowCustomization();
        }
        else
        {
            CharterGridControl.GridMainView.DestroyCustomization();
        }
       
    }

    /// <summary>
    /// Closes the customisation window without checking whether it is open, unlike
    /// ShowGridCustomiser.
    /// </summary>
    public void CloseCustomiser()
    {
        this.CharterGridControl.GridMainView.DestroyCustomization();
    }

    #region GridControl Event Methods

    /// <summary>
    /// The GridControl's double-click and Edit button both lead to the same Edit path.
    /// </summary>
    private void CharterGridControl_RowDoubleClick(object sender, EventArgs e)
    {
        this.Edit();
    }

    private void CharterGridControl_EditClick(object sender, System.EventArgs e)
    {
        Edit();
    }

    /// <summary>
    /// Column edits, moves and width changes on the grid control each persist the full layout at
    /// once.
    /// </summary>
    private void CharterGridControl_ColumnChanged(object sender, EventArgs e)
    {
        this.Save();
    }

    private void CharterGridControl_ColumnPositionChanged(object sender, EventArgs e)
    {
        this.Save();
    }

    private void CharterGridControl_ColumnWidthChanged(object sender, EventArgs e)
    {
        this.Save();
    }

    /// <summary>
    /// The GridControl's Add and Delete buttons call New and Remove, so the same permission checks
    /// apply.
    /// </summary>
    private void CharterGridControl_AddClick(object sender, EventArgs e)
    {
        this.New();
    }

    private void CharterGridControl_DeleteClick(object sender, EventArgs e)
    {
        this.Remove();
    }
    #endregion
  #endregion

  #region Public Methods and Properties

    /// <summary>
    /// components is disposed only when disposing is true; the data bindings are cleared before the
    /// base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // The charter list is disposed whether or not this call came from Dispose, so it is released
      // during finalisation as well.
      if (listOfCharters != null)
      {
        listOfCharters.Dispose();
      }
      UI.ClearDataBindings(this);

      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Janus.Windows.GridEX.GridEXLayout charterListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharterListControl));
      this.headerPanel = new System.Windows.Forms.Panel();
      this.header2Label = new System.Windows.Forms.Label();
      this.headerLabel = new System.Windows.Forms.Label();
      this.introducerGridContextMenu = new System.Windows.Forms.ContextMenu();
      this.addMenuItem = new System.Windows.Forms.MenuItem();
      this.div1MenuItem = new System.Windows.Forms.MenuItem();
      this.editMenuItem = new System.Windows.Forms.MenuItem();
      this.div2MmenuItem = new System.Windows.Forms.MenuItem();
      this.removeMenuItem = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.groupsMenuItem = new System.Windows.Forms.MenuItem();
      this.collapseGroupsMenuItem = new System.Windows.Forms.MenuItem();
      this.expandGroupsMenuItem = new System.Windows.Forms.MenuItem();
      this.introducerListPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
      this.charterListGrid = new Janus.Windows.GridEX.GridEX();
      this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
      this.gridHolderPanel = new System.Windows.Forms.Panel();
      this.listPanel = new System.Windows.Forms.Panel();
      this.CharterGridControl = new Cello.StandardControls.GridControl();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
      this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.@add = new Janus.Windows.UI.CommandBars.UICommand("add");
      this.remove2 = new Janus.Windows.UI.CommandBars.UICommand("remove");
      this.customize = new Janus.Windows.UI.CommandBars.UICommand("customize");
      this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.headerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.charterListGrid)).BeginInit();
      this.gridHolderPanel.SuspendLayout();
      this.listPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(161)))), ((int)(((byte)(218)))));
      this.headerPanel.Controls.Add(this.header2Label);
      this.headerPanel.Controls.Add(this.headerLabel);
      this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new System.Drawing.Size(706, 48);
      this.headerPanel.TabIndex = 2;
      // 
      // header2Label
      // 
      this.header2Label.BackColor = System.Drawing.Color.Transparent;
      this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.header2Label.ForeColor = System.Drawing.SystemColors.Window;
      this.header2Label.Location = new System.Drawing.Point(241, 33);
      this.header2Label.Name = "header2Label";
      this.header2Label.Size = new System.Drawing.Size(282, 15);
      this.header2Label.TabIndex = 4;
      this.header2Label.Text = "Manage and edit charters.";
      // 
      // headerLabel
      // 
      this.headerLabel.BackColor = System.Drawing.Color.Transparent;
      this.headerLabel.Font = new System.Drawing.Font("Verdana", 21.75F);
      this.headerLabel.ForeColor = System.Drawing.SystemColors.Window;
      this.headerLabel.Location = new System.Drawing.Point(8, 6);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(242, 35);
      this.headerLabel.TabIndex = 6;
      this.headerLabel.Text = "List of Charters";
      // 
      // introducerGridContextMenu
      // 
      this.introducerGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addMenuItem,
            this.div1MenuItem,
            this.editMenuItem,
            this.div2MmenuItem,
            this.removeMenuItem,
            this.menuItem1,
            this.groupsMenuItem});
      // 
      // addMenuItem
      // 
      this.addMenuItem.Index = 0;
      this.addMenuItem.Text = "Add";
      this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
      // 
      // div1MenuItem
      // 
      this.div1MenuItem.Index = 1;
      this.div1MenuItem.Text = "-";
      // 
      // editMenuItem
      // 
      this.editMenuItem.Index = 2;
      this.editMenuItem.Text = "Edit";
      this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
      // 
      // div2MmenuItem
      // 
      this.div2MmenuItem.Index = 3;
      this.div2MmenuItem.Text = "-";
      // 
      // removeMenuItem
      // 
      this.removeMenuItem.Index = 4;
      this.removeMenuItem.Text = "Remove";
      this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Index = 5;
      this.menuItem1.Text = "-";
      // 
      // groupsMenuItem
      // 
      this.groupsMenuItem.Index = 6;
      this.groupsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.collapseGroupsMenuItem,
            this.expandGroupsMenuItem});
      this.groupsMenuItem.Text = "Groups";
      // 
      // collapseGroupsMenuItem
      // 
      this.collapseGroupsMenuItem.Index = 0;
      this.collapseGroupsMenuItem.Text = "Collapse";
      this.collapseGroupsMenuItem.Click += new System.EventHandler(this.collapseGroupsMenuItem_Click);
      // 
      // expandGroupsMenuItem
      // 
      this.expandGroupsMenuItem.Index = 1;
      this.expandGroupsMenuItem.Text = "Expand";
      this.expandGroupsMenuItem.Click += new System.EventHandler(this.expandGroupsMenuItem_Click);
      // 
      // introducerListPrintDocument
      // 
      this.introducerListPrintDocument.DocumentName = "List of Introducers";
      this.introducerListPrintDocument.GridEX = this.charterListGrid;
      // 
      // charterListGrid
      // 
      this.charterListGrid.AllowDrop = true;
      this.charterListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.charterListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
      this.charterListGrid.AlternatingColors = true;
      this.charterListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
      this.charterListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
      this.charterListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
      charterListGrid_DesignTimeLayout.LayoutString = resources.GetString("charterListGrid_DesignTimeLayout.LayoutString");
      this.charterListGrid.DesignTimeLayout = charterListGrid_DesignTimeLayout;
      this.charterListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.charterListGrid.EmptyRows = true;
      this.charterListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.charterListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.charterListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
      this.charterListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.charterListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
      this.charterListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
      this.charterListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
      this.charterListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
      this.charterListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
      this.charterListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
      this.charterListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
      this.charterListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
      this.charterListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
      this.charterListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.charterListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.charterListGrid.GroupByBoxVisible = false;
      this.charterListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
      this.charterListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
      this.charterListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
      this.charterListGrid.GroupRowFormatStyle.BlendGradient = 0F;
      this.charterListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
      this.charterListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.QuickSearch;
      this.charterListGrid.Location = new System.Drawing.Point(0, 0);
      this.charterListGrid.Name = "charterListGrid";
      this.charterListGrid.Size = new System.Drawing.Size(706, 414);
      this.charterListGrid.TabIndex = 0;
      this.charterListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(1015));
      this.charterListGrid.ColumnVisibleChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.charterListGrid_ColumnVisibleChanged);
      this.charterListGrid.FieldChooserClosed += new System.EventHandler(this.charterListGrid_FieldChooserClosed);
      this.charterListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.charterListGrid_RowDoubleClick);
      this.charterListGrid.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.charterListGrid_ColumnMoved);
      this.charterListGrid.GroupsChanged += new Janus.Windows.GridEX.GroupsChangedEventHandler(this.charterListGrid_GroupsChanged);
      // 
      // printPreviewDialog
      // 
      this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
      this.printPreviewDialog.Document = this.introducerListPrintDocument;
      this.printPreviewDialog.Enabled = true;
      this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
      this.printPreviewDialog.Name = "printPreviewDialog";
      this.printPreviewDialog.UseAntiAlias = true;
      this.printPreviewDialog.Visible = false;
      // 
      // gridHolderPanel
      // 
      this.gridHolderPanel.Controls.Add(this.listPanel);
      this.gridHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridHolderPanel.Location = new System.Drawing.Point(0, 48);
      this.gridHolderPanel.Name = "gridHolderPanel";
      this.gridHolderPanel.Size = new System.Drawing.Size(706, 414);
      this.gridHolderPanel.TabIndex = 8;
      // 
      // listPanel
      // 
      this.listPanel.Controls.Add(this.CharterGridControl);
      this.listPanel.Controls.Add(this.charterListGrid);
      this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listPanel.Location = new System.Drawing.Point(0, 0);
      this.listPanel.Name = "listPanel";
      this.listPanel.Size = new System.Drawing.Size(706, 414);
      this.listPanel.TabIndex = 8;
      // 
      // CharterGridControl
      // 
      this.CharterGridControl.DataMember = "";
      this.CharterGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CharterGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CharterGridControl.Location = new System.Drawing.Point(0, 0);
      this.CharterGridControl.Name = "CharterGridControl";
      this.CharterGridControl.SelectedID = -1;
      this.CharterGridControl.ShowMenuClick1ItemContext = false;
      this.CharterGridControl.ShowMenuClick4ItemContext = false;
      this.CharterGridControl.ShowMenuClick5ItemContext = false;
      this.CharterGridControl.Size = new System.Drawing.Size(706, 414);
      this.CharterGridControl.TabIndex = 1;
      this.CharterGridControl.RowDoubleClick += new System.EventHandler(this.CharterGridControl_RowDoubleClick);
      this.CharterGridControl.AddClick += new System.EventHandler(this.CharterGridControl_AddClick);
      this.CharterGridControl.EditClick += new System.EventHandler(this.CharterGridControl_EditClick);
      this.CharterGridControl.DeleteClick += new System.EventHandler(this.CharterGridControl_DeleteClick);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "Add Document 1 16 n g.gif");
      this.imageList.Images.SetKeyName(1, "Delete Document 1 16 n g.gif");
      this.imageList.Images.SetKeyName(2, "Printer 16 n g.gif");
      this.imageList.Images.SetKeyName(3, "Database Record 16 n g.gif");
      // 
      // uiCommandManager
      // 
      this.uiCommandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
      this.uiCommandManager.BottomRebar = this.BottomRebar1;
      this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.@add,
            this.remove2,
            this.customize});
      this.uiCommandManager.ContainerControl = this;
      this.uiCommandManager.EditContextMenu.Key = "";
      this.uiCommandManager.Id = new System.Guid("f4c47a22-b374-4b31-91f3-95adeb2759b6");
      this.uiCommandManager.ImageList = this.imageList;
      this.uiCommandManager.LeftRebar = this.LeftRebar1;
      this.uiCommandManager.RightRebar = this.RightRebar1;
      this.uiCommandManager.TopRebar = this.TopRebar1;
      this.uiCommandManager.UseThemes = false;
      // 
      // BottomRebar1
      // 
      this.BottomRebar1.CommandManager = this.uiCommandManager;
      this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar1.Name = "BottomRebar1";
      this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
      // 
      // @add
      // 
      this.@add.ImageIndex = 0;
      this.@add.Key = "add";
      this.@add.Name = "add";
      this.@add.Text = " Add ";
      this.@add.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.add_Click);
      // 
      // remove2
      // 
      this.remove2.ImageIndex = 1;
      this.remove2.Key = "remove";
      this.remove2.Name = "remove2";
      this.remove2.Text = " Remove ";
      // 
      // customize
      // 
      this.customize.ImageIndex = 3;
      this.customize.Key = "customize";
      this.customize.Name = "customize";
      this.customize.Text = " Customize ";
      this.customize.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.customize_Click);
      // 
      // LeftRebar1
      // 
      this.LeftRebar1.CommandManager = this.uiCommandManager;
      this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar1.Name = "LeftRebar1";
      this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
      // 
      // RightRebar1
      // 
      this.RightRebar1.CommandManager = this.uiCommandManager;
      this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar1.Location = new System.Drawing.Point(0, 0);
      this.RightRebar1.Name = "RightRebar1";
      this.RightRebar1.Size = new System.Drawing.Size(0, 0);
      // 
      // TopRebar1
      // 
      this.TopRebar1.CommandManager = this.uiCommandManager;
      this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar1.Location = new System.Drawing.Point(0, 0);
      this.TopRebar1.Name = "TopRebar1";
      this.TopRebar1.Size = new System.Drawing.Size(0, 0);
      // 
      // CharterListControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.gridHolderPanel);
      this.Controls.Add(this.headerPanel);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "CharterListControl";
      this.Size = new System.Drawing.Size(706, 462);
      this.headerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.charterListGrid)).EndInit();
      this.gridHolderPanel.ResumeLayout(false);
      this.listPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion


    #endregion

    /// <summary>
    /// Becomes true only when Initialize has run to the end.
    /// </summary>
    public bool IsInitialized
    {
      // Read-only; nothing in this class sets it back to false after Initialize sets it.
      get { return isInitialized; }
    }
}
}
