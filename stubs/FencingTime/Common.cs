// Stand-in for the maker's FencingTime.Common library, which no package registry serves:
// only the members that StripView calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace FencingTime.Common
{
    /// <summary>
    /// Lists en-US plus each subfolder culture holding StripView.resources.dll, and gives the
    /// thread's UI culture, a major.minor version text and the OS version text.
    /// </summary>
    public static class CultureManager
    {
        /// <summary>
        /// en-US, plus each culture whose satellite StripView.resources.dll sits beside the program.
        /// </summary>
        public static IEnumerable<CultureInfo> GetAvailableCultures()
        {
            yield return new CultureInfo("en-US");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string sub in Directory.GetDirectories(dir))
            {
                if (!File.Exists(Path.Combine(sub, "StripView.resources.dll")))
                    continue;
                CultureInfo culture;
                try
                {
                    culture = new CultureInfo(Path.GetFileName(sub));
                }
                catch (CultureNotFoundException)
                {
                    continue;
                }
                if (culture.Name != "en-US")
                    yield return culture;
            }
        }

        public static CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }
    }

    public static class VersionFormatter
    {
        public static string Format(Version version)
        {
            return string.Format("{0}.{1}", version.Major, version.Minor);
        }
    }

    public static class WinVer
    {
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
