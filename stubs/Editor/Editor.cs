// Stand-in for the HMI screen editor: it creates the driver's DriverProperty, keeps one driver's
// properties in a text file (key=value a line) and opens the panel of a group in a dialog, or
// prints the driver's name, maker, summaries and InQuiry answers.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.GUI.EditDriver;

namespace BradeVel.Editor
{
    public static class Editor
    {
        private const uint DriverID = 1;

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Editor.exe PROJECT-FILE GROUP | Editor.exe PROJECT-FILE summary [KEY ...]");
                return 2;
            }
            string strDefaults = Path.Combine(Path.GetDirectoryName(typeof(Drivers.MOD_IXVARO.DriverProperty).Assembly.Location), "MOD_IXVARO_Defaults.txt");
            EditDriverAPIs api = new EditDriverAPIs(DriverID, strDefaults);
            api.Load(args[0]);
            DriverProperty driver = new Drivers.MOD_IXVARO.DriverProperty();
            if (args[1] == "summary")
            {
                Console.WriteLine(driver.GetPropertyName(DriverID));
                Console.WriteLine(driver.GetPropertyMakerName(DriverID));
                Console.WriteLine(driver.GetPropertySummary(DriverID, "[sio,summary]"));
                Console.WriteLine(driver.GetPropertySummary(DriverID, "[node,summary]"));
                for (int i = 2; i < args.Length; i++)
                {
                    Console.WriteLine(args[i] + " = " + driver.InQuiry(DriverID, args[i]));
                }
                return 0;
            }
            DriverControl ctl = (DriverControl)driver.NewGUI(DriverID, args[1]);
            if (ctl == null)
            {
                Console.Error.WriteLine("no panel for group " + args[1]);
                return 2;
            }
            Form dlg = new Form();
            dlg.Text = driver.GetPropertyName(DriverID) + " - " + args[1];
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.ClientSize = new Size(ctl.Width + 16, ctl.Height + 48);
            ctl.Location = new Point(8, 8);
            dlg.Controls.Add(ctl);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(dlg.ClientSize.Width - 176, ctl.Bottom + 12, 80, 24);
            ok.Click += delegate
            {
                if (ctl.DoDataExchange(true) == 0)
                {
                    dlg.DialogResult = DialogResult.OK;
                }
            };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(dlg.ClientSize.Width - 88, ctl.Bottom + 12, 80, 24);
            dlg.Controls.Add(ok);
            dlg.Controls.Add(cancel);
            dlg.AcceptButton = ok;
            dlg.CancelButton = cancel;
            DeviceControl device = ctl as DeviceControl;
            if (device != null)
            {
                api["dev,model"] = api["[node],model"] ?? "0";
                device.ControlInitialize(args[1], Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
                device.DoDataExchange(false);
                device.Closed += delegate { dlg.DialogResult = DialogResult.OK; };
            }
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return 1;
            }
            api.Save(args[0]);
            return 0;
        }
    }
}
