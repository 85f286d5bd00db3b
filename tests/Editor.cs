// Test helpers: the editor's side of a test (a driver with a new project) and the answers to the
// modal dialogs that a job opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.GUI.EditDriver;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class Editor
    {
        public const uint ID = 7;
        public readonly EditDriverAPIs Api;
        public readonly DriverProperty Driver = new DriverProperty();

        /// <summary>A new project: every property at the driver's default.</summary>
        static Editor()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public Editor()
        {
            Api = new EditDriverAPIs(ID, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MOD_IXVARO_Defaults.txt"));
            Api.Load("");
        }

        public T Open<T>(string group) where T : DriverControl
        {
            return (T)Driver.NewGUI(ID, group);
        }

        /// <summary>The panel in a shown dialog, as the editor holds it.</summary>
        public static T Show<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        /// <summary>The node panel's frame tab in custom mode, as a user opens it.</summary>
        public static MOD_IXVARO_CustomControl Custom(MOD_IXVARO_MachineControl node)
        {
            Get<TabControl>(node, "tabSetting").SelectedIndex = 1;
            Get<RadioButton>(node, "rdCustom").Checked = true;
            return (MOD_IXVARO_CustomControl)Get<LinkLabel>(node, "linkAdd").Parent;
        }

        /// <summary>Text typed into a spin box, not yet committed.</summary>
        public static void Type(NumericUpDown spin, string text)
        {
            foreach (Control part in spin.Controls)
            {
                if (part is TextBox)
                {
                    part.Text = text;
                }
            }
        }

        public static T Get<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>Each row of a function-code list as "address range read/boundary write/boundary".</summary>
        public static string[] Rows(ListView list)
        {
            string[] rows = new string[list.Items.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                ListViewItem.ListViewSubItemCollection cells = list.Items[i].SubItems;
                rows[i] = cells[0].Text + " " + cells[1].Text + " " + cells[2].Text + "/" + cells[3].Text + " " + cells[4].Text + "/" + cells[5].Text;
            }
            return rows;
        }

        /// <summary>Runs a private event handler of a control, as the control's event would.</summary>
        public static void Raise(object owner, string handler, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, e });
        }

        /// <summary>The text of an open message box.</summary>
        public static string Message(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        /// <summary>Runs action; each modal dialog it opens goes to the next answer, which must close it.
        /// Returns how many dialogs were answered.</summary>
        public static int Modal(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            int count = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && seen.Add(form))
                    {
                        count++;
                        if (queue.Count == 0)
                        {
                            form.DialogResult = DialogResult.Cancel;
                            throw new Xunit.Sdk.XunitException("unexpected dialog: " + Message(form));
                        }
                        Action<Form> answer = queue.Dequeue();
                        form.BeginInvoke((MethodInvoker)delegate { answer(form); });
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.Empty(queue);
            return count;
        }

        /// <summary>An answer for a file dialog: once it has listed its folder, the path is typed and
        /// Save or Open pressed.</summary>
        public static Action<Form> File(string path)
        {
            return delegate(Form dialog)
            {
                Timer wait = new Timer();
                wait.Interval = 2000;
                wait.Tick += delegate
                {
                    wait.Stop();
                    foreach (Control part in dialog.Controls)
                    {
                        ComboBox name = part as ComboBox;
                        if (name != null && name.DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            name.Text = path;
                        }
                    }
                    foreach (Control part in dialog.Controls)
                    {
                        if (part is Button && (part.Text == "Save" || part.Text == "Open"))
                        {
                            ((Button)part).PerformClick();
                        }
                    }
                };
                wait.Start();
            };
        }

        /// <summary>An answer that checks the message box's text and presses a button.</summary>
        public static Action<Form> Answer(string expected, DialogResult result = DialogResult.OK)
        {
            return delegate(Form box)
            {
                string text = Message(box);
                box.DialogResult = result;
                Assert.Contains(expected, text);
            };
        }
    }
}
