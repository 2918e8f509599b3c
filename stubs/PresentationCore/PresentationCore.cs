// Stand-in for WPF's PresentationCore, which Mono does not have: only the imaging types and members
// that UsbLcdDraw uses, and they draw nothing. Int32Rect, Rect and Point come from Mono's WindowsBase.
using System;
using System.Globalization;

namespace System.Windows
{
    public enum FlowDirection
    {
        LeftToRight,
        RightToLeft
    }
}

namespace System.Windows.Interop
{
    public static class Imaging
    {
        /// <summary>
        /// This ignores the bitmap and returns an empty source, unlike WPF, which converts the GDI
        /// bitmap.
        /// </summary>
        public static Media.Imaging.BitmapSource CreateBitmapSourceFromHBitmap(IntPtr bitmap, IntPtr palette, Int32Rect sourceRect, Media.Imaging.BitmapSizeOptions sizeOptions)
        {
            return new Media.Imaging.BitmapSource();
        }
    }
}

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }

    public abstract class Visual
    {
    }

    public class DrawingVisual : Visual
    {
        public DrawingContext RenderOpen()
        {
            return new DrawingContext();
        }
    }

    public class DrawingContext : IDisposable
    {
        public void DrawImage(ImageSource imageSource, Rect rectangle)
        {
        }

        public void DrawText(FormattedText formattedText, Point origin)
        {
        }

        public void Dispose()
        {
        }
    }

    public class FormattedText
    {
        public FormattedText(string textToFormat, CultureInfo culture, FlowDirection flowDirection, Typeface typeface, double emSize, Brush foreground)
        {
        }
    }

    public class Typeface
    {
        public Typeface(string typefaceName)
        {
        }
    }

    public class Brush
    {
    }

    public static class Brushes
    {
        public static Brush Red { get; } = new Brush();
        public static Brush White { get; } = new Brush();
    }

    public struct PixelFormat
    {
    }

    public static class PixelFormats
    {
        public static PixelFormat Pbgra32 { get; } = new PixelFormat();
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource : ImageSource
    {
        /// <summary>
        /// This leaves the pixels array unchanged, unlike WPF, which fills it from the bitmap.
        /// </summary>
        public void CopyPixels(Int32Rect sourceRect, Array pixels, int stride, int offset)
        {
        }
    }

    public class BitmapFrame : BitmapSource
    {
        public static BitmapFrame Create(BitmapSource source)
        {
            return new BitmapFrame();
        }
    }

    public class RenderTargetBitmap : BitmapSource
    {
        public RenderTargetBitmap(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat)
        {
        }

        /// <summary>
        /// This draws nothing, unlike WPF, which renders the visual into the bitmap.
        /// </summary>
        public void Render(Visual visual)
        {
        }
    }

    public abstract class BitmapDecoder
    {
    }

    public class BitmapSizeOptions
    {
        public static BitmapSizeOptions FromEmptyOptions()
        {
            return new BitmapSizeOptions();
        }
    }
}
