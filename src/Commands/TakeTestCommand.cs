/*
 * Runs a scripted test in a fresh TSP form, where each task from a TestDocument is either an
 * OK/Cancel message or a problem the user solves by drawing a tour with TourInputTool.
 * InternalExecute collects the test file and folders, prepares the form and tool, and starts
 * DoTask. DoTask moves through message tasks directly, but after loading a problem it returns and
 * the test waits for the tool's event, whose handler ends by calling DoTask again until the tasks
 * run out or a message is cancelled.
 */
using System;
using TspLibrary;
using System.Windows.Forms;
using System.IO;
using TspApplication.Dialogs;
using TspApplication.TspViewTools;

namespace TspApplication.Commands
{
  class TakeTestCommand : GlobalCommand
  {
    /// <summary>
    /// Index of the next task to run; incremented when a problem is loaded, before its tour is
    /// drawn.
    /// </summary>
    private int m_curTaskIndex;
    private TspForm m_form;
    private TestDocument m_testDocument;
    private string m_testFile;
    private string m_testFilesDirectory;
    private string m_resultsDirectory;
    private string m_curProblemFile;
    /// <summary>
    /// Count of tours saved in this run; selects which line of randomNumbers.txt is used for the
    /// current tour.
    /// </summary>
    private int m_savedTourCount;

    public override string Title
    {
        get { return "Input Tours"; }
    }

    protected override void InternalExecute()
    {
        using (TestTakingOptionsDialog dialog = new TestTakingOptionsDialog())
        {
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            m_testFile = dialog.TestFile;
            m_testFilesDirectory = dialog.TestFilesDirectory;
            m_resultsDirectory = dialog.ResultsDirectory;
        }

        // Stays true for the whole test and is reset only when the tasks run out or a message task
        // is cancelled.
        Program.MainForm.Automated = true;

        if (!Directory.Exists(m_resultsDirectory))
            Directory.CreateDirectory(m_resultsDirectory);

        //Create a new Tsp Form and setup tool
        this.MainForm.CreateTspForm(null);
        m_form = this.MainForm.ActiveMdiChild as TspForm;
        m_form.View.Document.Clear();
        m_testDocument = new TestDocument();
        m_testDocument.Load(m_testFile);

        TourInputTool tool = new TourInputTool();
        m_form.Tool = tool;
        // Each finished tour triggers tool_TourInputted, which saves and scores the tour and moves
        // on to the next task.
        tool.ResultsDirectory = m_resultsDirectory;
        tool.TourInputted += new EventHandler(tool_TourInputted);
        m_curTaskIndex = 0;
        MainForm.specialPurposeToolStrip.Visible = true;
        DoTask();
    }

