using System;
using System.IO;
using System.Windows.Forms;


using FencingTime;
using FencingTime.Cyrano;
using FencingTime.Common;

using log4net;

namespace StripView
{
	/////////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Custom pattern converter that inserts the common application data path.
	/// </summary>
	public class AppDataPatternConverter : log4net.Util.PatternConverter
	{
		/// <summary>
		/// Writes the machine-wide application data folder rather than a per-user one, so every
		/// account resolves the same log location.
		/// </summary>
		protected override void Convert(TextWriter writer, object state)
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			writer.Write(path);
		}
	}
}
