/*
 * Round-trips the node panel's settings through its export and import links, answering the file
 * dialogs with paths in a temporary folder. Exported XML is checked by substring. A fresh editor
 * then imports it, and the panel must match, as must the store after DoDataExchange(true). A
 * second test imports malformed files and expects each to be refused with a message while the
 * panel keeps its defaults.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class ImportExportTests
    {
        private static string Temp(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "mod_ixvaro_tests");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // Deleting any earlier file makes each test read only what this run exports.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void ExportThenImport_BringsBackTheSettings()
        {
            string auto = Temp("auto.xml"), custom = Temp("custom.xml");
            // The panel sits in a shown form, as the editor holds it, before its links open
            // dialogs.
            MOD_IXVARO_MachineControl node = Editor.Show(new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            Editor.Get<NumericUpDown>(node, "spinFrame").Value = 100;
            Editor.Get<RadioButton>(node, "rdNotClear").Checked = true;
            // Raise calls the private link handler directly, and the single answer types the path
            // into the save dialog.
            Editor.Modal(() => Editor.Raise(node, "linkExport_LinkClicked"), Editor.File(auto));
            string xml = File.ReadAllText(auto);
            Assert.Contains("encoding=\"utf-8\"", xml);
            Assert.Contains("<ModbusConfiguration version=\"1\">", xml);
            // With 'rdNotClear' checked, ClearBits is written as ON.
            Assert.Contains("<ClearBits>ON</ClearBits>", xml);
            Assert.Contains("<Mode>AutoAdjust</Mode>", xml);
            Assert.Contains("<FrameLength>100</FrameLength>", xml);

            MOD_IXVARO_CustomControl list = Editor.Custom(node);
            // Deleting the second of the four default rows, the one without a write, leaves three
            // Setting elements, two of them with a Write.
            list.listFunCode.listView.Items[1].Selected = true;
            Editor.Raise(list, "linkDelete_LinkClicked");
            string[] rows = Editor.Rows(list.listFunCode.listView);
            Editor.Modal(() => Editor.Raise(node, "linkExport_LinkClicked"), Editor.File(custom));
            xml = File.ReadAllText(custom);
            Assert.Contains("<Mode>Custom</Mode>", xml);
            Assert.Equal(3, xml.Split(new[] { "<Setting>" }, System.StringSplitOptions.None).Length - 1);
            Assert.Equal(2, xml.Split(new[] { "<Write>" }, System.StringSplitOptions.None).Length - 1);

            Editor editor = new Editor();
            node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            Editor.Modal(() => Editor.Raise(node, "linkImport_LinkClicked"), Editor.File(custom));
            Assert.True(Editor.Get<RadioButton>(node, "rdCustom").Checked);
            Assert.Equal(rows, Editor.Rows(((MOD_IXVARO_CustomControl)Editor.Get<LinkLabel>(node, "linkAdd").Parent).listFunCode.listView));
            // The write-back returns 0 and stores the imported row count as two digits, '03'.
            Assert.Equal(0u, node.DoDataExchange(true));
            Assert.Equal("03", editor.Api["[node],CustomCnt"]);
            Assert.Equal("1", editor.Api["[node],BitWtHR"]);

            // Importing the auto-adjust file switches the panel back and restores frame length
            // 100.
            Editor.Modal(() => Editor.Raise(node, "linkImport_LinkClicked"), Editor.File(auto));
            Assert.True(Editor.Get<RadioButton>(node, "rdAutoadjust").Checked);
            Assert.Equal(100, Editor.Get<NumericUpDown>(node, "spinFrame").Value);
        }

        [Fact]
        public void Import_RefusesABrokenFileAndLeavesThePanel()
        {
            const string head = "<?xml version=\"1.0\" encoding=\"utf-8\"?><ModbusConfiguration version=\"1\"><ClearBits>ON</ClearBits>"
                + "<AddressMode>ModiconSyntax</AddressMode><DWORD>H/L</DWORD><FunctionCode>";
            const string setting = "<Setting><Address>400001</Address><Range>100</Range><Read><FunctionCode>03</FunctionCode><Boundary>125</Boundary></Read>"
                + "<Write><FunctionCode>10</FunctionCode><Boundary>100</Boundary></Write></Setting>";
            // Each file breaks one rule. The cases are frame length 300, no utf-8 encoding, a
            // Setting under AutoAdjust, two Custom settings at one address, and an unclosed root.
            string[] files =
            {
                head + "<Mode>AutoAdjust</Mode><FrameLength>300</FrameLength></FunctionCode></ModbusConfiguration>",
                head.Replace(" encoding=\"utf-8\"", "") + "<Mode>AutoAdjust</Mode><FrameLength>100</FrameLength></FunctionCode></ModbusConfiguration>",
                head + "<Mode>AutoAdjust</Mode><FrameLength>100</FrameLength>" + setting + "</FunctionCode></ModbusConfiguration>",
                head + "<Mode>Custom</Mode>" + setting + setting.Replace("<Range>100", "<Range>10") + "</FunctionCode></ModbusConfiguration>",
                head + "<Mode>AutoAdjust</Mode><FrameLength>100</FrameLength></FunctionCode>",
            };
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            for (int i = 0; i < files.Length; i++)
            {
                string path = Temp("broken" + i + ".xml");
                File.WriteAllText(path, files[i]);
                // Each import takes two answers: the path for the open dialog, then OK on the
                // refusal message.
                Editor.Modal(() => Editor.Raise(node, "linkImport_LinkClicked"), Editor.File(path), Editor.Answer("could not be imported"));
            }
            // After all five refusals the panel still holds its defaults: auto adjust, frame 254
            // and model 0.
            Assert.True(Editor.Get<RadioButton>(node, "rdAutoadjust").Checked);
            Assert.Equal(254, Editor.Get<NumericUpDown>(node, "spinFrame").Value);
            Assert.Equal(0u, node.DoDataExchange(true));
            Assert.Equal("0", editor.Api["[node],model"]);
        }
    }
}
