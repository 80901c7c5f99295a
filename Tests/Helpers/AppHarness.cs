using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TspApplication;

namespace Tests.Helpers
{
    /// <summary>
    /// Starts the program once per test run through its real entry point on an STA thread and
    /// drives it there: runs code on the UI thread, starts actions that open modal dialogs, finds
    /// open dialogs and message boxes and answers them. Every member may be called from the test
    /// thread; the program starts on first use.
    /// </summary>
    public static class AppHarness
    {
        /// <summary>How long the waits and UI calls last before the test fails.</summary>
        public static int TimeoutMs = 20000;

        static readonly object s_lock = new object();
        static Thread s_uiThread;
        static MainForm s_mainForm;
        static readonly List<Exception> s_uiErrors = new List<Exception>();

        /// <summary>
        /// The program's main window, shown; starts the program on first use.
        /// </summary>
        public static MainForm MainForm
        {
            get
            {
                Start();
                return s_mainForm;
            }
        }

        /// <summary>
        /// Runs Program.Main on a new STA thread and waits until the main window is shown.
        /// </summary>
        public static void Start()
        {
            lock (s_lock)
            {
                if (s_mainForm != null)
                    return;
                s_uiThread = new Thread(() =>
                {
                    Application.ThreadException += (sender, e) => RecordError(e.Exception);
                    typeof(TspForm).Assembly.EntryPoint.Invoke(null, null);
                });
                s_uiThread.SetApartmentState(ApartmentState.STA);
                s_uiThread.IsBackground = true;
                s_uiThread.Start();
                DateTime end = DateTime.Now.AddMilliseconds(TimeoutMs);
                while (TspApplication.Program.MainForm == null || !TspApplication.Program.MainForm.IsHandleCreated)
                {
                    if (DateTime.Now > end || !s_uiThread.IsAlive)
                        throw new TimeoutException("The program did not start.");
                    Thread.Sleep(20);
                }
                s_mainForm = TspApplication.Program.MainForm;
            }
            WaitUntil(() => s_mainForm.Visible, "the main window to show");
        }

        /// <summary>
        /// Closes the program (no save prompts) if it was started, and waits for its thread to end.
        /// </summary>
        public static void Stop()
        {
            if (s_mainForm == null)
                return;
            CloseDialogs();
            s_mainForm.BeginInvoke(new MethodInvoker(() =>
            {
                s_mainForm.Automated = true;
                s_mainForm.Close();
            }));
            s_uiThread.Join(TimeoutMs);
            s_mainForm = null;
        }

        /// <summary>
        /// Runs an action on the UI thread and waits for it; its exception is rethrown here.
        /// </summary>
        public static void Ui(Action action)
        {
            Ui<object>(() => { action(); return null; });
        }

        /// <summary>
        /// Runs a function on the UI thread and returns its result; its exception is rethrown here.
        /// </summary>
        public static T Ui<T>(Func<T> func)
        {
            ThrowUiErrors();
            return RunOnUi(func);
        }

