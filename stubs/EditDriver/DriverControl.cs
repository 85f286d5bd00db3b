// Stand-in for the editor SDK: the base of a driver's settings panel. It exchanges the panel's
// controls with the driver's properties (save, load with defaults, summary).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.GUI.EditDriver;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverControl : UserControl, IDriverControl
    {
        protected IDriverAPIs m_api;
        /// <summary>Property name -> caption shown in the summary.</summary>
        protected Hashtable m_TitleTbl = new Hashtable();
        protected bool m_IsSummary;
        private readonly List<KeyValuePair<string, string>> m_Summary = new List<KeyValuePair<string, string>>();

        public string Group { get; set; }

        /// <summary>Setting the API loads the panel from it.</summary>
        public IDriverAPIs DriverAPIs
        {
            get { return m_api; }
            set
            {
                m_api = value;
                DoDataExchange(false);
            }
        }

        public virtual uint DoDataExchange(bool bSave)
        {
            return 0;
        }

        public virtual uint EventDefault()
        {
            SetDefaultValue(true);
            return 0;
        }

        /// <summary>The panel's section back to the driver's defaults; bLoad reloads the panel.</summary>
        public void SetDefaultValue(bool bLoad)
        {
            ((EditDriverAPIs)m_api).SetDefaults(Group == "guiportsio" ? "[sio]" : "[node]");
            if (bLoad)
            {
                DoDataExchange(false);
            }
        }

        /// <summary>Loads the panel in summary mode and returns its "caption: value" lines.</summary>
        public object GetSummary()
        {
            m_Summary.Clear();
            CreateControl();
            m_IsSummary = true;
            try
            {
                DoDataExchange(false);
            }
            finally
            {
                m_IsSummary = false;
            }
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in m_Summary)
            {
                lines.Add(pair.Key + ": " + pair.Value);
            }
            return string.Join(Environment.NewLine, lines.ToArray());
        }

        /// <summary>strTitle is a property with a caption, or the caption itself.</summary>
        public void AddSummary(string strTitle, string strValue)
        {
            string caption = m_TitleTbl.ContainsKey(strTitle) ? (string)m_TitleTbl[strTitle] : strTitle;
            int index = m_Summary.FindIndex(delegate(KeyValuePair<string, string> p) { return p.Key == caption; });
            KeyValuePair<string, string> entry = new KeyValuePair<string, string>(caption, strValue);
            if (index < 0)
            {
                m_Summary.Add(entry);
            }
            else
            {
                m_Summary[index] = entry;
            }
        }

        /// <summary>The stored value, or the default stored first when there is none.</summary>
        private string LoadValue(string strPropertyName)
        {
            if (m_api[strPropertyName] == null)
            {
                string strValue;
                m_api.GetDefaultProperty(strPropertyName, out strValue);
                m_api[strPropertyName] = strValue;
            }
            object value = m_api[strPropertyName];
            return value == null ? null : value.ToString();
        }

        private void AddTitledSummary(string strPropertyName, string strValue)
        {
            if (m_IsSummary && m_TitleTbl.ContainsKey(strPropertyName))
            {
                AddSummary(strPropertyName, strValue);
            }
        }

        public void DDX_Text(bool bSave, Control ctl, string strPropertyName)
        {
            NumericUpDown spin = ctl as NumericUpDown;
            if (bSave)
            {
                if (spin != null)
                {
                    CheckSpin(spin);
                    m_api[strPropertyName] = spin.Value.ToString();
                }
                else
                {
                    m_api[strPropertyName] = ctl.Text;
                }
                return;
            }
            string strValue = LoadValue(strPropertyName);
            if (strValue == null)
            {
                return;
            }
            decimal number;
            if (spin != null && decimal.TryParse(strValue, out number))
            {
                spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, number));
                spin.Text = spin.Value.ToString();
            }
            else
            {
                ctl.Text = strValue;
            }
            AddTitledSummary(strPropertyName, strValue);
        }

        public void DDX_Radio(bool bSave, string strControlName, string strPropertyName, string strValue)
        {
            DDX_Radio(bSave, ControlGet(strControlName), strPropertyName, strValue);
        }

        public void DDX_Radio(bool bSave, Control ctl, string strPropertyName, string strValue)
        {
            RadioButton radio = (RadioButton)ctl;
            if (bSave)
            {
                if (radio.Checked)
                {
                    m_api[strPropertyName] = strValue;
                }
                return;
            }
            if (LoadValue(strPropertyName) == strValue)
            {
                radio.Checked = true;
                AddTitledSummary(strPropertyName, radio.Text);
            }
        }

        /// <summary>arrValues holds the stored code of each item of the list, in list order.</summary>
        public void DDX_Combo(bool bSave, string strControlName, string strPropertyName, string[] arrValues)
        {
            ComboBox combo = (ComboBox)ControlGet(strControlName);
            if (bSave)
            {
                if (combo.SelectedIndex >= 0 && combo.SelectedIndex < arrValues.Length)
                {
                    m_api[strPropertyName] = arrValues[combo.SelectedIndex];
                }
                return;
            }
            int index = Array.IndexOf(arrValues, LoadValue(strPropertyName));
            if (index >= 0 && index < combo.Items.Count)
            {
                combo.SelectedIndex = index;
                AddTitledSummary(strPropertyName, combo.Items[index].ToString());
            }
        }

        /// <summary>The control of that name anywhere in the panel; null when there is none.</summary>
        public Control ControlGet(string strName)
        {
            Control[] found = Controls.Find(strName, true);
            return found.Length == 0 ? null : found[0];
        }

        public void ControlShow(string strName, bool bShow)
        {
            ControlGet(strName).Visible = bShow;
        }

        public void ControlEnable(string strName, bool bEnable)
        {
            ControlGet(strName).Enabled = bEnable;
        }

        /// <summary>Commits a spin box's typed text into its Value, within its range.</summary>
        public void CheckSpin(object sender)
        {
            NumericUpDown spin = (NumericUpDown)sender;
            decimal number;
            if (decimal.TryParse(spin.Text, out number))
            {
                spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, number));
            }
            spin.Text = spin.Value.ToString();
        }
    }
}
