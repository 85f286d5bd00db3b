// Stand-in for the editor's API of one driver: its property store, the driver's defaults and
// the Modbus address syntax (Modicon, or IEC 61131 when model bit 0x2 is set).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.GUI.EditDriver
{
    public class EditDriverAPIs : IDriverAPIs
    {
        private static readonly Dictionary<uint, EditDriverAPIs> s_Apis = new Dictionary<uint, EditDriverAPIs>();
        private readonly Dictionary<string, object> m_Store = new Dictionary<string, object>();
        private readonly Dictionary<string, string> m_Defaults = new Dictionary<string, string>();

        /// <summary>Reads the driver's defaults (key=value lines) and serves driver DriverID.</summary>
        public EditDriverAPIs(uint DriverID, string strDefaultsFile)
        {
            foreach (KeyValuePair<string, string> pair in ReadLines(strDefaultsFile))
            {
                m_Defaults[pair.Key] = pair.Value;
            }
            s_Apis[DriverID] = this;
        }

        public static EditDriverAPIs Find(uint DriverID)
        {
            EditDriverAPIs api;
            s_Apis.TryGetValue(DriverID, out api);
            return api;
        }

        /// <summary>Every default, then the key=value lines of the file where it exists.</summary>
        public void Load(string strFile)
        {
            m_Store.Clear();
            SetDefaults("[");
            if (!File.Exists(strFile))
            {
                return;
            }
            foreach (KeyValuePair<string, string> pair in ReadLines(strFile))
            {
                m_Store[pair.Key] = pair.Value;
            }
        }

        public void Save(string strFile)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in m_Store)
            {
                sb.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
            }
            File.WriteAllText(strFile, sb.ToString());
        }

        /// <summary>Every default whose name starts with strSection back into the store.</summary>
        public void SetDefaults(string strSection)
        {
            foreach (KeyValuePair<string, string> pair in m_Defaults)
            {
                if (pair.Key.StartsWith(strSection, StringComparison.Ordinal))
                {
                    m_Store[pair.Key] = pair.Value;
                }
            }
        }

        private static IEnumerable<KeyValuePair<string, string>> ReadLines(string strFile)
        {
            foreach (string line in File.ReadAllLines(strFile))
            {
                int pos = line.IndexOf('=');
                if (pos > 0)
                {
                    yield return new KeyValuePair<string, string>(line.Substring(0, pos), line.Substring(pos + 1));
                }
            }
        }

        public object this[string strPropertyName]
        {
            get
            {
                object value;
                m_Store.TryGetValue(strPropertyName, out value);
                return value;
            }
            set
            {
                if (value == null)
                {
                    m_Store.Remove(strPropertyName);
                }
                else
                {
                    m_Store[strPropertyName] = value;
                }
            }
        }

        public uint GetDefaultProperty(string strPropertyName, out string strValue)
        {
            return m_Defaults.TryGetValue(strPropertyName, out strValue) ? 0u : 1u;
        }

        // Data types of an item: words, double words, and coils/discrete inputs counted in
        // 16-bit words (0x80, 0x81) or in points (0x90, 0x91).
        private static readonly string[] s_Modicon = { "D3", "D4", "0", "1", "3", "4" };
        private static readonly ushort[] s_ModiconType = { 0x02, 0x03, 0x80, 0x81, 0x01, 0x00 };
        private static readonly string[] s_Iec = { "%MW", "%MD", "%M" };
        private static readonly ushort[] s_IecType = { 0x00, 0x03, 0x80 };

        public uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] arrItem, bool bBit)
        {
            bool bIec = (usModel & 0x2) != 0;
            string[] prefixes = bIec ? s_Iec : s_Modicon;
            int nBase = (bIec && (usModel & 0x10) == 0) ? 0 : 1;
            if (strAddress == null)
            {
                return 1;
            }
            for (int i = 0; i < prefixes.Length; i++)
            {
                if (!strAddress.StartsWith(prefixes[i], StringComparison.Ordinal))
                {
                    continue;
                }
                string strNumber = strAddress.Substring(prefixes[i].Length);
                uint number;
                if (strNumber.Length == 0 || strNumber.Length > 6 || strNumber.Trim("0123456789".ToCharArray()).Length != 0
                    || !uint.TryParse(strNumber, out number) || number < nBase || number - nBase > 0xFFFF)
                {
                    return 1;
                }
                uint point = (uint)(number - nBase);
                ushort usType = (bIec ? s_IecType : s_ModiconType)[i];
                if ((usType & 0x80) != 0)
                {
                    if (bBit)
                    {
                        usType |= 0x10;
                    }
                    else if (point % 16 != 0)
                    {
                        return 1;
                    }
                    else
                    {
                        point /= 16;
                    }
                }
                arrItem = new byte[8];
                arrItem[2] = (byte)usType;
                arrItem[3] = (byte)(usType >> 8);
                arrItem[4] = (byte)point;
                arrItem[5] = (byte)(point >> 8);
                return 0;
            }
            return 1;
        }

        public uint DeviceItemToString(ushort usModel, byte[] arrItem, ref string strAddress, bool bBit)
        {
            bool bIec = (usModel & 0x2) != 0;
            int nBase = (bIec && (usModel & 0x10) == 0) ? 0 : 1;
            strAddress = "";
            if (arrItem == null || arrItem.Length < 6)
            {
                return 1;
            }
            ushort usType = (ushort)(arrItem[2] | (arrItem[3] << 8));
            uint point = (uint)(arrItem[4] | (arrItem[5] << 8));
            if (usType == 0x80 || usType == 0x81)
            {
                if (point > 0xFFF)
                {
                    return 1;
                }
                point *= 16;
            }
            else if (usType == 0x90 || usType == 0x91)
            {
                usType -= 0x10;
            }
            int index = Array.IndexOf(bIec ? s_IecType : s_ModiconType, usType);
            if (index < 0)
            {
                return 1;
            }
            strAddress = (bIec ? s_Iec : s_Modicon)[index] + (point + nBase).ToString("D5");
            return 0;
        }

        /// <summary>Only holding register words serve as system devices.</summary>
        public bool IsSystemDeviceItem(byte[] arrItem)
        {
            return arrItem != null && arrItem.Length >= 4 && arrItem[2] == 0x00 && arrItem[3] == 0x00;
        }

        public uint GetDefaultAddress(ushort usModel, byte bIndex, ref byte[] arrItem)
        {
            if (bIndex > 2)
            {
                return 1;
            }
            arrItem = new byte[8];
            arrItem[2] = (byte)(bIndex == 1 ? 0x90 : 0x00);
            return 0;
        }
    }
}
