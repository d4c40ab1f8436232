using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BarcodeOCR.Tests
{
    /// <summary>
    /// Answers the dialogs the manager opens, from a timer that runs inside their modal loop, and
    /// reaches the forms' private members.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private static readonly List<Timer> waiting = new List<Timer>();

        /// <summary>Runs the action once on the first visible open form that matches.</summary>
        public static void Answer(Func<Form, bool> matches, Action<Form> action)
        {
            Timer timer = new Timer { Interval = 100 };
            waiting.Add(timer);
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (form.Visible && matches(form))
                    {
                        timer.Dispose();
                        waiting.Remove(timer);
                        action(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void Answer<T>(Action<T> action) where T : Form
        {
            Answer(form => form is T, form => action((T)form));
        }

        /// <summary>Drops the answers whose dialog never opened, so no later test meets them.</summary>
        public static void ForgetAnswers()
        {
            foreach (Timer timer in waiting)
                timer.Dispose();
            waiting.Clear();
        }

        /// <summary>
        /// Notes a message box's caption and text, then presses its button; with several buttons,
        /// the boxes that follow are answered in turn.
        /// </summary>
        public static void AnswerMessageBox(List<string> said, params string[] buttons)
        {
            Answer(form => form.GetType().Name == "MessageBoxForm", form =>
            {
                said.Add(form.Text + ": " + Field<string>(form, "msgbox_text"));
                if (buttons.Length > 1)
                    AnswerMessageBox(said, buttons.Skip(1).ToArray());
                Click(form, buttons.Length > 0 ? buttons[0] : "OK");
            });
        }

        /// <summary>Answers a file dialog with the path, as if typed into its name box.</summary>
        public static void AnswerFileDialog(string path)
        {
            Answer(form => form.GetType().Name == "DialogForm", form =>
            {
                FileDialog dialog = Field<FileDialog>(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public static void Click(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Button && control.Text == text)
                {
                    ((Button)control).PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException("No button " + text);
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, Members) == null)
                type = type.BaseType;
            return (T)type.GetField(name, Members).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, Members).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
