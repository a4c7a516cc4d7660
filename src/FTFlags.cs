/*
 * Finds the PNG files in one folder once, at construction, keyed by file name without extension
 * and ignoring case, so "fra" finds FRA.png. Images are read from disk only when first asked for.
 * A missing folder leaves no names, and every lookup then gives null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace StripView
{
    /// <summary>
    /// Country flags: one image file per country code (e.g. Flags\FRA.png) beside the program.
    /// </summary>
    class FTFlags
    {
        /// <summary>
        /// Built once, from the Flags folder under the program's base directory, when the class is
        /// first used.
        /// </summary>
        public static readonly FTFlags Flags = new FTFlags(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Flags"));

        private readonly Dictionary<string, string> m_files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Image> m_images = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        public FTFlags(string folder)
        {
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.png"))
                {
                    m_files[Path.GetFileNameWithoutExtension(file)] = file;
                }
            }
        }

        public string[] GetLargeFlagNames()
        {
            return m_files.Keys.OrderBy(name => name).ToArray();
        }

        /// <summary>
        /// Null for an empty or unknown code. Images are loaded once and shared.
        /// </summary>
        public Image GetLargeFlag(string code)
        {
            string file;
            if (string.IsNullOrEmpty(code) || !m_files.TryGetValue(code, out file))
            {
                return null;
            }
            Image img;
            if (!m_images.TryGetValue(code, out img))
            {
                // Image.FromFile keeps the file locked while the image lives. A file it can't read
                // throws here and nothing is cached, so the next call tries again.
                img = Image.FromFile(file);
                m_images.Add(code, img);
            }
            return img;
        }
    }
}
