/*
 * Drives Form1 through its controls to check the default log path and the tab-separated summary it
 * writes. The second test builds a temporary folder of XML logs, points pathText at it, clicks
 * button1, then reads back summary.txt. A timer closes any extra form that appears, so the click
 * can return and the test can confirm that a dialog was shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AIFinalLogFormatter.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsTheProgramFolderAsBaseLogPath()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // The path box should hold the startup folder once the form is shown.
                Assert.Equal(Application.StartupPath, form.Controls["pathText"].Text);
            }
        }

        [Fact]
        public void OutputSummaryWritesOneRowPerLogInEachFirstLevelSubfolder()
        {
            string basePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string fullLog = "<Log><GameRun Board=\"maze1\" run=\"3\" finish=\"win\" reason=\"allBerries\" deterministic=\"true\" visible=\"false\" ghostKills=\"2\" Set=\"4\" Repetitions=\"5\" totalBerries=\"40\" acquiredBerries=\"30\" finalScore=\"900\" ghostTouches=\"1\" pitFalls=\"6\" playerAI=\"QLearn\" learningRate=\"0.25\" explorationRate=\"0.5\" redGhostAI=\"Chase\" blueGhostAI=\"Random\" stepsTaken=\"120\" wallCollisions=\"8\"/></Log>";
            // Logs sit in the base folder, in first-level folders a and b, and one level deeper;
            // the three expected rows show that only files in a and b count.
            Directory.CreateDirectory(Path.Combine(basePath, "a", "deeper"));
            Directory.CreateDirectory(Path.Combine(basePath, "b"));
            File.WriteAllText(Path.Combine(basePath, "a", "full.xml"), fullLog);
            // A log with no GameRun element still expects a row, filled with empty text and zeros.
            File.WriteAllText(Path.Combine(basePath, "a", "none.xml"), "<Log><Step run=\"9\"/></Log>");
            // Two GameRun elements in one file give a single row: maze2 and lose come from the
            // first, and run 2 and score 50 from the second.
            File.WriteAllText(Path.Combine(basePath, "b", "two.xml"), "<Log><GameRun Board=\"maze2\" run=\"1\" finish=\"lose\" finalScore=\"10\"/><Step/><GameRun run=\"2\" finalScore=\"50\"/></Log>");
            File.WriteAllText(Path.Combine(basePath, "top.xml"), fullLog);
            File.WriteAllText(Path.Combine(basePath, "a", "deeper", "deep.xml"), fullLog);

            bool completeShown = false;
            using (Form1 form = new Form1())
            using (Timer closer = new Timer { Interval = 100 })
            {
                form.Show();
                form.Controls["pathText"].Text = basePath;
                closer.Tick += (sender, e) =>
                {
                    // Any open form other than the main one is taken as the completion dialog.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box != null)
                    {
                        completeShown = true;
                        box.Close();
                    }
                };
                closer.Start();
                ((Button)form.Controls["button1"]).PerformClick();
            }
            Assert.True(completeShown);

            string[] lines = File.ReadAllLines(Path.Combine(basePath, "summary.txt"));
            Directory.Delete(basePath, true);
            Assert.Equal("Board\tRun\tFinish\tSets\tRepetitions\tEnd Reason\tDeterministic\tVisible\tGhost Kills\tTotal Berries\tBerrie Acquired\tFinal Score\tTouches\tFalls\tPlayer AI\tLearning Rate\tExploration Rate\tRed AI\tBlue AI\tTotal Steps\tWall Collisions", lines[0]);
            // Row order is not asserted, so the rows are sorted ordinally; the all-defaults row
            // starts with a tab and sorts first.
            string[] rows = lines.Skip(1).OrderBy(row => row, System.StringComparer.Ordinal).ToArray();
            Assert.Equal(new[]
            {
                "\t0\t\t0\t0\t\t\t\t\t0\t0\t0\t0\t0\t\t0\t0\t\t\t0\t0",
                "maze1\t3\twin\t4\t5\tallBerries\ttrue\tfalse\t2\t40\t30\t900\t1\t6\tQLearn\t0.25\t0.5\tChase\tRandom\t120\t8",
                "maze2\t2\tlose\t0\t0\t\t\t\t\t0\t0\t50\t0\t0\t\t0\t0\t\t\t0\t0",
            }, rows);
        }
    }
}
