/*
 * Hands out shared fonts for two fixed families, measured in pixels. Each combination of family,
 * size and weight is created once, and every later request returns the same cached Font object, so
 * callers should not dispose what they receive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace StripView
{
    static class FTFonts
    {
        static Dictionary<string, Font> s_fonts = new Dictionary<string, Font>();

        public static Font GetSansSerifFont(int size)
        {
            return GetSansSerifFont(size, false);
        }

        public static Font GetSansSerifFont(int size, bool bBold)
        {
            return GetFont("Microsoft Sans Serif", size, bBold);
        }

        public static Font GetCopperplateFont(int size, bool bBold)
        {
            return GetFont("Copperplate Gothic Bold", size, bBold);
        }

        static Font GetFont(string family, int size, bool bBold)
        {
            // Sizes below 4 are raised to 4 before the key is built, so a request for size 2
            // returns the same cached font as size 4.
            size = Math.Max(4, size);
            // The key joins family, size and an optional B, so Copperplate at size 12 bold gives
            // "Copperplate Gothic Bold|12B", and the regular weight omits the B.
            string sKey = String.Format("{0}|{1}{2}", family, size, bBold ? "B" : "");

            if (s_fonts.ContainsKey(sKey))
            {
                return s_fonts[sKey];
            }

            FontStyle fs = FontStyle.Regular;
            if (bBold)
            {
                fs = FontStyle.Bold;
            }

            Font font = new Font(family, size, fs, GraphicsUnit.Pixel);
            s_fonts.Add(sKey, font);
            return font;
        }
    }
}
