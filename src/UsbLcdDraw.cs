/*
 * Renders one 480x272 frame for the USB LCD with WPF: the background image and the gear string in
 * 90-point bold go into a Pbgra32 bitmap. Its pixels are copied into the shared
 * UsbD480Wrapper.pixels buffer and sent with DrawRect. The display state lives in UsbD480Wrapper's
 * static fields, so openDisplay must run before updateLcd or setBrightness, and closeDisplay ends
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media;
using BitmapDecoder = System.Windows.Media.Imaging.BitmapDecoder;
using BitmapFrame = System.Windows.Media.Imaging.BitmapFrame;

namespace TreeXtractor
{
    public class UsbLcdDraw
    {
        public System.Drawing.Bitmap wall;
        public System.Windows.Media.Imaging.BitmapSource sfondoImageSource;
        public static string gearLcd = "G";
        /// <summary>
        /// Form1 sets rpmLCD_height to the shift indicator in percent on each telemetry update, so
        /// the gear is drawn in red past 85 and in white below.
        /// </summary>
        public double rpmLCD_height = 0.00, rpmLCD = 0.00;


        public UsbLcdDraw()
        {
            wall = TreeXtractor.Properties.Resources.sfondo;
            // The background is turned into a WPF source once, taking the 480x272 region from its
            // top-left corner, so each frame only has to draw it.
            sfondoImageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(wall.GetHbitmap(), IntPtr.Zero, new System.Windows.Int32Rect(0, 0, 480, 272), System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }

        public void updateLcd()
        {
            var drawingVisual = new DrawingVisual();

            using (var drawingContext = drawingVisual.RenderOpen())
            {
                drawingContext.DrawImage(sfondoImageSource, new System.Windows.Rect(0, 0, 480, 272));
                FormattedText fGear;
                if (rpmLCD_height > 85)
                {
                    fGear = new FormattedText(gearLcd, System.Globalization.CultureInfo.GetCultureInfo("en-us"), System.Windows.FlowDirection.LeftToRight, new Typeface("Arial Bold"), 90, System.Windows.Media.Brushes.Red);
                }
                else
                {
                    fGear = new FormattedText(gearLcd, System.Globalization.CultureInfo.GetCultureInfo("en-us"), System.Windows.FlowDirection.LeftToRight, new Typeface("Arial Bold"), 90, System.Windows.Media.Brushes.White);
                }
                drawingContext.DrawText(fGear, new System.Windows.Point(210, 80));
            }

            // At 96 DPI one WPF unit is one pixel, so the 480x272 drawing fills the bitmap
            // exactly.
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(480, 272, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);

            var frame = System.Windows.Media.Imaging.BitmapFrame.Create(bitmap);
            // The stride is 480*4 = 1920 bytes per row, and the buffer holds 480*272 = 130560
            // values of one 32-bit pixel each, so a frame fills it exactly.
            frame.CopyPixels(new System.Windows.Int32Rect(0, 0, 480, 272), UsbD480Wrapper.pixels, 480 * 4, 0);

            // Pbgra32 stores each pixel's bytes as blue, green, red, alpha, which is the order
            // PF_BGRA32 names.
            UsbD480Wrapper.USBD480_DrawRect(ref UsbD480Wrapper.disp, UsbD480Wrapper.pixels, 0, 0, 480, 272, UsbD480Wrapper.PIXEL_FORMAT.PF_BGRA32);
        }

        public int openDisplay()
        {
            UsbD480Wrapper.disp = new UsbD480Wrapper.DisplayInfo();
            UsbD480Wrapper.displayNumber = UsbD480Wrapper.USBD480_GetNumberOfDisplays();
            // Only display index 0 is configured and opened, whatever count was returned above.
            UsbD480Wrapper.lcdConfig = UsbD480Wrapper.USBD480_GetDisplayConfiguration(0, ref UsbD480Wrapper.disp);
            return UsbD480Wrapper.USBD480_Open(ref UsbD480Wrapper.disp, 0);
        }

        public void closeDisplay() { UsbD480Wrapper.USBD480_Close(ref UsbD480Wrapper.disp); }

        public void setBrightness(uint bright) { UsbD480Wrapper.USBD480_SetBrightness(ref UsbD480Wrapper.disp, bright); }

    }
}
