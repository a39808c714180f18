/*
 * Shows the rows of a DataObject in an owner-drawn list box, and maps the selection to and from
 * the row's "ID" column. Bind connects the data and chooses the column whose text is drawn.
 * DrawItem then reads each row back from Source by its list index, and can add a flag label to
 * rows where a boolean column is true. A message appears instead when the list has no items, and
 * double-click and selection changes are raised as the events ItemSelected and
 * SelectedItemChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class SimpleListControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel ListEmptyLabel;
        private System.Windows.Forms.ListBox ItemsListBox;

        public DataObject Source { get; set; }

        public object DataSource
        {
            get { return ItemsListBox.DataSource; }
            set { ItemsListBox.DataSource = value; }
        }

        public string ValueMember
        {
            get { return ItemsListBox.ValueMember; }
            set { ItemsListBox.ValueMember = value; }
        }

        public int SelectedID
        {
            get
            {
                return GetSelectedID();
            }
            set
            {
                SetSelectedID(value);
            }
        }

        public bool HasSelectedItem
        {
            get
            {
                return SelectedID != -1;
            }
        }

        public dynamic SelectedItem { get { return GetSelectedItem(); } }

        public override ContextMenu ContextMenu
        {
            get { return ItemsListBox.ContextMenu; }
            set { ItemsListBox.ContextMenu = value; }
        }

        public SimpleListFlagField FlagField { get; set; }

        public event EventHandler ItemSelected;
        public event EventHandler SelectedItemChanged;

        public SimpleListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Source must be set before anything is drawn, because DrawItem and the selection helpers
        /// return early while it is null. The member name is converted through GetDataBindingName
        /// before it becomes ValueMember.
        /// </summary>
        public void Bind(DataObject Data, string BindingValueMember)
        {
            Source = Data;
            DataSource = Data.DataSet;
            ValueMember = Data.GetDataBindingName(BindingValueMember);
            this.Invalidate(true);
            this.Refresh();
        }

        /// <summary>
        /// The "ID" column of the selected row view, or -1 when nothing is selected.
        /// HasSelectedItem relies on -1 meaning no selection.
        /// </summary>
        private int GetSelectedID()
        {
            DataRowView drv = (DataRowView)ItemsListBox.SelectedItem;
            if (drv != null)
            {
                return Convert.ToInt32(drv["ID"]);
            }
            return -1;
        }

        /// <summary>
        /// Finds the item in Source.Items whose ID equals the selected ID, or null when there is no
        /// Source or no such item.
        /// </summary>
        private dynamic GetSelectedItem()
        {
            if(Source == null)
            {
                return null;
            }
            if (!Source.Items.Any(i => i.ID == this.SelectedID))
            {
                return null;
            }
            return Source.Items.Where(i => i.ID == this.SelectedID).First();
        }

        /// <summary>
        /// Uses the row index that Source.FindRow gives for the ID as the list index. This assumes
        /// the list order matches Source's row order.
        /// </summary>
        private void SetSelectedID(int ID)
        {
            if (Source == null)
            {
                return;
            }
            this.ItemsListBox.SelectedIndex = Source.FindRow("ID", ID);
        }

        /// <summary>
        /// The empty-list message is updated here and also on every Paint, so it follows changes to
        /// the data.
        /// </summary>
        public override void Refresh()
        {
            this.ListEmptyLabel.Visible = (ItemsListBox.Items.Count == 0);
            base.Refresh();
        }

        /// <summary>
        /// Returns without drawing when there is no Source, Source is empty, or the index is -1. A
        /// selected row is drawn in highlight colours only while the list box has focus. Otherwise
        /// it looks like any other row. The bound text is shortened by Helper.GetTrimmedString with
        /// a length of 38.
        /// </summary>
        private void DrawItem(DrawItemEventArgs e)
        {
            if (Source == null)
            {
                return;
            }
            if (Source.Count < 1)
            {
                return;
            }
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            bool Selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected && this.ItemsListBox.Focused;
            Color itemFont = Selected ? SystemColors.HighlightText : SystemColors.WindowText;
            Color itemBack = Selected ? SystemColors.Highlight : SystemColors.Window;
            e.Graphics.FillRectangle(new SolidBrush(itemBack), e.Bounds);
            this.DrawFlagField(e);
            string BindingText = Source.GetFieldAsString(e.Index, this.ValueMember);
            Font itemTypeFont = Theme.Style.MainFont;
            Rectangle Rect = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
            BindingText = Helper.GetTrimmedString(BindingText, 38, true);
            e.Graphics.DrawString(BindingText, itemTypeFont, new SolidBrush(itemFont), Rect);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the flag text in italics, 150 pixels from the left edge, only for rows where
        /// FlagField's column reads true.
        /// </summary>
        private void DrawFlagField(DrawItemEventArgs e)
        {
            if (FlagField == null) { return; }
            bool flag = Source.GetFieldAsBool(e.Index, FlagField.FieldName);
            if (!flag) { return; }
            
            Font ItemFont = new Font(Theme.Style.MainFont.Name, Theme.Style.MainFont.Size, FontStyle.Italic);
            Rectangle ItemRect = new Rectangle(e.Bounds.Left + 150, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top + 15);
            e.Graphics.DrawString(FlagField.DisplayText, ItemFont, new SolidBrush(Theme.Style.HighLightColor), ItemRect);

        }

        private void ItemsListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.DrawItem(e);
        }

        private void ItemsListBox_DoubleClick(object sender, EventArgs e)
        {
            this.ItemSelected?.Invoke(this, e);
        }

        private void SimpleListControl_Paint(object sender, PaintEventArgs e)
        {
            this.ListEmptyLabel.Visible = (ItemsListBox.Items.Count == 0);
        }

        /// <summary>
        /// In OwnerDrawVariable mode, every row is given the height of the theme's main font.
        /// </summary>
        private void ItemsListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = Theme.Style.MainFont.Height;
        }

        private void ItemsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectedItemChanged?.Invoke(this, e);
        }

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
            this.ListEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.ItemsListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // ListEmptyLabel
            // 
            this.ListEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            this.ListEmptyLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ListEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.ListEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.ListEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ListEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.ListEmptyLabel.Location = new System.Drawing.Point(0, 38);
            this.ListEmptyLabel.Name = "ListEmptyLabel";
            this.ListEmptyLabel.Size = new System.Drawing.Size(241, 23);
            this.ListEmptyLabel.TabIndex = 20;
            this.ListEmptyLabel.TabStop = true;
            this.ListEmptyLabel.Text = "There are no items to display.";
            this.ListEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ListEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // ItemsListBox
            // 
            this.ItemsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ItemsListBox.FormattingEnabled = true;
            this.ItemsListBox.IntegralHeight = false;
            this.ItemsListBox.Location = new System.Drawing.Point(0, 0);
            this.ItemsListBox.Name = "ItemsListBox";
            this.ItemsListBox.Size = new System.Drawing.Size(241, 178);
            this.ItemsListBox.TabIndex = 19;
            this.ItemsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ItemsListBox_DrawItem);
            this.ItemsListBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ItemsListBox_MeasureItem);
            this.ItemsListBox.SelectedIndexChanged += new System.EventHandler(this.ItemsListBox_SelectedIndexChanged);
            this.ItemsListBox.DoubleClick += new System.EventHandler(this.ItemsListBox_DoubleClick);
            // 
            // SimpleListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ListEmptyLabel);
            this.Controls.Add(this.ItemsListBox);
            this.Name = "SimpleListControl";
            this.Size = new System.Drawing.Size(241, 178);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SimpleListControl_Paint);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Names the boolean column that marks a row, and the text drawn beside marked rows.
    /// </summary>
    public class SimpleListFlagField
    {
        public string FieldName { get; set; }
        public string DisplayText { get; set; }
    }
}
