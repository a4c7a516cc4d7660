/*
 * Keeps the display settings in memory and writes them to, or reads them from, one XML file per
 * instance inside a data directory. Load always returns an object: it starts from the
 * constructor's defaults and overwrites only the values it can read, and it returns early with
 * untouched defaults if the file is missing, unreadable, lacks the root element, or has a
 * different version. Load also records the directory and instance number, and Save later reuses
 * them to rebuild the same file path. Ad files and mini views are written and read as nested lists
 * after the flat settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using log4net;

namespace StripView
{
	/// <summary>
	/// Persistent application state.
	/// </summary>
	internal class AppState
	{
		/// <summary>
		/// Private, so instances come only from Load; these values stand whenever the file or one
		/// of its elements is missing or cannot be parsed.
		/// </summary>
		private AppState()
		{
			this.Language = "en-US";
			this.RunMode = "Single";
			this.SerialPort = "";
			this.Protocol = SerialProtocol.CommonSwissTiming30;
			this.CyranoStrip = "";
			// Both Cyrano ports start at the broadcaster's port constant, but CyranoForwardPort is
			// not set here and so stays 0 until loaded.
			this.CyranoPort = FencingTime.Cyrano.CyranoMulticastBroadcaster.kBroadcastPort;
			this.WatchModeSerialPort = "";
			this.WatchModeProtocol = SerialProtocol.CommonSwissTiming30;
			this.WatchModeCyranoPort = FencingTime.Cyrano.CyranoMulticastBroadcaster.kBroadcastPort;
			this.WatchModeForwardPort = 0;
			this.SideMode = StripView.SideMode.Both;
			this.ScreenIndex = -1;
			this.BannerText = "";
			this.LogoFile = "";
			this.LeftName = "";
			this.LeftCountry = "";
			this.LeftPhotoFile = "";
			this.RightName = "";
			this.RightCountry = "";
			this.RightPhotoFile = "";
			this.MirrorMode = false;
			this.ShowClock = true;
			this.ShowLights = true;
			this.ShowScores = true;
			this.EnableAds = true;
			this.AdIdleMins = 10;
			this.AdRotateSeconds = 5;
			// Both lists are created here and never replaced, because their setters are private;
			// Load appends to them and callers change their contents in place.
			this.AdFiles = new List<string>();
			this.MiniViews = new List<MiniViewInfo>();
		}

		public string Language { get; set; }
		public string RunMode { get; set; }
		public string SerialPort { get; set; }
		public SerialProtocol Protocol { get; set; }
		public string CyranoStrip { get; set; }
		public int CyranoPort { get; set; }
		public int CyranoForwardPort { get; set; }
		public string WatchModeSerialPort { get; set; }
		public SerialProtocol WatchModeProtocol { get; set; }
		public int WatchModeCyranoPort { get; set; }
		public int WatchModeForwardPort { get; set; }
		public int ScreenIndex { get; set; }
		public SideMode SideMode { get; set; }
		public string BannerText { get; set; }
		public string LogoFile { get; set; }
		public string LeftName { get; set; }
		public string LeftCountry { get; set; }
		public string LeftPhotoFile { get; set; }
		public string RightName { get; set; }
		public string RightCountry { get; set; }
		public string RightPhotoFile { get; set; }
		public bool MirrorMode { get; set; }
		public bool ShowClock { get; set; }
		public bool ShowLights { get; set; }
		public bool ShowScores { get; set; }
		public string FTSDMHost { get; set; }
		public string FTSDMStrip { get; set; }
		public bool EnableAds { get; set; }
		public int AdIdleMins { get; set; }
		public int AdRotateSeconds { get; set; }
		public IList<string> AdFiles { get; private set; }
		public IList<MiniViewInfo> MiniViews { get; private set; }

		/// <summary>
		/// Writes every setting as a child element of one root and overwrites the instance's file;
		/// any failure is logged as a warning and not rethrown.
		/// </summary>
		public void Save()
		{
			// Uses the same name pattern as Load, so instance 2 writes AlvaBex2.xml in the
			// directory Load recorded.
			string path = Path.Combine(m_appDataPath, String.Format("AlvaBex{0}.xml", m_instanceNum));
			XmlTextWriter w = null;
			try
			{
				w = new XmlTextWriter(path, System.Text.Encoding.Default);
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
					// Children are written without a prefix and so share the root's namespace;
					// Load relies on this for both its XPath queries and its switch on node names.
					w.WriteStartElement("StripViewData", "http://www.fencingtime.com");
					// Writes only Major and Minor, giving "1.0", which Load turns back into a
					// Version equal to kConfigFileVersion.
					w.WriteAttributeString("version", String.Format("{0}.{1}", kConfigFileVersion.Major, kConfigFileVersion.Minor));

					w.WriteElementString("Language", this.Language);
					w.WriteElementString("RunMode", this.RunMode);
					w.WriteElementString("SerialPort", this.SerialPort);
					w.WriteElementString("Protocol", this.Protocol.ToString());
					w.WriteElementString("CyranoStrip", this.CyranoStrip);
					w.WriteElementString("CyranoPort", this.CyranoPort.ToString());
					w.WriteElementString("CyranoForwardPort", this.CyranoForwardPort.ToString());
					w.WriteElementString("ScreenIndex", this.ScreenIndex.ToString());
					w.WriteElementString("SideMode", this.SideMode.ToString());
					w.WriteElementString("BannerText", this.BannerText);
					w.WriteElementString("LogoFile", this.LogoFile);
					w.WriteElementString("LeftName", this.LeftName);
					w.WriteElementString("LeftCountry", this.LeftCountry);
					w.WriteElementString("LeftPhotoFile", this.LeftPhotoFile);
					w.WriteElementString("RightName", this.RightName);
					w.WriteElementString("RightCountry", this.RightCountry);
					w.WriteElementString("RightPhotoFile", this.RightPhotoFile);
					w.WriteElementString("MirrorMode", this.MirrorMode.ToString());
					w.WriteElementString("ShowClock", this.ShowClock.ToString());
					w.WriteElementString("ShowLights", this.ShowLights.ToString());
					w.WriteElementString("ShowScores", this.ShowScores.ToString());

					w.WriteElementString("WatchModeSerialPort", this.WatchModeSerialPort);
					w.WriteElementString("WatchModeProtocol", this.WatchModeProtocol.ToString());
					w.WriteElementString("WatchModeCyranoPort", this.WatchModeCyranoPort.ToString());
					w.WriteElementString("WatchModeForwardPort", this.WatchModeForwardPort.ToString());

					w.WriteElementString("EnableAds", this.EnableAds.ToString());
					w.WriteElementString("AdIdleMins", this.AdIdleMins.ToString());
					w.WriteElementString("AdRotateSeconds", this.AdRotateSeconds.ToString());

					w.WriteElementString("FTSDMHost", this.FTSDMHost);
					w.WriteElementString("FTSDMStrip", this.FTSDMStrip);

					// The lists come after all flat elements; Load's switch ignores these two
					// element names and reads them through separate XPath queries.
					w.WriteStartElement("AdFiles");
						foreach (string file in this.AdFiles)
						{
							w.WriteElementString("File", file);
						}
					w.WriteEndElement();

					w.WriteStartElement("MiniViews");
						foreach (MiniViewInfo view in this.MiniViews)
						{
							w.WriteStartElement("MiniView");
							w.WriteAttributeString("stripNum", view.StripNum);
							w.WriteAttributeString("name", view.DisplayName);
							w.WriteAttributeString("x", view.ViewX.ToString());
							w.WriteAttributeString("y", view.ViewY.ToString());
							w.WriteAttributeString("w", view.Width.ToString());
							w.WriteAttributeString("h", view.Height.ToString());
							w.WriteAttributeString("horiz", view.IsHorizontal.ToString());
							w.WriteAttributeString("invert", view.Invert.ToString());
							w.WriteAttributeString("mirror", view.Mirror.ToString());
							w.WriteAttributeString("hideFrame", view.HideFrame.ToString());
							w.WriteAttributeString("hideLights", view.HideLights.ToString());
							w.WriteAttributeString("hideStatus", view.HideStatus.ToString());
							w.WriteAttributeString("hideClock", view.HideClock.ToString());
							w.WriteAttributeString("blueBG", view.BlueBackground.ToString());
							// horizMode is written only for horizontal views, which matches Load
							// reading it only when horiz is true.
							if (view.IsHorizontal)
							{
								w.WriteAttributeString("horizMode", view.HorizMode.ToString());
							}
							w.WriteEndElement();
						}
					w.WriteEndElement();

				w.WriteEndElement(); // StripViewData
			}
			catch (Exception e)
			{
				// If the writer could not be created, w is still null here and the finally block
				// skips it.
				s_log.WarnFormat("Error saving config file '{0}':\n{1}", path, e.Message);
			}
			finally
			{
				// Flush and Close run even after a failure partway through, so whatever was
				// written is released along with the file handle.
				if (w != null)
				{
					w.Flush();
					w.Close();
				}
			}
		}

		/// <summary>
		/// Builds defaults first, then applies the file on top of them; the caller gets a usable
		/// object in every case, with the file's values only where they parsed.
		/// </summary>
		public static AppState Load(string appDataPath, int instanceNum)
		{
			AppState state = new AppState();
			// Set before any early return, so a later Save writes to this path even when the file
			// was missing or rejected.
			state.m_appDataPath = appDataPath;
			state.m_instanceNum = instanceNum;
			string path = Path.Combine(appDataPath, String.Format("AlvaBex{0}.xml", instanceNum));
			if (!File.Exists(path))
			{
				return state;
			}

			XmlDocument doc = new XmlDocument();
			try
			{
				// Malformed XML or an unreadable file lands in the catch and yields the defaults.
				doc.Load(path);
			}
			catch (Exception e)
			{
				s_log.WarnFormat("Error loading config file '{0}':\n{1}", path, e.Message);
				return state;
			}

			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("ft", "http://www.fencingtime.com");
			// The root must be in the namespace Save uses, bound here to the prefix ft; a root
			// without that namespace is treated as not found.
			XmlNode root = doc.SelectSingleNode("/ft:StripViewData", ns);
			if (root == null)
			{
				s_log.WarnFormat("Error loading config file '{0}': StripViewData root node not found", path);
				return state;
			}

			try
			{
				// Check the version first.
				if (root.Attributes == null || root.Attributes["version"] == null)
				{
					s_log.Warn("Error loading config file: Missing version attribute");
					return state;
				}

				// A value that is not a valid version string throws and reaches the catch below,
				// which logs the same missing-attribute message.
				Version ver = new Version(root.Attributes["version"].Value);
				// The match must be exact: a file versioned "1.0.0" parses as 1.0.0, which differs
				// from 1.0 because Build is 0 rather than undefined, so the whole file is ignored.
				if (ver != kConfigFileVersion)
				{
					s_log.WarnFormat("Error loading config file: Versions differ (want {0}.{1}, found {2}.{3})",
						kConfigFileVersion.Major, kConfigFileVersion.Minor, ver.Major, ver.Minor);
					return state;
				}
			}
			catch
			{
				// Reached by any exception in the version check, including a malformed version
				// string.
				s_log.Warn("Error loading config file: Missing version attribute");
				return state;
			}

			// Only direct children of the root are examined; element names with no case are
			// skipped, and a later duplicate overwrites an earlier one.
			foreach (XmlNode node in root.ChildNodes)
			{
				string value = node.InnerText;
				switch (node.Name)
				{
					case "Language": state.Language = value; break;
					case "RunMode": state.RunMode = value; break;
					case "SerialPort": state.SerialPort = value; break;
					// Enum.Parse takes the name that Save wrote with ToString.
					case "Protocol": state.Protocol = (SerialProtocol)Enum.Parse(typeof(SerialProtocol), value); break;
					case "CyranoStrip": state.CyranoStrip = value; break;

					case "CyranoPort":
					{
						int port;
						// Numeric and boolean settings use TryParse, so text such as "abc" leaves
						// the default in place instead of failing the load.
						if (int.TryParse(value, out port))
							state.CyranoPort = port;
						break;
					}

					case "CyranoForwardPort":
					{
						int port;
						if (int.TryParse(value, out port))
							state.CyranoForwardPort = port;
						break;
					}

					case "WatchModeSerialPort": state.WatchModeSerialPort = value; break;
					case "WatchModeProtocol": state.WatchModeProtocol = (SerialProtocol)Enum.Parse(typeof(SerialProtocol), value); break;

					case "WatchModeCyranoPort":
					{
						int port;
						if (int.TryParse(value, out port))
							state.WatchModeCyranoPort = port;
						break;
					}

					case "WatchModeForwardPort":
					{
						int port;
						if (int.TryParse(value, out port))
							state.WatchModeForwardPort = port;
						break;
					}

					case "ScreenIndex":
					{
						int index;
						if (int.TryParse(value, out index))
							state.ScreenIndex = index;
						break;
					}

					case "SideMode": state.SideMode = (SideMode)Enum.Parse(typeof(StripView.SideMode), value); break;
					case "BannerText": state.BannerText = value; break;
					case "LogoFile": state.LogoFile = value; break;
					case "LeftName": state.LeftName = value; break;
					case "LeftCountry": state.LeftCountry = value; break;
					case "LeftPhotoFile": state.LeftPhotoFile = value; break;
					case "RightName": state.RightName = value; break;
					case "RightCountry": state.RightCountry = value; break;
					case "RightPhotoFile": state.RightPhotoFile = value; break;

					case "MirrorMode":
					{
						bool mirror;
						if (bool.TryParse(value, out mirror))
							state.MirrorMode = mirror;
						break;
					}

					case "ShowClock":
					{
						bool show;
						if (bool.TryParse(value, out show))
							state.ShowClock = show;
						break;
					}

					case "ShowLights":
					{
						bool show;
						if (bool.TryParse(value, out show))
							state.ShowLights = show;
						break;
					}

					case "ShowScores":
					{
						bool show;
						if (bool.TryParse(value, out show))
							state.ShowScores = show;
						break;
					}

					case "EnableAds":
					{
						bool enable;
						if (bool.TryParse(value, out enable))
							state.EnableAds = enable;
						break;
					}

					case "AdIdleMins":
					{
						int minutes;
						if (int.TryParse(value, out minutes))
							state.AdIdleMins = minutes;
						break;
					}

					case "AdRotateSeconds":
					{
						int seconds;
						if (int.TryParse(value, out seconds))
							state.AdRotateSeconds = seconds;
						break;
					}

					case "FTSDMHost": state.FTSDMHost = value; break;
					case "FTSDMStrip": state.FTSDMStrip = value; break;
				}
			}

			// Each File element adds one entry in document order, after anything already in the
			// list.
			XmlNodeList adNodes = root.SelectNodes("//ft:AdFiles/ft:File", ns);
			if (adNodes != null)
			{
				foreach (XmlNode adNode in adNodes)
				{
					state.AdFiles.Add(adNode.InnerText);
				}
			}

			XmlNodeList miniViewNodes = root.SelectNodes("//ft:MiniViews/ft:MiniView", ns);
			if (miniViewNodes != null)
			{
				foreach (XmlNode miniViewNode in miniViewNodes)
				{
					MiniViewInfo view = new MiniViewInfo();
					// Each entry is parsed inside its own try, so one entry with a missing
					// required attribute (stripNum, name, x, y, w, h, horiz) is skipped while the
					// others still load.
					if (miniViewNode.Attributes != null)
					{
						try
						{
							view.StripNum = miniViewNode.Attributes["stripNum"].Value;
							view.DisplayName = miniViewNode.Attributes["name"].Value;
							view.ViewX = int.Parse(miniViewNode.Attributes["x"].Value);
							view.ViewY = int.Parse(miniViewNode.Attributes["y"].Value);
							view.Width = int.Parse(miniViewNode.Attributes["w"].Value);
							view.Height = int.Parse(miniViewNode.Attributes["h"].Value);
							view.IsHorizontal = bool.Parse(miniViewNode.Attributes["horiz"].Value);

							// horizMode is required only for horizontal views; if it is absent,
							// reading Value throws and the entry is skipped.
							if (view.IsHorizontal)
							{
								string horizMode = miniViewNode.Attributes["horizMode"].Value;
								// The short values RedFront, GreenFront, RedBack and GreenBack are
								// mapped to their Name forms before parsing, so both spellings
								// give the same mode.
								if (horizMode == "RedFront") horizMode = "RedNameFront";
								if (horizMode == "GreenFront") horizMode = "GreenNameFront";
								if (horizMode == "RedBack") horizMode = "RedNameBack";
								if (horizMode == "GreenBack") horizMode = "GreenNameBack";
								view.HorizMode = (HorizMode)Enum.Parse(typeof(HorizMode), horizMode);
							}

							// These flags are optional: when an attribute is absent, the view
							// keeps the value MiniViewInfo starts with.
							if (miniViewNode.Attributes["hideFrame"] != null)
							{
								view.HideFrame = bool.Parse(miniViewNode.Attributes["hideFrame"].Value);
							}
							if (miniViewNode.Attributes["invert"] != null)
							{
								view.Invert = bool.Parse(miniViewNode.Attributes["invert"].Value);
							}
							if (miniViewNode.Attributes["mirror"] != null)
							{
								view.Mirror = bool.Parse(miniViewNode.Attributes["mirror"].Value);
							}
							if (miniViewNode.Attributes["hideLights"] != null)
							{
								view.HideLights = bool.Parse(miniViewNode.Attributes["hideLights"].Value);
							}
							if (miniViewNode.Attributes["hideClock"] != null)
							{
								view.HideClock = bool.Parse(miniViewNode.Attributes["hideClock"].Value);
							}
							if (miniViewNode.Attributes["hideStatus"] != null)
							{
								view.HideStatus = bool.Parse(miniViewNode.Attributes["hideStatus"].Value);
							}
							if (miniViewNode.Attributes["blueBG"] != null)
							{
								view.BlueBackground = bool.Parse(miniViewNode.Attributes["blueBG"].Value);
							}

							// Added only after every attribute parsed, so a partly read view never
							// enters the list.
							state.MiniViews.Add(view);
						}
						catch (Exception e)
						{
							// An entry with a missing or unreadable attribute is left out; the rest of
							// the file still loads.
							s_log.WarnFormat("Error loading config file: MiniView entry skipped:\n{0}", e.Message);
						}
					}
				}
			}

			return state;
		}

		/// <summary>
		/// Save writes this version and Load requires it to be matched exactly.
		/// </summary>
		private static readonly Version kConfigFileVersion = new Version(1, 0);

		/// <summary>
		/// Filled by Load and used by Save to rebuild the file name.
		/// </summary>
		private string m_appDataPath;
		private int m_instanceNum;

		private static readonly ILog s_log = LogManager.GetLogger(typeof(AppState));
	}
}
