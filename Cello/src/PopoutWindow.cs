namespace Cello
{
    /// <summary>
    /// A plain resizable window that shows the control it is given.
    /// </summary>
    public class PopoutWindow : StandardControls.FormControl
    {
        public PopoutWindow()
        {
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
