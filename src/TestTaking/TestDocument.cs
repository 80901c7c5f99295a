using System;
using System.Collections.Generic;
using System.IO;

namespace TspApplication
{
    /// <summary>
    /// The ordered tasks of a test. On disk a test is a text file with one task a line: the task's
    /// kind ("Message" or "Problem"), one space, then its file relative to the folder of the test's
    /// files, e.g. "Message intro.txt" or "Problem TSPMap_RandomPoints_Color_SwitchCost_3.tspx".
    /// Blank lines are skipped; a kind alone stands for a task whose file is not chosen yet.
    /// </summary>
    public class TestDocument
    {
        private List<TestTask> m_tasks = new List<TestTask>();

        /// <summary>
        /// The tasks in the order they are taken.
        /// </summary>
        public List<TestTask> Tasks
        {
            get { return m_tasks; }
        }

        /// <summary>
        /// Replaces the tasks with those of the file; throws FormatException on a line of unknown
        /// kind, leaving the tasks unchanged.
        /// </summary>
        public void Load(string path)
        {
            List<TestTask> tasks = new List<TestTask>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0)
                    continue;
                string[] parts = line.Split(new char[] { ' ' }, 2);
                TestTask task = TestTask.Create(parts[0], parts.Length > 1 ? parts[1].Trim() : "");
                if (task == null)
                    throw new FormatException(string.Format("{0}, line {1}: expected \"{2} <file>\" or \"{3} <file>\".",
                        path, i + 1, OkCancelBoxTask.KindName, SolveTspProblemTask.KindName));
                tasks.Add(task);
            }
            m_tasks.Clear();
            m_tasks.AddRange(tasks);
        }

        /// <summary>
        /// Writes the tasks, one a line, so that Load gives them back.
        /// </summary>
        public void Save(string path)
        {
            List<string> lines = new List<string>();
            foreach (TestTask task in m_tasks)
                lines.Add((task.Kind + " " + task.File).Trim());
            File.WriteAllLines(path, lines.ToArray());
        }
    }
}
