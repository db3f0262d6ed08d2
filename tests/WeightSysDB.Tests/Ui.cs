/*
 * Test helpers that run every test body on a single background STA thread, reach WinForms
 * controls, fields and handlers by name through reflection, and auto-answer modal MessageBoxes and
 * Mono file or folder dialogs. Run hands a body to that thread through two AutoResetEvents and
 * rethrows whatever it threw. Dialogs must be created inside that body, because its Windows Forms
 * timer ticks only on the thread pumping its messages, including a modal box's loop. Test
 * parallelization is turned off because the pending body and its failure live in static fields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeightSysDB.Tests
{
    // Runs test bodies on one UI thread and answers the MessageBoxes the screens show.
    public static class Ui
    {
        private static readonly Thread thread;
        private static readonly AutoResetEvent ready = new AutoResetEvent(false);
        /// <summary>
        /// work and failure are passed between threads; ready and done order the hand-off so each
        /// side reads them only after the other has set them.
        /// </summary>
        private static Action work;
        private static Exception failure;
        private static readonly AutoResetEvent done = new AutoResetEvent(false);

        static Ui()
        {
            // The loop never exits. Each signal on ready runs one body and catches what it throws,
            // so the thread survives for the next test, then signals done.
            thread = new Thread(() =>
            {
                while (true)
                {
                    ready.WaitOne();
                    failure = null;
                    try { work(); } catch (Exception ex) { failure = ex; }
                    done.Set();
                }
            });
            // Background so this endless thread doesn't keep the test process alive; STA because
            // WinForms and its dialogs need a single-threaded apartment.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            // Blocks the calling test thread until the body has finished on the UI thread; the
            // original exception is kept as InnerException.
            work = body;
            ready.Set();
            done.WaitOne();
            if (failure != null)
                throw new Exception("UI thread: " + failure.Message, failure);
        }

        // Lets the form's timers and queued events run for a while.
        public static void Pump(int milliseconds)
        {
            // Application.DoEvents processes the UI thread's pending messages, timer ticks
            // included, with 10 ms sleeps between passes, so call this only from inside a Run
            // body.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Answers every MessageBox shown while the returned object lives; Texts holds what they said.
        public static Dialogs Answer(params DialogResult[] answers)
        {
            // Answers are used in order, one per MessageBox; once they run out, further boxes get
            // OK, so Answer() with no arguments clicks OK on every box.
            return new Dialogs(answers);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree; a missing name throws IndexOutOfRangeException and
            // a wrong type throws InvalidCastException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Reaches private fields too; for an unknown name GetField returns null and the call
            // throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // Calls a handler of the form as its control's event would.
        public static void Invoke(object owner, string handler)
        {
            // Passes the form itself as sender; an exception inside the handler surfaces wrapped
            // in TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }

    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Queue<DialogResult> answers;
        /// <summary>
        /// A Windows Forms timer ticks on its creating thread's message loop, which a modal
        /// MessageBox keeps running, so the tick can close the box while the code that showed it is
        /// blocked.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        internal Dialogs(DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because closing a dialog inside the loop changes
                // Application.OpenForms.
                foreach (Form form in new List<Form>(ExtraForms()))
                {
                    // Folder dialogs (Mono's CommonDialog+DialogForm) are cancelled unless Path answers them: the screens
                    // then keep the folder in their path field.
                    if (form.GetType().Name == "DialogForm" && form.Visible)
                    {
                        if (Path != null)
                            ChoosePath(form);
                        else
                            form.DialogResult = DialogResult.Cancel;
                    }
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
                        continue;
                    // The message body comes from the box's private msgbox_text field; without
                    // that field only the caption in form.Text is recorded.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    // Setting DialogResult on a modal form ends its dialog loop, so the screen's
                    // MessageBox.Show call returns this answer.
                    form.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.OK;
                }
            };
            timer.Start();
        }

        // While set, open/save/folder dialogs are answered with this path (typed in and confirmed). File dialogs
        // open in its folder: Mono's file list makes image thumbnails on a thread that can deadlock with 打开.
        private string path;
        public string Path
        {
            get { return path; }
            set
            {
                path = value;
                if (value != null)
                    typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public)
                        .Invoke(null, new object[] { "FileDialog", "LastFolder", System.IO.Path.GetDirectoryName(value) });
            }
        }

        private void ChoosePath(Form form)
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            // The dialog form's owner field holds the CommonDialog that created it.
            object dialog = form.GetType().GetField("owner", hidden).GetValue(form);
            if (dialog is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)dialog).SelectedPath = Path;
                form.DialogResult = DialogResult.OK;
                return;
            }
            ((Control)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = Path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", hidden).GetValue(dialog)).PerformClick();
        }

        private static IEnumerable<Form> ExtraForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        /// <summary>
        /// The recorded texts in the order shown, joined with newlines.
        /// </summary>
        public string All { get { return string.Join("\n", Texts); } }

        public void Dispose()
        {
            // Once the timer is disposed, boxes shown later are no longer answered.
            timer.Stop();
            timer.Dispose();
        }
    }
}
