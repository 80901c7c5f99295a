using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TspApplication.Dialogs;
using TspLibrary;

namespace TspApplication
{
    /// <summary>
    /// Runs a task on a worker thread. A modal dialog appears only if the task is still running
    /// after s_waitTimeBeforeDialog.
    /// </summary>
    class ProgressIndicator
    {
        static TimeSpan s_waitTimeBeforeDialog = TimeSpan.FromSeconds(1);
        ThreadStart m_threadStart;
        ProgressIndicatorDialog m_dialog;
        bool m_dialogStarted;
        bool m_finished;
        Exception m_error;

        private ProgressIndicator(ThreadStart threadStart)
        {
            m_threadStart = threadStart;
        }

        public static bool WaitOn(string taskName, ThreadStart threadStart, bool allowCancel)
        {
            ProgressIndicator pi = new ProgressIndicator(threadStart);

            using (pi.m_dialogLoadedMutex)
            using (ProgressIndicatorDialog dialog = pi.m_dialog = new ProgressIndicatorDialog(taskName, allowCancel)) {
                pi.m_dialogStarted = false;
                // The UI thread holds this mutex until the dialog's handle exists. The worker
                // waits on it before calling Invoke, so Invoke always has a window to target.
                pi.m_dialogLoadedMutex.WaitOne();
                Thread workThread = new Thread(pi.ThreadWorkStart);
                workThread.Start();
                // A task done within one second returns true without showing the dialog.
                workThread.Join(s_waitTimeBeforeDialog);
                // The worker marks itself finished under the same lock before it reads
                // m_dialogStarted, so either it closes the dialog or no dialog is shown.
                bool finishedQuickly;
                lock (pi) {
                    finishedQuickly = pi.m_finished;
                    pi.m_dialogStarted = !finishedQuickly;
                }
                if (finishedQuickly) {
                    pi.m_dialogLoadedMutex.ReleaseMutex();
                    return pi.Result(true);
                }

                pi.m_dialog.HandleCreated += pi.m_dialog_HandleCreated;
                DialogResult dialogResult = pi.m_dialog.ShowDialog();
                // Cancel aborts the worker, and the method returns false. Either way the worker
                // has ended, and let go of the mutex, before the mutex is disposed.
                if (dialogResult == DialogResult.Cancel)
                    workThread.Abort();
                workThread.Join();
                return pi.Result(dialogResult == DialogResult.OK);
            }
        }

        /// <summary>
        /// Rethrows to WaitOn's caller the exception that ended the task, if any, other than the
        /// abort that Cancel causes; otherwise returns completed.
        /// </summary>
        private bool Result(bool completed)
        {
            if (m_error != null && !(m_error is ThreadAbortException))
                ExceptionDispatchInfo.Capture(m_error).Throw();
            return completed;
        }

        private void m_dialog_HandleCreated(object sender, EventArgs e)
        {
            // Runs on the UI thread, which owns the mutex taken in WaitOn.
            m_dialogLoadedMutex.ReleaseMutex();
        }

        Mutex m_dialogLoadedMutex = new Mutex();

        //
        // Implementation
        //

        delegate void CloseDialogDelegate();

        private void ThreadWorkStart()
        {
            // An exception is kept for WaitOn, and the dialog still closes.
            try { m_threadStart(); }
            catch (Exception e) { m_error = e; }
            lock (this)
                m_finished = true;

            // Set only after the join timed out. If no dialog was started, there is nothing to
            // close.
            if (m_dialogStarted) {
                m_dialogLoadedMutex.WaitOne();
                m_dialog.Invoke(
                    new CloseDialogDelegate(() =>
                    {
                        m_dialog.DialogResult = DialogResult.OK;
                        m_dialog.ForceClose();
                    }
                ));
                m_dialogLoadedMutex.ReleaseMutex();
            }
        }
    }
}