    private void DoTask()
    {
        //If there are no more tasks, close the form
        if (m_curTaskIndex == m_testDocument.Tasks.Count)
        {
            // All tasks are done; this is the normal end of the test, undoing the setup from
            // InternalExecute.
            m_form.Close();
            MessageBox.Show("Test Completed.");
            MainForm.specialPurposeToolStrip.Visible = false;
            //Set the variable indicating that we're not performing an automated task
            Program.MainForm.Automated = false;
        }
        else
        {

            TestTask task = m_testDocument.Tasks[m_curTaskIndex];
            //Check if we did a okCancelTask
            if (task is OkCancelBoxTask)
            {
                OkCancelBoxTask okCancelTask = task as OkCancelBoxTask;

                string text = File.ReadAllText(Path.Combine(m_testFilesDirectory, okCancelTask.ContentFile));
                DialogResult result = MessageBox.Show(text, "Message", MessageBoxButtons.OKCancel);

                // Cancel ends the test here; the form stays open and no further task runs.
                if (result != DialogResult.OK)
                {
                    MessageBox.Show("Test Aborted!");
                    MainForm.specialPurposeToolStrip.Visible = false;
                    Program.MainForm.Automated = false;
                }
                else
                {
                    m_curTaskIndex++;
                    DoTask();
                }
            }
            else if (task is SolveTspProblemTask)
            {
                SolveTspProblemTask solveTask = task as SolveTspProblemTask;
                m_curProblemFile = Path.Combine(m_testFilesDirectory, solveTask.ProblemFile);

                m_form.View.Document.Clear();

                MessageBox.Show("Click OK when ready.", "Ready?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                m_form.View.Document.Load(m_curProblemFile);

                // The index moves on now, before the user draws; the next DoTask call comes from
                // tool_TourInputted.
                m_curTaskIndex++;

            }
        }
    }






    /// <summary>
    /// Saves the drawn tour beside the results under the problem's name, scores it, then continues
    /// the test.
    /// </summary>
    private void tool_TourInputted(object sender, EventArgs e)
    {
        // The saved tour is named after the problem file, e.g. a problem map7.tspx is saved as
        // map7-CollectedTour.tspx in the results folder.
        string inputDocName = Path.GetFileNameWithoutExtension(m_curProblemFile);
        string outputDocName = inputDocName + "-CollectedTour.tspx";
        m_form.View.Document.Save(Path.Combine(m_resultsDirectory, outputDocName), TspDocumentParts.TourAndLength);

        // solutionInfo.txt is read from the working directory into a 30-slot array, one line per
        // slot.
        string[] solutionInfoLines = new string[30];
        int lineCount = 0;
        string solutionInfoLine;
        using (System.IO.StreamReader reader = new System.IO.StreamReader("solutionInfo.txt"))
            while ((solutionInfoLine = reader.ReadLine()) != null)
            {
                System.Console.WriteLine("line={0}", solutionInfoLine);
                solutionInfoLines[lineCount] = solutionInfoLine;
                lineCount++;
            }

        // The position of this tour among the tours saved in this run, whatever files earlier
        // runs left in the results folder.
        int tourPosition = m_savedTourCount++;

        int problemCount = 0;
        // Each line of randomNumbers.txt, parsed as Int16, fills the next slot; the entry at
        // tourPosition is the problem number used below.
        Int16[] problemNumbers = new Int16[30];
        foreach (string line in System.IO.File.ReadLines("randomNumbers.txt"))
        {
            problemNumbers[problemCount] = Convert.ToInt16(line);
            problemCount++;
        }
        System.Console.WriteLine("--r: {0}", tourPosition);
        System.Console.WriteLine("--rf: {0}", problemNumbers[tourPosition]);
        int column = 0;
        // The tour is then reread from the results folder under a file name built from that
        // problem number, not from m_curProblemFile.
        string curTourSavedFilePath = Path.Combine(m_resultsDirectory, "TSPMap_RandomPoints_Color_SwitchCost_" + problemNumbers[tourPosition].ToString() + "-CollectedTour.tspx");
        System.Console.WriteLine(curTourSavedFilePath);
        // Fifty rows of three numbers; the first two feed the distance and the third is compared
        // between neighbours.
        int[,] savedTourCities = new int[50, 3];

        int lineIndex = 0;
        foreach (string line in System.IO.File.ReadLines(curTourSavedFilePath))
        {
            // Only file lines with zero-based index 6 through 55 are parsed, one row each.
            if (lineIndex >= 6 && lineIndex <= 55)
            {


                // Splitting on non-digit runs keeps each unsigned digit run as one column, e.g.
                // x=12 y=40 yields 12 and 40; empty pieces are skipped.
                string[] numbers = System.Text.RegularExpressions.Regex.Split(line, @"\D+");

                column = 0;
                foreach (string value in numbers)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        savedTourCities[lineIndex - 6, column] = int.Parse(value);
                        column++;
                    }
                }

            }
            lineIndex++;
        }

        double latestLength = 0;
        // Sums the closed tour over all 50 rows, the last row linking back to row 0.
        for (int i = 0; i <= 49; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                System.Console.WriteLine("-- {0}", savedTourCities[i, j]);
            }

            if (i != 49)
            {
                // A step between rows whose third values differ counts double: from (0, 0) to (3,
                // 4) adds 5 when they match and 10 when they differ.
                if (savedTourCities[i, 2] == savedTourCities[i + 1, 2])
                {
                    latestLength = latestLength + Math.Sqrt(Math.Pow(savedTourCities[i, 0] - savedTourCities[i + 1, 0], 2) + Math.Pow(savedTourCities[i, 1] - savedTourCities[i + 1, 1], 2));
                }
                else{ latestLength = latestLength + 2 * Math.Sqrt(Math.Pow(savedTourCities[i, 0] - savedTourCities[i + 1, 0], 2) + Math.Pow(savedTourCities[i, 1] - savedTourCities[i + 1, 1], 2));}
            }
            else
            {
                if (savedTourCities[i, 2] == savedTourCities[0, 2])
                {
                    latestLength = latestLength + Math.Sqrt(Math.Pow(savedTourCities[i, 0] - savedTourCities[0  , 0], 2) + Math.Pow(savedTourCities[i, 1] - savedTourCities[0, 1], 2));
                }
                else
                {
                    latestLength = latestLength + 2 * Math.Sqrt(Math.Pow(savedTourCities[i, 0] - savedTourCities[0, 0], 2) + Math.Pow(savedTourCities[i, 1] - savedTourCities[0, 1], 2));
                }
            }
        }
        System.Console.WriteLine("distance = {0}", latestLength);

        int optimalLengthCount = 0;
        double[] optimalLengths = new double[30];
        // NoColorOptimalLength.txt gives one length per line; it is indexed by problem number, not
        // by tour position, as is the solution info line.
        foreach (string line in System.IO.File.ReadLines("NoColorOptimalLength.txt"))
        {
            optimalLengths[optimalLengthCount] = Convert.ToDouble(line);
            System.Console.WriteLine("-- {0}", optimalLengths[optimalLengthCount]);
            optimalLengthCount++;

        }

        float optimalLength = (float)optimalLengths[problemNumbers[tourPosition]];

        string solutionInfo = solutionInfoLines[problemNumbers[tourPosition]];
        // Form1 receives the info line with the drawn and optimal lengths as floats; ShowDialog
        // blocks until it closes.
        Form1 resultForm = new Form1(solutionInfo, (float)latestLength, optimalLength);
        resultForm.ShowDialog();

        DoTask();
    }
  }
}
