using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SelroVo.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens (message boxes and dialogs), in the order given, while the
    /// test thread is inside the job's modal loop. A DialogResult answers a message box; an Action&lt;Form&gt;
    /// drives any other modal form (it runs from the message queue, so it may itself open windows that
    /// later answers handle). The texts of the message boxes are kept in Messages.
    /// </summary>
    internal sealed class UiDriver : IDisposable
    {
        private readonly Queue<object> answers;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        /// <summary>Also drive a form that is not modal (a form run by Application.Run).</summary>
        public bool IncludeModeless;

        public UiDriver(params object[] answers)
        {
            this.answers = new Queue<object>(answers);
            timer.Tick += (s, e) => Step();
            timer.Start();
        }

        /// <summary>Answers still waiting for their window.</summary>
        public int Pending { get { return answers.Count; } }

        private void Step()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated && (f.Modal || IncludeModeless) && !handled.Contains(f));
            if (top == null || answers.Count == 0)
            {
                return;
            }
            handled.Add(top);
            object answer = answers.Dequeue();
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(top));
                top.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
            }
            else if (answer is Action<Form>)
            {
                Action<Form> drive = (Action<Form>)answer;
                top.BeginInvoke((MethodInvoker)(() => drive(top)));
            }
            else
            {
                top.DialogResult = (DialogResult)answer;
            }
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
