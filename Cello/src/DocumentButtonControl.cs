namespace Cello
{
    /// <summary>
    /// The small "..." button beside a section that opens its qualification documents.
    /// </summary>
    public class DocumentButtonControl : StandardControls.ButtonControl
    {
        public DocumentButtonControl()
        {
            Text = "...";
            Size = new System.Drawing.Size(25, 23);
        }
    }
}
