/*
 * Runs the borderless dashboard window. iRacing telemetry arrives through SdkWrapper events,
 * structDataFill copies it into the static mainData, and the set methods format labels from it,
 * while the shift fraction and the gear go to the USB LCD through UsbLcdDraw. mainData is static
 * because RpmBar_Module reads it directly when it paints. The constructor builds the designer
 * controls before touching them and subscribes to the wrapper's events before Start. Dragging the
 * gear label moves the whole window, and closing the form stops telemetry and the LCD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//importazione diretta della libreria iRacing
using iRacingSdkWrapper;


namespace TreeXtractor
{
    /// <summary>
    /// Form1 class
    /// </summary>
    public partial class Form1 : Form
    {
        //instazione wrapper iracing
        private readonly SdkWrapper wrapper;

        //RPM moudle initialize
        private RpmBar_Module rpm_bar;
        private FlagsModule flags_module;

        /// <summary>
        /// mouseInUse is true only between a press and a release on gear_label; mouseX and mouseY
        /// keep the screen point of that press.
        /// </summary>
        public bool mouseInUse = false;

        public int mouseX = 0, mouseY = 0; //information on about position mouse

        /// <summary>
        /// Created with the form, so its constructor loads the background image before the display
        /// is opened.
        /// </summary>
        UsbLcdDraw lcd = new UsbLcdDraw();

        //altezza e larghezza schermo principale
        public static int altezzaFrame = 272, larghezzaFrame = 480;

        //Initialize struct
        public static ShareData.MainDataRacing mainData = new ShareData.MainDataRacing();


        /// <summary>
        /// Class struct initialize
        /// </summary>
        public Form1()
        {
            DoubleBuffered = true;
            
            // InitializeComponent creates the labels, so every use of them, such as text_time
            // below, must come after it.
            InitializeComponent();

            // Width 55 and height 215 at (60,20), which fit the 50x210 frame that its howToDraw
            // outlines.
            rpm_bar = new RpmBar_Module(55, 215, 60, 20);
            flags_module = new FlagsModule();

            this.Controls.Add(flags_module);
            this.Controls.Add(rpm_bar);

            //is the class for connection to iRacing
            wrapper = new SdkWrapper();

            //class for reading data
            wrapper.TelemetryUpdated += OnTelemetryUpdated;
            // Both handlers are attached before Start, so the first updates already reach them.
            wrapper.SessionInfoUpdated += OnSessionInfoUpdated;

            //Start the class reader data
            wrapper.Start();

            //Remove the backroud label inside the label
            text_time.BackColor = Color.Transparent;

            // openDisplay fills the shared DisplayInfo that setBrightness and updateLcd pass to
            // the library, so it must run first; the first updateLcd shows the background with the
            // default gear text.
            lcd.openDisplay();
            lcd.setBrightness(200);
            lcd.updateLcd();
        }


        /// <summary>
        /// When iRacing update user session
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSessionInfoUpdated(object sender, SdkWrapper.SessionInfoUpdatedEventArgs e)
        {

        }


        /// <summary>
        /// When iRacing is update values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTelemetryUpdated(object sender, SdkWrapper.TelemetryUpdatedEventArgs e)
        {

            // structDataFill runs first, so every step below reads this update's values.
            structDataFill(e);
            // The shift indicator is treated as a 0..1 fraction, so times 100 gives percent; for
            // example, 0.9 gives 90, which UsbLcdDraw draws in red. updateLcd runs before gearSet,
            // so the LCD shows the gear string stored on the previous update.
            lcd.rpmLCD_height = mainData.max_shifter_range * 100;
            lcd.updateLcd();

            speedSet(mainData.speed);
            // 85 is the percent above which the gear label turns red.
            rpmSet(mainData.rpm, mainData.max_shifter_range, 85);
            gearSet(mainData.gear);
            pitSet();  //pit out or not

            // The best-lap array is indexed by myId; 0 is taken to mean no lap yet and is shown as
            // dashes.
            if (mainData.best_lap[mainData.myId] == 0.00f)
            {
                time_lap.Text = "-:--:----";
            }
            else
            {
                time_lap.Text = formatMinuteString(mainData.best_lap[mainData.myId]);
            }
        }


        /// <summary>
        /// Assign informations to Stuct for connection .....ShareData.MainDataRacing
        /// </summary>
        /// <param name="e"></param>
        private void structDataFill(SdkWrapper.TelemetryUpdatedEventArgs e)
        {
            // DriverId is stored as myId and used as the index into the per-car arrays best_lap
            // and pit_in.
            mainData.myId = wrapper.DriverId;
            mainData.speed = e.TelemetryInfo.Speed.Value * 3.6; //*3.6 to get kmh.
            mainData.rpm = e.TelemetryInfo.RPM.Value;
            mainData.max_shifter_range = e.TelemetryInfo.ShiftIndicatorPct.Value;
            mainData.gear = e.TelemetryInfo.Gear.Value;

            mainData.best_lap = e.TelemetryInfo.CarIdxF2Time.Value;
            mainData.pit_in = e.TelemetryInfo.CarIdxOnPitRoad.Value;

            mainData.currentSessionNum = e.TelemetryInfo.SessionNum.Value;
            mainData.flags = e.TelemetryInfo.SessionFlags.Value;
        }


        private void pitSet()
        {
            // On pit road the pit icon takes the speed label's place; otherwise the speed label is
            // shown again.
            if (mainData.pit_in[mainData.myId] == true)
            {
                pit_icon.Visible = true;
                speed_label.Visible = false;
            }
            else
            {
                pit_icon.Visible = false;
                speed_label.Visible = true;
            }
        }


        /// <summary>
        /// OnPaint method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The second rectangle outlines the area FlagsModule covers at (187,205), 106x58. The
            // pen is disposed because a new one is made on every paint.
            Pen p = new Pen(Color.White, 2);
            e.Graphics.DrawRectangle(p, new Rectangle(172, 58, 135, 135));
            e.Graphics.DrawRectangle(p, new Rectangle(187,205,106,58));
            p.Dispose();
        }


        /// <summary>
        /// Mostra la marcia setata in gear_label sullo schermo
        /// </summary>
        /// <param name="local_gear"></param>
        private void gearSet(int local_gear)
        {
            // 0 shows N and -1 shows R, and any other value is shown as its number. The same text
            // goes to the static UsbLcdDraw.gearLcd, which the next updateLcd draws.
            if (local_gear == 0)
            {
                gear_label.Text = "N";
                UsbLcdDraw.gearLcd = "N";
            }
            else if (local_gear == -1)
            {
                gear_label.Text = "R";
                UsbLcdDraw.gearLcd = "R";
            }
            else
            {
                gear_label.Text = mainData.gear.ToString();
                UsbLcdDraw.gearLcd = mainData.gear.ToString();
            }
        }


        /// <summary>
        /// Mostra la velocita' in speed_label
        /// </summary>
        /// <param name="local_speed"></param>
        private void speedSet(double local_speed)
        {
            // Math.Round rounds halves to the even number, so 44.5 becomes 44. The result is
            // padded to three digits: 7 gives "007", 45 gives "045", 120 gives "120".
            local_speed = Math.Round(local_speed);

            if (local_speed < 100d && local_speed >= 10d)
            {
                speed_label.Text = "0" + local_speed.ToString(); 
            }
            else
            {
                if (local_speed < 10d)
                {
                    speed_label.Text = "00" + local_speed.ToString();
                }
                else
                {
                    speed_label.Text = local_speed.ToString();
                }
            }
        }


        /// <summary>
        /// OnPaint times for views rpm 
        /// </summary>
        /// <param name="local_rpm"></param>
        private void rpmSet(double local_rpm, double rpm_shift_warn, int rpmPercentualSelection)
        {
            // A zero reading shows "-----" and leaves the gear colours as they are. Otherwise the
            // rounded value is padded to five digits, for example 850 gives "00850" and 7200 gives
            // "07200".
            if (local_rpm!=0)
            {
                local_rpm = Math.Round(local_rpm);

                if (local_rpm >= 10000)
                {
                    rpm_label.Text = local_rpm.ToString();
                }
                else if (local_rpm < 10000 && local_rpm >= 1000)
                {
                    rpm_label.Text = "0" + local_rpm.ToString();
                }
                else if (local_rpm < 1000 && local_rpm >= 100)
                {
                    rpm_label.Text = "00" + local_rpm.ToString();
                }
                else if (local_rpm < 100 && local_rpm >= 10)
                {
                    rpm_label.Text = "000" + local_rpm.ToString();
                }
                else
                {
                    rpm_label.Text = "0000" + local_rpm.ToString();
                }

                // The fraction becomes a percent to compare with the threshold: 0.9 gives 90,
                // above 85, so the gear shows black on red; 0.5 gives 50, so it shows white on
                // black. Exactly 85 matches neither branch and keeps the current colours.
                rpm_shift_warn *= 100;

                if (rpm_shift_warn > rpmPercentualSelection)
                {
                    gear_label.BackColor = Color.Red;
                    gear_label.ForeColor = Color.Black;
                }
                else if (rpm_shift_warn < rpmPercentualSelection)
                {
                    gear_label.BackColor = Color.Black;
                    gear_label.ForeColor = Color.White;
                }
            }  
            else
            {
                rpm_label.Text = "-----";
            }
        }


        /// <summary>
        /// FormatMinuteString
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        private string formatMinuteString(double seconds)
        {
            // For example, 83.456 s gives minutes 1.39, which is cut to 1, and rest 23.456, so the
            // result is "1:23.456". The seconds keep two digits, so 63.5 s gives "1:03.500".
            var minutes = seconds / 60;
            var restOfSeconds = seconds % 60;
            // The en-GB culture makes the decimal separator a dot, whatever the machine's culture.
            return string.Format(System.Globalization.CultureInfo.GetCultureInfo("en-GB"), "{0}:{1:00.000}", (int)minutes, restOfSeconds);
        }


        /// <summary>
        /// FormatHoursString, not used
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        private string formatHoursString(double seconds)
        {
            // Whole hours are split off only above 3600 seconds. For example, 3725.4 gives 1 hour
            // and leaves 125.4, then 2 minutes and a rest of 5.4, so the result is "1:02:5.4".
            var hours = 0.0;
            var minutes = 0.0;

            if (seconds > 3600)
            {              
                hours = (int)(seconds / 3600);
                seconds -= hours * 3600;
            }
            else
            {
                hours = 0;
            }

            minutes = seconds / 60;
            var restOfSeconds = seconds % 60;

            return string.Format(System.Globalization.CultureInfo.GetCultureInfo("en-GB"), "{0}:{1:00}:{2:0.0}", (int)hours, (int)minutes, restOfSeconds);
        }


        /// <summary>
        /// These handlers are hooked up by InitializeComponent and do nothing.
        /// </summary>
        private void rpm_label_Click(object sender, EventArgs e)
        {

        }

        private void speed_label_Click(object sender, EventArgs e)
        {

        }

        private void gear_label_Click(object sender, EventArgs e)
        {

        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            // label1 acts as the close button.
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // However the window closes, telemetry is stopped before the form is disposed, so that
            // no more updates reach its controls, and the LCD is closed.
            wrapper.Stop();
            lcd.closeDisplay();
            base.OnFormClosed(e);
        }

        private void Form1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Offsets from the window's top-left corner to the cursor at the moment gear_label is
        /// pressed.
        /// </summary>
        int grabOffsetX = 0, grabOffsetY = 0;
        private void gear_label_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseInUse)
            {
                // Dragging the gear label moves the whole borderless window, keeping the grab
                // offset.
                this.SetDesktopLocation(MousePosition.X - grabOffsetX, MousePosition.Y - grabOffsetY);
            }
        }
        private void gear_label_MouseDown(object sender, MouseEventArgs e)
        {
            mouseInUse = true;
            mouseX = MousePosition.X;
            mouseY = MousePosition.Y;
            // For example, a press at (700,400) with the window at (600,300) gives (100,100), so
            // moving the cursor to (750,420) puts the window at (650,320).
            grabOffsetX = mouseX - DesktopLocation.X;
            grabOffsetY = mouseY - DesktopLocation.Y;
        }

        private void gear_label_MouseUp(object sender, MouseEventArgs e)
        {
            // Without this, the window would keep following the cursor on every move over the
            // label.
            mouseInUse = false;
        }

        private void version_Click(object sender, EventArgs e)
        {

        }

        private void flags_label_Click(object sender, EventArgs e)
        {

        }

        private void debug_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void pit_icon_Click(object sender, EventArgs e)
        {

        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {

        }
    }
}
