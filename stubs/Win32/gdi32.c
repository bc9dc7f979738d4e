/* Stand-in for the gdi32.dll memory device context functions of Windows that the panel screen editor calls when it
   paints a whole screen (DrawScreen.Screen_Paint: CreateCompatibleDC, CreateCompatibleBitmap, SelectObject,
   DeleteObject, DeleteDC), so that its code runs under Mono on Linux. Windows is the host the program is written for
   and is not rebuilt. The handles are those Mono's System.Drawing (libgdiplus) takes: a bitmap handle is a libgdiplus
   bitmap (Image.FromHbitmap, GdipCreateBitmapFromHBITMAP, copies it), and a device context handle is what libgdiplus
   reads as one in Graphics.FromHdc (GdipCreateFromHDC): a graphics record whose type is "memory bitmap" gives a
   graphics over the record's image. A memory DC here is such a record, its image the bitmap selected into it, so the
   screen drawn on Graphics.FromHdc lands in the bitmap. No other drawing on a device context is done here: the pens,
   brushes, paths, lines, shapes, pixels and flood fill that the screen's shapes draw with (below) are answered as
   Windows answers a call it could not carry out, so the code that holds a Graphics' device context meanwhile goes on
   to release it.
   EnumFonts (the text manager's font list, and the check that a text's font is installed) lists the fonts installed
   on the machine, asked of fontconfig, as libgdiplus finds them. Built into libgdi32.so (linked with libgdiplus and
   fontconfig) by Win32.targets. */
#include <stddef.h>
#include <stdlib.h>
#include <string.h>
#include <fontconfig/fontconfig.h>

/* libgdiplus's flat API (the GDI+ functions of the same names). */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
int GdipDisposeImage(void *image);

#define PixelFormat32bppRGB 0x00022009

/* The fields libgdiplus 6.1 reads from a device context handle (its graphics record): the image at byte 88 and the
   kind of graphics at byte 96, 2 for a memory bitmap. The bytes ahead of them are the record's other fields, which it
   does not read for a memory bitmap. */
#define GraphicsMemoryBitmap 2

typedef struct MemoryDC
{
    char unread[88];
    void *image;
    int type;
    struct MemoryDC *next;
} MemoryDC;

_Static_assert(offsetof(MemoryDC, image) == 88 && offsetof(MemoryDC, type) == 96, "libgdiplus's graphics record");

typedef struct Bitmap
{
    void *image;
    struct Bitmap *next;
} Bitmap;

static MemoryDC *dcs;
static Bitmap *bitmaps;

/* The 1 by 1 bitmap a new memory DC holds until another is selected, as on Windows (a stock object: never deleted). */
static void *defaultBitmap;

static MemoryDC **FindDC(void *hdc)
{
    MemoryDC **dc;
    for (dc = &dcs; *dc != NULL && *dc != hdc; dc = &(*dc)->next)
    {
    }
    return dc;
}

static Bitmap **FindBitmap(void *hbitmap)
{
    Bitmap **bitmap;
    for (bitmap = &bitmaps; *bitmap != NULL && (*bitmap)->image != hbitmap; bitmap = &(*bitmap)->next)
    {
    }
    return bitmap;
}

/* A memory DC holding the default bitmap; the device given is not read, as every DC here draws in 32 bits. */
void *CreateCompatibleDC(void *hdc)
{
    MemoryDC *dc;
    if (defaultBitmap == NULL && GdipCreateBitmapFromScan0(1, 1, 0, PixelFormat32bppRGB, NULL, &defaultBitmap) != 0)
    {
        return NULL;
    }
    dc = calloc(1, sizeof(MemoryDC));
    if (dc == NULL)
    {
        return NULL;
    }
    dc->image = defaultBitmap;
    dc->type = GraphicsMemoryBitmap;
    dc->next = dcs;
    dcs = dc;
    return dc;
}

/* A 32-bit bitmap, black, as a new colour bitmap on Windows; NULL where the size is none. */
void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    Bitmap *bitmap = malloc(sizeof(Bitmap));
    if (bitmap == NULL)
    {
        return NULL;
    }
    if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppRGB, NULL, &bitmap->image) != 0)
    {
        free(bitmap);
        return NULL;
    }
    bitmap->next = bitmaps;
    bitmaps = bitmap;
    return bitmap->image;
}

/* Selects a bitmap into a memory DC and answers the one it held; NULL for any other DC or object, as Windows answers
   for handles that name none of its. */
void *SelectObject(void *hdc, void *object)
{
    MemoryDC *dc = *FindDC(hdc);
    void *old;
    if (dc == NULL || (object != defaultBitmap && *FindBitmap(object) == NULL))
    {
        return NULL;
    }
    old = dc->image;
    dc->image = object;
    return old;
}

/* Deletes a bitmap that no memory DC holds; FALSE for a bitmap still selected or a handle that is none of these. */
int DeleteObject(void *object)
{
    Bitmap **found = FindBitmap(object);
    Bitmap *bitmap = *found;
    MemoryDC *dc;
    if (bitmap == NULL)
    {
        return 0;
    }
    for (dc = dcs; dc != NULL; dc = dc->next)
    {
        if (dc->image == object)
        {
            return 0;
        }
    }
    *found = bitmap->next;
    GdipDisposeImage(bitmap->image);
    free(bitmap);
    return 1;
}

