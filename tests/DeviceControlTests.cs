/*
 * Tests the device panel for the bit, word and system groups. Open seeds dev,model and
 * dev,address, then builds, initializes and loads the panel. Shown reads back the prefix and the
 * number. Enter types both, presses the enter button and reports whether the panel closed. A
 * closed panel means the address was accepted and written to dev,address, while a refused entry
 * leaves the panel open.
 */
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class DeviceControlTests
    {
        /// <summary>The device panel of a group, initialized and loaded as the editor does.</summary>
        private static MOD_IXVARO_DeviceControl Open(Editor editor, string group, ushort model, string address)
        {
            editor.Api["dev,model"] = model.ToString();
            editor.Api["dev,address"] = address;
            MOD_IXVARO_DeviceControl device = editor.Open<MOD_IXVARO_DeviceControl>(group);
            device.ControlInitialize(group, model, address);
            device.DoDataExchange(false);
            return device;
        }

        private static string Shown(MOD_IXVARO_DeviceControl device)
        {
            // Both parts are joined with '|' so one assertion checks them together, e.g. '0|00017'
            // for address '000017'.
            return device.ControlGet("ComboDeviceType").Text + "|" + device.ControlGet("EditAddress").Text;
        }

        private static bool Enter(MOD_IXVARO_DeviceControl device, string prefix, string number)
        {
            bool closed = false;
            // The handler is attached before the click, so closed turns true only when pressing
            // the enter button closes the panel.
            device.Closed += delegate { closed = true; };
            device.ControlGet("ComboDeviceType").Text = prefix;
            device.ControlGet("EditAddress").Text = number;
            ((Button)device.ControlGet("BtnEnt")).PerformClick();
            return closed;
        }

        [Fact]
        public void DeviceJob_ShowsAndStoresTheAddress()
        {
            Editor editor = new Editor();
            MOD_IXVARO_DeviceControl device = Open(editor, "guibitdevice", 0, "000017");
            // The first character of '000017' goes to the prefix combo and the other five digits
            // to the number box.
            Assert.Equal("0|00017", Shown(device));
            Assert.True(Enter(device, "1", "00005"));
            Assert.Equal("100005", editor.Api["dev,address"]);

            device = Open(editor, "guiworddevice", 0, "400001");
            // A short number is stored zero-padded: prefix '4' with '100' gives '400100'.
            Assert.True(Enter(device, "4", "100"));
            Assert.Equal("400100", editor.Api["dev,address"]);
            // An empty or non-numeric number keeps the panel open and the stored address
            // unchanged.
            Assert.False(Enter(device, "4", ""));
            Assert.False(Enter(device, "4", "1x"));
            Assert.Equal("400100", editor.Api["dev,address"]);

            // With a null address, the word group starts at '4|00001' and the bit group at
            // '0|00001'.
            Assert.Equal("4|00001", Shown(Open(editor, "guiworddevice", 0, null)));
            Assert.Equal("0|00001", Shown(Open(editor, "guibitdevice", 0, null)));
        }

        [Fact]
        public void BitGroup_TakesABitNumberAfterTheSeparator()
        {
            Editor editor = new Editor();
            // In the bit group a bit number follows a comma, so '400001,05' splits into '4' and
            // '00001,05'.
            MOD_IXVARO_DeviceControl device = Open(editor, "guibitdevice", 0, "400001,05");
            Assert.Equal("4|00001,05", Shown(device));
            // Bit 16 is refused while 15 is accepted, and a bit number after prefix '0' is
            // refused.
            Assert.False(Enter(device, "4", "00001,16"));
            Assert.False(Enter(device, "0", "00001,01"));
            Assert.True(Enter(device, "4", "00002,15"));
            Assert.Equal("400002,15", editor.Api["dev,address"]);

            // Model 2 offers '%M', '%MW' and '%MD', with the bit after ':X'.
            device = Open(editor, "guibitdevice", 2, "%MW00010:X3");
            Assert.Equal(new object[] { "%M", "%MW", "%MD" }, new[] { ((ComboBox)device.ControlGet("ComboDeviceType")).Items[0], ((ComboBox)device.ControlGet("ComboDeviceType")).Items[1], ((ComboBox)device.ControlGet("ComboDeviceType")).Items[2] });
            Assert.Equal("%MW|00010:X3", Shown(device));
            Assert.True(Enter(device, "%MW", "00011:X4"));
            Assert.Equal("%MW00011:X4", editor.Api["dev,address"]);

            device = Open(editor, "guiworddevice", 18, "%MW00001");
            Assert.False(Enter(device, "%MW", "00000"));
            Assert.True(Enter(device, "%MW", "00001"));
        }

        [Fact]
        public void SystemGroup_TakesOnlyHoldingRegisterWords()
        {
            Editor editor = new Editor();
            MOD_IXVARO_DeviceControl device = Open(editor, "guidsystemdevice", 0, "300005");
            // The system group offers one prefix, ignores the given '300005' and refuses a bit
            // suffix.
            Assert.Equal(1, ((ComboBox)device.ControlGet("ComboDeviceType")).Items.Count);
            Assert.Equal("4|00001", Shown(device));
            Assert.False(Enter(device, "4", "00001,01"));
            Assert.True(Enter(device, "4", "00007"));
            Assert.Equal("400007", editor.Api["dev,address"]);
        }
    }
}
