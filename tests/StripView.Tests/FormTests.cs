/*
 * Drives WinForms dialogs without showing them modally: controls are found by name and set, and
 * private click and tick handlers are invoked through reflection. Each test then checks
 * DialogResult and what was written back to AppState or MiniViewInfo. xUnit creates a new instance
 * for each test, so each one gets its own empty temp folder for AppState, deleted on Dispose.
 * CloseMessageBoxDuring dismisses the modal error box that an invalid edit opens, so that test
 * does not hang.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StripView.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens; a new GUID per instance keeps saved
        /// state from leaking between tests.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FormTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // Recursive, so any files AppState saved there are removed with the folder.
            Directory.Delete(m_dir, true);
        }

        private static void Call(object form, string handler)
        {
            // Handlers are looked up as private instance methods taking (sender, EventArgs), and
            // sender is passed as null; a wrong name makes GetMethod return null, so the Invoke
            // call throws.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searching all children reaches controls inside panels and group boxes; Single
            // requires exactly one control with that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void OperationModeOkWritesTheChosenModeAndLanguage()
        {
            AppState state = AppState.Load(m_dir, 1);
            using (var form = new OperationModeForm(state))
            {
                Find<RadioButton>(form, "rbMulti").Checked = true;
                Call(form, "butOk_Click");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.AutoStarted);
            }
            Assert.Equal("Multi", state.RunMode);
            // The language is never set in the test, so "en-US" is the value that OK writes by
            // default.
            Assert.Equal("en-US", state.Language);
        }

        [Fact]
        public void OperationModeCountdownStartsAfterTheEleventhTick()
        {
            AppState state = AppState.Load(m_dir, 1);
            state.RunMode = "Multi";
            using (var form = new OperationModeForm(state))
            {
                // After ten ticks the label reads 0 seconds and the dialog is still open; the
                // eleventh tick closes it.
                for (int i = 0; i < 10; i++)
                    Call(form, "startTimer_Tick");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("Starting automatically in 0 seconds", Find<Label>(form, "lblCountdown").Text);

                Call(form, "startTimer_Tick");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // AutoStarted tells a countdown close apart from a press of OK in the previous
                // test.
                Assert.True(form.AutoStarted);
            }
            Assert.Equal("Multi", state.RunMode);
        }

        [Fact]
        public void FlagsListTheShippedFilesAndNoImageForAnUnknownCode()
        {
            Assert.Contains("FRA", FTFlags.Flags.GetLargeFlagNames());
            Assert.NotNull(FTFlags.Flags.GetLargeFlag("fra"));
            Assert.Null(FTFlags.Flags.GetLargeFlag("XYZ"));
            Assert.Null(FTFlags.Flags.GetLargeFlag(""));
        }

        [Fact]
        public void ScoreboardClockShowsHundredthsUnderTenSecondsAndRoundsAFractionUp()
        {
            using (var form = new DisplayForm(null))
            {
                StripViewControl strip = form.Controls.OfType<StripViewControl>().Single();

                // 0 min, 7 s and 45 hundredths is under ten seconds, so hundredths are shown as
                // "07.45".
                form.UpdateState(new IStateData[] { new TimeState(0, 7, 45, true, null) }, false);
                Assert.Equal("07.45", strip.Time);

                // 1:59 with 30 hundredths is at least ten seconds, so the fraction rounds the
                // seconds up to "2:00".
                form.UpdateState(new IStateData[] { new TimeState(1, 59, 30, true, null) }, false);
                Assert.Equal("2:00", strip.Time);

                // No fraction and not running gives a plain minutes:seconds clock.
                form.UpdateState(new IStateData[] { new TimeState(0, 12, null, false, null) }, false);
                Assert.Equal("0:12", strip.Time);
            }
        }

        [Fact]
        public void EditViewOkWritesEveryField()
        {
            var info = new MiniViewInfo { Width = 760, Height = 64 };
            using (var dlg = new EditMiniViewForm(info, true))
            {
                // The padded strip number is stored as "4", so OK trims it.
                Find<TextBox>(dlg, "txtStripNum").Text = " 4 ";
                Find<TextBox>(dlg, "txtDisplayName").Text = "Final";
                // A negative X is accepted, so a view may start left of the screen origin.
                Find<NumericUpDown>(dlg, "udX").Value = -20;
                Find<NumericUpDown>(dlg, "udY").Value = 30;
                Find<NumericUpDown>(dlg, "udWidth").Value = 800;
                Find<NumericUpDown>(dlg, "udHeight").Value = 90;
                Find<RadioButton>(dlg, "rbHorizontal").Checked = true;
                Find<ComboBox>(dlg, "cbHorizMode").SelectedItem = HorizMode.Clock;
                foreach (string name in new[] { "chkHideFrame", "chkInvert", "chkMirror", "chkHideLights", "chkHideStatus", "chkHideClock", "chkBlueBackground" })
                    Find<CheckBox>(dlg, name).Checked = true;

                Call(dlg, "butOk_Click");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // Comparing arrays checks all eight plain fields in one assertion.
            Assert.Equal(new object[] { "4", "Final", -20, 30, 800, 90, true, HorizMode.Clock },
                         new object[] { info.StripNum, info.DisplayName, info.ViewX, info.ViewY, info.Width, info.Height, info.IsHorizontal, info.HorizMode });
            Assert.True(info.HideFrame && info.Invert && info.Mirror && info.HideLights && info.HideStatus && info.HideClock && info.BlueBackground);
        }

        [Fact]
        public void EditViewRefusesAnEmptyStripNumber()
        {
            var info = new MiniViewInfo { StripNum = "3", DisplayName = "Old" };
            using (var dlg = new EditMiniViewForm(info, false))
            {
                // A number made only of spaces counts as empty once trimmed.
                Find<TextBox>(dlg, "txtStripNum").Text = " ";
                Find<TextBox>(dlg, "txtDisplayName").Text = "New";

                string caption = CloseMessageBoxDuring(() => Call(dlg, "butOk_Click"));

                Assert.Equal("Error", caption);
                Assert.Equal(DialogResult.None, dlg.DialogResult);
            }
            // Both fields keep their old values, so a refused OK writes nothing, not even the
            // valid display name.
            Assert.Equal("3", info.StripNum);
            Assert.Equal("Old", info.DisplayName);
        }

        [Fact]
        public void EditViewOkChangesTheOpenWindow()
        {
            var info = new MiniViewInfo { StripNum = "3", Width = 300, Height = 150 };
            using (var window = new MiniStripViewForm(info))
            {
                window.Show();
                using (var dlg = new EditMiniViewForm(info, false))
                {
                    // With the second argument false the layout choice is locked, so an existing
                    // view cannot be switched to horizontal.
                    Assert.False(Find<RadioButton>(dlg, "rbHorizontal").Enabled);
                    Find<TextBox>(dlg, "txtDisplayName").Text = "Final";
                    Find<NumericUpDown>(dlg, "udX").Value = 40;
                    Find<NumericUpDown>(dlg, "udWidth").Value = 500;
                    Find<NumericUpDown>(dlg, "udHeight").Value = 200;
                    Call(dlg, "butOk_Click");
                }

                // OK applies the title, position and size to the open window as well as to info.
                Assert.Equal("Final", window.Text);
                Assert.Equal(new[] { 40, 500, 200 }, new[] { window.Left, window.Width, window.Height });
                Assert.Equal(500, info.Width);
            }
        }

        /// <summary>
        /// Runs the action, closing the message box it opens; returns the caption of that box.
        /// </summary>
        private static string CloseMessageBoxDuring(Action action)
        {
            // Stays null until the first modal form is seen, so only one box is closed and its
            // caption kept.
            string text = null;
            // A Forms timer ticks on the UI thread; the message box's own modal loop keeps pumping
            // messages, so Tick runs while action is blocked inside the box.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // The list is copied first because Close changes OpenForms while it is being
                    // iterated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.Modal && text == null)
                        {
                            text = open.Text;
                            open.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            // Null means no modal box appeared while the action ran.
            return text;
        }
    }
}
