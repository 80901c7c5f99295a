using System;
using TspLibrary;
using System.Windows.Forms;
using System.IO;
using TspApplication.Dialogs;
using TspApplication.TspViewTools;

namespace TspApplication.Commands
{
  /// <summary>
  /// Runs a guided test: walks the tasks of a test file one by one, showing message tasks and
  /// loading problems on which the user draws a tour with the tour input tool.
  /// </summary>
  class TakeTestCommand : GlobalCommand
  {
    private int m_curTaskIndex;
    private TspForm m_form;
    private TestDocument m_testDocument;
    private string m_testFile;
    private string m_testFilesDirectory;
    private string m_resultsDirectory;
    private string m_curProblemFile;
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

        // Marks the main form as running an automated task; every exit path of the test resets
        // this to false.
        Program.MainForm.Automated = true;

        if (!Directory.Exists(m_resultsDirectory))
            Directory.CreateDirectory(m_resultsDirectory);

        //Create a new Tsp Form and setup tool
        this.MainForm.CreateTspForm(null);
        m_form = this.MainForm.ActiveMdiChild as TspForm;
        // The new form starts empty so only the problems loaded by tasks appear on it.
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
        // The first call runs the opening tasks; later tasks are driven by the tour event.
        DoTask();
    }

    /// <summary>
    /// Runs the task at m_curTaskIndex. Message tasks advance recursively on OK; a problem task
    /// loads its map and returns to wait for a tour.
    /// </summary>
    private void DoTask()
    {
        //If there are no more tasks, close the form
        if (m_curTaskIndex == m_testDocument.Tasks.Count)
        {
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
                OkCancelBoxTask dlg = task as OkCancelBoxTask;

                string text = File.ReadAllText(Path.Combine(m_testFilesDirectory, dlg.ContentFile));
                DialogResult result = MessageBox.Show(text, "Message", MessageBoxButtons.OKCancel);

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
                SolveTspProblemTask task3 = task as SolveTspProblemTask;
                m_curProblemFile = Path.Combine(m_testFilesDirectory, task3.ProblemFile);

                // The previous problem is cleared before the user confirms readiness, so the new
                // map is only shown after OK.
                m_form.View.Document.Clear();

                MessageBox.Show("Click OK when ready.", "Ready?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                m_form.View.Document.Load(m_curProblemFile);

                // Advanced here rather than on tour input, so the next call to DoTask runs the
                // following task.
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
        string inputDocName = Path.GetFileNameWithoutExtension(m_curProblemFile);
        string outputDocName = inputDocName + "-CollectedTour.tspx";
        m_form.View.Document.Save(Path.Combine(m_resultsDirectory, outputDocName), TspDocumentParts.TourAndLength);

        // Reads up to 30 lines of text shown with the result of each problem; a 31st line would
        // overflow the array.
        string[] optLengths = new string[30];
        int loc_ind = 0;
        string loc_line;
        using (System.IO.StreamReader loc_file = new System.IO.StreamReader("solutionInfo.txt"))
            while ((loc_line = loc_file.ReadLine()) != null)
            {
                System.Console.WriteLine("line={0}", loc_line);
                optLengths[loc_ind] = loc_line;
                loc_ind++;
            }

        // The position of this tour among the tours saved in this run, whatever files earlier
        // runs left in the results folder.
        int count1 = m_savedTourCount++;

        string path2 = "randomNumbers.txt";

        int y = 0;
        Int16[] randomNumber = new Int16[30];
        foreach (string line1 in System.IO.File.ReadLines(path2))
        {
            // Each line maps a result position to a problem number; that number picks
            // the saved file, the best known length and the text line.
            randomNumber[y] = Convert.ToInt16(line1);
            y++;
        }
        System.Console.WriteLine("--r: {0}", count1);
        System.Console.WriteLine("--rf: {0}", randomNumber[count1]);
        int x = 0;
        string curTourSavedFilePath = Path.Combine(m_resultsDirectory, "TSPMap_RandomPoints_Color_SwitchCost_" + randomNumber[count1].ToString() + "-CollectedTour.tspx");
        System.Console.WriteLine(curTourSavedFilePath);
        int[,] curTourSavedArray = new int[50, 3];

        int i1 = 0;
        foreach (string line1 in System.IO.File.ReadLines(curTourSavedFilePath))
        {
            // Lines 6 to 55 hold the 50 cities of the saved tour; each line gives x, y
            // and a third value, taken from its digit runs.
            if (!(i1 < 6) && i1 <= 55)
            {


                string[] curTour = System.Text.RegularExpressions.Regex.Split(line1, @"\D+");

                x = 0;
                foreach (string value in curTour)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        int i = int.Parse(value);
                        curTourSavedArray[i1 - 6, x] = i;
                        x++;
                    }
                }

            }
            i1++;
        }

        double latestLength = 0;
        for (int i = 0; i <= 49; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                System.Console.WriteLine("-- {0}", curTourSavedArray[i, j]);
            }

            // Closed tour of 50 cities: the last edge returns to city 0. An edge whose
            // two cities differ in the third value counts twice, e.g. a 3-4-5 edge
            // adds 5 when equal and 10 when different.
            if (i != 49)
            {
                if (curTourSavedArray[i, 2] == curTourSavedArray[i + 1, 2])
                {
                    latestLength = latestLength + Math.Sqrt(Math.Pow((float)(curTourSavedArray[i, 0] - curTourSavedArray[i + 1, 0]), 2) + Math.Pow((float)(curTourSavedArray[i, 1] - curTourSavedArray[i + 1, 1]), 2));
                }
                else{ latestLength = latestLength + 2 * Math.Sqrt(Math.Pow((float)(curTourSavedArray[i, 0] - curTourSavedArray[i + 1, 0]), 2) + Math.Pow((float)(curTourSavedArray[i, 1] - curTourSavedArray[i + 1, 1]), 2));}
            }
            else
            {
                if (curTourSavedArray[i, 2] == curTourSavedArray[0, 2])
                {
                    latestLength = latestLength + Math.Sqrt(Math.Pow((float)(curTourSavedArray[i, 0] - curTourSavedArray[0  , 0]), 2) + Math.Pow((float)(curTourSavedArray[i, 1] - curTourSavedArray[0, 1]), 2));
                }
                else
                {
                    latestLength = latestLength + 2 * Math.Sqrt(Math.Pow((float)(curTourSavedArray[i, 0] - curTourSavedArray[0, 0]), 2) + Math.Pow((float)(curTourSavedArray[i, 1] - curTourSavedArray[0, 1]), 2));
                }
            }
        }
        System.Console.WriteLine("distance = {0}", latestLength);

        string path3 = "NoColorOptimalLength.txt";
        int y3 = 0;
        double[] randomNumber3 = new double[30];
        foreach (string line1 in System.IO.File.ReadLines(path3))
        {
            randomNumber3[y3] = Convert.ToDouble(line1);
            System.Console.WriteLine("-- {0}", randomNumber3[y3]);
            y3++;

        }

        // Best known length for the problem just scored, indexed by problem number,
        // not by result position.
        float optLength = (float)randomNumber3[randomNumber[count1]];

        string current_output_text = optLengths[randomNumber[count1]];
        Form1 f1 = new Form1(current_output_text, (float)latestLength, optLength);
        f1.ShowDialog();

        DoTask();
    }
  }
}
