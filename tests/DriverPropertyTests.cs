/*
 * Checks the driver's answers to the editor. It tests which panel NewGUI builds for each group
 * name, the names and summaries reported, and the values InQuiry returns. It also tests how the
 * function-code form converts an address string to a device code and number and back. Each test
 * builds its own Editor, so every property starts at the driver's default.
 */
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class DriverPropertyTests
    {
        [Fact]
        public void NewGUI_GivesThePanelOfEachGroup()
        {
            Editor editor = new Editor();
            Assert.IsType<PortSIOControl>(editor.Driver.NewGUI(Editor.ID, "guiportsio"));
            Assert.IsType<MOD_IXVARO_MachineControl>(editor.Driver.NewGUI(Editor.ID, "guimachinesio"));
            foreach (string group in new[] { "guibitdevice", "guiworddevice", "guidsystemdevice" })
            {
                DriverControl control = (DriverControl)editor.Driver.NewGUI(Editor.ID, group);
                Assert.IsType<MOD_IXVARO_DeviceControl>(control);
                // Every device group gets the same panel class, told apart only by its Group.
                Assert.Equal(group, control.Group);
            }
            // A group name that differs only in case gives null.
            Assert.Null(editor.Driver.NewGUI(Editor.ID, "GuiPortSio"));
        }

        [Fact]
        public void EditorCalls_AnswerNameMakerSummariesAndInquiry()
        {
            Editor editor = new Editor();
            Assert.Equal("MODBUS Serial Master (RTU/ASCII)", editor.Driver.GetPropertyName(Editor.ID));
            Assert.Equal("MODBUS (generic)", editor.Driver.GetPropertyMakerName(Editor.ID));
            string sio = (string)editor.Driver.GetPropertySummary(Editor.ID, "[sio,summary]");
            Assert.Contains("Speed (bps): 9600", sio);
            Assert.Contains("Mode: RTU", sio);
            string node = (string)editor.Driver.GetPropertySummary(Editor.ID, "[node,summary]");
            Assert.Contains("Slave address: 2", node);
            Assert.Contains("Max query: Auto adjust (254 bytes)", node);
            // Model 18 together with IECOdr 2 adds the IEC 61131 line to the node summary.
            editor.Api["[node],model"] = "18";
            editor.Api["[node],IECOdr"] = "2";
            Assert.Contains("IEC 61131 syntax: 1 based", (string)editor.Driver.GetPropertySummary(Editor.ID, "[node,summary]"));
            Assert.Null(editor.Driver.GetPropertySummary(Editor.ID, "[dev,summary]"));
            // The default speed reads back as 96, while the Custom01 and unknown keys both give
            // uint.MaxValue.
            Assert.Equal(96u, editor.Driver.InQuiry(Editor.ID, "[sio],speed"));
            Assert.Equal(uint.MaxValue, editor.Driver.InQuiry(Editor.ID, "[node],Custom01"));
            Assert.Equal(uint.MaxValue, editor.Driver.InQuiry(Editor.ID, "[node],none"));
        }

        [Theory]
        [InlineData(0, "000017", 0x80, 16)]
        [InlineData(0, "000005", 0x80, 4)]
        [InlineData(0, "100001", 0x81, 0)]
        [InlineData(0, "300001", 0x01, 0)]
        [InlineData(0, "400001", 0x00, 0)]
        [InlineData(2, "%M00016", 0x80, 16)]
        [InlineData(2, "%MW00001", 0x00, 1)]
        [InlineData(18, "%MW00001", 0x00, 0)]
        public void FuncCodeForm_ConvertsAddressesBothWays(uint model, string address, uint code, uint number)
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            MOD_IXVARO_FuncCodeForm form = new MOD_IXVARO_FuncCodeForm(model, true, null);
            // Traced from the data: '000017' gives code 0x80 and number 16, one less than its
            // digits. '%MW00001' gives number 1 under model 2 but 0 under model 18.
            // DeviceItemtoString must rebuild the same text.
            Assert.True(form.StringToDeviceItem(address));
            Assert.Equal(code, form.m_stItem.uiDevCode);
            Assert.Equal(number, form.m_stItem.uiAddress);
            Assert.Equal(address, form.DeviceItemtoString(code, number));
        }

        [Theory]
        [InlineData(0, "500001")]
        [InlineData(0, "465537")]
        [InlineData(0, "D400001")]
        [InlineData(2, "300001")]
        [InlineData(18, "%MW00000")]
        public void FuncCodeForm_RefusesOtherAddresses(uint model, string address)
        {
            new Editor().Open<MOD_IXVARO_MachineControl>("guimachinesio");
            // The refused cases are a number past 65536, a leading letter, prefix 5, a six-digit
            // address under model 2, and '%MW00000' under model 18.
            Assert.False(new MOD_IXVARO_FuncCodeForm(model, true, null).StringToDeviceItem(address));
        }
    }
}
