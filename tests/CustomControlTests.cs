/*
 * Drives the custom function-code list of the MOD_IXVARO node panel through xUnit tests. Each test
 * opens the "guimachinesio" panel with a test Editor, selects rows, raises the list's link
 * handlers and fills or answers the modal forms that follow. It then compares the rows as text, or
 * the [node] properties a save writes. A row reads start address, point count, read code/boundary
 * and write code/boundary.
 */
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class CustomControlTests
    {
        /// <summary>
        /// One full-range area per Modbus table, 65536 points each: coils, discrete inputs, input
        /// registers and holding registers. The two read-only tables show --/---- where the write
        /// code and boundary would be.
        /// </summary>
        private static readonly string[] Defaults = { "000001 65536 01/2000 0F/800", "100001 65536 02/2000 --/----", "300001 65536 04/125 --/----", "400001 65536 03/125 10/100" };

        /// <summary>Fills the function-code dialog and presses its OK.</summary>
        private static System.Action<Form> Fill(string address, string range)
        {
            return delegate(Form form)
            {
                Editor.Get<TextBox>(form, "textAddress").Text = address;
                Editor.Type(Editor.Get<NumericUpDown>(form, "spinRange"), range);
                Editor.Get<Button>(form, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void CustomJob_AddsSavesAndReloadsTheList()
        {
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            MOD_IXVARO_CustomControl custom = Editor.Custom(node);
            Assert.Equal(Defaults, Editor.Rows(custom.listFunCode.listView));
            custom.listFunCode.listView.Items[3].Selected = true;
            Editor.Modal(() => Editor.Raise(custom, "linkAdd_LinkClicked"), Fill("400101", "10"));
            // Adding 400101 with 10 points inside the selected holding-register area splits it:
            // 400001 keeps 100 points, the new range covers 400101..400110, and 400111 takes the
            // rest, 65536 - 110 = 65426.
            string[] rows = { Defaults[0], Defaults[1], Defaults[2], "400001 100 03/125 10/100", "400101 10 03/125 10/100", "400111 65426 03/125 10/100" };
            Assert.Equal(rows, Editor.Rows(custom.listFunCode.listView));

            // Six rows give CustomCnt 06, one numbered slot per row, so the two new rows land in
            // Custom05 and Custom06.
            Assert.Equal(0u, node.DoDataExchange(true));
            Assert.Equal("06", editor.Api["[node],CustomCnt"]);
            // The second field matches the start's offset from 400001, 100 here and 110 below, and
            // the address is padded to eight characters.
            Assert.Equal("0000,00100,400101  ,00010,03,0125,10,0100", editor.Api["[node],Custom05"]);
            Assert.Equal("0000,00110,400111  ,65426,03,0125,10,0100", editor.Api["[node],Custom06"]);
            Assert.Equal(rows, Editor.Rows(Editor.Custom(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio")).listFunCode.listView));
        }

        [Fact]
        public void AddList_SplitsAndReplacesAreasOfTheSameDevice()
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            MOD_IXVARO_FuncCodeForm form = new MOD_IXVARO_FuncCodeForm(0, true, null);
            MOD_IXVARO_FuncCodeControl list = new MOD_IXVARO_FuncCodeControl(0, false);
            // The same object is changed and added three times. The expected rows still show its
            // earlier values, so AddList keeps each call's values.
            MOD_IXVARO_FuncItem item = (MOD_IXVARO_FuncItem)list.m_ListView[3];
            item.uiRange = 100;
            list.AddList(item);
            item.uiReadBoundary = 50;
            // Same start and range with read boundary 50: the expected row 400001 100 03/50
            // replaces the first add rather than joining it.
            list.AddList(item);
            // uiAddress is zero-based, so 65500 shows as 465501. A range of 100 would pass point
            // 65535, so only 65536 - 65500 = 36 points remain, and 400101 keeps 65500 - 100 =
            // 65400.
            item.uiAddress = 65500;
            list.AddList(item);
            list.UpdateListView(form);
            Assert.Equal(new[] { Defaults[0], Defaults[1], Defaults[2], "400001 100 03/50 10/100", "400101 65400 03/125 10/100", "465501 36 03/50 10/100" },
                Editor.Rows(list.listView));
        }

        [Fact]
        public void FuncCodeForm_RefusesBadEntriesAndFixesSingleWrites()
        {
            MOD_IXVARO_CustomControl custom = Editor.Custom(Editor.Show(new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio")));
            custom.listFunCode.listView.Items[0].Selected = true;
            string address = null;
            decimal boundary = 0, range = 0, write = 0;
            // One OK press with an address past the table, a read boundary of 3000 and an empty
            // range; the three answers reply to the messages it raises.
            int boxes = Editor.Modal(() => Editor.Raise(custom, "linkConfig_LinkClicked"), delegate(Form form)
            {
                Editor.Get<TextBox>(form, "textAddress").Text = "999999";
                Editor.Type(Editor.Get<NumericUpDown>(form, "spinReadBoundary"), "3000");
                Editor.Type(Editor.Get<NumericUpDown>(form, "spinRange"), "");
                Editor.Get<Button>(form, "btnOK").PerformClick();
                // Read after the refused OK: each field is back at the row's values, 000001, 2000
                // and 65536.
                address = Editor.Get<TextBox>(form, "textAddress").Text;
                boundary = Editor.Get<NumericUpDown>(form, "spinReadBoundary").Value;
                range = Editor.Get<NumericUpDown>(form, "spinRange").Value;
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

        [Fact]
        public void ConfigAndDelete_NeedASelectedRowAndDeleteRemovesIt()
        {
            MOD_IXVARO_CustomControl custom = Editor.Custom(Editor.Show(new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio")));
            Editor.Modal(() => Editor.Raise(custom, "linkConfig_LinkClicked"), Editor.Answer("Select an item"));
            Editor.Modal(() => Editor.Raise(custom, "linkDelete_LinkClicked"), Editor.Answer("Select an item"));
            custom.listFunCode.listView.Items[1].Selected = true;
            // Delete needs no answer and removes row 1, the discrete-input area.
            Editor.Raise(custom, "linkDelete_LinkClicked");
            Assert.Equal(new[] { Defaults[0], Defaults[2], Defaults[3] }, Editor.Rows(custom.listFunCode.listView));
        }

        [Fact]
        public void Config_UnderIecEditsTheAreaOfTheRowShown()
        {
            MOD_IXVARO_MachineControl node = Editor.Show(new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            MOD_IXVARO_CustomControl custom = Editor.Custom(node);
            Editor.Get<TabControl>(node, "tabSetting").SelectedIndex = 0;
            Editor.Get<CheckBox>(node, "chIEC61131").Checked = true;
            Editor.Get<TabControl>(node, "tabSetting").SelectedIndex = 1;
            // Under IEC the view shows only the %M and %MW areas, so view row 1 is model entry 3,
            // the holding registers, and addresses count from 0.
            custom.listFunCode.listView.Items[1].Selected = true;
            Editor.Modal(() => Editor.Raise(custom, "linkConfig_LinkClicked"), delegate(Form form)
            {
                Editor.Get<NumericUpDown>(form, "spinRange").Value = 10;
                Editor.Get<Button>(form, "btnOK").PerformClick();
            });
            // Config changes the range in place: unlike Add, it leaves no remainder row after
            // %MW00000. The model keeps all four areas, two of them hidden.
            Assert.Equal(new[] { "%M00000 65536 01/2000 0F/800", "%MW00000 10 03/125 10/100" }, Editor.Rows(custom.listFunCode.listView));
            Assert.Equal(4, custom.listFunCode.m_ListView.Count);
        }

        [Fact]
        public void Save_NeedsOneToTwentyRows()
        {
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            MOD_IXVARO_FuncCodeControl list = Editor.Custom(node).listFunCode;
            MOD_IXVARO_FuncItem item = (MOD_IXVARO_FuncItem)list.m_ListView[3];
            MOD_IXVARO_FuncCodeForm form = new MOD_IXVARO_FuncCodeForm(0, true, null);
            list.m_ListView.Clear();
            list.UpdateListView(form);
            uint result = 0;
            // An empty list refuses the save with an "at least one" message and uint.MaxValue.
            Editor.Modal(() => result = node.DoDataExchange(true), Editor.Answer("at least one"));
            Assert.Equal(uint.MaxValue, result);
            item.uiRange = 1;
            // Twenty-one one-point areas are one over the limit of twenty, so the message asks to
            // delete 1, and CustomCnt reads 00 afterwards.
            for (item.uiAddress = 0; item.uiAddress < 21; item.uiAddress++)
            {
                list.AddList(item);
            }
            list.UpdateListView(form);
            Editor.Modal(() => result = node.DoDataExchange(true), Editor.Answer("Delete 1 of them"));
            Assert.Equal(uint.MaxValue, result);
            Assert.Equal("00", editor.Api["[node],CustomCnt"]);
        }

        [Fact]
        public void Load_DropsASlotTheRulesRefuse()
        {
            Editor editor = new Editor();
            // The second slot pairs read code 04, the input-register code in Defaults, with a
            // 4xxxxx address. Loading is expected to drop it and to show the kept slot in place of
            // the four defaults.
            editor.Api["[node],Adjust"] = "1";
            editor.Api["[node],CustomCnt"] = "02";
            editor.Api["[node],Custom01"] = "0000,00000,400001  ,00100,03,0125,10,0100";
            editor.Api["[node],Custom02"] = "0000,00100,400101  ,00100,04,0125,10,0100";
            MOD_IXVARO_CustomControl custom = Editor.Custom(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            Assert.Equal(new[] { "400001 100 03/125 10/100" }, Editor.Rows(custom.listFunCode.listView));
        }

        [Fact]
        public void AddressPicker_SplitsTheAddressAndEnterOrEscapeAnswers()
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            MOD_IXVARO_FuncCodeForm form = new MOD_IXVARO_FuncCodeForm(0, false, new MOD_IXVARO_FuncCodeControl(0, false).listView.Items[3]);
            string shown = null;
            Editor.Modal(() => Editor.Raise(form, "btnAddress_Click"), delegate(Form picker)
            {
                ComboBox prefix = Editor.Get<ComboBox>(picker, "ComboDeviceType");
                TextBox number = Editor.Get<TextBox>(picker, "EditAddress");
                shown = prefix.Text + "|" + number.Text;
                // Setting Text on the drop-down list picks the item 3; Enter joins prefix and
                // number into 300010.
                prefix.Text = "3";
                number.Text = "00010";
                Editor.Get<Button>(picker, "BtnEnt").PerformClick();
            });
            Assert.Equal("4|00001", shown);
            Assert.Equal("300010", form.textAddress.Text);
            Editor.Modal(() => Editor.Raise(form, "btnAddress_Click"), delegate(Form picker)
            {
                Editor.Get<TextBox>(picker, "EditAddress").Text = "00020";
                // ProcessDialogKey is protected, hence the reflection. Escape is expected to close
                // the picker without writing, so 300010 remains.
                typeof(MOD_IXVARO_DeviceInput).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(picker, new object[] { Keys.Escape });
            });
            Assert.Equal("300010", form.textAddress.Text);

            // This form is expected to open the IEC picker, with only %M and %MW listed and %MW
            // chosen.
            MOD_IXVARO_FuncCodeForm iec = new MOD_IXVARO_FuncCodeForm(2, true, null);
            Editor.Modal(() => Editor.Raise(iec, "btnAddress_Click"), delegate(Form picker)
            {
                ComboBox prefix = Editor.Get<ComboBox>(picker, "ComboDeviceType");
                shown = string.Join(",", new[] { prefix.Items[0], prefix.Items[1], prefix.Text }) + "|" + prefix.Items.Count;
                picker.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("%M,%MW,%MW|2", shown);
            // A bare % parses as no address, so the picker falls back to %MW and 00000.
            iec.textAddress.Text = "%";
            Editor.Modal(() => Editor.Raise(iec, "btnAddress_Click"), delegate(Form picker)
            {
                shown = Editor.Get<ComboBox>(picker, "ComboDeviceType").Text + "|" + Editor.Get<TextBox>(picker, "EditAddress").Text;
                picker.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("%MW|00000", shown);
        }
    }
}
