/*
 * A form takes a base folder, which defaults to the program's folder, and on a button click writes
 * a tab-separated summary.txt into it. Each file in each immediate subfolder is read as XML, and
 * the attributes of its GameRun elements are copied into a fresh RunLog. RunLog.buildEntry then
 * turns that into one row whose columns line up with the header written first. The writer is
 * opened at the start of each click and closed in a finally block before the completion message
 * appears.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace AIFinalLogFormatter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created anew on every click and used only by button1_Click, so an earlier click's writer
        /// is never reused.
        /// </summary>
        private System.IO.StreamWriter outFile;

        public Form1()
        {
            InitializeComponent();
        }

        //button that writes out log summary
        private void button1_Click(object sender, EventArgs e)
        {
            //summary output
            outFile = new System.IO.StreamWriter(this.pathText.Text + "\\summary.txt");
            // These 21 header columns must stay in the same order as the fields appended in
            // RunLog.buildEntry, or rows will sit under the wrong headings.
            outFile.WriteLine("Board\tRun\tFinish\tSets\tRepetitions\tEnd Reason\tDeterministic\tVisible\tGhost Kills\tTotal Berries\tBerrie Acquired\tFinal Score\tTouches\tFalls\tPlayer AI\tLearning Rate\tExploration Rate\tRed AI\tBlue AI\tTotal Steps\tWall Collisions");

            try
            {
                // Only immediate subfolders are walked, so summary.txt and any other files
                // directly in the base folder are never read, and deeper nested folders are
                // skipped.
                foreach (string dir in System.IO.Directory.EnumerateDirectories(this.pathText.Text))
                {
                    // Every file is treated as XML whatever its extension; a file that is not
                    // well-formed makes reader.Read throw, which ends the whole run with only the
                    // rows written so far.
                    foreach (string file in System.IO.Directory.EnumerateFiles(dir))
                    {
                        // A new RunLog per file means attributes missing from this file keep their
                        // defaults instead of values from the previous file.
                        RunLog runData = new RunLog();
                        using (System.IO.StreamReader xmlFile = new System.IO.StreamReader(file))
                        {
                            XmlReader reader = XmlReader.Create(xmlFile);
                            while (reader.Read())
                            {
                                // This matches both the start and end tags of GameRun; an end tag
                                // has no attributes, so every lookup below returns null and
                                // nothing is overwritten. If a file holds several GameRun
                                // elements, later ones overwrite earlier values and the file still
                                // yields one row.
                                if (reader.Name == "GameRun")
                                {
                                    // Attribute lookups are case-sensitive, so the mixed casing
                                    // here (Board, Set, Repetitions versus run, finish) must match
                                    // the log files exactly.
                                    string data = reader["Board"];

                                    //data reader- checks if attribute is in log entry
                                    if (data != null)
                                        runData.boardName = data;
                                    data = reader["run"];
                                    // Int32.Parse throws on empty or non-integer text, which stops
                                    // the whole summary, not just this file.
                                    if (data != null)
                                        runData.runCount = Int32.Parse(data);
                                    data = reader["finish"];
                                    if (data != null)
                                        runData.finishStatus = data;
                                    data = reader["reason"];
                                    if (data != null)
                                        runData.endReason = data;
                                    data = reader["deterministic"];
                                    if (data != null)
                                        runData.deterministic = data;
                                    data = reader["visible"];
                                    if (data != null)
                                        runData.visible = data;
                                    data = reader["ghostKills"];
                                    if (data != null)
                                        runData.ghostKills = data;
                                    data = reader["Set"];
                                    if (data != null)
                                        runData.sets = Int32.Parse(data);
                                    data = reader["Repetitions"];
                                    if (data != null)
                                        runData.repetitions = Int32.Parse(data);
                                    data = reader["totalBerries"];
                                    if (data != null)
                                        runData.totalBerries = Int32.Parse(data);
                                    data = reader["acquiredBerries"];
                                    if (data != null)
                                        runData.berriesAcquired = Int32.Parse(data);
                                    data = reader["finalScore"];
                                    if (data != null)
                                        runData.finalScore = Int32.Parse(data);
                                    data = reader["ghostTouches"];
                                    if (data != null)
                                        runData.ghostTouches = Int32.Parse(data);
                                    data = reader["pitFalls"];
                                    if (data != null)
                                        runData.pitFalls = Int32.Parse(data);
                                    data = reader["playerAI"];
                                    if (data != null)
                                        runData.playerAI = data;
                                    data = reader["learningRate"];
                                    // The invariant culture makes "0.25" parse as 0.25 even on
                                    // machines that use a comma as the decimal separator.
                                    if (data != null)
                                        runData.learningRate = Double.Parse(data, System.Globalization.CultureInfo.InvariantCulture);
                                    data = reader["explorationRate"];
                                    if (data != null)
                                        runData.explorationRate = Double.Parse(data, System.Globalization.CultureInfo.InvariantCulture);
                                    data = reader["redGhostAI"];
                                    if (data != null)
                                        runData.redGhostAI = data;
                                    data = reader["blueGhostAI"];
                                    if (data != null)
                                        runData.blueGhostAI = data;
                                    data = reader["stepsTaken"];
                                    if (data != null)
                                        runData.stepsTaken = Int32.Parse(data);
                                    data = reader["wallCollisions"];
                                    if (data != null)
                                        runData.wallCollisions = Int32.Parse(data);
                                }
                            }
                        }
                        // A row is written even when no GameRun element was found, giving an empty
                        // board name and zeros.
                        outFile.WriteLine(runData.buildEntry());
                    }
                }
            }
            finally
            {
                // Closing here flushes buffered rows to disk even when an exception propagates;
                // the "Complete" message appears only if the loop finished.
                outFile.Close();
            }
            MessageBox.Show("Complete");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Starting at the executable's folder lets the tool be run from beside the log folders
            // without typing a path.
            this.pathText.Text = Application.StartupPath;
        }
    }

    /// <summary>
    /// Holds the values taken from one log file, in the shape needed for one summary row.
    /// </summary>
    class RunLog
    {
        public string boardName;
        public int runCount;
        public string finishStatus;
        public int totalBerries;
        public int berriesAcquired;
        public int finalScore;
        public int ghostTouches;
        public int pitFalls;
        public string playerAI;
        public string redGhostAI;
        public string blueGhostAI;
        public double learningRate;
        public double explorationRate;
        public string endReason;
        public string deterministic;
        public string visible;
        public string ghostKills;
        public int stepsTaken;
        public int wallCollisions;
        public int repetitions;
        public int sets;

        /// <summary>
        /// Text fields start empty rather than null, so an attribute absent from a log becomes an
        /// empty cell in the row.
        /// </summary>
        public RunLog()
        {
            boardName = "";
            runCount = 0;
            finishStatus = "";
            totalBerries = 0;
            berriesAcquired = 0;
            finalScore = 0;
            ghostTouches = 0;
            pitFalls = 0;
            playerAI = "";
            redGhostAI = "";
            blueGhostAI = "";
            learningRate = 0;
            explorationRate = 0;
            endReason = "";
            deterministic = "";
            visible = "";
            ghostKills = "";
            stepsTaken = 0;
            wallCollisions = 0;
            repetitions = 0;
            sets = 0;
        }

        //builds log entry according to parameters specified 
        public string buildEntry()
        {
            // Fields are joined with tabs in the header's order. For example, boardName "B1",
            // runCount 2 and everything else default gives "B1\t2\t\t0\t0\t..." with empty cells
            // for the text fields and 0 for the numbers.
            string entry = "";
            entry += boardName;
            entry = entry + "\t" + runCount;
            entry = entry + "\t" + finishStatus;
            entry = entry + "\t" + sets;
            entry = entry + "\t" + repetitions;
            entry = entry + "\t" + endReason;
            entry = entry + "\t" + deterministic;
            entry = entry + "\t" + visible;
            entry = entry + "\t" + ghostKills;
            entry = entry + "\t" + totalBerries;
            entry = entry + "\t" + berriesAcquired;
            entry = entry + "\t" + finalScore;
            entry = entry + "\t" + ghostTouches;
            entry = entry + "\t" + pitFalls;
            entry = entry + "\t" + playerAI;
            // Concatenating a double formats it with the current culture, so 0.5 appears as "0.5"
            // or "0,5" depending on the machine, unlike the invariant parsing used when reading.
            entry = entry + "\t" + learningRate;
            entry = entry + "\t" + explorationRate;
            entry = entry + "\t" + redGhostAI;
            entry = entry + "\t" + blueGhostAI;
            entry = entry + "\t" + stepsTaken;
            entry = entry + "\t" + wallCollisions;
            return entry;
        }
    }
}
