/*
 * Checks the update history that TspDocument's editing and undo depend on. AddCity records one
 * titled step by opening an UpdateScope, making one change and completing the scope. The tests
 * then undo, redo, nest, abandon and cap these steps. They assert on city counts, history titles
 * and counts, and the events raised.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TspLibrary;
using TspLibrary.DocumentModel;

namespace Tests.Library
{
    /// <summary>
    /// The rules of TspDocument that editing and undo rest on.
    /// </summary>
    [TestFixture]
    public class TspDocumentTests
    {
        /// <summary>
        /// Complete is called before the scope is disposed. The rollback test shows that a scope
        /// disposed without Complete puts the document back instead of recording a step.
        /// </summary>
        private static void AddCity(TspDocument document, string title, int x)
        {
            using (UpdateScope scope = document.CreateUpdateScope(title))
            {
                document.Cities.Add(new DocumentCity2D(x, 0));
                scope.Complete();
            }
        }

        [Test]
        public void UndoAndRedoMoveSeveralStepsAndListTheirTitlesInOrder()
        {
            TspDocument document = new TspDocument();
            int historyChanges = 0;
            document.UpdatesChanged += delegate { historyChanges++; };
            AddCity(document, "A", 1);
            AddCity(document, "B", 2);
            AddCity(document, "C", 3);
            // GetPastTitles(2) returns the newest two steps, oldest first.
            Assert.AreEqual(new[] { "B", "C" }, document.Updates.GetPastTitles(2));

            // Undoing two steps takes back C and B. Their titles then appear as future steps in
            // the same oldest-first order.
            document.UndoUpdates(2);
            Assert.AreEqual(1, document.Cities.Count);
            Assert.AreEqual(new[] { "A" }, document.Updates.GetPastTitles(1));
            Assert.AreEqual(new[] { "B", "C" }, document.Updates.GetFutureTitles(2));

            // Redoing one step restores B, the city with X = 2 at index 1, and leaves C as the
            // single future step.
            document.RedoUpdates(1);
            Assert.AreEqual(2, document.Cities[1].X);
            Assert.AreEqual(1, document.Updates.FutureCount);

            // A new step drops what could be redone.
            AddCity(document, "D", 4);
            Assert.AreEqual(0, document.Updates.FutureCount);
            Assert.AreEqual(new[] { "A", "B", "D" }, document.Updates.GetPastTitles(3));
            // Six history changes: three adds, one UndoUpdates call for two steps, one RedoUpdates
            // call, and the final add.
            Assert.AreEqual(6, historyChanges);
        }

        /// <summary>
        /// BeginUpdate opens the outer update. A direct add, the nested scope inside AddCity and a
        /// map size change all fall into it, and EndUpdate records them as the single step "Outer".
        /// </summary>
        [Test]
        public void AnUpdateMakesOneStepHoweverManyChangesAndNestedUpdatesItHolds()
        {
            TspDocument document = new TspDocument();
            document.BeginUpdate("Outer");
            document.Cities.Add(new DocumentCity2D(1, 1));
            AddCity(document, "Inner", 2);
            document.MapSize = new Size2D(100, 200);
            document.EndUpdate();
            Assert.AreEqual(new[] { "Outer" }, document.Updates.GetPastTitles(document.Updates.PastCount));

            document.UndoUpdates(1);
            Assert.AreEqual(0, document.Cities.Count);
            // The one undo takes back every change, including the size, which returns to the 512 x
            // 512 that a new document has.
            Assert.AreEqual(new Size2D(512, 512), document.MapSize);
        }

        /// <summary>
        /// The scope below is disposed without Complete. The document returns to the state it had
        /// when the scope opened, no step is added, and the restore raises Reloaded once.
        /// </summary>
        [Test]
        public void RollbackPutsBackTheStateAtBeginUpdateAndRecordsNothing()
        {
            TspDocument document = new TspDocument();
            AddCity(document, "Add", 1);
            int reloads = 0;
            document.Reloaded += delegate { reloads++; };

            using (UpdateScope scope = document.CreateUpdateScope("Abandoned"))
            {
                document.Cities.Clear();
                document.Tours.Add(new DocumentTour2D(new Path2D().ToTour()));
            }
            Assert.AreEqual(1, document.Cities.Count);
            Assert.AreEqual(0, document.Tours.Count);
            Assert.AreEqual(1, document.Updates.PastCount);
            Assert.AreEqual(1, reloads);

            // With no update open, a rollback does nothing.
            document.RollbackUpdate();
            Assert.AreEqual(1, document.Cities.Count);
        }

        /// <summary>
        /// Modified is reset first, so the assertions below show that setting an element's property
        /// inside a scope marks the document modified and raises Changed once.
        /// </summary>
        [Test]
        public void ChangingAnElementsPropertyIsAChangeThatUndoTakesBack()
        {
            TspDocument document = new TspDocument();
            DocumentGroup group = new DocumentGroup("Level 1");
            group.Children.Add(new DocumentCity2D(1, 1));
            document.Groups.Add(group);
            document.Modified = false;
            int changes = 0;
            document.Changed += delegate { changes++; };

            using (UpdateScope scope = document.CreateUpdateScope("Hide Group"))
            {
                document.Groups[0].Visible = false;
                scope.Complete();
            }
            Assert.IsTrue(document.Modified);
            Assert.AreEqual(1, changes);

            document.UndoUpdates(1);
            Assert.IsTrue(document.Groups[0].Visible);
        }

        /// <summary>
        /// RemoveAt(1) reports index 1. Clear on the two cities left then reports 1 and then 0, so
        /// it removes from the highest index down.
        /// </summary>
        [Test]
        public void RemovingCitiesReportsEachRemovedIndex()
        {
            TspDocument document = new TspDocument();
            for (int i = 0; i < 3; i++)
                document.Cities.Add(new DocumentCity2D(i, i));
            List<int> removed = new List<int>();
            document.CityRemoved += delegate(object sender, CityEventArgs e) { removed.Add(e.CityIndex); };

            document.Cities.RemoveAt(1);
            document.Cities.Clear();
            Assert.AreEqual(new[] { 1, 1, 0 }, removed.ToArray());
        }

        /// <summary>
        /// With a maximum of 2, the third step pushes out the oldest, A.
        /// </summary>
        [Test]
        public void HistoryKeepsOnlyTheNewestStepsUpToItsMaximum()
        {
            TspDocument document = new TspDocument();
            document.MaxUpdateHistoryLength = 2;
            AddCity(document, "A", 1);
            AddCity(document, "B", 2);
            AddCity(document, "C", 3);
            Assert.AreEqual(new[] { "B", "C" }, document.Updates.GetPastTitles(document.Updates.PastCount));
        }
    }
}
