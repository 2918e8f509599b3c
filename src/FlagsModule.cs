/*
 * Shows a 106x58 colour panel at (187,205), the same rectangle Form1 outlines in its OnPaint. It
 * starts hidden, and setFlagsValue stores an integer and repaints. Only 0 (yellow) and 4 (red)
 * draw anything; other values leave the panel unfilled by this code.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TreeXtractor
{
    /// <summary>
    /// FlagsMoudle class
    /// </summary>
    class FlagsModule : Panel
    {
        /// <summary>
        /// x and y set only the starting Location.
        /// </summary>
        private int flags = 0, x = 187, y=205;
        private Pen pen = new Pen(Color.Yellow, 2);
        private SolidBrush sb = new SolidBrush(Color.Red), sbYellow=new SolidBrush(Color.Yellow),
                                    sbBlack=new SolidBrush(Color.Black), sbRed=new SolidBrush(Color.Red),
                                    sbBlue=new SolidBrush(Color.Blue), sbWhite=new SolidBrush(Color.White);
        private Point fixPoint = new Point(0,0);


        /// <summary>
        /// Initialize module
        /// </summary>
        public FlagsModule()
        {
            DoubleBuffered = true;
            Location = new Point(x, y);
            Size = new Size(106, 58);
            AutoSize = false;
            Visible = false;
        }


        /// <summary>
        /// Refresh repaints synchronously, so the new colour shows before this call returns.
        /// </summary>
        public void setFlagsValue(int flags_local)
        {
            flags = flags_local;
            Refresh();
        }


        /// <summary>
        /// On OnPaint override class method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (flags == 0)
            {
                e.Graphics.FillRectangle(sbYellow, new Rectangle(0, 0, 106, 58));
            }
            else if (flags == 4)
            {
                e.Graphics.FillRectangle(sbRed, new Rectangle(0, 0, 106, 58));
            }
        }
    }
}