int DeleteDC(void *hdc)
{
    MemoryDC **found = FindDC(hdc);
    MemoryDC *dc = *found;
    if (dc == NULL)
    {
        return 0;
    }
    *found = dc->next;
    free(dc);
    return 1;
}

/* LOGFONT as Mono hands it over off Windows (CharSet.Auto is ANSI there: the face name in UTF-8). */
typedef struct
{
    int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
    unsigned char lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision, lfQuality,
        lfPitchAndFamily;
    char lfFaceName[32];
} LOGFONT;

#define RASTER_FONTTYPE 1
#define TRUETYPE_FONTTYPE 4

typedef int (*FONTENUMPROC)(const LOGFONT *font, const void *metric, int fontType, long lParam);

/* Calls the callback for each font installed: with no face name, one font of each family; with one, each font of
   that family (matched as fontconfig matches a family, case aside). The text metrics are not given (NULL): no caller
   reads them. Stops when the callback answers 0, and answers what it answered last; 0 where no font was found. */
int EnumFonts(void *hdc, const char *faceName, FONTENUMPROC callback, long lParam)
{
    FcPattern *pattern = FcPatternCreate();
    FcObjectSet *objects = FcObjectSetBuild(FC_FAMILY, FC_WEIGHT, FC_SLANT, FC_FONTFORMAT, FC_SCALABLE, NULL);
    FcFontSet *fonts;
    int i, j, called = 0, result = 0;
    if (faceName != NULL)
    {
        FcPatternAddString(pattern, FC_FAMILY, (const FcChar8 *)faceName);
    }
    fonts = FcFontList(NULL, pattern, objects);
    for (i = 0; fonts != NULL && i < fonts->nfont && (!called || result != 0); i++)
    {
        FcChar8 *family, *format = (FcChar8 *)"", *other;
        int weight = FC_WEIGHT_REGULAR, slant = FC_SLANT_ROMAN, scalable = FcTrue, listed = 0;
        LOGFONT font = { 0 };
        if (FcPatternGetString(fonts->fonts[i], FC_FAMILY, 0, &family) != FcResultMatch)
        {
            continue;
        }
        for (j = 0; faceName == NULL && j < i && !listed; j++)
        {
            listed = FcPatternGetString(fonts->fonts[j], FC_FAMILY, 0, &other) == FcResultMatch
                && strcmp((char *)other, (char *)family) == 0;
        }
        if (listed)
        {
            continue;
        }
        FcPatternGetInteger(fonts->fonts[i], FC_WEIGHT, 0, &weight);
        FcPatternGetInteger(fonts->fonts[i], FC_SLANT, 0, &slant);
        FcPatternGetString(fonts->fonts[i], FC_FONTFORMAT, 0, &format);
        FcPatternGetBool(fonts->fonts[i], FC_SCALABLE, 0, &scalable);
        font.lfWeight = FcWeightToOpenType(weight);
        font.lfItalic = slant != FC_SLANT_ROMAN;
        strncpy(font.lfFaceName, (char *)family, sizeof font.lfFaceName - 1);
        called = 1;
        result = callback(&font, NULL, strcmp((char *)format, "TrueType") == 0 || strcmp((char *)format, "CFF") == 0
            ? TRUETYPE_FONTTYPE : scalable ? 0 : RASTER_FONTTYPE, lParam);
    }
    if (fonts != NULL)
    {
        FcFontSetDestroy(fonts);
    }
    FcObjectSetDestroy(objects);
    FcPatternDestroy(pattern);
    return result;
}

/* No pen, brush or stock object is made: NULL, as Windows answers when it can make none. */
void *CreatePen(int style, int width, int color)
{
    return NULL;
}

void *CreateSolidBrush(int color)
{
    return NULL;
}

void *CreatePatternBrush(void *hbitmap)
{
    return NULL;
}

void *GetStockObject(int object)
{
    return NULL;
}

/* Nothing is drawn on a device context: 0 (no previous mode), FALSE, and CLR_INVALID for a pixel, as for a failed call. */
int SetROP2(void *hdc, int mode)
{
    return 0;
}

int MoveToEx(void *hdc, int x, int y, void *previous)
{
    return 0;
}

int LineTo(void *hdc, int x, int y)
{
    return 0;
}

int Rectangle(void *hdc, int left, int top, int right, int bottom)
{
    return 0;
}

int Ellipse(void *hdc, int left, int top, int right, int bottom)
{
    return 0;
}

int Arc(void *hdc, int left, int top, int right, int bottom, int xStart, int yStart, int xEnd, int yEnd)
{
    return 0;
}

int Pie(void *hdc, int left, int top, int right, int bottom, int xRadial1, int yRadial1, int xRadial2, int yRadial2)
{
    return 0;
}

int Polyline(void *hdc, const void *points, int count)
{
    return 0;
}

int Polygon(void *hdc, const void *points, int count)
{
    return 0;
}

int BeginPath(void *hdc)
{
    return 0;
}

int EndPath(void *hdc)
{
    return 0;
}

int StrokePath(void *hdc)
{
    return 0;
}

int ExtFloodFill(void *hdc, int x, int y, int color, int type)
{
    return 0;
}

int SetPixel(void *hdc, int x, int y, int color)
{
    return -1;
}

int GetPixel(void *hdc, int x, int y)
{
    return -1;
}
