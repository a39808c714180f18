/*
 * Draws a black triangular arrow pointing left, right, up or down on a button, but only when the
 * button has no text. OnPaint shrinks the client area by 4 pixels on each side and fits a box
 * inside it whose short side is about half its long side. It then fills that box with one-pixel
 * lines that grow by one pixel on each side at every step away from the tip. Setting Direction
 * clears Text, so the arrow takes the place of any caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello {
    public class ArrowButton : ButtonControl {
        /// <summary>
        /// Chooses which layout and drawing branch OnPaint runs; it is set through Direction.
        /// </summary>
        private ArrowButtonDirection m_Direction;
        private System.ComponentModel.Container components;

        public ArrowButton() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);

            // A caption wins, so any text leaves only the base button painting.
            if(this.Text.Length > 0) 
                return;

            Rectangle rect = this.ClientRectangle;
            // Below 8 pixels, the 4-pixel inset on each side would leave no room for an arrow.
            if(rect.Width < 8 || rect.Height < 8)
                return;

            rect.Inflate(-4, -4);

            int iHeight = rect.Height;
            int iWidth = rect.Width;
            int xStart = rect.Left;
            int yStart = rect.Top;

            switch(m_Direction) {
                case ArrowButtonDirection.Left:
                case ArrowButtonDirection.Right: {
                        // Horizontal arrows are half as long as they are tall, rounded up.
                        // Example: a 30x20 client area insets to 22x12 at (4,4), which gives a
                        // length of 6, a centred xStart of 12 and the middle row yStart of 10.
                        int iRectHeight = iHeight/2;
                        if(iHeight % 2 == 1)
                            iRectHeight++;
                        if(iWidth > iRectHeight) {
                            xStart = rect.Left + (iWidth-iRectHeight)/2;
                            iWidth = iRectHeight;
                        } else if(iWidth < iRectHeight)
                            iHeight = iWidth*2 - 1;
                        yStart = rect.Top + rect.Height/2;
                        break;
                    }
                case ArrowButtonDirection.Up:
                case ArrowButtonDirection.Down: {
                        // Vertical arrows mirror this: the height is half the width, rounded up,
                        // and a box too short shrinks the width to 2*height-1.
                        int iRectWidth = iWidth/2;
                        if(iWidth % 2 == 1)
                            iRectWidth++;
                        if(iHeight > iRectWidth) {
                            yStart = rect.Top + (iHeight-iRectWidth)/2;
                            iHeight = iRectWidth;
                        } else if(iHeight < iRectWidth) 
                            iWidth = iHeight*2 - 1;
                        xStart = rect.Left + rect.Width/2;
                        break;
                    }
            }
            Pen pen = new Pen(Color.Black);
            switch(m_Direction) {
                case ArrowButtonDirection.Left: {
                        // draw arrow point
                        pe.Graphics.DrawLine(pen, xStart, yStart, xStart+iWidth-1, yStart);

                        // Each column right of the tip reaches one pixel further above and below
                        // the centre row; in the example, columns 13 to 17 reach 1 to 5, giving an
                        // 11-pixel base.
                        int iCounter = 1;
                        for(int x=xStart+1;x<xStart+iWidth;x++) {
                            pe.Graphics.DrawLine(pen, x, yStart - iCounter, x, yStart + iCounter);
                            iCounter++;
                        }
                        break;
                    }
                case ArrowButtonDirection.Right: {
                        pe.Graphics.DrawLine(pen, xStart+iWidth, yStart, xStart+1, yStart);

                        int iCounter = 1;
                        // Columns widen from the right end back toward xStart+1, so the tip sits
                        // on the right.
                        for(int x=xStart+iWidth-1;x>=xStart+1;x--) {
                            pe.Graphics.DrawLine(pen, x, yStart - iCounter, x, yStart + iCounter);
                            iCounter++;
                        }
                        break;
                    }
                case ArrowButtonDirection.Up: {
                        pe.Graphics.DrawLine(pen, xStart, yStart, xStart, yStart + iHeight - 1);
                        int iCounter = 1;
                        for(int y=yStart+1;y<yStart+iHeight;y++) {
                            pe.Graphics.DrawLine(pen, xStart-iCounter, y, xStart+iCounter, y);
                            iCounter++;
                        }
                        break;
                    }
                case ArrowButtonDirection.Down: {
                        pe.Graphics.DrawLine(pen, xStart, yStart+iHeight, xStart, yStart+1);

                        int iCounter = 1;
                        for(int y=yStart+iHeight-1;y>=yStart+1;y--) {
                            pe.Graphics.DrawLine(pen, xStart-iCounter, y, xStart+iCounter, y);
                            iCounter++;
                        }
                        break;
                    }
            }
        }

        public ArrowButtonDirection Direction {
            get {
                return m_Direction;
            }
            set {
                m_Direction = value;
                // With the caption cleared, OnPaint draws the arrow instead of returning early.
                this.Text = "";
            }
        }
    }
}
