/*
 * Checks the test file format, where each line is a kind word and then a file name. The first test
 * saves three tasks, compares the lines on disk and loads them back. The second test checks that a
 * bad line makes Load fail without touching the tasks already held.
 */
using System.IO;
using NUnit.Framework;
using TspApplication;

namespace Tests.TestTaking
{
    /// <summary>
    /// The test file format: one task a line, its kind and its file.
    /// </summary>
    [TestFixture]
    public class TestDocumentTests
    {
        [Test]
        public void SaveThenLoadGivesTheSameTasks()
        {
            // GetTempFileName creates an empty file, and the finally block deletes it whatever the
            // asserts do.
            string path = Path.GetTempFileName();
            try
            {
                TestDocument document = new TestDocument();
                document.Tasks.Add(new OkCancelBoxTask("intro text.txt"));
                document.Tasks.Add(new SolveTspProblemTask("maps/TSPMap_RandomPoints_Color_SwitchCost_3.tspx"));
                // An empty file name is saved as the bare word "Problem" with no trailing space,
                // and it loads back as "".
                document.Tasks.Add(new SolveTspProblemTask(""));
                document.Save(path);
                // OkCancelBoxTask is written as "Message" and SolveTspProblemTask as "Problem".
                // Everything after the first space is the file name, so "intro text.txt" keeps its
                // space.
                CollectionAssert.AreEqual(new[] { "Message intro text.txt",
                    "Problem maps/TSPMap_RandomPoints_Color_SwitchCost_3.tspx", "Problem" }, File.ReadAllLines(path));

                TestDocument loaded = new TestDocument();
                loaded.Load(path);
                Assert.AreEqual(3, loaded.Tasks.Count);
                Assert.AreEqual("intro text.txt", ((OkCancelBoxTask)loaded.Tasks[0]).ContentFile);
                Assert.AreEqual("maps/TSPMap_RandomPoints_Color_SwitchCost_3.tspx", ((SolveTspProblemTask)loaded.Tasks[1]).ProblemFile);
                Assert.AreEqual("", ((SolveTspProblemTask)loaded.Tasks[2]).ProblemFile);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void ALineOfUnknownKindIsRejected()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[] { "Message a.txt", "Quiz b.txt" });
                TestDocument document = new TestDocument();
                document.Tasks.Add(new OkCancelBoxTask("kept.txt"));
                // "Quiz" is an unknown kind, so Load throws FormatException. The valid first line
                // is not added either: the one task set before the load is still the only one.
                Assert.Throws<System.FormatException>(() => document.Load(path));
                Assert.AreEqual(1, document.Tasks.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
