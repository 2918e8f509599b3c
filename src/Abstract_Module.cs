/*
 * Base panel for display modules that can be dragged and switched between front and back, with the
 * drawing left to subclasses. The constructor stores the size and position and hooks the panel's
 * own mouse handlers. A press records the cursor offset, each move relocates the panel while it
 * stays inside the frame, and a release or leaving the frame ends the drag. A double-click toggles
 * between front and back. OnPaint hands all drawing to howToDraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeXtractor
{
    /// <summary>
    /// Classe astratta con tutte le funzioni per PanelClick Drag & Drop Z-AXIS Giù Sù 
    /// </summary>
    abstract class Abstract_Module: Panel
    {
        /// <summary>
        /// The frame size is copied from Form1's statics when the module is created, so later
        /// changes to them do not reach it; offsetFix is the margin kept from the right and bottom
        /// edges.
        /// </summary>
        public int offsetFix = 2, mainFrameLarghezza = Form1.larghezzaFrame, mainFrameAltezza = Form1.altezzaFrame,  //altezza e larghezza schermo principale
            larghezza = 0, altezza = 0,    //altezza e larghezza modulo
            mouse_x = 0, mouse_y = 0,
            x_local, y_local;
        public bool mouse_in_use = false;
        public bool backFront = false;

        public Pen p = new Pen(Color.Gray, 2);
        public SolidBrush sb = new SolidBrush(Color.Red);


        public Abstract_Module(int sizew, int sizeh, int x, int y)
        {
            DoubleBuffered = true;
            Location = new Point(x,y);
            Visible = true;
            Size = new Size(sizew, sizeh);
            AutoSize = false;
            SendToBack();
            backFront = true;

            MouseDown += Module_Down;
            MouseMove += Module_Move;
            MouseUp += Module_Up;
            MouseDoubleClick += Module_DoubleClick;

            larghezza = sizew;
            altezza = sizeh;

            x_local = x;
            y_local = y;
        }


        //modulo paint
        public abstract void howToDraw(PaintEventArgs e);

        //doppio click
        public void Module_DoubleClick(object sender, EventArgs e)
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

        //mouse down
        public void Module_Down(object sender, EventArgs e)
        {
            // The offset mixes screen coordinates with the parent-relative Location, and
            // Module_Move subtracts the same offset, so only cursor movement counts. For example,
            // cursor (500,300) and Location (60,20) give (440,280); moving the cursor to (510,305)
            // puts the panel at (70,25).
            mouse_x = MousePosition.X - Location.X;
            mouse_y = MousePosition.Y - Location.Y;
            mouse_in_use = true;
        }

        //mouse move
        public void Module_Move(object sender, EventArgs e)
        {
            int newX = 0, newY = 0;

            if (mouse_in_use)
            {
                newX = MousePosition.X - mouse_x;
                newY = MousePosition.Y - mouse_y;

                // For the 55x215 module in the 480x272 frame, X must be 1 to 422 and Y 1 to 54;
                // any move past that ends the drag, and the user must press again.
                if ((((newX + larghezza) < (mainFrameLarghezza - offsetFix)) && ((newY + altezza) < (mainFrameAltezza - offsetFix))) && (newX > 0 && newY > 0))
                {
                    Location = new Point(newX, newY);
                }
                else
                {
                    mouse_in_use = false;
                }
            }
        }

        //mouse up
        public void Module_Up(object sender, EventArgs e)
        {
            mouse_in_use = false;
        }


        //Metodo OnPaint virtual
        protected override void OnPaint(PaintEventArgs e)
        {
            howToDraw(e);
        }
    }
}
