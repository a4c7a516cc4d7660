/*
 * Starts the application and allows at most two copies at once, using two named system-wide
 * mutexes; which one this process owns makes it instance 1 or 2. It then sets up the per-version
 * data folder and logging, loads the saved AppState for that instance, shows the mode dialog, and
 * runs either the multi-strip or the single-strip main form according to the chosen mode. The
 * state is saved after the message loop ends, even when the dialog was cancelled, and the finally
 * block releases the mutex this process holds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using log4net;
using FencingTime.Common;

[assembly: log4net.Config.XmlConfigurator(Watch = true)]

namespace StripView
{
    internal static class Program
    {
        /// <summary>
        /// Startup logger; the assembly attribute above loads the logging configuration and reloads
        /// it when its file changes.
        /// </summary>
        private static ILog s_log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool bCreatedNew;
            // The Global prefix makes the name visible across user sessions; with initiallyOwned
            // true, this process owns the mutex only if this call created it.
            var mutex1 = new Mutex(true, @"Global\StripViewMutex1", out bCreatedNew);
            Mutex mutex2 = null;
            int instanceNum;
            if (bCreatedNew == false)
            {   // first instance already exists, so create or use the second one
                bool bCreatedSecond;
                mutex2 = new Mutex(true, @"Global\StripViewMutex2", out bCreatedSecond);
                if (bCreatedSecond == false)
                {
                    // A third copy shows a message and exits before any state is loaded.
                    MessageBox.Show(Properties.Resources.Program_MaxNumInstances, Properties.Resources.Program_StripView);
                    return;
                }
                // Holding no handle to the first mutex lets it go when the first instance exits,
                // so a later start can become instance 1 again.
                mutex1.Close();
                instanceNum = 2;
            }
            else
            {
                instanceNum = 1;
            }

            try
            {
                string appdatapath = InitializeApp(instanceNum);

                // Each instance number loads its own saved state from the data folder.
                AppState appState = AppState.Load(appdatapath, instanceNum);
                // The relative path is resolved against the process's current directory. If the
                // file is missing, an error box is shown and no form runs, but the state is still
                // saved.
                if (!File.Exists("FTLogoLarge.png"))
                {
                    MessageBox.Show(Properties.Resources.Program_CorruptFile, Properties.Resources.Program_Error);
                }
                else
                {
                    using (OperationModeForm operationModeForm = new OperationModeForm(appState))
                    {
                        // Any result other than Cancel proceeds, including the OK set by the
                        // dialog's countdown.
                        if (operationModeForm.ShowDialog() != DialogResult.Cancel)
                        {
                            if (appState.RunMode == "Multi")
                            {
                                Application.Run(new WatchModeMainForm(appState));
                            }
                            else
                            {
                                Application.Run(new MainForm(appState, instanceNum, operationModeForm.AutoStarted));
                            }
                        }
                    }
                }
                // Runs after the main form's message loop returns, so changes made while the
                // program ran are saved.
                appState.Save();
            }
            finally
            {
                // Only the mutex this process owns is released; an instance 2 has already closed
                // its handle to the first mutex.
                if (instanceNum == 2 && mutex2 != null)
                {
                    mutex2.ReleaseMutex();
                }
                else if (instanceNum == 1)
                {
                    mutex1.ReleaseMutex();
                }
            }
        }

        private static string InitializeApp(int instanceNum)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Version version = assembly.GetName().Version;

            string executablepath = Path.GetDirectoryName(assembly.Location);

            // CommonApplicationData is a folder shared by all users of the machine.
            string basepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // One data folder per major.minor version, e.g. version 3.2 gives "ValneTix v3.2
            // StripView". If it cannot be created, the executable's folder is used instead.
            string appdatapath = Path.Combine(basepath, string.Format("ValneTix v{0}.{1} StripView", version.Major, version.Minor));
            try
            {
                if (!Directory.Exists(appdatapath))
                {
                    Directory.CreateDirectory(appdatapath);
                }
            }
            catch (Exception e)
            {
                s_log.WarnFormat("Error accessing AppData folder: {0}\n{1}", appdatapath, e.Message);
                appdatapath = executablepath;
            }

            s_log.InfoFormat("-------------------------------------------------");
            s_log.InfoFormat("ValneTix StripView Runtime Log");
            s_log.InfoFormat("Instance #: {0}", instanceNum);
            s_log.InfoFormat("Created: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
            s_log.InfoFormat("Startup path: {0}", executablepath);
            s_log.InfoFormat("AppData path: {0}", appdatapath);
            s_log.InfoFormat("Version {0}.{1}", version.Major, version.Minor);
            // The build number is padded to four digits, so revision 42 is logged as "Build:
            // 0042".
            s_log.InfoFormat("Build: {0:D4}", version.Revision);
            s_log.InfoFormat("OS ver: {0}", WinVer.GetWindowsVersion());

            return appdatapath;
        }
    }
}
