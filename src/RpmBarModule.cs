using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeXtractor
{
    /// <summary>
    /// RpmBarModule class whit all function to Drag & Drop
    /// </summary>
    class RpmBarModule : Panel
    {
        /// <summary>
        /// The frame is Form1's frame size, 480x272, the same as the LCD resolution.
        /// </summary>
        public int offsetFix = 2, mainFrameLarghezza = Form1.larghezzaFrame, mainFrameAltezza = Form1.altezzaFrame,  //altezza e larghezza schermo principale
            larghezza = 55, altezza = 215,    //altezza e larghezza modulo
            mouse_x = 0, mouse_y = 0, 
            rpmScaled = 0;
        public bool mouse_in_use = false, backFront = false;

        Pen p = new Pen(Color.Gray, 2);
        SolidBrush sb = new SolidBrush(Color.Red);


        /// <summary>
        /// Initialize module
        /// </summary>
        public RpmBarModule()
        {
            DoubleBuffered = true;
            Location = new Point(60, 20);
            Visible = true;
            Size = new Size(larghezza, altezza);
            AutoSize = false;
            SendToBack();
            backFront = true;

            MouseDown += RpmBarModule_Down;
            MouseMove += RpmBarModule_Move;
            MouseUp += RpmBarModule_Up;
            MouseDoubleClick += RpmBarModule_DoubleClick;
        }


        /// <summary>
        /// rpm_local is expected as a percentage from 0 to 100. It is scaled by 2.08, so 100 fills
        /// the 208 px inside the frame.
        /// </summary>
        public void setRpmScaled(int rpm_local)
        {
            rpmScaled = rpm_local;
            Refresh();
        }

        //method start when you do a double click with mouse
        public void RpmBarModule_DoubleClick(object sender, EventArgs e)
        {
            if (backFront == true)
            {
                BringToFront();
                backFront = false;
            }
            else
            {
                if (backFront == false)
                {
                    SendToBack();
                    backFront = true;
                }
            }
        }


        //method start when the left button mouse is pressed
        public void RpmBarModule_Down(object sender, EventArgs e)
        {
            // Stores the cursor offset within the panel in screen coordinates, so the drag keeps
            // the grab point fixed.
            mouse_x = MousePosition.X - Location.X;
            mouse_y = MousePosition.Y - Location.Y;
            mouse_in_use = true;
        }


        //method start when the mouse moves
        public void RpmBarModule_Move(object sender, EventArgs e)
        {
            int newX = 0, newY = 0;

            if (mouse_in_use)
            {
                newX = MousePosition.X - mouse_x;
                newY = MousePosition.Y - mouse_y;

                // The new position must be inside 480x272, minus the 2 px margin, and strictly
                // positive. Otherwise the drag stops.
                if ((((newX + larghezza) < (mainFrameLarghezza - offsetFix)) && ((newY + altezza) < (mainFrameAltezza - offsetFix))) && (newX > 0 && newY > 0))
                {
                    Location = new Point(newX, newY);
                }
                else
                {
                    // Dragging stops at the edge, and the button must be pressed again to resume.
                    mouse_in_use = false;
                }
            }
        }


        //method start when the left button mouse is released
        public void RpmBarModule_Up(object sender, EventArgs e)
        {
            mouse_in_use = false;
        }


        /// <summary>
        /// Override method OnPaint of base class Panel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // For example, rpmScaled 50 gives barSize 104, so the fill runs from y=106 to y=210.
            int barSize = (int)(2.08 * rpmScaled);
            e.Graphics.DrawRectangle(p, new Rectangle(1, 1, 50, 210));
            Rectangle rect = new Rectangle(2, 210 - barSize, 48, barSize);    //Rectangle(x, y, width, height)
            e.Graphics.FillRectangle(sb, rect);
        }
    }
}
