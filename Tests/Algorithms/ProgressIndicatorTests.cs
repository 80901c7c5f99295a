using System.Threading;
using NUnit.Framework;
using Tests.Helpers;
using TspApplication;
using TspLibrary;

namespace Tests.Algorithms
{
    /// <summary>
    /// ProgressIndicator.WaitOn hands the worker's exception to its caller.
    /// </summary>
    [TestFixture]
    public class ProgressIndicatorTests
    {
        [Test]
        public void ASolverExceptionSurfacesThroughWaitOnWithOrWithoutTheDialog()
        {
            // 0 ms ends before the dialog would show; 1500 ms ends while it shows.
            foreach (int milliseconds in new[] { 0, 1500 })
            {
                TspSolverException e = Assert.Throws<TspSolverException>(() => AppHarness.Ui(() =>
                    ProgressIndicator.WaitOn("Failing", () =>
                    {
                        Thread.Sleep(milliseconds);
                        throw new TspSolverException("refused " + milliseconds);
                    }, false)));
                Assert.AreEqual("refused " + milliseconds, e.Message);
            }
        }
    }
}
