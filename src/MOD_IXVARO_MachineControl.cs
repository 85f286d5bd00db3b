/*
 * Provides a settings panel that edits one node's properties through the inherited m_api property
 * store: slave address, bit write mode, address syntax, double-word order, and a list of read and
 * write settings. That list is either an automatic frame length or up to 20 custom entries.
 * DoDataExchange drives loading and saving by calling the Set* helpers in a fixed order; each
 * helper copies between a control and a "[node],..." property and mirrors the value into a ui*
 * field. uiPlcModel packs the syntax, address mode, word order and bit write flags into one number
 * stored as "[node],model". It is compared with uiPlcModelOld to detect changes when the second
 * tab opens or an export starts. Import and export move the same settings to and from an XML file,
 * and an import replaces the current state only after its count and value checks pass.
 */
namespace BradeVel.Drivers.MOD_IXVARO
{
	using System;
	using System.Text;
	using System.Collections;
	using System.Windows.Forms;
	using System.Resources;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Xml;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// Works through inherited members (m_api, m_TitleTbl, m_IsSummary, AddSummary and the DDX_*
	/// helpers); the two child list controls are not created in the constructor but on the first
	/// DoDataExchange call.
	/// </summary>
	public class MOD_IXVARO_MachineControl : DriverControl
	{
		private System.Windows.Forms.TabControl tabSetting;
		private System.Windows.Forms.GroupBox gpIEC;
		private System.Windows.Forms.Label lbIecNotes;
		private System.Windows.Forms.CheckBox chIEC61131;
		private System.Windows.Forms.Label lbAddMode;
		private System.Windows.Forms.ComboBox cbAddMode;
		private System.Windows.Forms.GroupBox grBitWriteMode;
		private System.Windows.Forms.RadioButton rdNotClear;
		private System.Windows.Forms.RadioButton rdClear;
		private System.Windows.Forms.Label lbBitWtMode;
		private System.Windows.Forms.Label lbCaution1;
		private System.Windows.Forms.GroupBox grAddress;
		private System.Windows.Forms.NumericUpDown udSlaveAddr;
		private System.Windows.Forms.Label lbSlaveAddr;
		private System.Windows.Forms.GroupBox grVariables;
		private System.Windows.Forms.ComboBox cbDWord;
		private System.Windows.Forms.Label lbDWord;
		private System.Windows.Forms.TabPage tabMaxQuery;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.TabPage tabConfig;
		private System.Windows.Forms.LinkLabel linkImport;
		private System.Windows.Forms.LinkLabel linkExport;
		private System.Windows.Forms.Panel pnSelectFuncCode;
		private System.Windows.Forms.RadioButton rdCustom;
		private System.Windows.Forms.RadioButton rdAutoadjust;
		/// <summary>
		/// Bit field stored as "[node],model": 0x2 is set when the IEC syntax box is checked, 0x10
		/// for the second address mode, 0x4 for the second double-word order and 0x8 when
		/// rdNotClear is chosen; a loaded value above 31 is rebuilt from the controls.
		/// </summary>
		public UInt32 uiPlcModel;
		/// <summary>
		/// Value of uiPlcModel at the last load, import or tab sync; comparing its 0x2 and 0x10
		/// bits with uiPlcModel decides whether the setting lists must be rebuilt.
		/// </summary>
		private UInt32 uiPlcModelOld;
		/// <summary>
		/// 0 when the syntax box is unchecked, otherwise 1 plus the cbAddMode index, so 1 or 2;
		/// stored in "[node],IECOdr" and exported as the AddressMode element.
		/// </summary>
		private UInt32 uiIECOdr;
		/// <summary>
		/// Index of cbDWord, 0 or 1, kept in step by cbDWord_SelectedIndexChanged and exported as
		/// L/H or H/L.
		/// </summary>
		private UInt32 uiDWOdr;
		/// <summary>
		/// 0 when rdClear is checked, 1 otherwise; exported as ClearBits OFF or ON.
		/// </summary>
		private UInt32 uiBitWtHR;
		/// <summary>
		/// 0 selects the automatic frame view (ctlFrame), 1 the custom list (ctlCustom); mirrors
		/// "[node],Adjust".
		/// </summary>
		private UInt32 uiAdjust;
		/// <summary>
		/// Frame length taken from an import; ImportUpdateDiagram copies it into the frame spinner
		/// only in automatic mode.
		/// </summary>
		private UInt32 uiFramelength;
		/// <summary>
		/// Created on the first DoDataExchange call, so any member that touches ctlFrame or
		/// ctlCustom before then throws NullReferenceException.
		/// </summary>
		private MOD_IXVARO_FrameControl ctlFrame;
		private MOD_IXVARO_CustomControl ctlCustom;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog ImportFileDialog;
		private System.Windows.Forms.SaveFileDialog ExportFileDialog;
		/// <summary>
		/// Values of "dev,model" and "dev,address" captured on load and written back unchanged on
		/// save, so this panel never alters them.
		/// </summary>
		private object oldDevModel;
		private string oldDevString;
		/// <summary>
		/// False until SetCustomCfg has read the custom rows from the properties; DoDataExchange
		/// resets it on every load so the rows are read again.
		/// </summary>
		private bool bFirstLoad;
		/// <summary>
		/// Syntax checkbox state as loaded; a save whose checkbox differs from it triggers the
		/// confirmation prompt in DoDataExchange.
		/// </summary>
		private bool m_bSyntax;
		/// <summary>
		/// True only while bnDefault_Click resets values, so SetIecSyntax keeps m_bSyntax as the
		/// baseline for the save prompt.
		/// </summary>
		private bool m_bDefault;

		/// <summary>
		/// Shows the frame control's ASCII label only when "[sio],mode" holds the string "1"; any
		/// other value, including null, hides it. ctlFrame must already exist.
		/// </summary>
		public void DisplayAsciiWarningText()
		{
			string port_mode = (string)m_api["[sio],mode"];
			if (port_mode == "1")
			{
				ctlFrame.lblFrameASCII.Visible = true;
			}
			else
			{
				ctlFrame.lblFrameASCII.Visible = false;
			}

		}

		/// <summary>
		/// Comparer used to sort both the loaded custom rows and the imported settings before they
		/// are shown or overlap-checked.
		/// </summary>
		MOD_IXVARO_FuncItemCompare StartAddressCompare = new MOD_IXVARO_FuncItemCompare();

		/// <summary>
		/// After the designer layout is built, the two combo boxes are filled from the
		/// MOD_IXVARO_String resources. Item order matters: index 0 and 1 map to the stored values
		/// "0" and "1" for word order, and to IECOdr 1 and 2 for address mode.
		/// </summary>
		public MOD_IXVARO_MachineControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			Group = "guimachinesio";

			string strClassName = string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String");

			ResourceManager resMgr = new ResourceManager(strClassName, Assembly.GetExecutingAssembly());

			// Registers a display title for each property key, taken from the text of the label or
			// tab beside its control.
			m_TitleTbl[string.Format("[node],{0}", "SlvAddr")] = lbSlaveAddr.Text;
			m_TitleTbl[string.Format("[node],{0}", "DWOdr")] = lbDWord.Text;
			m_TitleTbl[string.Format("[node],{0}", "BitWtHR")] = lbBitWtMode.Text;
			m_TitleTbl[string.Format("[node],{0}", "Adjust")] = tabMaxQuery.Text;

			cbAddMode.Items.Clear();
			cbAddMode.Items.AddRange(new object[] {resMgr.GetString("ZERO_Base"),
				resMgr.GetString("ONE_Base")});

