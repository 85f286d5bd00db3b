// Stand-in for the editor SDK: the base of a driver's device address entry (prefix list,
// address box, A-F keys and Enter).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DeviceControl : DriverControl
    {
        /// <summary>Data type of an item -> prefix shown in ComboDeviceType.</summary>
        protected Hashtable m_Tbl = new Hashtable();
        private string m_strSeparator;
        private readonly ComboBox ComboDeviceType = new ComboBox();
        private readonly TextBox EditAddress = new TextBox();
        private readonly Button BtnEnt = new Button();

        /// <summary>Raised when Enter has saved the address.</summary>
        public event EventHandler Closed;

        public DeviceControl()
        {
            ComboDeviceType.Name = "ComboDeviceType";
            ComboDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboDeviceType.SetBounds(8, 8, 64, 21);
            EditAddress.Name = "EditAddress";
            EditAddress.SetBounds(80, 8, 128, 21);
            Controls.Add(ComboDeviceType);
            Controls.Add(EditAddress);
            for (int i = 0; i < 6; i++)
            {
                Button btn = new Button();
                btn.Text = ((char)('A' + i)).ToString();
                btn.Name = "Btn" + btn.Text;
                btn.SetBounds(8 + 34 * i, 40, 30, 24);
                btn.Click += delegate(object sender, EventArgs e) { EditAddress.AppendText(((Button)sender).Text); };
                Controls.Add(btn);
            }
            BtnEnt.Name = "BtnEnt";
            BtnEnt.Text = "Enter";
            BtnEnt.SetBounds(136, 72, 72, 24);
            BtnEnt.Click += delegate
            {
                if (DoDataExchange(true) == 0 && Closed != null)
                {
                    Closed(this, EventArgs.Empty);
                }
            };
            Controls.Add(BtnEnt);
            Size = new Size(216, 104);
        }

        /// <summary>A bit number may follow a register address after this separator.</summary>
        public void SetSeparator(string strSeparator)
        {
            m_strSeparator = strSeparator;
        }

        public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
        }

        /// <summary>Shows and stores "dev,address" through m_Tbl.</summary>
        public override uint DoDataExchange(bool bSave)
        {
            if (m_Tbl.Count == 0)
            {
                return uint.MaxValue;
            }
            ushort usModel = Convert.ToUInt16(m_api["dev,model"]);
            bool bBit = Group == "guibitdevice";
            string strAddress;
            string strBit;
            byte[] arrItem = null;
            if (bSave)
            {
                strAddress = Parse(usModel, ComboDeviceType.Text + EditAddress.Text, bBit, ref arrItem, out strBit);
                if (ComboDeviceType.SelectedIndex >= 0 && strAddress != null)
                {
                    m_api["dev,address"] = strAddress + strBit;
                    return 0;
                }
                EditAddress.SelectAll();
                EditAddress.Focus();
                return uint.MaxValue;
            }
            strAddress = Parse(usModel, m_api["dev,address"] as string, bBit, ref arrItem, out strBit);
            if (strAddress == null)
            {
                byte bIndex = (byte)(Group == "guidsystemdevice" ? 0 : (bBit ? 1 : 2));
                if (m_api.GetDefaultAddress(usModel, bIndex, ref arrItem) != 0
                    || m_api.DeviceItemToString(usModel, arrItem, ref strAddress, bBit) != 0)
                {
                    return uint.MaxValue;
                }
                strBit = "";
                m_api["dev,address"] = strAddress;
            }
            string strPrefix = (string)m_Tbl[arrItem[2] | (arrItem[3] << 8)];
            if (strPrefix == null)
            {
                return uint.MaxValue;
            }
            ComboDeviceType.Text = strPrefix;
            EditAddress.Text = strAddress.Substring(strPrefix.Length) + strBit;
            return 0;
        }

        /// <summary>The canonical address of strInput and its bit suffix; null when refused.</summary>
        private string Parse(ushort usModel, string strInput, bool bBit, ref byte[] arrItem, out string strBit)
        {
            strBit = "";
            if (string.IsNullOrEmpty(strInput))
            {
                return null;
            }
            int pos = string.IsNullOrEmpty(m_strSeparator) ? -1 : strInput.IndexOf(m_strSeparator, StringComparison.Ordinal);
            if (pos >= 0)
            {
                strBit = strInput.Substring(pos + m_strSeparator.Length);
                int nBit;
                if (strBit.Length == 0 || strBit.Length > 2 || strBit.Trim("0123456789".ToCharArray()).Length != 0
                    || !int.TryParse(strBit, out nBit) || nBit > 15)
                {
                    return null;
                }
                strBit = m_strSeparator + strBit;
                strInput = strInput.Substring(0, pos);
            }
            string strAddress = null;
            if (m_api.StringToDeviceItem(usModel, strInput, ref arrItem, bBit) != 0
                || m_api.DeviceItemToString(usModel, arrItem, ref strAddress, bBit) != 0
                || !m_Tbl.ContainsKey(arrItem[2] | (arrItem[3] << 8))
                || (pos >= 0 && arrItem[2] > 0x01)
                || (Group == "guidsystemdevice" && !m_api.IsSystemDeviceItem(arrItem)))
            {
                return null;
            }
            return strAddress;
        }
    }
}
