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
            // max_shifter_range is read as a 0..1 fraction, so 100% maps to 220 px. For example,
            // 0.5 gives 2.2*50 = 110.
            barSize = (int)(2.2 * (Form1.mainData.max_shifter_range * 100));
            e.Graphics.DrawRectangle(p, new Rectangle(1, 1, 50, 210));
            // The bar grows up from y=210. Above about 95.5% the height passes 210 and the top
            // goes above the frame.
            rect_local = new Rectangle(2, 210 - barSize, 48, barSize);
            e.Graphics.FillRectangle(sb, rect_local);
            // Invalidate inside paint queues another paint, so the bar keeps redrawing without any
            // new data.
            Invalidate();
        }
    }
}
