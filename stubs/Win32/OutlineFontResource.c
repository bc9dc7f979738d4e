/* Stand-in for OutlineFontResource.dll, the native library that hands the panel editor the outline font files its
   FreeType renderer draws with (WindOINV3.FontManager.Fonts.FontResourceReader). The renderer is not rebuilt
   (stubs/SharpFont), so the library holds no font: each loader answers false with no data, as for a font it lacks, and
   the editor goes on without outline fonts. Built into libOutlineFontResource.so beside the program by Win32.targets. */

static int NoFont(void **data, unsigned int *size)
{
    *data = 0;
    *size = 0;
    return 0;
}

int LoadFontResource_DSEG7ClassicMini_BoldItalic_TS(void **data, unsigned int *size)
{
    return NoFont(data, size);
}

int LoadFontResource_NotoSansCJK_Regular(void **data, unsigned int *size)
{
    return NoFont(data, size);
}

int LoadFontResource_mplus_1m_regular(void **data, unsigned int *size)
{
    return NoFont(data, size);
}
