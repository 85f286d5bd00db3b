/*
 * Drives the node panel through saving to the store, restoring defaults and splitting a frame
 * length into per-function boundaries. It also covers the IEC 61131 syntax prompt and the ASCII
 * frame warning. Rows gives each function-code row as 'address range read/boundary
 * write/boundary'. Modal answers each message box that a change opens, in order.
 */
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class MachineControlTests
    {
        /// <summary>
        /// An unused Custom slot as stored, with dashes in each field.
        /// </summary>
        private const string Empty = "----,-----,------  ,-----,--,----,--,----";

        [Fact]
        public void NodeJob_SavesTheFrameTableAndDefaultRestores()
        {
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = editor.Open<MOD_IXVARO_MachineControl>("guimachinesio");
            Editor.Get<NumericUpDown>(node, "udSlaveAddr").Value = 17;
            Editor.Get<NumericUpDown>(node, "spinFrame").Value = 100;
            Assert.Equal(0u, node.DoDataExchange(true));
            Assert.Equal("17", editor.Api["[node],SlvAddr"]);
            Assert.Equal("100", editor.Api["[node],AdjustLen"]);
            // CustomCnt counts the four default rows, written to Custom01 to Custom04, and the
            // slots up to Custom20 hold the Empty pattern.
            Assert.Equal("04", editor.Api["[node],CustomCnt"]);
            Assert.Equal("0080,00000,000001  ,65536,01,0768,0F,0768", editor.Api["[node],Custom01"]);
            Assert.Equal("0081,00000,100001  ,65536,02,0768,--,----", editor.Api["[node],Custom02"]);
            Assert.Equal("0001,00000,300001  ,65536,04,0048,--,----", editor.Api["[node],Custom03"]);
            Assert.Equal("0000,00000,400001  ,65536,03,0048,10,0048", editor.Api["[node],Custom04"]);
            for (int i = 5; i <= 20; i++)
            {
                Assert.Equal(Empty, editor.Api[string.Format("[node],Custom{0:00}", i)]);
            }

            // A reopened panel loads the saved frame length 100. Default then restores slave
            // address 2 and frame 254, and writes AdjustLen at once.
            node = editor.Open<MOD_IXVARO_MachineControl>("guimachinesio");
            Assert.Equal(100, Editor.Get<NumericUpDown>(node, "spinFrame").Value);
            Editor.Get<Button>(node, "bnDefault").PerformClick();
            Assert.Equal(2, Editor.Get<NumericUpDown>(node, "udSlaveAddr").Value);
            Assert.Equal(254, Editor.Get<NumericUpDown>(node, "spinFrame").Value);
            Assert.Equal("254", editor.Api["[node],AdjustLen"]);
        }

        [Fact]
        public void SetBoundary_SplitsTheFrameIntoReadAndWriteCounts()
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            MOD_IXVARO_FrameControl frame = new MOD_IXVARO_FrameControl(0);
            frame.SetBoundary(254);
            // At 254 bytes the bit reads allow 2000, bit writes 800, word reads 125 and word
            // writes 100.
            Assert.Equal(new[] { "000001 65536 01/2000 0F/800", "100001 65536 02/2000 --/----", "300001 65536 04/125 --/----", "400001 65536 03/125 10/100" },
                Editor.Rows(frame.listFunCode.listView));
            // Typing '7' without committing and then running the Leave handler recomputes the
            // split, down to 16 bits and 1 word per request.
            Editor.Type(frame.spinFrame, "7");
            Editor.Raise(frame, "spinFrame_Leave");
            Assert.Equal(new[] { "000001 65536 01/16 0F/16", "100001 65536 02/16 --/----", "300001 65536 04/1 --/----", "400001 65536 03/1 10/1" },
                Editor.Rows(frame.listFunCode.listView));

            Editor.Type(frame.spinFrame, "300");
            // 300 lies outside 6 to 254, so a message box opens and the spin box keeps its last
            // good value, 7.
            Editor.Modal(() => Editor.Raise(frame, "spinFrame_Leave"), Editor.Answer("6 to 254"));
            Assert.Equal(7, frame.spinFrame.Value);

            MOD_IXVARO_FrameControl iec = new MOD_IXVARO_FrameControl(2);
            iec.SetBoundary(254);
            // Model 2 shows only two rows, in '%M' and '%MW' form starting at 00000.
            Assert.Equal(new[] { "%M00000 65536 01/2000 0F/800", "%MW00000 65536 03/125 10/100" }, Editor.Rows(iec.listFunCode.listView));
        }

        [Fact]
        public void SyntaxChange_NoKeepsTheOldSyntaxAndYesStoresTheNewModel()
        {
            Editor editor = new Editor();
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            CheckBox iec = Editor.Get<CheckBox>(node, "chIEC61131");
            iec.Checked = true;
            Editor.Get<ComboBox>(node, "cbAddMode").SelectedIndex = 1;
            Editor.Get<ComboBox>(node, "cbDWord").SelectedIndex = 1;
            Editor.Get<RadioButton>(node, "rdNotClear").Checked = true;
            Editor.Get<TabControl>(node, "tabSetting").SelectedIndex = 1;
            // Checking IEC 61131 with the second address mode moves the rows to start at 00001
            // before anything is saved.
            Assert.Equal(new[] { "%M00001 65536 01/2000 0F/800", "%MW00001 65536 03/125 10/100" },
                Editor.Rows(Editor.Get<MOD_IXVARO_FrameControl>(node, "MOD_IXVARO_FrameControl").listFunCode.listView));

            uint result = 0;
            // Answering No makes DoDataExchange return uint.MaxValue and unchecks the IEC box.
            Editor.Modal(() => result = node.DoDataExchange(true), Editor.Answer("IEC 61131", DialogResult.No));
            Assert.Equal(uint.MaxValue, result);
            Assert.False(iec.Checked);

            iec.Checked = true;
            // Answering Yes returns 0 and stores model 30, plus IECOdr 2, DWOdr 1 and BitWtHR 1
            // from the other choices.
            Editor.Modal(() => result = node.DoDataExchange(true), Editor.Answer("IEC 61131", DialogResult.Yes));
            Assert.Equal(0u, result);
            Assert.Equal("30", editor.Api["[node],model"]);
            Assert.Equal("2", editor.Api["[node],IECOdr"]);
            Assert.Equal("1", editor.Api["[node],DWOdr"]);
            Assert.Equal("1", editor.Api["[node],BitWtHR"]);
        }

        [Fact]
        public void AsciiMode_ShowsTheFrameWarning()
        {
            Editor editor = new Editor();
            Assert.False(Editor.Get<Label>(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"), "lblFrameASCII").Visible);
            editor.Api["[sio],mode"] = "1";
            // The panel is shown and the frame tab selected because Visible reads false while a
            // control's parent is hidden.
            MOD_IXVARO_MachineControl node = Editor.Show(editor.Open<MOD_IXVARO_MachineControl>("guimachinesio"));
            Editor.Get<TabControl>(node, "tabSetting").SelectedIndex = 1;
            Assert.True(Editor.Get<Label>(node, "lblFrameASCII").Visible);
        }
    }
}
