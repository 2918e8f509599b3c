using System.Drawing;
using System.Windows.Forms;

namespace TreeXtractor
{
    /// <summary>
    /// RpmBar_Module class, heredity Abstract_Module
    /// </summary>
    class RpmBar_Module: Abstract_Module
    {
        int barSize = 0;
        Rectangle rect_local;
        public RpmBar_Module(int larghezza, int altezza, int x, int y): base(larghezza, altezza, x, y)
        {
        }


        /// <summary>
        /// How to draw rpm bar
        /// </summary>
        /// <param name="e"></param>
        public override void howToDraw(PaintEventArgs e)
        {
            // max_shifter_range is read as a 0..1 fraction, so 100% maps to the 208 px inside the
            // frame. For example, 0.5 gives 2.08*50 = 104.
            barSize = (int)(2.08 * (Form1.mainData.max_shifter_range * 100));
            e.Graphics.DrawRectangle(p, new Rectangle(1, 1, 50, 210));
            // The bar grows up from y=210, so at 100% its top is at y=2, inside the frame's line.
            rect_local = new Rectangle(2, 210 - barSize, 48, barSize);
            e.Graphics.FillRectangle(sb, rect_local);
            // Invalidate inside paint queues another paint, so the bar keeps redrawing without any
            // new data.
            Invalidate();
        }
    }
}