        static T RunOnUi<T>(Func<T> func)
        {
            MainForm form = MainForm;
            if (Thread.CurrentThread == s_uiThread)
                return func();
            T result = default(T);
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            form.BeginInvoke(new MethodInvoker(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            if (!done.WaitOne(TimeoutMs))
                throw new TimeoutException("The UI thread did not answer (is something blocking it?).");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        /// <summary>
        /// Starts an action on the UI thread, e.g. a click that opens a modal dialog, and returns
        /// once it has either finished or opened a modal dialog (whose loop then runs Ui calls).
        /// An exception it throws fails the next harness call.
        /// </summary>
        public static void BeginUi(Action action)
        {
            MainForm.BeginInvoke(new MethodInvoker(() =>
            {
                try { action(); }
                catch (Exception e) { RecordError(e); }
            }));
            Ui(() => { });
        }

        /// <summary>
        /// Waits until a condition, evaluated on the UI thread, holds.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddMilliseconds(TimeoutMs);
            while (true)
            {
                ThrowUiErrors();
                if (Ui(condition))
                    return;
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for " + what + ".");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for an open form (dialog, message box, ...) that matches and returns it.
        /// </summary>
        public static Form WaitForForm(Func<Form, bool> match, string what)
        {
            Form found = null;
            WaitUntil(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && match(f))
                        found = f;
                return found != null;
            }, what);
            return found;
        }

        /// <summary>
        /// Waits for an open form of type T and returns it.
        /// </summary>
        public static T WaitForForm<T>() where T : Form
        {
            return (T)WaitForForm(f => f is T, "a " + typeof(T).Name);
        }

        /// <summary>
        /// Waits for a message box and returns it. (Mono's message box is a Form.)
        /// </summary>
        public static Form WaitForMessageBox()
        {
            return WaitForForm(IsMessageBox, "a message box");
        }

        /// <summary>
        /// Whether an open form is a message box.
        /// </summary>
        public static bool IsMessageBox(Form form)
        {
            return form.GetType().DeclaringType == typeof(MessageBox);
        }

        /// <summary>
        /// The text of a message box (its message, not its caption) or of any other form.
        /// </summary>
        public static string TextOf(Form form)
        {
            return Ui(() =>
            {
                FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                return field != null ? (string)field.GetValue(form) : form.Text;
            });
        }

        /// <summary>
        /// Waits for a message box, clicks the button with the given text ("OK", "Yes", "No",
        /// "Cancel") and returns the message.
        /// </summary>
        public static string AnswerMessageBox(string buttonText)
        {
            Form box = WaitForMessageBox();
            string text = TextOf(box);
            ClickButton(box, buttonText);
            return text;
        }

        /// <summary>
        /// Waits for an open or save file dialog, types the file path(s) into its file name box
        /// and clicks Open or Save. (Mono's file dialog is a Form: CommonDialog's DialogForm.)
        /// </summary>
        public static void AnswerFileDialog(params string[] paths)
        {
            // Mono's dialog starts in the last folder used or, when that is gone, in ~/Desktop, and
            // refuses any name while its folder does not exist: ~/Desktop is made, as a desktop
            // session has it.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Form dialog = WaitForFileDialog();
            string text = paths.Length == 1 ? paths[0] : "\"" + string.Join("\" \"", paths) + "\"";
            Ui(() =>
            {
                // The file name box is the upper of the two plain combo boxes (the lower one is
                // the file type; "Look in" is a DirComboBox).
                ComboBox fileName = null;
                foreach (Control c in dialog.Controls)
                    if (c.GetType() == typeof(ComboBox) && (fileName == null || c.Top < fileName.Top))
                        fileName = (ComboBox)c;
                fileName.Text = text;
            });
            ClickButton(dialog, Ui(() => FindButton(dialog, "Save") != null) ? "Save" : "Open");
        }

        /// <summary>
        /// Waits for an open or save file dialog and returns it.
        /// </summary>
        public static Form WaitForFileDialog()
        {
            return WaitForForm(f => f.GetType().DeclaringType == typeof(CommonDialog), "a file dialog");
        }

        /// <summary>
        /// Clicks the button of a form whose text is buttonText ('&amp;' ignored), searching all
        /// nested controls, and returns once the click is handled: a dialog it closes has closed
        /// and the code that showed it has gone on, or a window it opens is open.
        /// </summary>
        public static void ClickButton(Form form, string buttonText)
        {
            // Mono's message box adds its buttons only once it is laid out.
            Button button = null;
            WaitUntil(() => (button = FindButton(form, buttonText)) != null,
                "a button \"" + buttonText + "\" on " + form.Text);
            List<Form> before = Ui(() => OpenForms());
            int loops = Ui(() => MessageLoopDepth());
            bool clicked = false;
            BeginUi(() =>
            {
                button.PerformClick();
                clicked = true;
            });
            // Done when the click opened a window, or was handled and left the form open, or
            // closed a dialog whose modal loop has ended (so the code after its ShowDialog ran).
            WaitUntil(() => OpenForms().Exists(f => !before.Contains(f))
                || (clicked && form.Visible && form.DialogResult == DialogResult.None)
                || MessageLoopDepth() < loops,
                "\"" + buttonText + "\" on " + form.Text + " to take effect");
        }

        /// <summary>How many message loops (the main one and modal ones) run on the UI thread now.</summary>
        static int MessageLoopDepth()
        {
            int depth = 0;
            foreach (StackFrame frame in new StackTrace().GetFrames())
                if (frame.GetMethod().Name == "RunLoop" && frame.GetMethod().DeclaringType == typeof(Application))
                    depth++;
            return depth;
        }

        static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f.Visible)
                    forms.Add(f);
            return forms;
        }

