using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iRacingSdkWrapper;
using Xunit;

// The forms share one display and Form1's static telemetry, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TreeXtractor.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void WindowStartsWithItsLayout()
        {
            using (Form1 form = Start())
            {
                form.Show();
                Control bar = form.Controls.OfType<RpmBar_Module>().Single();
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(new Size(480, 272), form.ClientSize);
                // The gear label only has to lie inside the 135 px square at (172, 58); it need
                // not fill it.
                Assert.True(new Rectangle(172, 58, 135, 135).Contains(form.Controls["gear_label"].Bounds));
                Assert.Equal(new Rectangle(60, 20, 55, 215), bar.Bounds);
                Assert.DoesNotContain(form.Controls.OfType<Label>(), label => label.Bounds.IntersectsWith(bar.Bounds));
                // These are the placeholders shown before any sample arrives.
                Assert.Equal(new[] { "G", "000", "-----", "-:--:----" }, new[] { "gear_label", "speed_label", "rpm_label", "time_lap" }.Select(name => form.Controls[name].Text));
                Assert.True(form.Controls["speed_label"].Visible);
                Assert.False(form.Controls["pit_icon"].Visible);
            }
        }

        [Fact]
        public void SpeedIsKmhPaddedToThreeDigits()
        {
            // Speed is in m/s and shown in km/h: 2 × 3.6 = 7.2 shows as "007", 25 gives 90 and 30
            // gives 108.
            Assert.Equal(new[] { "007", "090", "108" }, Feed(form => form.Controls["speed_label"].Text, "Speed=2", "Speed=25", "Speed=30"));
        }

        [Fact]
        public void RpmIsPaddedToFiveDigitsAndDashesAtZero()
        {
            // Zero is not padded to "00000" but replaced by five dashes.
            Assert.Equal(new[] { "00005", "00042", "00850", "07900", "12000", "-----" },
                Feed(form => form.Controls["rpm_label"].Text, "RPM=5", "RPM=42", "RPM=850", "RPM=7900", "RPM=12000", "RPM=0"));
        }

        [Fact]
        public void ShiftWarningColoursGearAbove85Percent()
        {
            // The first sample, at 0.9, is above the 0.85 threshold and gives red behind black
            // text. The second, at 0.5, gives the normal white on black.
            var colours = Feed(form => Tuple.Create(form.Controls["gear_label"].BackColor, form.Controls["gear_label"].ForeColor),
                "RPM=7000 ShiftIndicatorPct=0.9", "RPM=5000 ShiftIndicatorPct=0.5");
            Assert.Equal(new[] { Tuple.Create(Color.Red, Color.Black), Tuple.Create(Color.Black, Color.White) }, colours);
        }

        [Fact]
        public void GearShowsReverseNeutralOrNumberOnFormAndLcd()
        {
            // Each reading joins the form's gear label and UsbLcdDraw's static gearLcd, so both
            // must agree: -1 becomes R and 0 becomes N.
            Assert.Equal(new[] { "R R", "N N", "4 4" }, Feed(form => form.Controls["gear_label"].Text + " " + UsbLcdDraw.gearLcd, "Gear=-1", "Gear=0", "Gear=4"));
        }

        [Fact]
        public void PitIconReplacesSpeedOnTheDriversPitRoad()
        {
            // DriverCarIdx=1 picks the second pit-road entry. In the first sample that entry is
            // true, so the pit icon replaces the speed. In the second it is false, so the speed
            // comes back even though car 0 is on pit road.
            var shown = Feed(form => Tuple.Create(form.Controls["pit_icon"].Visible, form.Controls["speed_label"].Visible),
                "DriverCarIdx=1 CarIdxOnPitRoad=false,true", "DriverCarIdx=1 CarIdxOnPitRoad=true,false");
            Assert.Equal(new[] { Tuple.Create(true, false), Tuple.Create(false, true) }, shown);
        }

        [Fact]
        public void BestLapOfTheDriversCar()
        {
            // Only index 2, the driver's car, counts, and index 0's 61 s is ignored. 83.456 s
            // gives 1:23.456, 63.5 s gives 1:03.500, and 0 gives the placeholder.
            Assert.Equal(new[] { "1:23.456", "1:03.500", "-:--:----" },
                Feed(form => form.Controls["time_lap"].Text, "DriverCarIdx=2 CarIdxF2Time=61,0,83.456", "DriverCarIdx=2 CarIdxF2Time=61,0,63.5", "DriverCarIdx=2 CarIdxF2Time=61,0,0"));
        }

        [Fact]
        public void RpmBarHeightFollowsShiftIndicator()
        {
            // At 0.5 the bar is 2.08 * 50 = 104 px high, from y 106 to 209.
            var rows = Feed(form =>
            {
                using (var bitmap = new Bitmap(55, 215))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // The bar's drawing code is called directly on a bitmap of the bar's own 55 ×
                    // 215 size, so nothing depends on a real repaint.
                    form.Controls.OfType<RpmBar_Module>().Single().howToDraw(new PaintEventArgs(graphics, new Rectangle(0, 0, 55, 215)));
                    // Column 25 lies inside the bar, and only rows whose pixel is exactly red are
                    // counted.
                    return Enumerable.Range(0, 215).Where(y => bitmap.GetPixel(25, y).ToArgb() == Color.Red.ToArgb()).ToArray();
                }
            }, "ShiftIndicatorPct=0.5").Single();
            Assert.Equal(Enumerable.Range(106, 104), rows);
        }

        [Fact]
        public void LcdGearTakesTheShiftIndicatorInPercent()
        {
            // lcd is private, so it is read through reflection.
            var lcd = typeof(Form1).GetField("lcd", BindingFlags.NonPublic | BindingFlags.Instance);
            // The value is rounded because the float sample times 100 is not exactly 90 or 50 as a
            // double.
            Assert.Equal(new[] { 90.0, 50.0 }, Feed(form => Math.Round(((UsbLcdDraw)lcd.GetValue(form)).rpmLCD_height, 3), "ShiftIndicatorPct=0.9", "ShiftIndicatorPct=0.5"));
        }

        [Fact]
        public void DraggingGearLabelMovesTheWindow()
        {
            using (Form1 form = Start())
            {
                form.Show();
                form.SetDesktopLocation(50, 40);
                Control gear = form.Controls["gear_label"];
                // The press is 10 px inside the label and the move goes 30 px right and 20 px
                // down, so the window moves from (50, 40) to (80, 60).
                Mouse(gear, "OnMouseDown", gear.PointToScreen(new Point(10, 10)));
                Mouse(gear, "OnMouseMove", gear.PointToScreen(new Point(40, 30)));
                Assert.Equal(new Point(80, 60), form.DesktopLocation);
                Mouse(gear, "OnMouseUp", Cursor.Position);
                // After the button is released, a move must not drag the window any further.
                Mouse(gear, "OnMouseMove", new Point(300, 300));
                Assert.Equal(new Point(80, 60), form.DesktopLocation);
            }
        }

        [Fact]
        public void RpmBarDragStopsAtTheFrameEdgeAndDoubleClickTogglesFront()
        {
            using (Form1 form = Start())
            {
                form.Show();
                Control bar = form.Controls.OfType<RpmBar_Module>().Single();
                // The bar starts at (60, 20). Moving the pointer 10 px right and 5 px down puts it
                // at (70, 25).
                Mouse(bar, "OnMouseDown", new Point(200, 200));
                Mouse(bar, "OnMouseMove", new Point(210, 205));
                Assert.Equal(new Point(70, 25), bar.Location);
                // 35 px lower the bar would end at 275, past the frame's 270, so the drag ends.
                Mouse(bar, "OnMouseMove", new Point(210, 240));
                // The drag has already ended, so moving back within the frame leaves the bar where
                // it was.
                Mouse(bar, "OnMouseMove", new Point(215, 205));
                Assert.Equal(new Point(70, 25), bar.Location);

                Mouse(bar, "OnMouseDoubleClick", Cursor.Position);
                // Child index 0 is the front of the z-order; the second double-click sends the bar
                // to the back.
                Assert.Equal(0, form.Controls.GetChildIndex(bar));
                Mouse(bar, "OnMouseDoubleClick", Cursor.Position);
                Assert.Equal(form.Controls.Count - 1, form.Controls.GetChildIndex(bar));
            }
        }

        [Fact]
        public void CloseMarkStopsTelemetryAndClosesTheWindow()
        {
            int updates = 0;
            // The 60 samples take about a second to replay, so many are still unread when the
            // window closes on the first update.
            Form1 form = Start(Enumerable.Repeat("Gear=2", 60).ToArray());
            Run(form, () =>
            {
                if (updates++ == 0)
                {
                    // label1 is the close mark, and it is clicked from inside the first update.
                    Raise(form.Controls["label1"], "OnClick", EventArgs.Empty);
                }
            });
            int atClose = updates;
            // Messages are pumped for another half second after Application.Run returns, so any
            // update still posted would be counted.
            for (DateTime until = DateTime.Now.AddSeconds(0.5); DateTime.Now < until; Thread.Sleep(5))
            {
                Application.DoEvents();
            }
            Assert.True(form.IsDisposed);
            // An unchanged count shows that no TelemetryUpdated was raised after the close.
            Assert.Equal(atClose, updates);
        }

        /// <summary>
        /// Builds Form1 as Program does on its UI thread, fed through IRSDK_TELEMETRY with one
        /// sample a line; none leaves it unconnected.
        /// </summary>
        private static Form1 Start(params string[] samples)
        {
            string path = null;
            if (samples.Length > 0)
            {
                path = Path.GetTempFileName();
                File.WriteAllLines(path, samples);
            }
            Environment.SetEnvironmentVariable("IRSDK_TELEMETRY", path);
            // xunit runs each test under a context of its own, where Program's thread has WinForms'.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return new Form1();
        }

        /// <summary>
        /// Runs Form1 fed with the samples and reads it after each telemetry update.
        /// </summary>
        private static List<T> Feed<T>(Func<Form1, T> read, params string[] samples)
        {
            var seen = new List<T>();
            Form1 form = Start(samples);
            Run(form, () =>
            {
                seen.Add(read(form));
                // The form closes right after the last sample, so seen holds one reading per
                // sample.
                if (seen.Count == samples.Length)
                {
                    form.Close();
                }
            });
            return seen;
        }

        /// <summary>
        /// Runs Form1 as Program does until it is closed, calling onUpdate after each telemetry
        /// update. The rpm bar repaints without end, so Application.DoEvents would not return.
        /// </summary>
        private static void Run(Form1 form, Action onUpdate)
        {
            // wrapper is private, so the test subscribes to it through reflection.
            var wrapper = (SdkWrapper)typeof(Form1).GetField("wrapper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            wrapper.TelemetryUpdated += (sender, e) => onUpdate();
            // If not every sample arrives, the 10-second timer closes the form. Application.Run
            // then returns and the test fails on its counts instead of hanging.
            using (var timeout = new System.Windows.Forms.Timer { Interval = 10000, Enabled = true })
            {
                timeout.Tick += (sender, e) => form.Close();
                Application.Run(form);
            }
        }

        /// <summary>
        /// Moves the pointer to a screen point and raises a mouse event there on the control.
        /// </summary>
        private static void Mouse(Control control, string raise, Point screen)
        {
            Cursor.Position = screen;
            // MouseEventArgs carries coordinates relative to the control, while the pointer is set
            // in screen coordinates.
            Point local = control.PointToClient(screen);
            Raise(control, raise, new MouseEventArgs(MouseButtons.Left, 1, local.X, local.Y, 0));
        }

        /// <summary>
        /// Raises an event on the control through its protected On... method, as the control's
        /// own window messages do.
        /// </summary>
        private static void Raise(Control control, string raise, EventArgs e)
        {
            typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
