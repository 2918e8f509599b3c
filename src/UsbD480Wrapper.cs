using System;
using System.Runtime.InteropServices;


namespace TreeXtractor
{
    //definizione wrapper libreria
    public static class UsbD480Wrapper
    {
        /// <summary>
        /// The field order and sizes must match the native struct, because it is passed by ref to
        /// every library call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DisplayInfo
        {
            UInt32 Width;	    //!< Width of LCD panel in pixels.
            UInt32 Height;	    //!< Height of LCD panel in pixels.
            UInt32 PixelFormat;	//!< Pixel format of UStdLcdPanel::framebuffer.
            /// <summary>
            /// The fixed-length arrays are laid out inline. Changing SizeConst shifts Handle and
            /// Version.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            char[] Name;		//!< Name of display.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            char[] SerialNumber;//!< Serial number of display.
            UInt32 Handle;	    //!< Handle of display.
            UInt32 Version;	    //!< Version of display.
        }

        public static DisplayInfo disp;
        public static int displayNumber = 0, lcdConfig = 0;
        /// <summary>
        /// 130560 is 480*272, one 32-bit pixel for each dot of the panel. UsbLcdDraw fills it one
        /// full frame at a time.
        /// </summary>
        public static uint[] pixels = new uint[130560];
        public static int height = 0;

        /// <summary>
        /// The member order sets the integer values that the native library receives, so members
        /// must not be reordered or added in the middle.
        /// </summary>
        public enum PIXEL_FORMAT
        {
            PF_1BPP,		//!< 1 Bit Per Pixel, where 1 is white.
            PF_1BPP_DS,		//!< 1 Bit Per Pixel, where 1 is white and the MSBs first followed by the LSBs.
            PF_2BPP,		//!< 2 Bits Per Pixel, shade of gray.
            PF_4BPP,		//!< 4 Bits Per Pixel, shade of gray.
            PF_8BPP,		//!< 8 Bits Per Pixel, shade of gray.
            PF_16BPP_RGB565,//!< 16 Bits Per Pixel.
            PF_16BPP_BGR565,//!< 16 Bits Per Pixel. Color components reversed.
            PF_32BPP,	    //!< 32 Bits Per Pixel (undefined).
            PF_RGB565,	    //!< alias for 16BPP_RGB565.
            PF_BGR565,	    //!< alias for 16BPP_BGR565.
            PF_RGBA32,	    //!< 32 Bits Per Pixel. Colors order is Red, Green, Blue, Alpha.
            PF_BGRA32 	    //!< 32 Bits Per Pixel. Colors order is Blue, Green, Red, Alpha.
        }

        /// <summary>
        /// The DLL must be found at run time. A missing file throws DllNotFoundException on the
        /// first call.
        /// </summary>
        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_GetNumberOfDisplays();

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_GetDisplayConfiguration(UInt32 index, ref DisplayInfo di);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_Open(ref DisplayInfo di, UInt32 flags);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_Close(ref DisplayInfo di);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_DrawFullScreenRGBA32(ref DisplayInfo di, UInt32[] fb);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_DrawFullScreenBGRA32(ref DisplayInfo di, UInt32[] fb);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_DrawRect(ref DisplayInfo di, UInt32[] fb, UInt32 x, UInt32 y, UInt32 width, UInt32 height, PIXEL_FORMAT pf);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_DrawLine(ref DisplayInfo di, UInt32[] fb, UInt32 pos, UInt32 size, PIXEL_FORMAT pf);

        [DllImport("USBD480_lib.dll")]
        public static extern Int32 USBD480_SetBrightness(ref DisplayInfo di, UInt32 brightness);
    }
}
