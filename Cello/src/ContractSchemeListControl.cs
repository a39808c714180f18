/*
 * Shows the schemes of one contract in a grid and opens ContractSchemeDetailsForm to add or edit
 * them. Initialize must be called first: it stores the contract ID and start date that each
 * details form receives, and it builds Data, the list the grid shows. Grid menu events and the Add
 * and Remove buttons all go through Add, Edit and Remove, which refresh Data only after a
 * successful change.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Cello
{
  public class ContractSchemeListControl : System.Windows.Forms.UserControl
  {
    #region Components

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox MainGroupBox;
    private Cello.StandardControls.ButtonControl AddButton;
    private Cello.StandardControls.ButtonControl RemoveButton;
    private Cello.StandardControls.GridControl ContractSchemeGrid;

    #endregion

    #region Properties

    public int ContractID { get; private set; }
    public DateTime StartDate { get; set; }
    /// <summary>
    /// Null until Initialize runs.
    /// </summary>
    public ContractSchemeList Data { get; private set; }

    #endregion

    #region Constructor

    public ContractSchemeListControl()
    {
      InitializeComponent();
    }

    #endregion

    #region Functions

    public void Initialize(int ContractID, DateTime StartDate)
    {
      this.ContractID = ContractID;
      this.StartDate = StartDate;

      Data = new ContractSchemeList(ContractID);

      ContractSchemeGrid.DataSource = Data.DataSet;
      ContractSchemeGrid.BuildLayoutFromList("Name,Provider,EmployeeContribution,EmployerContribution,StartDate,EndDate");
    }

    private void Add()
    {
      // -1 is the ID passed for a new scheme, the same value the grid reports when no row is
      // selected.
      Edit(-1);
    }

    private void Edit()
    {
      // No row is selected, so there is nothing to edit.
      if (ContractSchemeGrid.SelectedID == -1)
      {
        return;
      }

      Edit(ContractSchemeGrid.SelectedID);
    }

    private void Edit(int ID)
    {
      // The form is disposed when the block ends; Data is refreshed only on OK, so Cancel leaves
      // the grid unchanged.
      using (ContractSchemeDetailsForm Form = new ContractSchemeDetailsForm(ID, ContractID, StartDate))
      {
        if (Form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          Data.Refresh();
        }
      }
    }

    private void Remove()
    {
      if (ContractSchemeGrid.SelectedID == -1)
      {
        return;
      }

      // Removes by grid ID without asking the user to confirm; the grid is refreshed only when
      // removal reports success.
      if (ContractScheme.Remove(ContractSchemeGrid.SelectedID))
      {
        Data.Refresh();
      }
    }

    #endregion

    #region Event Handlers

    private void ContractSchemeGrid_AddClick(object sender, EventArgs e)
    {
      Add();
    }

    private void ContractSchemeGrid_RowDoubleClick(object sender, EventArgs e)
    {
      Edit();
    }

    private void ContractSchemeGrid_EditClick(object sender, EventArgs e)
    {
      Edit();
    }

    private void ContractSchemeGrid_DeleteClick(object sender, EventArgs e)
    {
      Remove();
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
      Add();
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
      Remove();
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.MainGroupBox = new System.Windows.Forms.GroupBox();
      this.ContractSchemeGrid = new Cello.StandardControls.GridControl();
      this.RemoveButton = new Cello.StandardControls.ButtonControl();
      this.AddButton = new Cello.StandardControls.ButtonControl();
      this.MainGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // MainGroupBox
      // 
      this.MainGroupBox.Controls.Add(this.ContractSchemeGrid);
      this.MainGroupBox.Controls.Add(this.RemoveButton);
      this.MainGroupBox.Controls.Add(this.AddButton);
      this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
      this.MainGroupBox.Name = "MainGroupBox";
      this.MainGroupBox.Size = new System.Drawing.Size(618, 552);
      this.MainGroupBox.TabIndex = 0;
      this.MainGroupBox.TabStop = false;
      this.MainGroupBox.Text = "Schemes";
      // 
      // ContractSchemeGrid
      // 
      this.ContractSchemeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ContractSchemeGrid.DataMember = "";
      this.ContractSchemeGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ContractSchemeGrid.LayoutChanged = false;
      this.ContractSchemeGrid.Location = new System.Drawing.Point(6, 19);
      this.ContractSchemeGrid.Name = "ContractSchemeGrid";
      this.ContractSchemeGrid.SelectedID = -1;
      this.ContractSchemeGrid.ShowMenuClick1ItemContext = false;
      this.ContractSchemeGrid.ShowMenuClick4ItemContext = false;
      this.ContractSchemeGrid.ShowMenuClick5ItemContext = false;
      this.ContractSchemeGrid.Size = new System.Drawing.Size(606, 494);
      this.ContractSchemeGrid.TabIndex = 2;
      this.ContractSchemeGrid.RowDoubleClick += new System.EventHandler(this.ContractSchemeGrid_RowDoubleClick);
      this.ContractSchemeGrid.AddClick += new System.EventHandler(this.ContractSchemeGrid_AddClick);
      this.ContractSchemeGrid.EditClick += new System.EventHandler(this.ContractSchemeGrid_EditClick);
      this.ContractSchemeGrid.DeleteClick += new System.EventHandler(this.ContractSchemeGrid_DeleteClick);
      // 
      // RemoveButton
      // 
      this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.RemoveButton.Location = new System.Drawing.Point(537, 520);
      this.RemoveButton.Name = "RemoveButton";
      this.RemoveButton.Size = new System.Drawing.Size(75, 25);
      this.RemoveButton.TabIndex = 1;
      this.RemoveButton.Text = "Remove";
      this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
      // 
      // AddButton
      // 
      this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.AddButton.Location = new System.Drawing.Point(456, 520);
      this.AddButton.Name = "AddButton";
      this.AddButton.Size = new System.Drawing.Size(75, 25);
      this.AddButton.TabIndex = 0;
      this.AddButton.Text = "Add";
      this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
      // 
      // ContractSchemeListControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.MainGroupBox);
      this.Name = "ContractSchemeListControl";
      this.Size = new System.Drawing.Size(618, 552);
      this.MainGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
