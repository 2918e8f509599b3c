/* Stand-in for the USBD480 LCD's native library (USBD480_lib.dll): no device is driven. It reports
   one 480x272 display, accepts each call, returns 0 and prints one line a call to stderr. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* The layout of UsbD480Wrapper.DisplayInfo: ANSI chars are one byte each. */
typedef struct
{
    uint32_t Width;
    uint32_t Height;
    uint32_t PixelFormat;
    char Name[32];
    char SerialNumber[16];
    uint32_t Handle;
    uint32_t Version;
} DisplayInfo;

int32_t USBD480_GetNumberOfDisplays(void)
{
    fprintf(stderr, "USBD480_GetNumberOfDisplays\n");
    return 1;
}

int32_t USBD480_GetDisplayConfiguration(uint32_t index, DisplayInfo *di)
{
    fprintf(stderr, "USBD480_GetDisplayConfiguration index=%u\n", index);
    memset(di, 0, sizeof *di);
    di->Width = 480;
    di->Height = 272;
    strcpy(di->Name, "USBD480 stand-in");
    return 0;
}

int32_t USBD480_Open(DisplayInfo *di, uint32_t flags)
{
    fprintf(stderr, "USBD480_Open %ux%u flags=%u\n", di->Width, di->Height, flags);
    return 0;
}

int32_t USBD480_Close(DisplayInfo *di)
{
    fprintf(stderr, "USBD480_Close %ux%u\n", di->Width, di->Height);
    return 0;
}

int32_t USBD480_SetBrightness(DisplayInfo *di, uint32_t brightness)
{
    fprintf(stderr, "USBD480_SetBrightness %u\n", brightness);
    return 0;
}

int32_t USBD480_DrawRect(DisplayInfo *di, uint32_t *fb, uint32_t x, uint32_t y, uint32_t width, uint32_t height, int32_t pf)
{
    fprintf(stderr, "USBD480_DrawRect x=%u y=%u width=%u height=%u pf=%d\n", x, y, width, height, pf);
    return 0;
}
