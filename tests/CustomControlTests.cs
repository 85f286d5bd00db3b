using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class CustomControlTests
    {
        private static readonly string[] Defaults = { "000001 65536 01/2000 0F/800", "100001 65536 02/2000 --/----", "300001 65536 04/125 --/----", "400001 65536 03/125 10/100" };

        private static MOD_IXVARO_CustomControl Custom(MOD_IXVARO_MachineControl node)
        {
            Editor.Get<TabControl>(node, "tabSetting").SelectedIndex = 1;
            Editor.Get<RadioButton>(node, "rdCustom").Checked = true;
            return (MOD_IXVARO_CustomControl)Editor.Get<LinkLabel>(node, "linkAdd").Parent;
        }

        /// <summary>Fills the function-code dialog and presses its OK.</summary>
        private static System.Action<Form> Fill(string address, string range)
        {
            return delegate(Form form)
            {
                Editor.Get<TextBox>(form, "textAddress").Text = address;
                Editor.Type(Editor.Get<NumericUpDown>(form, "spingRange"), range);
                Editor.Get<Button>(form, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void CustomJob_AddsSavesAndReloadsTheList()
        {
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            MOD_IXVARO_CustomControl custom = Custom(node);
            Assert.Equal(Defaults, Editor.Rows(custom.listFunCode.listView));
            custom.listFunCode.listView.Items[3].Selected = true;
            Editor.Modal(() => Editor.Raise(custom, "linkAdd_LinkClicked"), Fill("400101", "10"));
            string[] rows = { Defaults[0], Defaults[1], Defaults[2], "400001 100 03/125 10/100", "400101 10 03/125 10/100", "400111 65426 03/125 10/100" };
            Assert.Equal(rows, Editor.Rows(custom.listFunCode.listView));

            Assert.Equal(0u, node.DoDataExchange(true));
            Assert.Equal("06", editor.Api["[node],CustomCnt"]);
            Assert.Equal("0000,00100,400101  ,00010,03,0125,10,0100", editor.Api["[node],Custom05"]);
            Assert.Equal("0000,00110,400111  ,65426,03,0125,10,0100", editor.Api["[node],Custom06"]);
            Assert.Equal(rows, Editor.Rows(Custom(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio")).listFunCode.listView));
        }

        [Fact]
        public void AddList_SplitsAndReplacesAreasOfTheSameDevice()
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            MOD_IXVARO_FuncCodeForm form = new MOD_IXVARO_FuncCodeForm(0, true, null);
            MOD_IXVARO_FuncCodeControl list = new MOD_IXVARO_FuncCodeControl(0, false);
            MOD_IXVARO_FuncItem item = (MOD_IXVARO_FuncItem)list.m_ListView[3];
            item.uiRange = 100;
            list.AddList(item);
            item.uiReadBoundary = 50;
            list.AddList(item);
            item.uiAddress = 65500;
            list.AddList(item);
            list.UpdateListView(form);
            Assert.Equal(new[] { Defaults[0], Defaults[1], Defaults[2], "400001 100 03/50 10/100", "400101 65400 03/125 10/100", "465501 36 03/50 10/100" },
                Editor.Rows(list.listView));
        }

        [Fact]
        public void FuncCodeForm_RefusesBadEntriesAndFixesSingleWrites()
        {
            MOD_IXVARO_CustomControl custom = Custom(Editor.Show(new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio")));
            custom.listFunCode.listView.Items[0].Selected = true;
            string address = null;
            decimal boundary = 0, range = 0, write = 0;
            int boxes = Editor.Modal(() => Editor.Raise(custom, "linkConfig_LinkClicked"), delegate(Form form)
            {
                Editor.Get<TextBox>(form, "textAddress").Text = "999999";
                Editor.Type(Editor.Get<NumericUpDown>(form, "spinReadBoundary"), "3000");
                Editor.Type(Editor.Get<NumericUpDown>(form, "spingRange"), "");
                Editor.Get<Button>(form, "btnOK").PerformClick();
                address = Editor.Get<TextBox>(form, "textAddress").Text;
                boundary = Editor.Get<NumericUpDown>(form, "spinReadBoundary").Value;
                range = Editor.Get<NumericUpDown>(form, "spingRange").Value;
                Editor.Get<ComboBox>(form, "cmbWriteFunc").SelectedIndex = 0;
                write = Editor.Get<NumericUpDown>(form, "spinWriteBoundary").Value;
                Editor.Get<NumericUpDown>(form, "spinReadBoundary").Value = 50;
                Editor.Get<Button>(form, "btnOK").PerformClick();
            }, Editor.Answer("whole number"), Editor.Answer("from 1 to 2000"), Editor.Answer("start address is not valid"));
            Assert.Equal(4, boxes);
            Assert.Equal("000001", address);
            Assert.Equal(2000, boundary);
            Assert.Equal(65536, range);
            Assert.Equal(1, write);
            Assert.Equal("000001 65536 01/50 05/1", Editor.Rows(custom.listFunCode.listView)[0]);
        }
    }
}