			cbDWord.Items.Clear();
			cbDWord.Items.AddRange(new object[] {resMgr.GetString("LowWFirst"),
				resMgr.GetString("HighWFirst")});
		}

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
            }
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_MachineControl));
			this.tabSetting = new System.Windows.Forms.TabControl();
			this.tabConfig = new System.Windows.Forms.TabPage();
			this.gpIEC = new System.Windows.Forms.GroupBox();
			this.lbIecNotes = new System.Windows.Forms.Label();
			this.chIEC61131 = new System.Windows.Forms.CheckBox();
			this.lbAddMode = new System.Windows.Forms.Label();
			this.cbAddMode = new System.Windows.Forms.ComboBox();
			this.grBitWriteMode = new System.Windows.Forms.GroupBox();
			this.rdNotClear = new System.Windows.Forms.RadioButton();
			this.rdClear = new System.Windows.Forms.RadioButton();
			this.lbBitWtMode = new System.Windows.Forms.Label();
			this.lbCaution1 = new System.Windows.Forms.Label();
			this.grAddress = new System.Windows.Forms.GroupBox();
			this.udSlaveAddr = new System.Windows.Forms.NumericUpDown();
			this.lbSlaveAddr = new System.Windows.Forms.Label();
			this.grVariables = new System.Windows.Forms.GroupBox();
			this.cbDWord = new System.Windows.Forms.ComboBox();
			this.lbDWord = new System.Windows.Forms.Label();
			this.tabMaxQuery = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnSelectFuncCode = new System.Windows.Forms.Panel();
			this.rdCustom = new System.Windows.Forms.RadioButton();
			this.rdAutoadjust = new System.Windows.Forms.RadioButton();
			this.bnDefault = new System.Windows.Forms.Button();
			this.linkImport = new System.Windows.Forms.LinkLabel();
			this.linkExport = new System.Windows.Forms.LinkLabel();
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ExportFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabSetting.SuspendLayout();
			this.tabConfig.SuspendLayout();
			this.gpIEC.SuspendLayout();
			this.grBitWriteMode.SuspendLayout();
			this.grAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).BeginInit();
			this.grVariables.SuspendLayout();
			this.tabMaxQuery.SuspendLayout();
			this.pnSelectFuncCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabSetting
			// 
			this.tabSetting.AccessibleDescription = ((string)(resources.GetObject("tabSetting.AccessibleDescription")));
			this.tabSetting.AccessibleName = ((string)(resources.GetObject("tabSetting.AccessibleName")));
			this.tabSetting.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabSetting.Alignment")));
			this.tabSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabSetting.Anchor")));
			this.tabSetting.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabSetting.Appearance")));
			this.tabSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSetting.BackgroundImage")));
			this.tabSetting.Controls.Add(this.tabConfig);
			this.tabSetting.Controls.Add(this.tabMaxQuery);
			this.tabSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabSetting.Dock")));
			this.tabSetting.Enabled = ((bool)(resources.GetObject("tabSetting.Enabled")));
			this.tabSetting.Font = ((System.Drawing.Font)(resources.GetObject("tabSetting.Font")));
			this.tabSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabSetting.ImeMode")));
			this.tabSetting.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabSetting.ItemSize")));
			this.tabSetting.Location = ((System.Drawing.Point)(resources.GetObject("tabSetting.Location")));
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.Padding = ((System.Drawing.Point)(resources.GetObject("tabSetting.Padding")));
			this.tabSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabSetting.RightToLeft")));
			this.tabSetting.SelectedIndex = 0;
			this.tabSetting.ShowToolTips = ((bool)(resources.GetObject("tabSetting.ShowToolTips")));
			this.tabSetting.Size = ((System.Drawing.Size)(resources.GetObject("tabSetting.Size")));
			this.tabSetting.TabIndex = ((int)(resources.GetObject("tabSetting.TabIndex")));
			this.tabSetting.Text = resources.GetString("tabSetting.Text");
			this.tabSetting.Visible = ((bool)(resources.GetObject("tabSetting.Visible")));
			this.tabSetting.SelectedIndexChanged += new System.EventHandler(this.tabSetting_SelectedIndexChanged);
			// 
			// tabConfig
			// 
			this.tabConfig.AccessibleDescription = resources.GetString("tabConfig.AccessibleDescription");
			this.tabConfig.AccessibleName = resources.GetString("tabConfig.AccessibleName");
			this.tabConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabConfig.Anchor")));
			this.tabConfig.AutoScroll = ((bool)(resources.GetObject("tabConfig.AutoScroll")));
			this.tabConfig.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabConfig.AutoScrollMargin")));
			this.tabConfig.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabConfig.AutoScrollMinSize")));
			this.tabConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfig.BackgroundImage")));
			this.tabConfig.Controls.Add(this.gpIEC);
			this.tabConfig.Controls.Add(this.grBitWriteMode);
			this.tabConfig.Controls.Add(this.grAddress);
			this.tabConfig.Controls.Add(this.grVariables);
			this.tabConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabConfig.Dock")));
			this.tabConfig.Enabled = ((bool)(resources.GetObject("tabConfig.Enabled")));
			this.tabConfig.Font = ((System.Drawing.Font)(resources.GetObject("tabConfig.Font")));
			this.tabConfig.ImageIndex = ((int)(resources.GetObject("tabConfig.ImageIndex")));
			this.tabConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabConfig.ImeMode")));
			this.tabConfig.Location = ((System.Drawing.Point)(resources.GetObject("tabConfig.Location")));
			this.tabConfig.Name = "tabConfig";
			this.tabConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabConfig.RightToLeft")));
			this.tabConfig.Size = ((System.Drawing.Size)(resources.GetObject("tabConfig.Size")));
			this.tabConfig.TabIndex = ((int)(resources.GetObject("tabConfig.TabIndex")));
			this.tabConfig.Text = resources.GetString("tabConfig.Text");
			this.tabConfig.ToolTipText = resources.GetString("tabConfig.ToolTipText");
			this.tabConfig.Visible = ((bool)(resources.GetObject("tabConfig.Visible")));
			// 
			// gpIEC
			// 
			this.gpIEC.AccessibleDescription = resources.GetString("gpIEC.AccessibleDescription");
			this.gpIEC.AccessibleName = resources.GetString("gpIEC.AccessibleName");
			this.gpIEC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpIEC.Anchor")));
			this.gpIEC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpIEC.BackgroundImage")));
			this.gpIEC.Controls.Add(this.lbIecNotes);
			this.gpIEC.Controls.Add(this.chIEC61131);
			this.gpIEC.Controls.Add(this.lbAddMode);
			this.gpIEC.Controls.Add(this.cbAddMode);
			this.gpIEC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpIEC.Dock")));
			this.gpIEC.Enabled = ((bool)(resources.GetObject("gpIEC.Enabled")));
			this.gpIEC.Font = ((System.Drawing.Font)(resources.GetObject("gpIEC.Font")));
			this.gpIEC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpIEC.ImeMode")));
			this.gpIEC.Location = ((System.Drawing.Point)(resources.GetObject("gpIEC.Location")));
			this.gpIEC.Name = "gpIEC";
			this.gpIEC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpIEC.RightToLeft")));
			this.gpIEC.Size = ((System.Drawing.Size)(resources.GetObject("gpIEC.Size")));
			this.gpIEC.TabIndex = ((int)(resources.GetObject("gpIEC.TabIndex")));
			this.gpIEC.TabStop = false;
			this.gpIEC.Text = resources.GetString("gpIEC.Text");
			this.gpIEC.Visible = ((bool)(resources.GetObject("gpIEC.Visible")));
			// 
			// lbIecNotes
			// 
			this.lbIecNotes.AccessibleDescription = resources.GetString("lbIecNotes.AccessibleDescription");
			this.lbIecNotes.AccessibleName = resources.GetString("lbIecNotes.AccessibleName");
			this.lbIecNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIecNotes.Anchor")));
			this.lbIecNotes.AutoSize = ((bool)(resources.GetObject("lbIecNotes.AutoSize")));
			this.lbIecNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIecNotes.Dock")));
			this.lbIecNotes.Enabled = ((bool)(resources.GetObject("lbIecNotes.Enabled")));
			this.lbIecNotes.Font = ((System.Drawing.Font)(resources.GetObject("lbIecNotes.Font")));
			this.lbIecNotes.Image = ((System.Drawing.Image)(resources.GetObject("lbIecNotes.Image")));
			this.lbIecNotes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.ImageAlign")));
			this.lbIecNotes.ImageIndex = ((int)(resources.GetObject("lbIecNotes.ImageIndex")));
			this.lbIecNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIecNotes.ImeMode")));
			this.lbIecNotes.Location = ((System.Drawing.Point)(resources.GetObject("lbIecNotes.Location")));
			this.lbIecNotes.Name = "lbIecNotes";
			this.lbIecNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIecNotes.RightToLeft")));
			this.lbIecNotes.Size = ((System.Drawing.Size)(resources.GetObject("lbIecNotes.Size")));
			this.lbIecNotes.TabIndex = ((int)(resources.GetObject("lbIecNotes.TabIndex")));
			this.lbIecNotes.Text = resources.GetString("lbIecNotes.Text");
			this.lbIecNotes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.TextAlign")));
			this.lbIecNotes.Visible = ((bool)(resources.GetObject("lbIecNotes.Visible")));
			// 
			// chIEC61131
			// 
			this.chIEC61131.AccessibleDescription = resources.GetString("chIEC61131.AccessibleDescription");
			this.chIEC61131.AccessibleName = resources.GetString("chIEC61131.AccessibleName");
			this.chIEC61131.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chIEC61131.Anchor")));
			this.chIEC61131.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chIEC61131.Appearance")));
			this.chIEC61131.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chIEC61131.BackgroundImage")));
			this.chIEC61131.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.CheckAlign")));
			this.chIEC61131.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chIEC61131.Dock")));
			this.chIEC61131.Enabled = ((bool)(resources.GetObject("chIEC61131.Enabled")));
			this.chIEC61131.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chIEC61131.FlatStyle")));
			this.chIEC61131.Font = ((System.Drawing.Font)(resources.GetObject("chIEC61131.Font")));
			this.chIEC61131.Image = ((System.Drawing.Image)(resources.GetObject("chIEC61131.Image")));
			this.chIEC61131.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.ImageAlign")));
			this.chIEC61131.ImageIndex = ((int)(resources.GetObject("chIEC61131.ImageIndex")));
			this.chIEC61131.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chIEC61131.ImeMode")));
			this.chIEC61131.Location = ((System.Drawing.Point)(resources.GetObject("chIEC61131.Location")));
			this.chIEC61131.Name = "chIEC61131";
			this.chIEC61131.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chIEC61131.RightToLeft")));
			this.chIEC61131.Size = ((System.Drawing.Size)(resources.GetObject("chIEC61131.Size")));
			this.chIEC61131.TabIndex = ((int)(resources.GetObject("chIEC61131.TabIndex")));
			this.chIEC61131.Text = resources.GetString("chIEC61131.Text");
			this.chIEC61131.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.TextAlign")));
			this.chIEC61131.Visible = ((bool)(resources.GetObject("chIEC61131.Visible")));
			this.chIEC61131.CheckedChanged += new System.EventHandler(this.chIEC61131_CheckedChanged);
			// 
			// lbAddMode
			// 
			this.lbAddMode.AccessibleDescription = resources.GetString("lbAddMode.AccessibleDescription");
			this.lbAddMode.AccessibleName = resources.GetString("lbAddMode.AccessibleName");
			this.lbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddMode.Anchor")));
			this.lbAddMode.AutoSize = ((bool)(resources.GetObject("lbAddMode.AutoSize")));
			this.lbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddMode.Dock")));
			this.lbAddMode.Enabled = ((bool)(resources.GetObject("lbAddMode.Enabled")));
			this.lbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddMode.Font")));
			this.lbAddMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddMode.Image")));
			this.lbAddMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.ImageAlign")));
			this.lbAddMode.ImageIndex = ((int)(resources.GetObject("lbAddMode.ImageIndex")));
			this.lbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddMode.ImeMode")));
			this.lbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddMode.Location")));
			this.lbAddMode.Name = "lbAddMode";
			this.lbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddMode.RightToLeft")));
			this.lbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddMode.Size")));
			this.lbAddMode.TabIndex = ((int)(resources.GetObject("lbAddMode.TabIndex")));
			this.lbAddMode.Text = resources.GetString("lbAddMode.Text");
			this.lbAddMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.TextAlign")));
			this.lbAddMode.Visible = ((bool)(resources.GetObject("lbAddMode.Visible")));
			// 
			// cbAddMode
			// 
			this.cbAddMode.AccessibleDescription = resources.GetString("cbAddMode.AccessibleDescription");
			this.cbAddMode.AccessibleName = resources.GetString("cbAddMode.AccessibleName");
			this.cbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbAddMode.Anchor")));
			this.cbAddMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbAddMode.BackgroundImage")));
			this.cbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbAddMode.Dock")));
			this.cbAddMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAddMode.Enabled = (bool)resources.GetObject("cbAddMode.Enabled");
			this.cbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("cbAddMode.Font")));
			this.cbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbAddMode.ImeMode")));
			this.cbAddMode.IntegralHeight = ((bool)(resources.GetObject("cbAddMode.IntegralHeight")));
			this.cbAddMode.ItemHeight = ((int)(resources.GetObject("cbAddMode.ItemHeight")));
			this.cbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("cbAddMode.Location")));
			this.cbAddMode.MaxDropDownItems = ((int)(resources.GetObject("cbAddMode.MaxDropDownItems")));
			this.cbAddMode.MaxLength = ((int)(resources.GetObject("cbAddMode.MaxLength")));
			this.cbAddMode.Name = "cbAddMode";
			this.cbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbAddMode.RightToLeft")));
			this.cbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("cbAddMode.Size")));
			this.cbAddMode.TabIndex = ((int)(resources.GetObject("cbAddMode.TabIndex")));
			this.cbAddMode.Text = resources.GetString("cbAddMode.Text");
			this.cbAddMode.Visible = ((bool)(resources.GetObject("cbAddMode.Visible")));
			this.cbAddMode.SelectedIndexChanged += new System.EventHandler(this.cbAddMode_SelectedIndexChanged);
			// 
			// grBitWriteMode
			// 
			this.grBitWriteMode.AccessibleDescription = resources.GetString("grBitWriteMode.AccessibleDescription");
			this.grBitWriteMode.AccessibleName = resources.GetString("grBitWriteMode.AccessibleName");
			this.grBitWriteMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grBitWriteMode.Anchor")));
			this.grBitWriteMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grBitWriteMode.BackgroundImage")));
			this.grBitWriteMode.Controls.Add(this.rdNotClear);
			this.grBitWriteMode.Controls.Add(this.rdClear);
			this.grBitWriteMode.Controls.Add(this.lbBitWtMode);
			this.grBitWriteMode.Controls.Add(this.lbCaution1);
			this.grBitWriteMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grBitWriteMode.Dock")));
			this.grBitWriteMode.Enabled = ((bool)(resources.GetObject("grBitWriteMode.Enabled")));
			this.grBitWriteMode.Font = ((System.Drawing.Font)(resources.GetObject("grBitWriteMode.Font")));
			this.grBitWriteMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grBitWriteMode.ImeMode")));
			this.grBitWriteMode.Location = ((System.Drawing.Point)(resources.GetObject("grBitWriteMode.Location")));
			this.grBitWriteMode.Name = "grBitWriteMode";
			this.grBitWriteMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grBitWriteMode.RightToLeft")));
			this.grBitWriteMode.Size = ((System.Drawing.Size)(resources.GetObject("grBitWriteMode.Size")));
			this.grBitWriteMode.TabIndex = ((int)(resources.GetObject("grBitWriteMode.TabIndex")));
			this.grBitWriteMode.TabStop = false;
			this.grBitWriteMode.Text = resources.GetString("grBitWriteMode.Text");
			this.grBitWriteMode.Visible = ((bool)(resources.GetObject("grBitWriteMode.Visible")));
			// 
			// rdNotClear
			// 
			this.rdNotClear.AccessibleDescription = resources.GetString("rdNotClear.AccessibleDescription");
			this.rdNotClear.AccessibleName = resources.GetString("rdNotClear.AccessibleName");
			this.rdNotClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdNotClear.Anchor")));
			this.rdNotClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdNotClear.Appearance")));
			this.rdNotClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdNotClear.BackgroundImage")));
			this.rdNotClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.CheckAlign")));
			this.rdNotClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdNotClear.Dock")));
			this.rdNotClear.Enabled = ((bool)(resources.GetObject("rdNotClear.Enabled")));
			this.rdNotClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdNotClear.FlatStyle")));
			this.rdNotClear.Font = ((System.Drawing.Font)(resources.GetObject("rdNotClear.Font")));
			this.rdNotClear.Image = ((System.Drawing.Image)(resources.GetObject("rdNotClear.Image")));
			this.rdNotClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.ImageAlign")));
			this.rdNotClear.ImageIndex = ((int)(resources.GetObject("rdNotClear.ImageIndex")));
			this.rdNotClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdNotClear.ImeMode")));
			this.rdNotClear.Location = ((System.Drawing.Point)(resources.GetObject("rdNotClear.Location")));
			this.rdNotClear.Name = "rdNotClear";
			this.rdNotClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdNotClear.RightToLeft")));
			this.rdNotClear.Size = ((System.Drawing.Size)(resources.GetObject("rdNotClear.Size")));
			this.rdNotClear.TabIndex = ((int)(resources.GetObject("rdNotClear.TabIndex")));
			this.rdNotClear.Text = resources.GetString("rdNotClear.Text");
			this.rdNotClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.TextAlign")));
			this.rdNotClear.Visible = ((bool)(resources.GetObject("rdNotClear.Visible")));
			// 
			// rdClear
			// 
			this.rdClear.AccessibleDescription = resources.GetString("rdClear.AccessibleDescription");
			this.rdClear.AccessibleName = resources.GetString("rdClear.AccessibleName");
			this.rdClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdClear.Anchor")));
			this.rdClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdClear.Appearance")));
			this.rdClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdClear.BackgroundImage")));
			this.rdClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.CheckAlign")));
			this.rdClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdClear.Dock")));
			this.rdClear.Enabled = ((bool)(resources.GetObject("rdClear.Enabled")));
			this.rdClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdClear.FlatStyle")));
			this.rdClear.Font = ((System.Drawing.Font)(resources.GetObject("rdClear.Font")));
			this.rdClear.Image = ((System.Drawing.Image)(resources.GetObject("rdClear.Image")));
			this.rdClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.ImageAlign")));
			this.rdClear.ImageIndex = ((int)(resources.GetObject("rdClear.ImageIndex")));
			this.rdClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdClear.ImeMode")));
			this.rdClear.Location = ((System.Drawing.Point)(resources.GetObject("rdClear.Location")));
			this.rdClear.Name = "rdClear";
			this.rdClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdClear.RightToLeft")));
			this.rdClear.Size = ((System.Drawing.Size)(resources.GetObject("rdClear.Size")));
			this.rdClear.TabIndex = ((int)(resources.GetObject("rdClear.TabIndex")));
			this.rdClear.Text = resources.GetString("rdClear.Text");
			this.rdClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.TextAlign")));
			this.rdClear.Visible = ((bool)(resources.GetObject("rdClear.Visible")));
			this.rdClear.CheckedChanged += new System.EventHandler(this.rdClear_CheckedChanged);
			// 
			// lbBitWtMode
			// 
			this.lbBitWtMode.AccessibleDescription = resources.GetString("lbBitWtMode.AccessibleDescription");
			this.lbBitWtMode.AccessibleName = resources.GetString("lbBitWtMode.AccessibleName");
			this.lbBitWtMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBitWtMode.Anchor")));
			this.lbBitWtMode.AutoSize = ((bool)(resources.GetObject("lbBitWtMode.AutoSize")));
			this.lbBitWtMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBitWtMode.Dock")));
			this.lbBitWtMode.Enabled = ((bool)(resources.GetObject("lbBitWtMode.Enabled")));
			this.lbBitWtMode.Font = ((System.Drawing.Font)(resources.GetObject("lbBitWtMode.Font")));
			this.lbBitWtMode.Image = ((System.Drawing.Image)(resources.GetObject("lbBitWtMode.Image")));
			this.lbBitWtMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.ImageAlign")));
			this.lbBitWtMode.ImageIndex = ((int)(resources.GetObject("lbBitWtMode.ImageIndex")));
			this.lbBitWtMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBitWtMode.ImeMode")));
			this.lbBitWtMode.Location = ((System.Drawing.Point)(resources.GetObject("lbBitWtMode.Location")));
			this.lbBitWtMode.Name = "lbBitWtMode";
			this.lbBitWtMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBitWtMode.RightToLeft")));
			this.lbBitWtMode.Size = ((System.Drawing.Size)(resources.GetObject("lbBitWtMode.Size")));
			this.lbBitWtMode.TabIndex = ((int)(resources.GetObject("lbBitWtMode.TabIndex")));
			this.lbBitWtMode.Text = resources.GetString("lbBitWtMode.Text");
			this.lbBitWtMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.TextAlign")));
			this.lbBitWtMode.Visible = ((bool)(resources.GetObject("lbBitWtMode.Visible")));
			// 
			// lbCaution1
			// 
			this.lbCaution1.AccessibleDescription = resources.GetString("lbCaution1.AccessibleDescription");
			this.lbCaution1.AccessibleName = resources.GetString("lbCaution1.AccessibleName");
			this.lbCaution1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCaution1.Anchor")));
			this.lbCaution1.AutoSize = ((bool)(resources.GetObject("lbCaution1.AutoSize")));
			this.lbCaution1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCaution1.Dock")));
			this.lbCaution1.Enabled = ((bool)(resources.GetObject("lbCaution1.Enabled")));
			this.lbCaution1.Font = ((System.Drawing.Font)(resources.GetObject("lbCaution1.Font")));
			this.lbCaution1.Image = ((System.Drawing.Image)(resources.GetObject("lbCaution1.Image")));
			this.lbCaution1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCaution1.ImageAlign")));
			this.lbCaution1.ImageIndex = ((int)(resources.GetObject("lbCaution1.ImageIndex")));
			this.lbCaution1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCaution1.ImeMode")));
			this.lbCaution1.Location = ((System.Drawing.Point)(resources.GetObject("lbCaution1.Location")));
			this.lbCaution1.Name = "lbCaution1";
			this.lbCaution1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCaution1.RightToLeft")));
			this.lbCaution1.Size = ((System.Drawing.Size)(resources.GetObject("lbCaution1.Size")));
			this.lbCaution1.TabIndex = ((int)(resources.GetObject("lbCaution1.TabIndex")));
			this.lbCaution1.Text = resources.GetString("lbCaution1.Text");
			this.lbCaution1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCaution1.TextAlign")));
			this.lbCaution1.Visible = ((bool)(resources.GetObject("lbCaution1.Visible")));
			// 
			// grAddress
			// 
			this.grAddress.AccessibleDescription = resources.GetString("grAddress.AccessibleDescription");
			this.grAddress.AccessibleName = resources.GetString("grAddress.AccessibleName");
			this.grAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grAddress.Anchor")));
			this.grAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grAddress.BackgroundImage")));
			this.grAddress.Controls.Add(this.udSlaveAddr);
			this.grAddress.Controls.Add(this.lbSlaveAddr);
			this.grAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grAddress.Dock")));
			this.grAddress.Enabled = ((bool)(resources.GetObject("grAddress.Enabled")));
			this.grAddress.Font = ((System.Drawing.Font)(resources.GetObject("grAddress.Font")));
			this.grAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grAddress.ImeMode")));
			this.grAddress.Location = ((System.Drawing.Point)(resources.GetObject("grAddress.Location")));
			this.grAddress.Name = "grAddress";
			this.grAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grAddress.RightToLeft")));
			this.grAddress.Size = ((System.Drawing.Size)(resources.GetObject("grAddress.Size")));
			this.grAddress.TabIndex = ((int)(resources.GetObject("grAddress.TabIndex")));
			this.grAddress.TabStop = false;
			this.grAddress.Text = resources.GetString("grAddress.Text");
			this.grAddress.Visible = ((bool)(resources.GetObject("grAddress.Visible")));
			// 
			// udSlaveAddr
			// 
			this.udSlaveAddr.AccessibleDescription = resources.GetString("udSlaveAddr.AccessibleDescription");
			this.udSlaveAddr.AccessibleName = resources.GetString("udSlaveAddr.AccessibleName");
			this.udSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveAddr.Anchor")));
			this.udSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveAddr.Dock")));
			this.udSlaveAddr.Enabled = ((bool)(resources.GetObject("udSlaveAddr.Enabled")));
			this.udSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveAddr.Font")));
			this.udSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveAddr.ImeMode")));
			this.udSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveAddr.Location")));
			this.udSlaveAddr.Maximum = new System.Decimal(new int[] {
																		247,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Name = "udSlaveAddr";
			this.udSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveAddr.RightToLeft")));
			this.udSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveAddr.Size")));
			this.udSlaveAddr.TabIndex = ((int)(resources.GetObject("udSlaveAddr.TabIndex")));
			this.udSlaveAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveAddr.TextAlign")));
			this.udSlaveAddr.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveAddr.ThousandsSeparator")));
			this.udSlaveAddr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveAddr.UpDownAlign")));
			this.udSlaveAddr.Value = new System.Decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.udSlaveAddr.Visible = ((bool)(resources.GetObject("udSlaveAddr.Visible")));
			// 
			// lbSlaveAddr
			// 
			this.lbSlaveAddr.AccessibleDescription = resources.GetString("lbSlaveAddr.AccessibleDescription");
			this.lbSlaveAddr.AccessibleName = resources.GetString("lbSlaveAddr.AccessibleName");
			this.lbSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveAddr.Anchor")));
			this.lbSlaveAddr.AutoSize = ((bool)(resources.GetObject("lbSlaveAddr.AutoSize")));
			this.lbSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveAddr.Dock")));
			this.lbSlaveAddr.Enabled = ((bool)(resources.GetObject("lbSlaveAddr.Enabled")));
			this.lbSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveAddr.Font")));
			this.lbSlaveAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveAddr.Image")));
			this.lbSlaveAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.ImageAlign")));
			this.lbSlaveAddr.ImageIndex = ((int)(resources.GetObject("lbSlaveAddr.ImageIndex")));
			this.lbSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveAddr.ImeMode")));
			this.lbSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveAddr.Location")));
			this.lbSlaveAddr.Name = "lbSlaveAddr";
			this.lbSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveAddr.RightToLeft")));
			this.lbSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveAddr.Size")));
			this.lbSlaveAddr.TabIndex = ((int)(resources.GetObject("lbSlaveAddr.TabIndex")));
			this.lbSlaveAddr.Text = resources.GetString("lbSlaveAddr.Text");
			this.lbSlaveAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.TextAlign")));
			this.lbSlaveAddr.Visible = ((bool)(resources.GetObject("lbSlaveAddr.Visible")));
			// 
			// grVariables
			// 
			this.grVariables.AccessibleDescription = resources.GetString("grVariables.AccessibleDescription");
			this.grVariables.AccessibleName = resources.GetString("grVariables.AccessibleName");
			this.grVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grVariables.Anchor")));
			this.grVariables.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grVariables.BackgroundImage")));
			this.grVariables.Controls.Add(this.cbDWord);
			this.grVariables.Controls.Add(this.lbDWord);
			this.grVariables.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grVariables.Dock")));
			this.grVariables.Enabled = ((bool)(resources.GetObject("grVariables.Enabled")));
			this.grVariables.Font = ((System.Drawing.Font)(resources.GetObject("grVariables.Font")));
			this.grVariables.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grVariables.ImeMode")));
			this.grVariables.Location = ((System.Drawing.Point)(resources.GetObject("grVariables.Location")));
			this.grVariables.Name = "grVariables";
			this.grVariables.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grVariables.RightToLeft")));
			this.grVariables.Size = ((System.Drawing.Size)(resources.GetObject("grVariables.Size")));
			this.grVariables.TabIndex = ((int)(resources.GetObject("grVariables.TabIndex")));
			this.grVariables.TabStop = false;
			this.grVariables.Text = resources.GetString("grVariables.Text");
			this.grVariables.Visible = ((bool)(resources.GetObject("grVariables.Visible")));
			// 
			// cbDWord
			// 
			this.cbDWord.AccessibleDescription = resources.GetString("cbDWord.AccessibleDescription");
			this.cbDWord.AccessibleName = resources.GetString("cbDWord.AccessibleName");
			this.cbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDWord.Anchor")));
			this.cbDWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDWord.BackgroundImage")));
			this.cbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDWord.Dock")));
			this.cbDWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDWord.Enabled = (bool)resources.GetObject("cbDWord.Enabled");
			this.cbDWord.Font = ((System.Drawing.Font)(resources.GetObject("cbDWord.Font")));
			this.cbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDWord.ImeMode")));
			this.cbDWord.IntegralHeight = ((bool)(resources.GetObject("cbDWord.IntegralHeight")));
			this.cbDWord.ItemHeight = ((int)(resources.GetObject("cbDWord.ItemHeight")));
			this.cbDWord.Location = ((System.Drawing.Point)(resources.GetObject("cbDWord.Location")));
			this.cbDWord.MaxDropDownItems = ((int)(resources.GetObject("cbDWord.MaxDropDownItems")));
			this.cbDWord.MaxLength = ((int)(resources.GetObject("cbDWord.MaxLength")));
			this.cbDWord.Name = "cbDWord";
			this.cbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDWord.RightToLeft")));
			this.cbDWord.Size = ((System.Drawing.Size)(resources.GetObject("cbDWord.Size")));
			this.cbDWord.TabIndex = ((int)(resources.GetObject("cbDWord.TabIndex")));
			this.cbDWord.Text = resources.GetString("cbDWord.Text");
			this.cbDWord.Visible = ((bool)(resources.GetObject("cbDWord.Visible")));
			this.cbDWord.SelectedIndexChanged += new System.EventHandler(this.cbDWord_SelectedIndexChanged);
			// 
			// lbDWord
			// 
			this.lbDWord.AccessibleDescription = resources.GetString("lbDWord.AccessibleDescription");
			this.lbDWord.AccessibleName = resources.GetString("lbDWord.AccessibleName");
			this.lbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDWord.Anchor")));
			this.lbDWord.AutoSize = ((bool)(resources.GetObject("lbDWord.AutoSize")));
			this.lbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDWord.Dock")));
			this.lbDWord.Enabled = ((bool)(resources.GetObject("lbDWord.Enabled")));
			this.lbDWord.Font = ((System.Drawing.Font)(resources.GetObject("lbDWord.Font")));
			this.lbDWord.Image = ((System.Drawing.Image)(resources.GetObject("lbDWord.Image")));
			this.lbDWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.ImageAlign")));
			this.lbDWord.ImageIndex = ((int)(resources.GetObject("lbDWord.ImageIndex")));
			this.lbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDWord.ImeMode")));
			this.lbDWord.Location = ((System.Drawing.Point)(resources.GetObject("lbDWord.Location")));
			this.lbDWord.Name = "lbDWord";
			this.lbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDWord.RightToLeft")));
			this.lbDWord.Size = ((System.Drawing.Size)(resources.GetObject("lbDWord.Size")));
			this.lbDWord.TabIndex = ((int)(resources.GetObject("lbDWord.TabIndex")));
			this.lbDWord.Text = resources.GetString("lbDWord.Text");
			this.lbDWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.TextAlign")));
			this.lbDWord.Visible = ((bool)(resources.GetObject("lbDWord.Visible")));
			// 
			// tabMaxQuery
			// 
			this.tabMaxQuery.AccessibleDescription = resources.GetString("tabMaxQuery.AccessibleDescription");
			this.tabMaxQuery.AccessibleName = resources.GetString("tabMaxQuery.AccessibleName");
			this.tabMaxQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabMaxQuery.Anchor")));
			this.tabMaxQuery.AutoScroll = ((bool)(resources.GetObject("tabMaxQuery.AutoScroll")));
			this.tabMaxQuery.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.AutoScrollMargin")));
			this.tabMaxQuery.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.AutoScrollMinSize")));
			this.tabMaxQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabMaxQuery.BackgroundImage")));
			this.tabMaxQuery.Controls.Add(this.panel1);
			this.tabMaxQuery.Controls.Add(this.pnSelectFuncCode);
			this.tabMaxQuery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabMaxQuery.Dock")));
			this.tabMaxQuery.Enabled = ((bool)(resources.GetObject("tabMaxQuery.Enabled")));
			this.tabMaxQuery.Font = ((System.Drawing.Font)(resources.GetObject("tabMaxQuery.Font")));
			this.tabMaxQuery.ImageIndex = ((int)(resources.GetObject("tabMaxQuery.ImageIndex")));
			this.tabMaxQuery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabMaxQuery.ImeMode")));
			this.tabMaxQuery.Location = ((System.Drawing.Point)(resources.GetObject("tabMaxQuery.Location")));
			this.tabMaxQuery.Name = "tabMaxQuery";
			this.tabMaxQuery.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabMaxQuery.RightToLeft")));
			this.tabMaxQuery.Size = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.Size")));
			this.tabMaxQuery.TabIndex = ((int)(resources.GetObject("tabMaxQuery.TabIndex")));
			this.tabMaxQuery.Text = resources.GetString("tabMaxQuery.Text");
			this.tabMaxQuery.ToolTipText = resources.GetString("tabMaxQuery.ToolTipText");
			this.tabMaxQuery.Visible = ((bool)(resources.GetObject("tabMaxQuery.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// pnSelectFuncCode
			// 
			this.pnSelectFuncCode.AccessibleDescription = resources.GetString("pnSelectFuncCode.AccessibleDescription");
			this.pnSelectFuncCode.AccessibleName = resources.GetString("pnSelectFuncCode.AccessibleName");
			this.pnSelectFuncCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnSelectFuncCode.Anchor")));
			this.pnSelectFuncCode.AutoScroll = ((bool)(resources.GetObject("pnSelectFuncCode.AutoScroll")));
			this.pnSelectFuncCode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.AutoScrollMargin")));
			this.pnSelectFuncCode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.AutoScrollMinSize")));
			this.pnSelectFuncCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSelectFuncCode.BackgroundImage")));
			this.pnSelectFuncCode.Controls.Add(this.rdCustom);
			this.pnSelectFuncCode.Controls.Add(this.rdAutoadjust);
			this.pnSelectFuncCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnSelectFuncCode.Dock")));
			this.pnSelectFuncCode.Enabled = ((bool)(resources.GetObject("pnSelectFuncCode.Enabled")));
			this.pnSelectFuncCode.Font = ((System.Drawing.Font)(resources.GetObject("pnSelectFuncCode.Font")));
			this.pnSelectFuncCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnSelectFuncCode.ImeMode")));
			this.pnSelectFuncCode.Location = ((System.Drawing.Point)(resources.GetObject("pnSelectFuncCode.Location")));
			this.pnSelectFuncCode.Name = "pnSelectFuncCode";
			this.pnSelectFuncCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnSelectFuncCode.RightToLeft")));
			this.pnSelectFuncCode.Size = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.Size")));
			this.pnSelectFuncCode.TabIndex = ((int)(resources.GetObject("pnSelectFuncCode.TabIndex")));
			this.pnSelectFuncCode.Text = resources.GetString("pnSelectFuncCode.Text");
			this.pnSelectFuncCode.Visible = ((bool)(resources.GetObject("pnSelectFuncCode.Visible")));
			// 
			// rdCustom
			// 
			this.rdCustom.AccessibleDescription = resources.GetString("rdCustom.AccessibleDescription");
			this.rdCustom.AccessibleName = resources.GetString("rdCustom.AccessibleName");
			this.rdCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdCustom.Anchor")));
			this.rdCustom.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdCustom.Appearance")));
			this.rdCustom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdCustom.BackgroundImage")));
			this.rdCustom.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.CheckAlign")));
			this.rdCustom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdCustom.Dock")));
			this.rdCustom.Enabled = ((bool)(resources.GetObject("rdCustom.Enabled")));
			this.rdCustom.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdCustom.FlatStyle")));
			this.rdCustom.Font = ((System.Drawing.Font)(resources.GetObject("rdCustom.Font")));
			this.rdCustom.Image = ((System.Drawing.Image)(resources.GetObject("rdCustom.Image")));
			this.rdCustom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.ImageAlign")));
			this.rdCustom.ImageIndex = ((int)(resources.GetObject("rdCustom.ImageIndex")));
			this.rdCustom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdCustom.ImeMode")));
			this.rdCustom.Location = ((System.Drawing.Point)(resources.GetObject("rdCustom.Location")));
			this.rdCustom.Name = "rdCustom";
			this.rdCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdCustom.RightToLeft")));
			this.rdCustom.Size = ((System.Drawing.Size)(resources.GetObject("rdCustom.Size")));
			this.rdCustom.TabIndex = ((int)(resources.GetObject("rdCustom.TabIndex")));
			this.rdCustom.Text = resources.GetString("rdCustom.Text");
			this.rdCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.TextAlign")));
			this.rdCustom.Visible = ((bool)(resources.GetObject("rdCustom.Visible")));
			// 
			// rdAutoadjust
			// 
			this.rdAutoadjust.AccessibleDescription = resources.GetString("rdAutoadjust.AccessibleDescription");
			this.rdAutoadjust.AccessibleName = resources.GetString("rdAutoadjust.AccessibleName");
			this.rdAutoadjust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdAutoadjust.Anchor")));
			this.rdAutoadjust.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdAutoadjust.Appearance")));
			this.rdAutoadjust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdAutoadjust.BackgroundImage")));
			this.rdAutoadjust.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.CheckAlign")));
			this.rdAutoadjust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdAutoadjust.Dock")));
			this.rdAutoadjust.Enabled = ((bool)(resources.GetObject("rdAutoadjust.Enabled")));
			this.rdAutoadjust.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdAutoadjust.FlatStyle")));
			this.rdAutoadjust.Font = ((System.Drawing.Font)(resources.GetObject("rdAutoadjust.Font")));
			this.rdAutoadjust.Image = ((System.Drawing.Image)(resources.GetObject("rdAutoadjust.Image")));
			this.rdAutoadjust.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.ImageAlign")));
			this.rdAutoadjust.ImageIndex = ((int)(resources.GetObject("rdAutoadjust.ImageIndex")));
			this.rdAutoadjust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdAutoadjust.ImeMode")));
			this.rdAutoadjust.Location = ((System.Drawing.Point)(resources.GetObject("rdAutoadjust.Location")));
			this.rdAutoadjust.Name = "rdAutoadjust";
			this.rdAutoadjust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdAutoadjust.RightToLeft")));
			this.rdAutoadjust.Size = ((System.Drawing.Size)(resources.GetObject("rdAutoadjust.Size")));
			this.rdAutoadjust.TabIndex = ((int)(resources.GetObject("rdAutoadjust.TabIndex")));
			this.rdAutoadjust.Text = resources.GetString("rdAutoadjust.Text");
			this.rdAutoadjust.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.TextAlign")));
			this.rdAutoadjust.Visible = ((bool)(resources.GetObject("rdAutoadjust.Visible")));
			this.rdAutoadjust.CheckedChanged += new System.EventHandler(this.rdAutoadjust_CheckedChanged);
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// linkImport
			// 
			this.linkImport.AccessibleDescription = resources.GetString("linkImport.AccessibleDescription");
			this.linkImport.AccessibleName = resources.GetString("linkImport.AccessibleName");
			this.linkImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkImport.Anchor")));
			this.linkImport.AutoSize = ((bool)(resources.GetObject("linkImport.AutoSize")));
			this.linkImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkImport.Dock")));
			this.linkImport.Enabled = ((bool)(resources.GetObject("linkImport.Enabled")));
			this.linkImport.Font = ((System.Drawing.Font)(resources.GetObject("linkImport.Font")));
			this.linkImport.Image = ((System.Drawing.Image)(resources.GetObject("linkImport.Image")));
			this.linkImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkImport.ImageAlign")));
			this.linkImport.ImageIndex = ((int)(resources.GetObject("linkImport.ImageIndex")));
			this.linkImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkImport.ImeMode")));
			this.linkImport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkImport.LinkArea")));
			this.linkImport.Location = ((System.Drawing.Point)(resources.GetObject("linkImport.Location")));
			this.linkImport.Name = "linkImport";
			this.linkImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkImport.RightToLeft")));
			this.linkImport.Size = ((System.Drawing.Size)(resources.GetObject("linkImport.Size")));
			this.linkImport.TabIndex = ((int)(resources.GetObject("linkImport.TabIndex")));
			this.linkImport.TabStop = true;
			this.linkImport.Text = resources.GetString("linkImport.Text");
			this.linkImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkImport.TextAlign")));
			this.linkImport.Visible = ((bool)(resources.GetObject("linkImport.Visible")));
			this.linkImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImport_LinkClicked);
			// 
			// linkExport
			// 
			this.linkExport.AccessibleDescription = resources.GetString("linkExport.AccessibleDescription");
			this.linkExport.AccessibleName = resources.GetString("linkExport.AccessibleName");
			this.linkExport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkExport.Anchor")));
			this.linkExport.AutoSize = ((bool)(resources.GetObject("linkExport.AutoSize")));
			this.linkExport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkExport.Dock")));
			this.linkExport.Enabled = ((bool)(resources.GetObject("linkExport.Enabled")));
			this.linkExport.Font = ((System.Drawing.Font)(resources.GetObject("linkExport.Font")));
			this.linkExport.Image = ((System.Drawing.Image)(resources.GetObject("linkExport.Image")));
			this.linkExport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkExport.ImageAlign")));
			this.linkExport.ImageIndex = ((int)(resources.GetObject("linkExport.ImageIndex")));
			this.linkExport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkExport.ImeMode")));
			this.linkExport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkExport.LinkArea")));
			this.linkExport.Location = ((System.Drawing.Point)(resources.GetObject("linkExport.Location")));
			this.linkExport.Name = "linkExport";
			this.linkExport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkExport.RightToLeft")));
			this.linkExport.Size = ((System.Drawing.Size)(resources.GetObject("linkExport.Size")));
			this.linkExport.TabIndex = ((int)(resources.GetObject("linkExport.TabIndex")));
			this.linkExport.TabStop = true;
			this.linkExport.Text = resources.GetString("linkExport.Text");
			this.linkExport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkExport.TextAlign")));
			this.linkExport.Visible = ((bool)(resources.GetObject("linkExport.Visible")));
			this.linkExport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkExport_LinkClicked);
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.Filter = resources.GetString("ImportFileDialog.Filter");
			this.ImportFileDialog.Title = resources.GetString("ImportFileDialog.Title");
			// 
			// ExportFileDialog
			// 
			this.ExportFileDialog.Filter = resources.GetString("ExportFileDialog.Filter");
			this.ExportFileDialog.Title = resources.GetString("ExportFileDialog.Title");
			// 
			// MOD_IXVARO_MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.linkExport);
			this.Controls.Add(this.linkImport);
			this.Controls.Add(this.tabSetting);
			this.Controls.Add(this.bnDefault);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_IXVARO_MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabSetting.ResumeLayout(false);
			this.tabConfig.ResumeLayout(false);
			this.gpIEC.ResumeLayout(false);
			this.grBitWriteMode.ResumeLayout(false);
			this.grAddress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).EndInit();
			this.grVariables.ResumeLayout(false);
			this.tabMaxQuery.ResumeLayout(false);
			this.pnSelectFuncCode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads (bSave false) or saves (bSave true) every setting. Returns 0 on success, or
		/// UInt32.MaxValue when a save must be refused because the list save failed or the user
		/// declined the syntax change.
		/// </summary>
		public override UInt32 DoDataExchange(bool bSave)
		{
			if (bSave == true)
			{
				m_api["dev,address"] = oldDevString;
				m_api["dev,model"] = oldDevModel;
			}
			else
			{
				oldDevString = (string)m_api["dev,address"];
				oldDevModel = m_api["dev,model"];
			}
			
			// On load SetPlcModel runs after the other helpers and resets the checkbox, address
			// mode, word order and bit mode from the model bits, so "[node],model" overrides what
			// the earlier helpers loaded.
			SetSlaveAddress(bSave);
			SetBitWriteMode(bSave);
			bool bUpdateAdjustAndAuto = SetIecSyntax(bSave);
			SetDWordOrder(bSave);
			SetPlcModel(bSave);

			// Baseline for the change checks in tabSetting_SelectedIndexChanged and
			// linkExport_LinkClicked.
			uiPlcModelOld = uiPlcModel;

			// The child controls take uiPlcModel, so they are created only after it is set.
			// rdAutoadjust_CheckedChanged dereferences both controls, so they must exist before
			// SetAdjustOrAuto changes the radios.
			if ((ctlFrame == null) || (ctlCustom == null))
			{
				ctlFrame = new MOD_IXVARO_FrameControl(uiPlcModel);
				panel1.Controls.Add(ctlFrame);
				ctlCustom = new MOD_IXVARO_CustomControl(uiPlcModel);
				panel1.Controls.Add(ctlCustom);
			}

			SetAdjustOrAuto(bSave);

			// On load, clearing the custom list and bFirstLoad makes SetCustomCfg read the rows
			// from the properties again instead of keeping the edited list.
			if (bSave == false)
			{
				bFirstLoad = false;
				ctlCustom.listFunCode.m_ListView.Clear();
			}
			// A failed list save, for example no custom entries or more than 20, refuses the save;
			// in summary mode the result is ignored.
			if (SetListView(bSave, false) == false)
			{
				if (!m_IsSummary)
				{
					if (bSave == true) return UInt32.MaxValue;
				}
			}

			if (!m_IsSummary)
			{
				if (bSave)
				{
					// When the syntax setting differs from the loaded one the user must confirm,
					// and the dialog's default button is No.
					if (bUpdateAdjustAndAuto == true)
					{
						ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
						string strWarn = string.Format(resMgr.GetString("IEC_Changed_Format"), chIEC61131.Checked ? resMgr.GetString("IEC_Changed_To_IEC") : resMgr.GetString("IEC_Changed_To_Modicon"));

						if (MessageBox.Show(this, (strWarn + "\n" + resMgr.GetString("IEC_Changed_Msg2")), resMgr.GetString("Name"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							// Answering No restores the checkbox and rebuilds the 0x2 and 0x10
							// bits exactly as SetPlcModel does; for example, checked with address
							// mode index 1 gives uiPlcModel |= 0x12 and uiIECOdr 2. The lists are
							// then refreshed for that model and the save is refused.
							chIEC61131.Checked = m_bSyntax;
							if (chIEC61131.Checked)
							{
								uiPlcModel |= 0x2;	//Bit 2
								if (cbAddMode.SelectedIndex != 0)
								{
									uiPlcModel |= 0x10;	//Bit 5
									uiIECOdr = 0x2;
								}
								else
								{
									uiPlcModel &= 0xEF;
									uiIECOdr = 0x1;
								}
							}
							else
							{
								// 0xED clears both 0x2 and 0x10 in one step.
								uiPlcModel &= 0xED;
								uiIECOdr = 0x0;
							}

							uiPlcModelOld = uiPlcModel;
							SetPlcModelForListView();
							if (uiAdjust == 0x0)
							{
								SetFrameCfg(false, true);
							}
							else
							{
								MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
								ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);
							}

							return UInt32.MaxValue;
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// The spinner limits the address to 1-247 before it reaches "[node],SlvAddr".
		/// </summary>
		private void SetSlaveAddress(bool bSave)
		{
			DDX_Text(bSave, udSlaveAddr, string.Format("[node],{0}", "SlvAddr"));
		}

		/// <summary>
		/// Radio pair for "[node],BitWtHR": rdClear stands for "0", rdNotClear for "1".
		/// </summary>
		private void SetBitWriteMode(bool bSave)
		{
			DDX_Radio(bSave, rdClear, string.Format("[node],{0}", "BitWtHR"), "0");
			DDX_Radio(bSave, rdNotClear, string.Format("[node],{0}", "BitWtHR"), "1");
			// After a load the radio state is written straight back before the property is parsed
			// into uiBitWtHR; UInt32.Parse throws if the property is not numeric.
			if (bSave == false)
			{
			DDX_Radio(true, rdClear, string.Format("[node],{0}", "BitWtHR"), "0");
			DDX_Radio(true, rdNotClear, string.Format("[node],{0}", "BitWtHR"), "1");
			}
			uiBitWtHR = System.UInt32.Parse(m_api[string.Format("[node],{0}", "BitWtHR")].ToString());
		}

		/// <summary>
		/// On save, writes "[node],IECOdr" from the controls and returns true only when the
		/// checkbox differs from m_bSyntax. Unchecked writes "0"; checked writes the index plus 1,
		/// so index 1 gives "2". On load it sets the controls and always returns false.
		/// </summary>
		private bool SetIecSyntax(bool bSave)
		{
			string propIECOdr = string.Format("[node],{0}", "IECOdr");
			
			if (bSave)
			{
				if (chIEC61131.Checked)
				{
					m_api[propIECOdr] = (cbAddMode.SelectedIndex + 1).ToString();
				}
				else
				{
					m_api[propIECOdr] = "0";	//Modicon
				}

				uiIECOdr = UInt32.Parse(m_api[propIECOdr].ToString());

				if(chIEC61131.Checked == m_bSyntax)
				{
					return false;
				}

				return true;
			}
			
			// A missing property falls back to the stored default; if that is also null, the
			// controls are left as they are.
			if(m_api[propIECOdr] == null)
			{
				m_api[propIECOdr] = GetDefaultProperty(propIECOdr);
			}

			if(m_api[propIECOdr] == null)
			{
				return false;
			}

			int nIecOdr = 0;
			try
			{
				nIecOdr = int.Parse(m_api[propIECOdr].ToString());
				// Values of 3 or more lie outside 0-2, so the property is rewritten from the
				// current controls and read again; for example, a stored "7" with the box
				// unchecked becomes "0".
				if(nIecOdr >= 3)
				{
					SetIecSyntax(true);
					nIecOdr = int.Parse(m_api[propIECOdr].ToString());
				}
			}
			catch
			{
				// A non-numeric value is treated like 0, which leaves the box unchecked.
				nIecOdr = 0;
			}

			if (nIecOdr <= 0)
			{
				chIEC61131.Checked = false;
			}
			else
			{
				chIEC61131.Checked = true;
				// nIecOdr is 1 or 2 here, selecting combo index 0 or 1.
				cbAddMode.SelectedIndex = nIecOdr - 1;
			}

			if(m_bDefault == false)
			{
				m_bSyntax = chIEC61131.Checked;
			}

			// Summary mode lists the chosen address mode text, or "OFF", but only when the
			// checkbox is visible.
			if (m_IsSummary && chIEC61131.Visible)
			{
				string strIecMode;
				if (chIEC61131.Checked)
				{
					strIecMode = cbAddMode.SelectedItem.ToString();
				}
				else
				{
					strIecMode = "OFF";
				}
				AddSummary(chIEC61131.Text, strIecMode);
			}

			uiIECOdr = (uint)nIecOdr;

			return false;

		}

		/// <summary>
		/// Combo index 0 and 1 map to "0" and "1"; as with the bit mode, the loaded value is saved
		/// back at once and then parsed, and Parse throws on a non-numeric value.
		/// </summary>
		private void SetDWordOrder(bool bSave)
		{
			DDX_Combo(bSave, "cbDWord", string.Format("[node],{0}", "DWOdr"), new string[] {"0", "1"});
			if (bSave == false)
			{
				DDX_Combo(true, "cbDWord", string.Format("[node],{0}", "DWOdr"), new string[] {"0", "1"});
			}
			uiDWOdr = UInt32.Parse(m_api[string.Format("[node],{0}", "DWOdr")].ToString());
		}

		/// <summary>
		/// Radio pair for "[node],Adjust": rdAutoadjust stands for "0", rdCustom for "1". It uses
		/// the same load-then-save pattern, and the parsed value decides which list SetListView
		/// shows.
		/// </summary>
		private void SetAdjustOrAuto(bool bSave)
		{
			DDX_Radio(bSave, rdAutoadjust, string.Format("[node],{0}", "Adjust"), "0");
			DDX_Radio(bSave, rdCustom, string.Format("[node],{0}", "Adjust"), "1");
			if (bSave == false)
			{
				DDX_Radio(true, rdAutoadjust, string.Format("[node],{0}", "Adjust"), "0");
				DDX_Radio(true, rdCustom, string.Format("[node],{0}", "Adjust"), "1");
			}
			uiAdjust = UInt32.Parse(m_api[string.Format("[node],{0}", "Adjust")].ToString());
		}

		/// <summary>
		/// Shows ctlFrame or ctlCustom according to uiAdjust and loads or saves that list. Returns
		/// the custom list's result, or true in automatic mode; bModelChanged tells SetFrameCfg to
		/// rebuild the frame list.
		/// </summary>
		private bool SetListView(bool bSave, bool bModelChanged)
		{
			ResourceManager resMgr;
			string strValue;
			if (uiAdjust == 0x0)
			{
				ctlFrame.Visible = true;
				ctlCustom.Visible = false;
				// Both child controls get the current model before the list is loaded or saved.
				SetPlcModelForListView();
				SetAutoFrameLen(bSave);
				resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
				string strFrameValue;
				string strDisplayText;
				if ((bSave == false) && (m_IsSummary == true))
				{
					strValue = m_api[string.Format("[node],{0}", "AdjustLen")].ToString();
					// Leading zeros are dropped for the summary, so "00128" shows as "128" plus
					// the FRAME_BYTES text; an all-zero value leaves only the suffix.
					strFrameValue = strValue.TrimStart(new char[1] { '0' });
					strFrameValue += resMgr.GetString("FRAME_BYTES");
					strDisplayText = rdAutoadjust.Text + " (" + strFrameValue + ")";
					AddSummary(string.Format("[node],{0}", "Adjust"), strDisplayText);
				}
				SetFrameCfg(bSave, bModelChanged);
			}
			else
			{
				ctlFrame.Visible = false;
				ctlCustom.Visible = true;
				SetPlcModelForListView();
				resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
				if ((bSave == false) && (m_IsSummary == true))
				{
					AddSummary(string.Format("[node],{0}", "Adjust"), resMgr.GetString("CUSTOM"));
				}
				return SetCustomCfg(bSave);
			}
			
			return true;
		}

		private void SetPlcModelForListView()
		{
			ctlCustom.SetPlcModelForListView(uiPlcModel);
			ctlFrame.SetPlcModelForListView(uiPlcModel);
		}

		/// <summary>
		/// Binds the frame spinner to "[node],AdjustLen", which SetFrameCfg parses on load.
		/// </summary>
		private void SetAutoFrameLen(bool bSave)
		{
			DDX_Text(bSave, ctlFrame.spinFrame, string.Format("[node],{0}", "AdjustLen"));
		}

		/// <summary>
		/// Save writes one "[node],Custom..." row per entry in the frame list, plus placeholder
		/// rows up to slot 20. Load only sets the frame boundary from AdjustLen and, when the model
		/// changed, rebuilds the list.
		/// </summary>
		private void SetFrameCfg(bool bSave, bool bModelChanged)
		{
			string strTemp = null;
			string headDevCategory = "Custom0";
			string strValue;
			string strDevItem;
			string strAddress;
			string strrange;
			string strReadFunc;
			string strReadBoundary;
			string strWriteFunc;
			string strWriteBoundary;
			int nCount;
			string strSettingForZero = "00000";

			if (bSave)
			{
				// A hidden list is first rebuilt for the current model so the saved rows match it.
				if (ctlFrame.listFunCode.listView.Visible == false)
				{
					SetFrameCfg(false, true);
				}
				nCount = ctlFrame.listFunCode.listView.Items.Count;
				// The count is prefixed with "0", so 7 entries store "07".
				m_api[string.Format("[node],{0}", "CustomCnt")] = "0" + nCount.ToString();
				
				
				string strSpaces = "        ";
				MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
				for (int i = 0; i < nCount; i++)
				{
					strWriteFunc = "--";
					strWriteBoundary = "----";
					
					headDevCategory = "Custom0";
					strTemp = headDevCategory + (i + 1).ToString();

					strDevItem = ctlFrame.listFunCode.listView.Items[i].SubItems[0].Text;
					// StringToDeviceItem fills m_stItem with the device code and address parsed
					// from the row's first column.
					frmFuncCodeForm.StringToDeviceItem(strDevItem);

					// A row is comma separated: "00" plus the hex device code, a five-digit
					// address, the device text padded with spaces to eight characters, a
					// five-digit range, the read code, a four-digit read boundary, then the write
					// code and boundary or "--" and "----". For example, address 12 becomes
					// "00012".
					strValue = "00" + ctlFrame.listFunCode.ChangetoHexString(frmFuncCodeForm.m_stItem.uiDevCode);
					strValue += ",";
					strAddress = frmFuncCodeForm.m_stItem.uiAddress.ToString();
					// Padding only lengthens short values; a longer string is kept as it is.
					if (strAddress.Length < 5)
					{
						strAddress = strSettingForZero.Substring(0, 5 - strAddress.Length) + strAddress;
					}
					strValue += strAddress;
					strValue += ",";
					if (strDevItem.Length < 8)
					{
						strDevItem += strSpaces.Substring(0, 8 - strDevItem.Length);
					}
					strValue += strDevItem;
					strValue += ",";
					strrange = ctlFrame.listFunCode.listView.Items[i].SubItems[1].Text;
					// A range of "8" becomes "00008", and a read boundary of "125" becomes "0125"
					// below.
					if (strrange.Length < 5)
					{
						strrange = strSettingForZero.Substring(0, 5 - strrange.Length) + strrange;
					}
					strValue += strrange;
					strValue += ",";
					strReadFunc = ctlFrame.listFunCode.listView.Items[i].SubItems[2].Text;
					strValue += strReadFunc;
					strValue += ",";
					strReadBoundary = ctlFrame.listFunCode.listView.Items[i].SubItems[3].Text;
					if (strReadBoundary.Length < 4)
					{
						strReadBoundary = strSettingForZero.Substring(0, 4 - strReadBoundary.Length) + strReadBoundary;
					}
					strValue += strReadBoundary;
					strValue += ",";
					// A write column of "--" marks an entry with no write; the placeholders "--"
					// and "----" are then stored.
					if ("--" != ctlFrame.listFunCode.listView.Items[i].SubItems[4].Text)
					{
						strWriteFunc = ctlFrame.listFunCode.listView.Items[i].SubItems[4].Text;
						strWriteBoundary = ctlFrame.listFunCode.listView.Items[i].SubItems[5].Text;
						if (strWriteBoundary.Length < 4)
						{
							strWriteBoundary = strSettingForZero.Substring(0, 4 - strWriteBoundary.Length) + strWriteBoundary;
						}
					}
						strValue += strWriteFunc;
						strValue += ",";
						strValue += strWriteBoundary;

					string propCustom = string.Format("[node],{0}", strTemp);
					m_api[propCustom] = strValue;
				}

				// Unused slots after the last entry, up to slot 20, get a dash placeholder row;
				// keys below 10 carry a leading zero, so slot 9 is Custom09 and slot 10 is
				// Custom10.
				for (int i = nCount + 1; i <= 20; i++)
				{
					headDevCategory = (i <= 9) ? "Custom0" : "Custom";
					strTemp = headDevCategory + i.ToString();
					string propCustom = string.Format("[node],{0}", strTemp);
					m_api[propCustom] = "----,-----,------  ,-----,--,----,--,----";
				}
			}
			else//load
			{
				// AdjustLen must be present and numeric; otherwise ToString or Parse throws.
				string strBoundary = m_api[string.Format("[node],{0}", "AdjustLen")].ToString();
				UInt32 uiBoundary = System.UInt32.Parse(strBoundary);

				if (bModelChanged)
				{
					ctlFrame.listFunCode.Set_m_ListView(false);
					bModelChanged = false;
				}
				ctlFrame.SetBoundary(uiBoundary);
			}
		}

		/// <summary>
		/// Saves the custom list into "[node],CustomCnt" and the Custom01-Custom20 rows, or loads
		/// it from them. Any exception, such as a malformed row, makes it return false.
		/// </summary>
		private bool SetCustomCfg(bool bSave)
		{
			try
			{
				string strTemp = null;
				string headDevCategory = "Custom0";
				string strValue;
				string strDevItem;
				string strAddress;
				string strrange;
				string strReadFunc;
				string strReadBoundary;
				MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
                 
				if (bSave == true)
				{
					if (ctlCustom.listFunCode.listView.Visible == false)
					{
						ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);
					}

					int nCount = ctlCustom.listFunCode.listView.Items.Count;
					// At least one entry is required before anything is written.
					if (nCount == 0)
					{
						ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
						string errorMsg = resMgr.GetString("ONE_SET");

						MessageBox.Show(this, errorMsg, resMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
					else if (nCount > 20)
					{
						ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
						string errorMsg = resMgr.GetString("Too_Much_Setting");
						errorMsg = errorMsg + "\n" + resMgr.GetString("DEL_FIT"); 
						// The message receives the number of entries to delete, so 23 entries give
						// 3.
						errorMsg = string.Format(errorMsg, nCount-20);
                              
						MessageBox.Show(this, errorMsg, resMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					else if (nCount < 10)
					{
						// Counts below 10 are stored with a leading zero, for example "05".
						m_api[string.Format("[node],{0}", "CustomCnt")] = "0" + nCount.ToString();
					}
					else
					{
						m_api[string.Format("[node],{0}", "CustomCnt")] = nCount.ToString();
					}

					string strSettingForZero = "00000";
					string strSpaces = "        ";
					for (int i = 0; i < nCount; i++)
					{
						string strWriteFunc = "--";
						string strWriteBoundary = "----";
						// i is zero-based, so i < 9 covers slots 1-9 (Custom01-Custom09) and later
						// slots become Custom10 to Custom20.
						headDevCategory = (i < 9) ? "Custom0" : "Custom";
						strTemp = headDevCategory + (i + 1).ToString();

						strDevItem = ctlCustom.listFunCode.listView.Items[i].SubItems[0].Text;
						frmFuncCodeForm.StringToDeviceItem(strDevItem);

						strValue = "00" + ctlCustom.listFunCode.ChangetoHexString(frmFuncCodeForm.m_stItem.uiDevCode);
						strValue += ",";
						strAddress = frmFuncCodeForm.m_stItem.uiAddress.ToString();
						if (strAddress.Length < 5)
						{
							strAddress = strSettingForZero.Substring(0, 5 - strAddress.Length) + strAddress;
						}
						strValue += strAddress;
						strValue += ",";
						if (strDevItem.Length < 8)
						{
							strDevItem += strSpaces.Substring(0, 8 - strDevItem.Length);
						}
						strValue += strDevItem;
						strValue += ",";
						strrange = ctlCustom.listFunCode.listView.Items[i].SubItems[1].Text;
						if (strrange.Length < 5)
						{
							strrange = strSettingForZero.Substring(0, 5 - strrange.Length) + strrange;
						}
						strValue += strrange;
						strValue += ",";
						strReadFunc = ctlCustom.listFunCode.listView.Items[i].SubItems[2].Text;
						strValue += strReadFunc;
						strValue += ",";
						strReadBoundary = ctlCustom.listFunCode.listView.Items[i].SubItems[3].Text;
						if (strReadBoundary.Length < 4)
						{
							strReadBoundary = strSettingForZero.Substring(0, 4 - strReadBoundary.Length) + strReadBoundary;
						}
						strValue += strReadBoundary;
						strValue += ",";
						if ("--" != ctlCustom.listFunCode.listView.Items[i].SubItems[4].Text)
						{
							strWriteFunc = ctlCustom.listFunCode.listView.Items[i].SubItems[4].Text;
							strWriteBoundary = ctlCustom.listFunCode.listView.Items[i].SubItems[5].Text;
							if (strWriteBoundary.Length < 4)
							{
								strWriteBoundary = strSettingForZero.Substring(0, 4 - strWriteBoundary.Length) + strWriteBoundary;
							}
						}
						strValue += strWriteFunc;
						strValue += ",";
						strValue += strWriteBoundary;

						string propCustom = string.Format("[node],{0}", strTemp);
						m_api[propCustom] = strValue;
					}

					for (int i = nCount + 1; i <= 20; i++)
					{
						headDevCategory = (i <= 9) ? "Custom0" : "Custom";
						strTemp = headDevCategory + i.ToString();
						string propCustom = string.Format("[node],{0}", strTemp);
						m_api[propCustom] = "----,-----,------  ,-----,--,----,--,----";
					}
				}
				else//load
				{
					UInt32 uiCustomCnt = 0;
					// Rows are read from the properties only on the first load after
					// DoDataExchange reset bFirstLoad; later calls only redraw the current list.
					if (bFirstLoad == false)
					{
						string strCustomCnt = m_api[string.Format("[node],{0}", "CustomCnt")].ToString();
						uiCustomCnt = System.UInt32.Parse(strCustomCnt);
						// At most 20 rows are read, even if CustomCnt is larger.
						if (uiCustomCnt > 20)
						{
							uiCustomCnt = 20;
						}

						if (uiCustomCnt == 0)
						{
							ctlCustom.listFunCode.Set_m_ListView(false);
						}
						else
						{
							// Item is assigned field by field without construction, which C#
							// allows only for a value type, so each Add stores its own copy.
							MOD_IXVARO_FuncItem Item;
							for (int i = 0; i < uiCustomCnt; i++)
							{
								headDevCategory = (i < 9) ? "Custom0" : "Custom";
								strTemp = headDevCategory + (i + 1).ToString();
								string propCustom = string.Format("[node],{0}", strTemp);

								// Parsing follows the save layout. Characters 0-3 are the hex
								// device code and 5-9 the address; the device text starts at 11
								// and runs to the next comma. Then come range (5), read code (2
								// hex), read boundary (4), write code (2 hex or "--") and write
								// boundary (4 or "----"), each followed by one comma.
								strValue = m_api[propCustom].ToString();
								Item.uiDevCode = System.Convert.ToUInt32(strValue.Substring(0, 4), 16);
								Item.uiAddress = System.UInt32.Parse(strValue.Substring(5, 5));
								int nPos = strValue.IndexOf(',', 11);
								nPos++;
								Item.uiRange = System.UInt32.Parse(strValue.Substring(nPos, 5));
								nPos += 5 + 1;
								Item.uiReadFunc = System.Convert.ToUInt32(strValue.Substring(nPos, 2), 16);
								nPos += 2 + 1;
								Item.uiReadBoundary = System.UInt32.Parse(strValue.Substring(nPos, 4));
								nPos += 4 + 1;
								if (strValue.Substring(nPos, 2) == "--")
								{
									Item.uiWriteFunc = 0;
								} 
								else
								{
									Item.uiWriteFunc = System.Convert.ToUInt32(strValue.Substring(nPos, 2), 16);
								}
								nPos += 2 + 1;
								if (strValue.Substring(nPos, 4) == "----")
								{
									Item.uiWriteBoundary = 0;
								}
								else
								{
									Item.uiWriteBoundary = System.UInt32.Parse(strValue.Substring(nPos, 4));
								}
								// Rows that fail CheckValidateSetting are dropped without a
								// message.
								if (CheckValidateSetting(Item))
								{
									ctlCustom.listFunCode.m_ListView.Add(Item);
								}
							}
						}

						ctlCustom.listFunCode.m_ListView.Sort(StartAddressCompare);
						ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);

						bFirstLoad = true;
					}
					else
					{
						ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);
						// More than 20 entries only draws a warning here; the save path refuses
						// them.
						if (ctlCustom.listFunCode.listView.Items.Count > 20)
						{
							ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
							string warningMsg = resMgr.GetString("Too_Much_Setting");
							MessageBox.Show(this, warningMsg , resMgr.GetString("WARN"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Accepts an entry only when its address is at most 65535, its range is 1 to 65536, and
		/// its device code is one of four values whose read and write rules it meets; any other
		/// device code is rejected.
		/// </summary>
		private bool CheckValidateSetting(MOD_IXVARO_FuncItem Item)
		{
			if ((Item.uiAddress < 0) || (Item.uiAddress > 65535))
			{
				return false;
			}

			if ((Item.uiRange < 1) || (Item.uiRange > 65536))
			{
				return false;
			}

			UInt32 uiWriteBoundaryMax = 0;
			switch (Item.uiDevCode)
			{
				// Device code 0x80 needs read code 0x01 with a boundary of 1-2000, and either
				// write code 0x05 with a boundary of exactly 1 or write code 0x0F with a boundary
				// of 1-800.
				case 0x80:
					if (Item.uiReadFunc != 0x01)
					{
						return false;
					}
					if ((Item.uiReadBoundary < 1) || (Item.uiReadBoundary > 2000))
					{
						return false;
					}
					if (Item.uiWriteFunc == 0x05)
					{
						uiWriteBoundaryMax = 1;
					}
					else if (Item.uiWriteFunc == 0x0F)
					{
						uiWriteBoundaryMax = 800;
					}
					else
					{
						return false;
					}
					if ((Item.uiWriteBoundary < 1) || (Item.uiWriteBoundary > uiWriteBoundaryMax))
					{
						return false;
					}
					break;
				// Device code 0x0 needs read code 0x03 with a boundary of 1-125, and either write
				// code 0x06 with boundary 1 or 0x10 with boundary 1-100; for example, 0x10 with
				// 100 passes and with 101 fails.
				case 0x0:
					if (Item.uiReadFunc != 0x03)
					{
						return false;
					}
					if ((Item.uiReadBoundary < 1) || (Item.uiReadBoundary > 125))
					{
						return false;
					}
					if (Item.uiWriteFunc == 0x06)
					{
						uiWriteBoundaryMax = 1;
					}
					else if (Item.uiWriteFunc == 0x10)
					{
						uiWriteBoundaryMax = 100;
					}
					else
					{
						return false;
					}
					if ((Item.uiWriteBoundary < 1) || (Item.uiWriteBoundary > uiWriteBoundaryMax))
					{
						return false;
					}
					break;
				// Device codes 0x81 and 0x1 are read-only: write code and write boundary must both
				// be 0. The row parser stores 0 for "--" and "----", and an import resets the
				// write fields at each Read element.
				case 0x81:
					if (Item.uiReadFunc != 0x02)
					{
						return false;
					}
					if ((Item.uiReadBoundary < 1) || (Item.uiReadBoundary > 2000))
					{
						return false;
					}
					if ((Item.uiWriteFunc != 0x0) || (Item.uiWriteBoundary != 0x0))
					{
						return false;
					}
					break;
				case 0x1:
					if (Item.uiReadFunc != 0x04)
					{
						return false;
					}
					if ((Item.uiReadBoundary < 1) || (Item.uiReadBoundary > 125))
					{
						return false;
					}
					if ((Item.uiWriteFunc != 0x0) || (Item.uiWriteBoundary != 0x0))
					{
						return false;
					}
					break;
				default:
					return false;
			}

			return true;
		}

		/// <summary>
		/// Save packs the controls into uiPlcModel and stores it. Load reads the stored value and
		/// sets the controls and ui* fields from its bits.
		/// </summary>
		private void SetPlcModel(bool bSave)
		{
			string strValue;
			if (bSave == true)
			{
				// Built from 0, so, for example, IEC checked with address mode index 1, word order
				// index 1 and rdNotClear give 0x2|0x10|0x4|0x8 = 30.
				uiPlcModel = 0;
				if (chIEC61131.Checked)
				{
					uiPlcModel |= 0x2;	//Bit 2
					if (cbAddMode.SelectedIndex != 0)
					{
						uiPlcModel |= 0x10;	//Bit 5
						uiIECOdr = 0x2;
					}
					else
					{
						uiPlcModel &= 0xEF;
						uiIECOdr = 0x1;
					}
				}
				else
				{
					uiPlcModel &= 0xED;
					uiIECOdr = 0x0;
				}

				if (cbDWord.SelectedIndex != 0)
				{
					uiPlcModel |= 0x4;	//Bit 3
					uiDWOdr = 0x1;
				}


				if (rdNotClear.Checked == true)
				{
					uiPlcModel |= 0x8;	//Bit 4
					uiBitWtHR = 0x1;
				}

				strValue = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
				return;
			}
			strValue = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
			
			uiPlcModel = 0;
			try
			{
				uiPlcModel = System.UInt32.Parse(strValue);
				// 31 is the largest value made of the low five bits; anything larger is replaced
				// by a value rebuilt from the current controls and read again.
				if(uiPlcModel > 31)
				{
					SetPlcModel(true);
					uiPlcModel = UInt32.Parse(DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString()));
				}
			}
			catch
			{
				// A non-numeric model clears every flag.
				uiPlcModel = 0;
			}
			if ((uiPlcModel & 0x2) != 0) //Bit 1
			{
				chIEC61131.Checked = true;
				uiIECOdr = 0x1;
				if ((uiPlcModel & 0x10) != 0) //Bit 5
				{
					uiIECOdr = 0x2;
				}
			}
			else
			{
				chIEC61131.Checked = false;
				uiIECOdr = 0x0;
			}
			// This overload only syncs the enabled state of the address mode controls with the
			// checkbox.
			chIEC61131_CheckedChanged();
			if ((uiPlcModel & 0x4) != 0)	//Bit 2
			{
				cbDWord.SelectedIndex = 1;
				uiDWOdr = 0x1;
			}
			else
			{
				cbDWord.SelectedIndex = 0;
				uiDWOdr = 0x0;
			}
			if ((uiPlcModel & 0x8) != 0)	//Bit 3
			{
				rdClear.Checked = false;
				rdNotClear.Checked = true;
				uiBitWtHR = 0x1;
			}
			else
			{
				rdClear.Checked = true;
				rdNotClear.Checked = false;
				uiBitWtHR = 0x0;
			}
			// The address mode index follows bit 0x10 whether or not 0x2 is set.
			if((uiPlcModel & 0x10) != 0)	//Bit 4
			{
				cbAddMode.SelectedIndex = 1;
			}
			else
			{
				cbAddMode.SelectedIndex = 0;
			}
		}

		
		/// <summary>
		/// Save stores strValue and returns it. Load returns the stored string, first storing the
		/// default when the property is null; strValue is not used on load.
		/// </summary>
		public virtual string DDX_PlcModel			(		bool	 	bSave,
			string		strPropertyName,
			string		strValue )
		{
			if( bSave )	// Save
			{
				m_api [ strPropertyName ] = strValue;

				return strValue ;
			}
			else // Load
			{
				//if property is empty , set a default Value
				if (m_api[strPropertyName] == null)
				{
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
					return (string)m_api[strPropertyName];
				}
				
				if(m_api[strPropertyName] == null)
				{
					return GetDefaultProperty(strPropertyName);
				}
				return (string)m_api[strPropertyName];
			}
		}
		/// <summary>
		/// Returns null when there is no property store; otherwise whatever m_api supplies through
		/// its out parameter.
		/// </summary>
		public virtual string GetDefaultProperty( string strPropertyName)
		{
			if (m_api == null )
				return null;
			string res;
			m_api.GetDefaultProperty(strPropertyName,out res);
			return res;
		}

		/// <summary>
		/// Runs when rdAutoadjust is checked or unchecked, so it covers every switch between the
		/// two modes. Automatic mode shows the frame list read-only and reloads its boundary
		/// without a rebuild. Custom mode shows the editable list and calls SetCustomCfg(false),
		/// which redraws it after the first load.
		/// </summary>
		private void rdAutoadjust_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdAutoadjust.Checked == true)
			{	
				ctlFrame.Visible = true;
				ctlFrame.listFunCode.listView.Enabled = false;
				ctlCustom.Visible = false;
                uiAdjust = 0x0;
				SetFrameCfg(false, false);
			}
			else
			{
				ctlFrame.Visible = false;
				ctlCustom.Visible = true;
				ctlCustom.listFunCode.listView.Enabled = true;
                uiAdjust = 0x1;
				SetCustomCfg(false);
			}
		}

		/// <summary>
		/// uiIECOdr becomes 1 plus the address mode index, so index 1 gives 2; unchecking sets 0
		/// and disables the address mode controls.
		/// </summary>
		private void chIEC61131_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chIEC61131.Checked == true)
			{
				uiIECOdr = 0x1;
				lbAddMode.Enabled = true;
				cbAddMode.Enabled = true;
				uiIECOdr += (uint)cbAddMode.SelectedIndex;
			}
			else
			{
				uiIECOdr = 0x0;
				lbAddMode.Enabled = false;
				cbAddMode.Enabled = false;
			}
		}

		private void chIEC61131_CheckedChanged()
		{
			try
			{
				lbAddMode.Enabled = chIEC61131.Checked;
				cbAddMode.Enabled = chIEC61131.Checked;
			}
			catch
			{ }
		}

		/// <summary>
		/// Opening the second tab first saves the model from the current controls. A change in 0x2,
		/// or in 0x10 in automatic mode, rebuilds the active list; a change in 0x10 alone in custom
		/// mode only redraws the custom list. Leaving the tab saves the frame length and the mode
		/// radios. Exceptions are ignored.
		/// </summary>
		private void tabSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (tabSetting.SelectedTab == tabMaxQuery)
				{
					SetPlcModel(true);
					if (((uiPlcModelOld & 0x2) != (uiPlcModel & 0x2)) || (((uiPlcModelOld & 0x10) != (uiPlcModel & 0x10)) && (uiAdjust == 0x0)))
					{
						SetListView(false, true);
						// If the model is back to the baseline, it is saved and reloaded so the
						// controls match it; otherwise the new value becomes the baseline.
						if(uiPlcModel == uiPlcModelOld)
						{
							DDX_PlcModel(true, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
							SetPlcModel(false);
						}
						else
						{
						uiPlcModelOld = uiPlcModel;
						}
					}
					else if (((uiPlcModelOld & 0x10) != (uiPlcModel & 0x10)) && (uiAdjust == 0x1))
					{
						SetPlcModelForListView();
						MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
						ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);
						uiPlcModelOld = uiPlcModel;
					}
				}
				else
				{
					SetAutoFrameLen(true);
					SetAdjustOrAuto(true);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Reads an XML settings file into the ui* fields and a temporary list, checks it, and only
		/// then applies it through ImportUpdateDiagram. The fields change during parsing, so their
		/// earlier values are kept here and restored on any failure.
		/// </summary>
		private void linkImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			uiPlcModelOld = uiPlcModel;
			UInt32 uiOldBitWtHR;
			UInt32 uiOldIECOdr;
			UInt32 uiOldDWOdr;
			UInt32 uiOldAdjust;
			UInt32 uiOldFramelength;

			uiOldBitWtHR = uiBitWtHR;
			uiOldIECOdr = uiIECOdr;
			uiOldDWOdr = uiDWOdr;
			uiOldAdjust = uiAdjust;
			uiOldFramelength = uiFramelength;
			XmlTextReader reader = null;
            
			try
			{
				if (ImportFileDialog.ShowDialog() == DialogResult.OK)
				{
					reader = new XmlTextReader(ImportFileDialog.FileName);
					// External resources referenced by the file are not resolved.
					reader.XmlResolver = null;
					MOD_IXVARO_FuncItem Item;
					// One Item value is reused for every Setting; each Setting end tag adds a
					// boxed copy to ListViewTemp.
					Item = new MOD_IXVARO_FuncItem();
					MOD_IXVARO_FuncCodeForm frmFuncCodeForm = null;
					XMLFunCodeInfor funCodeElement = XMLFunCodeInfor.FunctionCode;
					bool bException = false;

					ArrayList ListViewTemp = new ArrayList();

					// Each XMLCheckElement row counts start tags in column 0 and end tags in column 1.
					UInt32[,] uiFound = new UInt32[(int)XMLCheckElement.Max_Check_Item, 2];
					for (UInt32 i = 0; i < (UInt32)XMLCheckElement.Max_Check_Item; i++)
					{
						uiFound[i, 0] = 0;
						uiFound[i, 1] = 0;
					}

					// Parsing stops at the first rejected value; each element's value is read by
					// advancing to the node that follows its start tag.
					while (reader.Read() && !bException)
					{
						if (reader.NodeType == XmlNodeType.Element)
						{
							switch (reader.Name)
							{
								case "ModbusConfiguration":
									uiFound[(int)XMLCheckElement.ModbusConfiguration, 0]++;
									break;
								case "ClearBits":
									uiFound[(int)XMLCheckElement.ClearBits, 0]++;
									reader.Read();
									// Only "OFF" and "ON" are accepted; 0xF7 clears bit 0x8.
									if (reader.Value == "OFF")
									{
										uiPlcModel &= 0xF7;	//Bit 4
										uiBitWtHR = 0x0;
									}
									else if (reader.Value == "ON")
									{
										uiPlcModel |= 0x8;	//Bit 4
										uiBitWtHR = 0x1;
									}
									else
									{
										bException = true;
									}
									break;
								case "AddressMode":
									uiFound[(int)XMLCheckElement.AddressMode, 0]++;
									reader.Read();
									// Maps to uiIECOdr 0, 1 or 2: ModiconSyntax clears 0x2 and
									// 0x10, IEC61131Syntax_0 sets 0x2 only, and IEC61131Syntax_1
									// sets both (0x12).
									if (reader.Value == "ModiconSyntax")
									{
										uiIECOdr = 0x0;
										uiPlcModel &= 0xED;//Bit 2 && Bit 5
									}
									else if (reader.Value == "IEC61131Syntax_0")
									{
										uiIECOdr = 0x1;
										uiPlcModel &= 0xEF;	//Bit 5
										uiPlcModel |= 0x2;	//Bit 2
									}
									else if (reader.Value == "IEC61131Syntax_1")
									{
										uiIECOdr = 0x2;
										uiPlcModel |= 0x12;	//Bit 2 && Bit 5
									}
									else
									{
										bException = true;
									}
									break;
								case "DWORD":
									uiFound[(int)XMLCheckElement.DWORD, 0]++;
									reader.Read();
									if (reader.Value == "L/H")
									{
										uiPlcModel &= 0xFB;	//Bit 3
										uiDWOdr = 0x0;
									}
									else if (reader.Value == "H/L")
									{
										uiPlcModel |= 0x4;	//Bit 3
										uiDWOdr = 0x1;
									}
									else
									{
										bException = true;
									}
									break;

								case "Mode":
									// Mode creates the form used to parse Address values, so an
									// Address before Mode throws and the import fails in the catch
									// block.
									SetPlcModelForListView();
									uiFound[(int)XMLCheckElement.Mode, 0]++;
									reader.Read();
									if (reader.Value == "AutoAdjust")
									{
										uiAdjust = 0x0;
										frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
									}
									else if (reader.Value == "Custom")
									{
										uiAdjust = 0x1;
										frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
									}
									else
									{
										bException = true;
									}
									break;
								case "FrameLength":
									uiFound[(int)XMLCheckElement.FrameLength, 0]++;
									reader.Read();
									// FrameLength is accepted only after Mode chose automatic mode
									// and when it lies within the spinner's limits; a non-numeric
									// value throws.
									if ((uiAdjust == 0x0) && ((int.Parse(reader.Value) <= ctlFrame.spinFrame.Maximum) && (int.Parse(reader.Value) >= ctlFrame.spinFrame.Minimum)))
									{
										uiFramelength = System.UInt32.Parse(reader.Value);
									}
									else
									{
										bException = true;
									}
									break;

								case "Setting":
									uiFound[(int)XMLCheckElement.Setting, 0]++;
									break;
								case "Address":
									uiFound[(int)XMLCheckElement.Address, 0]++;
									reader.Read();
									// The device text is converted to a code and address for the
									// current model; text that does not convert fails the import.
									if ( frmFuncCodeForm.StringToDeviceItem( reader.Value ) )
									{
										Item.uiDevCode = frmFuncCodeForm.m_stItem.uiDevCode ;
										Item.uiAddress = frmFuncCodeForm.m_stItem.uiAddress ;
									}
									else
									{
										bException = true;
									}
									break;
								case "Range":
									uiFound[(int)XMLCheckElement.Range, 0]++;
									reader.Read();
									Item.uiRange = System.UInt32.Parse(reader.Value);
									break;


								case "Read":
									uiFound[(int)XMLCheckElement.Read, 0]++;
									// funCodeElement records whether a FunctionCode or Boundary
									// that follows belongs to Read, Write or neither. The
									// write fields are reset here because a Setting for a
									// read-only device has no Write element.
									funCodeElement = XMLFunCodeInfor.ReadFunCode;
									Item.uiReadFunc = 0;
									Item.uiReadBoundary = 0;
									Item.uiWriteFunc = 0;
									Item.uiWriteBoundary = 0;
									break;
								case "Write":
									uiFound[(int)XMLCheckElement.Write, 0]++;
									funCodeElement = XMLFunCodeInfor.WriteFunCode;
									break;
								case "FunctionCode":
									reader.Read();
									if (funCodeElement == XMLFunCodeInfor.ReadFunCode)
									{
										uiFound[(int)XMLCheckElement.Read_FunCode, 0]++;
										Item.uiReadFunc = System.UInt32.Parse(reader.Value);
									}
									else if (funCodeElement == XMLFunCodeInfor.WriteFunCode)
									{
										uiFound[(int)XMLCheckElement.Write_FunCode, 0]++;
										Item.uiWriteFunc = System.Convert.ToUInt32(reader.Value, 16);
									}
									else
									{
										// A FunctionCode outside Read and Write is the container
										// element.
										uiFound[(int)XMLCheckElement.FunctionCode, 0]++;
									}
									break;
								case "Boundary":
									reader.Read();
									if (reader.NodeType == XmlNodeType.Text)
									{
										if (funCodeElement == XMLFunCodeInfor.ReadFunCode)
										{
											uiFound[(int)XMLCheckElement.Read_Boundary, 0]++;
											Item.uiReadBoundary = System.UInt32.Parse(reader.Value);
										}
										else if (funCodeElement == XMLFunCodeInfor.WriteFunCode)
										{
											uiFound[(int)XMLCheckElement.Write_Boundary, 0]++;
											Item.uiWriteBoundary = System.UInt32.Parse(reader.Value);
										}
									}
									break;	
							}
						}
						else if (reader.NodeType == XmlNodeType.EndElement)
						{
							switch (reader.Name)
							{
								case "ModbusConfiguration":
									uiFound[(int)XMLCheckElement.ModbusConfiguration, 1]++;
									break;
								case "ClearBits":
									uiFound[(int)XMLCheckElement.ClearBits, 1]++;
									break;
								case "AddressMode":
									uiFound[(int)XMLCheckElement.AddressMode, 1]++;
									break;
								case "DWORD":
									uiFound[(int)XMLCheckElement.DWORD, 1]++;
									break;
								// The container's end tag comes after the last Setting, when
								// funCodeElement has been reset, so it is matched against the
								// container's start count.
								case "FunctionCode":
									if (funCodeElement == XMLFunCodeInfor.ReadFunCode)
									{
										uiFound[(int)XMLCheckElement.Read_FunCode, 1]++;
									}
									else if (funCodeElement == XMLFunCodeInfor.WriteFunCode)
									{
										uiFound[(int)XMLCheckElement.Write_FunCode, 1]++;
									}
									else
									{
										uiFound[(int)XMLCheckElement.FunctionCode, 1]++;
									}
									break;
								case "Mode":
									uiFound[(int)XMLCheckElement.Mode, 1]++;
									break;
								case "FrameLength":
									uiFound[(int)XMLCheckElement.FrameLength, 1]++;
									break;
								case "Address":
									uiFound[(int)XMLCheckElement.Address, 1]++;
									break;
								case "Range":
									uiFound[(int)XMLCheckElement.Range, 1]++;
									break;
								case "Read":
									uiFound[(int)XMLCheckElement.Read, 1]++;
									break;
								case "Boundary":
									if (funCodeElement == XMLFunCodeInfor.ReadFunCode)
									{
										uiFound[(int)XMLCheckElement.Read_Boundary, 1]++;
									}
									else if (funCodeElement == XMLFunCodeInfor.WriteFunCode)
									{
										uiFound[(int)XMLCheckElement.Write_Boundary, 1]++;
									}
									break;
								case "Write":
									uiFound[(int)XMLCheckElement.Write, 1]++;
									break;
								case "Setting":
									uiFound[(int)XMLCheckElement.Setting, 1]++;
									// A Setting end tag commits the current Item to ListViewTemp
									// and clears the Read/Write context.
									ListViewTemp.Add(Item);
									funCodeElement = XMLFunCodeInfor.FunctionCode;
									break;
							}
						}
						else if (reader.NodeType == XmlNodeType.XmlDeclaration)
						{
							uiFound[(int)XMLCheckElement.XmlDeclaration_Encode, 0]++;
							uiFound[(int)XMLCheckElement.XmlDeclaration_Encode, 1]++;
							// The declaration must contain encoding="utf-8" exactly as written;
							// encoding="UTF-8" fails because the search is case-sensitive.
							if (reader.Value.IndexOf("encoding=\"utf-8\"", 0) == -1)
							{
								bException = true;
							}
						}
					}
    			
					UInt32 uiWrite128 = 0;
					UInt32 uiWrite0 = 0;
					UInt32 uiWriteAll = 0;

					// Only entries with device code 0x80 or 0x0 carry a Write element, as
					// WriteCustomInfor exports them, so their count is the expected number of
					// Write tags.
					if (uiAdjust == 0x1)
					{
    				
						uiWrite128 = GetWriteItem(ListViewTemp, 0x80);
						uiWrite0 = GetWriteItem(ListViewTemp, 0x0);
						uiWriteAll = uiWrite128 + uiWrite0;
					}

					// Each tracked element needs as many end tags as start tags; the switch then
					// checks how often each may occur in the chosen mode.
					for (UInt32 i = 0; !bException && (i < (UInt32)XMLCheckElement.Max_Check_Item); i++)
					{
						if (uiFound[i, 0] != uiFound[i, 1])
						{
							bException = true;
							break;
						}
						switch ((XMLCheckElement)i)
						{
							case XMLCheckElement.XmlDeclaration_Encode:
							case XMLCheckElement.ModbusConfiguration:	
							case XMLCheckElement.ClearBits:
							case XMLCheckElement.AddressMode:
							case XMLCheckElement.DWORD:
							case XMLCheckElement.FunctionCode:
							case XMLCheckElement.Mode:
								// These must occur exactly once.
								if (uiFound[i, 0] != 1)
								{
									bException = true;
								}
								break;
							case XMLCheckElement.FrameLength:
								if (uiAdjust == 0x0)
								{
									if (uiFound[i, 0] != 1)
									{
										bException = true;
									}
								}
								else
								{
									if (uiFound[i, 0] != 0)
									{
										bException = true;
									}
								}
								break;
							case XMLCheckElement.Setting:
							case XMLCheckElement.Address:
							case XMLCheckElement.Range:
							case XMLCheckElement.Read:
							case XMLCheckElement.Read_FunCode:
							case XMLCheckElement.Read_Boundary:
								if (uiAdjust == 0x0)
								{
									if (uiFound[i, 0] != 0)
									{
										bException = true;
									}
								}
								else
								{
									// In custom mode each Setting needs one of each, so 3 Settings
									// need 3 Address and 3 Read elements; in automatic mode none
									// may occur.
									if (uiFound[i, 0] != ListViewTemp.Count)
									{
										bException = true;
									}
								}
								break;
							case XMLCheckElement.Write:
							case XMLCheckElement.Write_FunCode:
							case XMLCheckElement.Write_Boundary:
								if (uiAdjust == 0x0)
								{
									if (uiFound[i, 0] != 0)
									{
										bException = true;
									}
								}
								else
								{
									if (uiFound[i, 0] != uiWriteAll)
									{
										bException = true;
									}
								}
								break;
							default:
								// Any tracked row not listed above rejects the file.
								bException = true;
								break;
						}

						
					}
					if (!bException && (uiAdjust == 0x1))
					{
						// With the 0x2 syntax bit set, every imported entry must use device code
						// 0x80 or 0x0.
						if (((uiPlcModel & 0x2) != 0) && ((uiWrite128 + uiWrite0) != ListViewTemp.Count))
						{
							bException = true;
						}

						if (!bException)
						{
							for (int i = 0; !bException && (i < ListViewTemp.Count); i++)
							{
								if (!CheckValidateSetting((MOD_IXVARO_FuncItem)(ListViewTemp[i])))
								{
									bException = true;
								}
							}
						}

						if (!bException)
						{
							// Sorting comes first because CheckSettingItems compares each entry
							// only with the one before it.
							ListViewTemp.Sort(StartAddressCompare);

							if (!CheckSettingItems(ListViewTemp))
							{
								bException = true;
							}
						}
					}

					if (bException)
					{
						// On rejection the earlier field values are restored and the controls are
						// left untouched.
						uiPlcModel = uiPlcModelOld;
						uiBitWtHR = uiOldBitWtHR;
						uiIECOdr = uiOldIECOdr;
						uiDWOdr = uiOldDWOdr;
						uiAdjust = uiOldAdjust;
						uiFramelength = uiOldFramelength;
						SetPlcModelForListView();
						ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
						string msgImportError = resMgr.GetString("Import_Error");
						MessageBox.Show(this, msgImportError, resMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						reader.Close();
						return ;
					}
					else
					{
						// The imported model becomes the new change baseline.
						uiPlcModelOld = uiPlcModel;
					}

					ImportUpdateDiagram(frmFuncCodeForm, ListViewTemp);

					reader.Close();
				}
			}
			catch
			{
				uiPlcModel = uiPlcModelOld;
				uiBitWtHR = uiOldBitWtHR;
				uiIECOdr = uiOldIECOdr;
				uiDWOdr = uiOldDWOdr;
				uiAdjust = uiOldAdjust;
				uiFramelength = uiOldFramelength;
				SetPlcModelForListView();
				ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
				string msgImportError = resMgr.GetString("Import_Error");
				MessageBox.Show(this, msgImportError, resMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					if (reader != null)
					{
						reader.Close();
					}
				}
				catch
				{}
				return ;
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Walks the sorted entries in groups of equal device code. Within a group, each entry must
		/// start after the previous one ends: 100 with range 10 ends at 109, so a next start of 109
		/// fails and 110 passes. When the code changes, the finished group's end must be at most
		/// 65535 and its ranges must total at most 65536.
		/// </summary>
		bool CheckSettingItems(ArrayList ListView)
		{
			UInt32 uiRangeSum = 0;
			UInt32 uiMaxAddress = 0;
			for (int i = 0; i < ListView.Count; i++)
			{
				if (i == 0)
				{
					uiMaxAddress = ((MOD_IXVARO_FuncItem)ListView[i]).uiAddress + ((MOD_IXVARO_FuncItem)ListView[i]).uiRange - 1;
					uiRangeSum = ((MOD_IXVARO_FuncItem)ListView[i]).uiRange;

				}
				else
				{
					if (((MOD_IXVARO_FuncItem)ListView[i]).uiDevCode == ((MOD_IXVARO_FuncItem)ListView[i-1]).uiDevCode)
					{
						// Once the previous entry ends at 65535 or beyond, no later entry with the
						// same code can fit.
						if (uiMaxAddress < 65535)
						{
							if ((uiMaxAddress + 1) > ((MOD_IXVARO_FuncItem)ListView[i]).uiAddress)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						uiMaxAddress = ((MOD_IXVARO_FuncItem)ListView[i]).uiAddress + ((MOD_IXVARO_FuncItem)ListView[i]).uiRange - 1;
						uiRangeSum += ((MOD_IXVARO_FuncItem)ListView[i]).uiRange;
					}
					else
					{
						if ((uiMaxAddress > 65535) || (uiRangeSum > 65536))
						{
							return false;
						}
						uiMaxAddress = ((MOD_IXVARO_FuncItem)ListView[i]).uiAddress + ((MOD_IXVARO_FuncItem)ListView[i]).uiRange - 1;
						uiRangeSum = ((MOD_IXVARO_FuncItem)ListView[i]).uiRange;
					}


				}
			}
			
			// The last group gets the same end and total check as the others.
			return (uiMaxAddress <= 65535) && (uiRangeSum <= 65536);
		}

		/// <summary>
		/// Counts entries with the given device code; an empty list gives 0.
		/// </summary>
		UInt32 GetWriteItem(ArrayList ListViewTemp, UInt32 uiDeviceCode)
		{
			UInt32 uiReturn = 0;
			
			for (int i = 0; i < ListViewTemp.Count; i++)
			{	
				if (((MOD_IXVARO_FuncItem)ListViewTemp[i]).uiDevCode == uiDeviceCode)
				{
					 uiReturn++;
				}
			}
			return uiReturn;
		}

		/// <summary>
		/// Pushes the imported fields into the controls. The controls' change handlers run when a
		/// value actually changes, so the ui* fields are recalculated from the controls, and
		/// switching a mode radio calls rdAutoadjust_CheckedChanged.
		/// </summary>
		void ImportUpdateDiagram(MOD_IXVARO_FuncCodeForm frm, ArrayList ListViewTemp)
		{
			if (uiBitWtHR == 0x0)
			{
				rdClear.Checked = true;
				rdNotClear.Checked = false;
			}
			else
			{
				rdClear.Checked = false;
				rdNotClear.Checked = true;
			}

			if (uiIECOdr == 0x0)
			{
				// The checkbox is set before the address mode index, so
				// cbAddMode_SelectedIndexChanged sets the final uiIECOdr from the index.
				chIEC61131.Checked = false;
			}
			else if (uiIECOdr == 0x1)
			{
				chIEC61131.Checked = true;
				cbAddMode.SelectedIndex = 0;
			}
			else
			{
				chIEC61131.Checked = true;
				cbAddMode.SelectedIndex = 1;
			}

			// uiDWOdr must be 0 or 1 here to fit the two-item combo.
			cbDWord.SelectedIndex = (int)uiDWOdr;

			if (uiAdjust == 0x0)
			{
				rdAutoadjust.Checked = true;
				rdCustom.Checked = false;
				// The spinner takes uiFramelength, which the import already checked against its
				// limits; it is then saved to AdjustLen and the frame list is rebuilt.
				ctlFrame.spinFrame.Text = uiFramelength.ToString();
				ctlFrame.spinFrame.Value = uiFramelength;
				SetAutoFrameLen(true);
				SetFrameCfg(false, true);
			}
			else
			{
				rdAutoadjust.Checked = false;
				rdCustom.Checked = true;
				// The custom list is replaced with the sorted imported entries, not merged with
				// them.
				ctlCustom.listFunCode.m_ListView.Clear();
				for (int i = 0; i < ListViewTemp.Count; i++)
				{
					ctlCustom.listFunCode.AddList(((MOD_IXVARO_FuncItem)ListViewTemp[i]));
				}
			
				ctlCustom.listFunCode.UpdateListView(frm);
			}
		}

		/// <summary>
		/// Syncs the model from the controls as opening the second tab does, then writes the
		/// settings as XML. If the syntax changed but the model comes back equal to the baseline,
		/// the model is saved and reloaded and the export ends without showing the dialog.
		/// </summary>
		private void linkExport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			XmlTextWriter w = null;
			try
			{
				string fullPath = Application.ExecutablePath;
				ExportFileDialog.InitialDirectory = fullPath;
				SetPlcModel(true);
				if (((uiPlcModelOld & 0x2) != (uiPlcModel & 0x2)) || (((uiPlcModelOld & 0x10) != (uiPlcModel & 0x10)) && (uiAdjust == 0x0)))
				{
					SetListView(false, true);
					if(uiPlcModel == uiPlcModelOld)
					{
						DDX_PlcModel(true, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
						SetPlcModel(false);
						return ;
					}
					else
					{
						uiPlcModelOld = uiPlcModel;
					}
				}
				else if (((uiPlcModelOld & 0x10) != (uiPlcModel & 0x10)) && (uiAdjust == 0x1))
				{
					SetPlcModelForListView();
					MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
					ctlCustom.listFunCode.UpdateListView(frmFuncCodeForm);
					uiPlcModelOld = uiPlcModel;
				}


				if (ExportFileDialog.ShowDialog() == DialogResult.OK)
				{
					UInt32 k = 0;
					string strValue = null;
					// The layout matches what linkImport_LinkClicked checks: a UTF-8 declaration,
					// then ModbusConfiguration with ClearBits, AddressMode, DWORD and a
					// FunctionCode element that holds Mode and either FrameLength or one Setting
					// per custom entry.
					w = new XmlTextWriter(ExportFileDialog.FileName, Encoding.GetEncoding("utf-8"));
					w.Formatting = Formatting.Indented;
					w.Indentation = 4;

					w.WriteStartDocument();

					w.WriteStartElement("ModbusConfiguration");
					w.WriteAttributeString("version","1");

					if (uiBitWtHR == 0x0)
					{
						strValue = "OFF";
					}
					else 
					{
						strValue = "ON";
					}
					w.WriteElementString("ClearBits", strValue);

					if (uiIECOdr == 0x0)
					{
						strValue = "ModiconSyntax";
					}
					else if (uiIECOdr == 0x1)
					{
						strValue = "IEC61131Syntax_0";
					}
					else
					{
						strValue = "IEC61131Syntax_1";
					}
					w.WriteElementString("AddressMode", strValue);

					if (uiDWOdr == 0x0)
					{
						strValue = "L/H";
					}
					else
					{
						strValue = "H/L";
					}
					w.WriteElementString("DWORD", strValue);

					w.WriteStartElement("FunctionCode");
					if (uiAdjust == 0x0)
					{
						strValue = "AutoAdjust";
						w.WriteElementString("Mode", strValue);
						// Automatic mode writes the spinner's current value, not the stored
						// AdjustLen.
						strValue = ctlFrame.spinFrame.Value.ToString();
						w.WriteElementString("FrameLength", strValue);
					}
					else
					{
						strValue = "Custom";
						w.WriteElementString("Mode", strValue);
						UInt32 uiFuncCnt = (UInt32)ctlCustom.listFunCode.m_ListView.Count;
						k = 0;
						while (k < uiFuncCnt)
						{
							WriteCustomInfor(ref w, (int)k);
							k++;
						}
					}
					w.WriteEndElement();


					w.WriteEndElement();
					w.WriteEndDocument();

					w.Flush();
					w.Close();
				}
			}
			catch
			{
				// Any failure shows Export_Error and closes the partly written file.
				ResourceManager resMgr = new ResourceManager(string.Format("{0}.{1}", GetType().Namespace, "MOD_IXVARO_String"), Assembly.GetExecutingAssembly());
				string msgExportError = resMgr.GetString("Export_Error");
				MessageBox.Show(this, msgExportError , resMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					if (w != null)
					{
						w.Close();
					}
				}
				catch
				{}
				return ;
			}
			finally
			{
				GC.Collect();
			}
		}
		
		/// <summary>
		/// Writes one Setting element for custom entry iCusItem; an entry whose code and address
		/// convert to an empty device text writes nothing.
		/// </summary>
		void WriteCustomInfor(ref XmlTextWriter w, int iCusItem)
		{
			MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uiPlcModel, true, null);
			UInt32 uiDevCode;
			UInt32 uiAddress;
			
			uiDevCode = ((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiDevCode;
			uiAddress = ((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiAddress;

			string strDevItem;
			strDevItem = frmFuncCodeForm.DeviceItemtoString( uiDevCode, uiAddress );
			if ("" == strDevItem) 
			{
				return ;
			}
			string strRange, strReadFunc, strReadBoundary, strWriteFunc, strWriteBoundary;

			strRange = ((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiRange.ToString();

			strReadFunc = ctlCustom.listFunCode.ChangetoHexString(((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiReadFunc);
			strReadBoundary = ((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiReadBoundary.ToString();

			strWriteFunc = ctlCustom.listFunCode.ChangetoHexString(((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiWriteFunc);
			strWriteBoundary = ((MOD_IXVARO_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiWriteBoundary.ToString();
			
			w.WriteStartElement("Setting");
			w.WriteElementString("Address", strDevItem);
			w.WriteElementString("Range", strRange);

			w.WriteStartElement("Read");
			w.WriteElementString("FunctionCode", strReadFunc);
			w.WriteElementString("Boundary", strReadBoundary);
			w.WriteEndElement();

			// Only device codes 0x0 and 0x80 get a Write element; the import counts exactly these
			// when checking Write tags.
			switch (uiDevCode)
			{
				case 0x0:
				case 0x80:
					w.WriteStartElement("Write");
					w.WriteElementString("FunctionCode", strWriteFunc);
					w.WriteElementString("Boundary", strWriteBoundary);
					w.WriteEndElement();
					break;
				default:
					break;
			}
			w.WriteEndElement();
		}

		/// <summary>
		/// Both radios share one group, so rdClear losing its check means rdNotClear was chosen and
		/// the flag becomes 1.
		/// </summary>
		private void rdClear_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdClear.Checked == true)
			{
				uiBitWtHR = 0x0;
			}
			else
			{
				uiBitWtHR = 0x1;
			}
		}

		private void cbDWord_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			uiDWOdr = (uint)cbDWord.SelectedIndex;
		}

		/// <summary>
		/// m_bDefault is raised around SetDefaultValue, so a SetIecSyntax load during the reset
		/// keeps m_bSyntax, the baseline the save prompt compares against.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			m_bDefault = true;
			SetDefaultValue(true);
			m_bDefault = false;
		}

		/// <summary>
		/// Sets uiIECOdr to 1 plus the index, so index 1 gives 2, even while the syntax box is
		/// unchecked; SetIecSyntax and SetPlcModel recompute it from the controls on save.
		/// </summary>
		private void cbAddMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			uiIECOdr = (UInt32)(cbAddMode.SelectedIndex + 1);
		}
	}
}
