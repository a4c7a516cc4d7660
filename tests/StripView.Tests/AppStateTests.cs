/*
 * Checks that AppState round-trips through its settings file in a fresh temporary folder. Values
 * and mini views that are saved and loaded again must match. Renamed horizontal-mode names must
 * map to their new ones. A malformed mini view must be dropped without losing the rest, and a file
 * of another version must give defaults. Hand-written files go through WriteFile into
 * AlvaBex2.xml, under a namespaced StripViewData root with a version attribute.
 */
using System;
using System.IO;
using Xunit;

namespace StripView.Tests
{
    public class AppStateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty folder, which
        /// Dispose deletes with its contents.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public AppStateTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void SaveThenLoadGivesBackValuesAndMiniViews()
        {
            AppState state = AppState.Load(m_dir, 1);
            state.RunMode = "Multi";
            state.CyranoStrip = "7";
            state.Protocol = SerialProtocol.FencingTechnologies;
            state.SideMode = SideMode.Right;
            state.ShowClock = false;
            state.AdIdleMins = 15;
            state.AdFiles.Add("ad1.png");
            state.MiniViews.Add(new MiniViewInfo { StripNum = "3", DisplayName = "Final", ViewX = 10, ViewY = 20, Width = 300, Height = 100,
                                                   IsHorizontal = true, HorizMode = HorizMode.Clock, HideLights = true, BlueBackground = true });
            state.Save();

            AppState loaded = AppState.Load(m_dir, 1);
            Assert.Equal("Multi", loaded.RunMode);
            Assert.Equal("7", loaded.CyranoStrip);
            Assert.Equal(SerialProtocol.FencingTechnologies, loaded.Protocol);
            Assert.Equal(SideMode.Right, loaded.SideMode);
            Assert.False(loaded.ShowClock);
            Assert.Equal(15, loaded.AdIdleMins);
            Assert.Equal(new[] { "ad1.png" }, loaded.AdFiles);
            // Assert.Single fails unless exactly one mini view loaded, and returns that view.
            MiniViewInfo view = Assert.Single(loaded.MiniViews);
            Assert.Equal("Final", view.DisplayName);
            Assert.Equal(20, view.ViewY);
            Assert.True(view.IsHorizontal);
            Assert.Equal(HorizMode.Clock, view.HorizMode);
            // Mirror was never set, so it must come back false.
            Assert.True(view.HideLights && view.BlueBackground && !view.Mirror);
        }

        [Fact]
        public void OldHorizModeNamesLoadAsTheirNewNames()
        {
            // A file written as version 1.0 holds the old name RedFront; loading with 2 must map
            // it to RedNameFront.
            WriteFile("1.0", "<MiniViews><MiniView stripNum=\"4\" name=\"\" x=\"0\" y=\"0\" w=\"760\" h=\"64\" horiz=\"True\" horizMode=\"RedFront\" /></MiniViews>");

            Assert.Equal(HorizMode.RedNameFront, Assert.Single(AppState.Load(m_dir, 2).MiniViews).HorizMode);
        }

        [Fact]
        public void MalformedMiniViewIsSkippedAndTheRestOfTheFileLoads()
        {
            // Of four mini views only the last may survive: the first has a non-numeric x, the
            // second has no stripNum and the third has an unknown horizMode name. RunMode, written
            // before them, must still load.
            WriteFile("1.0", "<RunMode>Multi</RunMode><MiniViews>" +
                             "<MiniView stripNum=\"1\" name=\"\" x=\"left\" y=\"0\" w=\"300\" h=\"150\" horiz=\"False\" />" +
                             "<MiniView name=\"\" x=\"0\" y=\"0\" w=\"300\" h=\"150\" horiz=\"False\" />" +
                             "<MiniView stripNum=\"3\" name=\"\" x=\"0\" y=\"0\" w=\"760\" h=\"64\" horiz=\"True\" horizMode=\"Sideways\" />" +
                             "<MiniView stripNum=\"4\" name=\"\" x=\"0\" y=\"0\" w=\"300\" h=\"150\" horiz=\"False\" />" +
                             "</MiniViews>");

            AppState state = AppState.Load(m_dir, 2);
            Assert.Equal("Multi", state.RunMode);
            Assert.Equal("4", Assert.Single(state.MiniViews).StripNum);
        }

        [Fact]
        public void FileOfAnotherVersionLoadsDefaults()
        {
            // Version 1.1 read with Load's argument 2 must be rejected whole, so even the valid
            // RunMode falls back to Single.
            WriteFile("1.1", "<RunMode>Multi</RunMode>");

            AppState state = AppState.Load(m_dir, 2);
            Assert.Equal("Single", state.RunMode);
            Assert.Empty(state.MiniViews);
        }

        private void WriteFile(string version, string body)
        {
            File.WriteAllText(Path.Combine(m_dir, "AlvaBex2.xml"),
                "<StripViewData xmlns=\"http://www.fencingtime.com\" version=\"" + version + "\">" + body + "</StripViewData>");
        }
    }
}
