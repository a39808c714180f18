using System.Windows.Forms;

namespace Cello.Data
{
    /// <summary>
    /// Holds back a control's redrawing while many of its children change.
    /// </summary>
    public static class DrawingControl
    {
        public static void SuspendDrawing(Control parent)
        {
            parent.SuspendLayout();
        }

        public static void ResumeDrawing(Control parent)
        {
            parent.ResumeLayout(true);
            parent.Refresh();
        }
    }
}
