namespace Cello
{
    partial class PayrollPayRateListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Janus.Windows.GridEX.GridEX contractPayRatesListGrid;
        private Cello.StandardControls.ButtonControl donelButton;
        private System.Windows.Forms.GroupBox divBox;
        private Cello.StandardControls.ButtonControl removeButton;
        private Cello.StandardControls.ButtonControl editButton;
        private Cello.StandardControls.ButtonControl addButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private Janus.Windows.GridEX.GridEX payrollPayRatesListGrid;
        private System.Windows.Forms.ContextMenu listContextMenu;
        private System.Windows.Forms.MenuItem listContextMenuAddItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem listContextMenuEditItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
        private System.Windows.Forms.LinkLabel listEmptyLabel;
    }
}
