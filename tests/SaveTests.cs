/*
 * Saves and continues through IslandGame directly instead of the menus; Continue builds a new
 * IslandGame and calls LoadGame. One test saves in the cave and expects the cave after one and
 * after two round trips. The other compares creature types in the save file with what a separate
 * process prints after loading the same save directory through Program's "continue" mode.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using SurvivalGame.Entities;
using SurvivalGame.SaveLoad;
using Xunit;

namespace SurvivalGame.Tests
{
    /// <summary>Save and Continue (IslandGame.Save, a new IslandGame's LoadGame).</summary>
    public class SaveTests
    {
        private static IslandGame Continue()
        {
            IslandGame g = new IslandGame();
            g.LoadGame();
            return g;
        }

        [Fact]
        public void SavedLevelSurvivesASecondSaveAfterContinue()
        {
            IslandGame g = G.NewGame();
            g.Player().ChangeLevel(IslandGame.CAVE);
            g.Save();
            IslandGame first = Continue();
            Assert.Same(first.Levels()[IslandGame.CAVE], first.On());
            first.Save();
            IslandGame second = Continue();
            Assert.Same(second.Levels()[IslandGame.CAVE], second.On());
        }

        [Fact]
        public void CreatureKindsSurviveContinueInAFreshProcess()
        {
            IslandGame g = G.NewGame();
            g.Save();
            string saved = string.Join(",", XmlHelper.Load<SaveData>().mapData.entities.Select(e => e.type));
            // No saved creature type may be "0".
            Assert.DoesNotContain("0", saved.Split(','));

            var run = new ProcessStartInfo("dotnet", new[] { Assembly.GetExecutingAssembly().Location, "continue" })
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            run.Environment["TEST_SAVE_DIR"] = G.SaveDir;
            using Process child = Process.Start(run);
            string lines = child.StandardOutput.ReadToEnd();
            child.WaitForExit();
            // Only the last output line is compared, so anything the child prints earlier is
            // ignored.
            Assert.Equal(saved, lines.Trim().Split('\n').Last());
        }
    }
}
