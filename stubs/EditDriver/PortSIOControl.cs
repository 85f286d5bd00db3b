// Stand-in for the editor SDK: the generic serial port panel whose named controls a serial
// driver exchanges with the [sio] properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class PortSIOControl : DriverControl
    {
        private int m_nRow;

        public PortSIOControl()
        {
            Group = "guiportsio";
            AddRow("siotype", "SIO type", Radios("rdRS232c", "RS-232C", "rdRS422_2", "RS-422/485 (2-wire)", "rdRS422_4", "RS-422/485 (4-wire)"));
            ComboBox cbSpeed = new ComboBox();
            cbSpeed.Name = "cbSpeed";
            cbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow("speed", "Speed (bps)", cbSpeed);
            AddRow("length", "Data length", Radios("rdLength7", "7 bits", "rdLength8", "8 bits"));
            AddRow("parity", "Parity", Radios("rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd"));
            AddRow("stop", "Stop bits", Radios("rdStop1", "1 bit", "rdStop2", "2 bits"));
            AddRow("flow", "Flow control", Radios("rdFlowNone", "None", "rdFlowXONXOFF", "XON/XOFF", "rdFlowEr", "ER control"));
            AddRow("timeout", "Timeout (s)", Spin("udTimeout", 999));
            AddRow("retry", "Retry count", Spin("udRetry", 999));
            AddRow("station", "Station", Spin("udStation", 255)).Name = "lbStation";
            Label lbTxWait = AddRow("txwait", "TX wait", Spin("udTxWait", 5000));
            lbTxWait.Name = "lbTxWait";
            Label lbTxWait1 = new Label();
            lbTxWait1.Name = "lbTxWait1";
            lbTxWait1.Text = "ms";
            lbTxWait1.SetBounds(200, lbTxWait.Top, 40, 20);
            Controls.Add(lbTxWait1);
            Button bnDefault = new Button();
            bnDefault.Name = "bnDefault";
            bnDefault.Text = "Default";
            bnDefault.Size = new Size(88, 24);
            bnDefault.Click += delegate { EventDefault(); };
            Controls.Add(bnDefault);
            Size = new Size(520, 8 + 28 * m_nRow + 24);
        }

        /// <summary>A captioned row of the panel for property [sio],strProperty.</summary>
        private Label AddRow(string strProperty, string strCaption, Control ctl)
        {
            Label label = new Label();
            label.Text = strCaption;
            label.SetBounds(8, 10 + 28 * m_nRow, 104, 20);
            ctl.Location = new Point(112, 8 + 28 * m_nRow);
            Controls.Add(label);
            Controls.Add(ctl);
            m_TitleTbl["[sio]," + strProperty] = strCaption;
            m_nRow++;
            return label;
        }

        /// <summary>One radio group from name/text pairs.</summary>
        private static Panel Radios(params string[] arrNameText)
        {
            Panel panel = new Panel();
            int x = 0;
            for (int i = 0; i < arrNameText.Length; i += 2)
            {
                RadioButton radio = new RadioButton();
                radio.Name = arrNameText[i];
                radio.Text = arrNameText[i + 1];
                radio.SetBounds(x, 0, 24 + 7 * radio.Text.Length, 24);
                x += radio.Width + 4;
                panel.Controls.Add(radio);
            }
            panel.Size = new Size(x, 24);
            return panel;
        }

        private static NumericUpDown Spin(string strName, int nMaximum)
        {
            NumericUpDown spin = new NumericUpDown();
            spin.Name = strName;
            spin.Maximum = nMaximum;
            spin.Width = 80;
            return spin;
        }
    }
}