        /// <summary>
        /// The first control of type T (and the given Name, unless null) among a control's nested
        /// controls, e.g. a dialog's text box; null if none. Use it inside Ui calls.
        /// </summary>
        public static T FindControl<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T;
                if (found == null || (name != null && c.Name != name))
                    found = FindControl<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Calls a protected (or private) method of an object, e.g. OnMouseClick, to simulate
        /// input; on the UI thread. Returns the method's result.
        /// </summary>
        public static object CallProtected(object target, string method, params object[] args)
        {
            return Ui(() => Call(target, method, args));
        }

        /// <summary>
        /// Presses a key on a control as Windows Forms does: first as a command key (menu
        /// shortcuts), then, if nothing took it, as KeyDown on the control. As BeginUi, so the
        /// key may open a dialog.
        /// </summary>
        public static void PressKey(Control control, Keys keyData)
        {
            BeginUi(() =>
            {
                Message msg = Message.Create(control.Handle, 0x100, (IntPtr)(int)(keyData & Keys.KeyCode), IntPtr.Zero);
                if (!(bool)Call(control, "ProcessCmdKey", msg, keyData))
                    Call(control, "OnKeyDown", new KeyEventArgs(keyData));
            });
        }

        /// <summary>
        /// Closes every open dialog and message box and every MDI child, with
        /// MainForm.Automated set while closing so that no save prompt appears; then throws what
        /// went wrong on the UI thread meanwhile. For [TearDown] (or [SetUp]).
        /// </summary>
        public static void Reset()
        {
            CloseDialogs();
            Ui(() =>
            {
                s_mainForm.Automated = true;
                try
                {
                    foreach (Form child in s_mainForm.MdiChildren)
                        child.Close();
                }
                finally
                {
                    s_mainForm.Automated = false;
                }
            });
            WaitUntil(() => s_mainForm.MdiChildren.Length == 0, "documents to close");
            ThrowUiErrors();
        }

        /// <summary>
        /// Closes the open dialogs, innermost first, and waits until they are gone.
        /// </summary>
        static void CloseDialogs()
        {
            Func<Form> topDialog = () =>
            {
                Form top = null;
                foreach (Form f in Application.OpenForms)
                    if (f != s_mainForm && !f.IsMdiChild && f.Visible)
                        top = f;
                return top;
            };
            DateTime end = DateTime.Now.AddMilliseconds(TimeoutMs);
            Form dialog;
            while ((dialog = RunOnUi(topDialog)) != null && DateTime.Now < end)
            {
                Form toClose = dialog;
                s_mainForm.BeginInvoke(new MethodInvoker(() => toClose.Close()));
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Throws (once) the first exception raised on the UI thread outside Ui calls.
        /// </summary>
        public static void ThrowUiErrors()
        {
            Exception first = null;
            lock (s_uiErrors)
            {
                if (s_uiErrors.Count > 0)
                    first = s_uiErrors[0];
                s_uiErrors.Clear();
            }
            if (first != null)
                throw new Exception("Exception on the UI thread: " + first.Message, first);
        }

        static void RecordError(Exception e)
        {
            lock (s_uiErrors)
                s_uiErrors.Add(e);
        }

        static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        try { return m.Invoke(target, args); }
                        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                Button b = c as Button;
                if (b != null && b.Visible && b.Text.Replace("&", "") == text.Replace("&", ""))
                    return b;
                b = FindButton(c, text);
                if (b != null)
                    return b;
            }
            return null;
        }
    }
}

namespace Tests
{
    /// <summary>
    /// Closes the program, if a test started it, when all tests under the Tests namespace are done.
    /// </summary>
    [NUnit.Framework.SetUpFixture]
    public class ProgramShutdown
    {
        [NUnit.Framework.TearDown]
        public void StopProgram()
        {
            Helpers.AppHarness.Stop();
        }
    }
}
