/*
 * Tests a serial-port settings panel opened from an Editor as "guiportsio", driving its controls
 * by name and checking the "[sio],..." keys that DoDataExchange(true) writes into the editor. One
 * test saves, reopens and restores defaults. Others check how udTxWait_L follows speed, framing
 * and mode, and what a save stores for timeout and retry values it does not accept as given.
 */
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MOD_IXVARO.Tests
{
    public class PortSIOControlTests
    {
        /// <summary>
        /// Casts the control returned for a name to the type the test needs; a control of another
        /// type makes the cast throw.
        /// </summary>
        private static T Get<T>(PortSIOControl port, string name) where T : Control
        {
            return (T)port.ControlGet(name);
        }

        [Fact]
        public void PortJob_SavesReloadsAndRestoresDefaults()
        {
            Editor editor = new Editor();
            PortSIOControl port = editor.Open<PortSIOControl>("guiportsio");
            Assert.Equal("9600", Get<ComboBox>(port, "cbSpeed").Text);
            Get<ComboBox>(port, "cbSpeed").SelectedIndex = 3;
            Get<RadioButton>(port, "rdParityEven").PerformClick();
            Get<RadioButton>(port, "rdRS422_2").Checked = true;
            Get<RadioButton>(port, "rdModeASCII").Checked = true;
            Get<NumericUpDown>(port, "udTimeout").Value = 10;
            // A return of 0 marks a successful save; txwait and DefTxVal are both 0 here because
            // ASCII mode was picked.
            Assert.Equal(0u, port.DoDataExchange(true));
            Assert.Equal("0192", editor.Api["[sio],speed"]);
            Assert.Equal("2", editor.Api["[sio],parity"]);
            Assert.Equal("2", editor.Api["[sio],siotype"]);
            Assert.Equal("1", editor.Api["[sio],mode"]);
            Assert.Equal("10", editor.Api["[sio],timeout"]);
            Assert.Equal("0", editor.Api["[sio],txwait"]);
            Assert.Equal("0", editor.Api["[sio],DefTxVal"]);

            // Reopening on the same editor reads the saved keys back, so speed index 3 shows as
            // 19200.
            port = editor.Open<PortSIOControl>("guiportsio");
            Assert.Equal("19200", Get<ComboBox>(port, "cbSpeed").Text);
            Assert.True(Get<RadioButton>(port, "rdModeASCII").Checked);
            Assert.Equal(10, Get<NumericUpDown>(port, "udTimeout").Value);

            // bnDefault resets the controls and, as the speed key shows, also writes to the editor
            // without another DoDataExchange call.
            Get<Button>(port, "bnDefault").PerformClick();
            Assert.Equal("9600", Get<ComboBox>(port, "cbSpeed").Text);
            Assert.True(Get<RadioButton>(port, "rdModeRTU").Checked);
            Assert.True(Get<CheckBox>(port, "chTxWaitDef").Checked);
            Assert.Equal(4, Get<NumericUpDown>(port, "udTxWait_L").Value);
            Assert.Equal("0096", editor.Api["[sio],speed"]);
        }

        /// <summary>
        /// Each row gives a speed index, three framing buttons and the expected wait; at index 2,
        /// even parity raises the wait from 4 to 5.
        /// </summary>
        [Theory]
        [InlineData(2, "rdLength8", "rdParityNone", "rdStop1", 4)]
        [InlineData(2, "rdLength8", "rdParityEven", "rdStop1", 5)]
        [InlineData(0, "rdLength7", "rdParityEven", "rdStop2", 17)]
        public void TxWait_FollowsTheLineInRtuMode(int speed, string length, string parity, string stop, int wait)
        {
            PortSIOControl port = new Editor().Open<PortSIOControl>("guiportsio");
            Get<ComboBox>(port, "cbSpeed").SelectedIndex = speed;
            // PerformClick raises the Click event, so each button's click handling runs as it
            // would for a user.
            Get<RadioButton>(port, length).PerformClick();
            Get<RadioButton>(port, parity).PerformClick();
            Get<RadioButton>(port, stop).PerformClick();
            Assert.Equal(wait, Get<NumericUpDown>(port, "udTxWait_L").Value);
        }

        [Fact]
        public void TxWait_AsciiClearsTheDefaultAndRtuComputesAgain()
        {
            PortSIOControl port = new Editor().Open<PortSIOControl>("guiportsio");
            CheckBox byDefault = Get<CheckBox>(port, "chTxWaitDef");
            NumericUpDown wait = Get<NumericUpDown>(port, "udTxWait_L");
            // ASCII mode zeroes the wait and clears and disables chTxWaitDef; RTU enables the box
            // again and recomputes 4.
            Get<RadioButton>(port, "rdModeASCII").Checked = true;
            Assert.False(byDefault.Checked);
            Assert.False(byDefault.Enabled);
            Assert.Equal(0, wait.Value);
            Get<RadioButton>(port, "rdModeRTU").Checked = true;
            Assert.True(byDefault.Checked);
            Assert.True(byDefault.Enabled);
            Assert.Equal(4, wait.Value);
            // Entering a wait by hand unticks chTxWaitDef.
            wait.Value = 30;
            Assert.False(byDefault.Checked);
        }

        [Fact]
        public void Save_PutsBackTheLastGoodTimeoutAndRetry()
        {
            Editor editor = new Editor();
            PortSIOControl port = editor.Open<PortSIOControl>("guiportsio");
            Get<NumericUpDown>(port, "udTimeout").Value = 200;
            Get<NumericUpDown>(port, "udRetry").Value = 300;
            // Timeout 200 and retry 300 are stored as "3" and "2", not as set, and timeout 0 later
            // also leaves "3".
            Assert.Equal(0u, port.DoDataExchange(true));
            Assert.Equal("3", editor.Api["[sio],timeout"]);
            Assert.Equal("2", editor.Api["[sio],retry"]);
            Get<NumericUpDown>(port, "udTimeout").Value = 0;
            Assert.Equal(0u, port.DoDataExchange(true));
            Assert.Equal("3", editor.Api["[sio],timeout"]);
            Get<NumericUpDown>(port, "udTimeout").Value = 5;
            Get<NumericUpDown>(port, "udRetry").Value = 4;
            // Editor.Type puts raw text into the boxes; with empty or non-numeric text the save
            // keeps "3" and "2" instead of 5 and 4, while the valid wait of 20 is written.
            Editor.Type(Get<NumericUpDown>(port, "udTimeout"), "");
            Editor.Type(Get<NumericUpDown>(port, "udRetry"), "x");
            Get<NumericUpDown>(port, "udTxWait_L").Value = 20;
            Assert.Equal(0u, port.DoDataExchange(true));
            Assert.Equal("3", editor.Api["[sio],timeout"]);
            Assert.Equal("2", editor.Api["[sio],retry"]);
            Assert.Equal("20", editor.Api["[sio],txwait"]);
        }
    }
}
