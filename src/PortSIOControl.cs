/*
 * Serial-port settings panel for one driver, built on the shared base SIO panel. The constructor
 * reuses the base controls, hides its station and transmit-wait fields, and adds a group box with
 * an RTU/ASCII mode choice, its own transmit-wait spinner and a default checkbox. DoDataExchange
 * moves every setting between the controls and the "[sio],…" property store in both directions; in
 * RTU mode with the default box checked, AccountingTxWait derives the wait from baud rate, data
 * length, parity and stop bits. Every line-setting control calls AccountingTxWait, while the
 * fields bchTxWaitDef_ctl and budTxWait_L_Leave let the spinner's handlers tell code-made value
 * changes from user edits, which clear the default box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BradeVel.Drivers.MOD_IXVARO
{
    public class PortSIOControl : BaseClasses.EditDriver.PortSIOControl
    {
        /// <summary>
        /// Key suffix for the transmission mode, used both as "[sio],mode" in DoDataExchange and as
        /// the title-table key in the constructor; RTU is stored as "0" and ASCII as "1".
        /// </summary>
        internal const string MOD_IXVARO_SIO_MODE = "mode";

        /// <summary>送信ウエイトタイム旧値</summary>
        private decimal decTxWaitOldVal;
        /// <summary>タイムアウト旧値</summary>
        private decimal decTimeoutOldVal = 3;
        /// <summary>リトライ回数旧値</summary>
        private decimal decRetryOldVal = 2;

        /// <summary>送信ウエイトタイム値</summary>
        private decimal decTxWaitValue;

        /// <summary>ボーレート</summary>
        private ulong ulBaudrate;
        /// <summary>データ長</summary>
        private ulong ulDataLen;
        /// <summary>パリティ</summary>
        private ulong ulParity;
        /// <summary>ストップビット</summary>
        private ulong ulStopBit;

        #region コントロール　ID定義
        /// <summary>規定値チェックボックスワーク</summary>
        private bool bchTxWaitDef_ctl;
        /// <summary>送信ウエイトタイムラベルワーク</summary>
        private bool budTxWait_L_Leave;
        #endregion コントロール　ID定義

        #region コントロール　宣言
        /// <summary>規定値</summary>
        private CheckBox chTxWaitDef;
        /// <summary>送信ウエイトタイムのグループボックス</summary>
        private GroupBox grTxWait;
        /// <summary>送信ウエイトタイムのラベル</summary>
        private Label lbTxWait1_L;
        /// <summary>送信ウエイトタイムのラベル</summary>
        private Label lbTxWait_L;
        /// <summary>送信ウエイトタイムのラベル</summary>
        private NumericUpDown udTxWait_L;
        /// <summary>
        /// Choosing RTU enables and checks the default box and recalculates the wait; choosing
        /// ASCII unchecks and disables it and sets the wait to zero.
        /// </summary>
        private RadioButton rdModeRTU;
        private RadioButton rdModeASCII;
        private System.ComponentModel.IContainer components;
        private Label lblMode;
        #endregion コントロール　宣言

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PortSIOControl()
            : base()
        {


            // Designer controls must exist before the constructor moves grTxWait and copies label
            // text below.
            InitializeComponent();

            ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");
            RadioButton rdLength7 = (RadioButton)ControlGet("rdLength7");
            RadioButton rdLength8 = (RadioButton)ControlGet("rdLength8");
            RadioButton rdParityNone = (RadioButton)ControlGet("rdParityNone");
            RadioButton rdParityEven = (RadioButton)ControlGet("rdParityEven");
            RadioButton rdParityOdd = (RadioButton)ControlGet("rdParityOdd");
            RadioButton rdStop1 = (RadioButton)ControlGet("rdStop1");
            RadioButton rdStop2 = (RadioButton)ControlGet("rdStop2");
            Label lbTxWait = (Label)ControlGet("lbTxWait");
            Button bnDefault = (Button)ControlGet("bnDefault");

            // Each line-setting control recalculates the wait, so the default value follows every
            // change to speed, length, parity or stop bits.
            cbSpeed.SelectedIndexChanged += new EventHandler(this.cbSpeed_SelectedIndexChanged);
            rdLength7.Click += new EventHandler(this.rdLength7_Click);
            rdLength8.Click += new EventHandler(this.rdLength8_Click);
            rdParityNone.Click += new EventHandler(this.rdParityNone_Click);
            rdParityEven.Click += new EventHandler(this.rdParityEven_Click);
            rdParityOdd.Click += new EventHandler(this.rdParityOdd_Click);
            rdStop1.Click += new EventHandler(this.rdStop1_Click);
            rdStop2.Click += new EventHandler(this.rdStop2_Click);


            //送信ウエイトタイム
            udTxWait_L.Maximum = 5000;
            udTxWait_L.Minimum = 0;

            // Item order must match the index switch in Get_cbSpeed_SelectedIndex and the code
            // array in DoDataExchange; index 2 is "9600", read as 9600 and saved as "0096".
            cbSpeed.Items.Clear();
            cbSpeed.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });

            //フロー制御のXON/XOFF無効
            this.ControlEnable("rdFlowXONXOFF", false);


            // 不必要な[局番号]コントロールの非表示
            this.ControlShow("lbStation", false);
            // The base wait spinner is hidden; udTxWait_L, inside grTxWait, takes its place and
            // reuses the base label's text.
            this.ControlShow("udStation", false);
            this.ControlShow("lbTxWait", false);
            this.ControlShow("udTxWait", false);

            //グループボックスの移動
            grTxWait.Location = new System.Drawing.Point(grTxWait.Location.X, lbTxWait.Location.Y);
            //MOD_GRSラベルの表示
            lbTxWait_L.Text = lbTxWait.Text;

            //エアプレイン高さの再計算
            base.Size = new System.Drawing.Size(base.Size.Width, grTxWait.Location.Y + grTxWait.Size.Height);

            // Puts the default button at the bottom-right corner of the resized panel.
            System.Drawing.Point ptButton = new System.Drawing.Point(base.Size.Width - bnDefault.Size.Width, base.Size.Height - bnDefault.Size.Height);
            bnDefault.Location = ptButton;


            // Setting RTU here runs rdModeRTU_CheckedChanged, so a new panel starts with the
            // default box checked and a calculated wait.
            this.rdModeRTU.Checked = true;
            // Registers lblMode's text as the display title for the mode property.
            m_TitleTbl[string.Format("[sio],{0}", MOD_IXVARO_SIO_MODE)] = lblMode.Text;
        }
        #endregion コンストラクタ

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
            this.chTxWaitDef = new System.Windows.Forms.CheckBox();
            this.grTxWait = new System.Windows.Forms.GroupBox();
            this.rdModeASCII = new System.Windows.Forms.RadioButton();
            this.rdModeRTU = new System.Windows.Forms.RadioButton();
            this.lblMode = new System.Windows.Forms.Label();
            this.lbTxWait_L = new System.Windows.Forms.Label();
            this.udTxWait_L = new System.Windows.Forms.NumericUpDown();
            this.lbTxWait1_L = new System.Windows.Forms.Label();
            this.grTxWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).BeginInit();
            this.SuspendLayout();
            // 
            // chTxWaitDef
            // 
            this.chTxWaitDef.AccessibleDescription = resources.GetString("chTxWaitDef.AccessibleDescription");
            this.chTxWaitDef.AccessibleName = resources.GetString("chTxWaitDef.AccessibleName");
            this.chTxWaitDef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chTxWaitDef.Anchor")));
            this.chTxWaitDef.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chTxWaitDef.Appearance")));
            this.chTxWaitDef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.BackgroundImage")));
            this.chTxWaitDef.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.CheckAlign")));
            this.chTxWaitDef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chTxWaitDef.Dock")));
            this.chTxWaitDef.Enabled = ((bool)(resources.GetObject("chTxWaitDef.Enabled")));
            this.chTxWaitDef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chTxWaitDef.FlatStyle")));
            this.chTxWaitDef.Font = ((System.Drawing.Font)(resources.GetObject("chTxWaitDef.Font")));
            this.chTxWaitDef.Image = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.Image")));
            this.chTxWaitDef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.ImageAlign")));
            this.chTxWaitDef.ImageIndex = ((int)(resources.GetObject("chTxWaitDef.ImageIndex")));
            this.chTxWaitDef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chTxWaitDef.ImeMode")));
            this.chTxWaitDef.Location = ((System.Drawing.Point)(resources.GetObject("chTxWaitDef.Location")));
            this.chTxWaitDef.Name = "chTxWaitDef";
            this.chTxWaitDef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chTxWaitDef.RightToLeft")));
            this.chTxWaitDef.Size = ((System.Drawing.Size)(resources.GetObject("chTxWaitDef.Size")));
            this.chTxWaitDef.TabIndex = ((int)(resources.GetObject("chTxWaitDef.TabIndex")));
            this.chTxWaitDef.Text = resources.GetString("chTxWaitDef.Text");
            this.chTxWaitDef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.TextAlign")));
            this.chTxWaitDef.Visible = ((bool)(resources.GetObject("chTxWaitDef.Visible")));
            this.chTxWaitDef.CheckedChanged += new System.EventHandler(this.chTxWaitDef_CheckedChanged);
            // 
            // grTxWait
            // 
            this.grTxWait.AccessibleDescription = resources.GetString("grTxWait.AccessibleDescription");
            this.grTxWait.AccessibleName = resources.GetString("grTxWait.AccessibleName");
            this.grTxWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grTxWait.Anchor")));
            this.grTxWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grTxWait.BackgroundImage")));
            this.grTxWait.Controls.Add(this.rdModeASCII);
            this.grTxWait.Controls.Add(this.rdModeRTU);
            this.grTxWait.Controls.Add(this.lblMode);
            this.grTxWait.Controls.Add(this.lbTxWait_L);
            this.grTxWait.Controls.Add(this.udTxWait_L);
            this.grTxWait.Controls.Add(this.lbTxWait1_L);
            this.grTxWait.Controls.Add(this.chTxWaitDef);
            this.grTxWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grTxWait.Dock")));
            this.grTxWait.Enabled = ((bool)(resources.GetObject("grTxWait.Enabled")));
            this.grTxWait.Font = ((System.Drawing.Font)(resources.GetObject("grTxWait.Font")));
            this.grTxWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grTxWait.ImeMode")));
            this.grTxWait.Location = ((System.Drawing.Point)(resources.GetObject("grTxWait.Location")));
            this.grTxWait.Name = "grTxWait";
            this.grTxWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grTxWait.RightToLeft")));
            this.grTxWait.Size = ((System.Drawing.Size)(resources.GetObject("grTxWait.Size")));
            this.grTxWait.TabIndex = ((int)(resources.GetObject("grTxWait.TabIndex")));
            this.grTxWait.TabStop = false;
            this.grTxWait.Text = resources.GetString("grTxWait.Text");
            this.grTxWait.Visible = ((bool)(resources.GetObject("grTxWait.Visible")));
            // 
            // rdModeASCII
            // 
            this.rdModeASCII.AccessibleDescription = resources.GetString("rdModeASCII.AccessibleDescription");
            this.rdModeASCII.AccessibleName = resources.GetString("rdModeASCII.AccessibleName");
            this.rdModeASCII.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdModeASCII.Anchor")));
            this.rdModeASCII.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdModeASCII.Appearance")));
            this.rdModeASCII.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdModeASCII.BackgroundImage")));
            this.rdModeASCII.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeASCII.CheckAlign")));
            this.rdModeASCII.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdModeASCII.Dock")));
            this.rdModeASCII.Enabled = ((bool)(resources.GetObject("rdModeASCII.Enabled")));
            this.rdModeASCII.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdModeASCII.FlatStyle")));
            this.rdModeASCII.Font = ((System.Drawing.Font)(resources.GetObject("rdModeASCII.Font")));
            this.rdModeASCII.Image = ((System.Drawing.Image)(resources.GetObject("rdModeASCII.Image")));
            this.rdModeASCII.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeASCII.ImageAlign")));
            this.rdModeASCII.ImageIndex = ((int)(resources.GetObject("rdModeASCII.ImageIndex")));
            this.rdModeASCII.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdModeASCII.ImeMode")));
            this.rdModeASCII.Location = ((System.Drawing.Point)(resources.GetObject("rdModeASCII.Location")));
            this.rdModeASCII.Name = "rdModeASCII";
            this.rdModeASCII.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdModeASCII.RightToLeft")));
            this.rdModeASCII.Size = ((System.Drawing.Size)(resources.GetObject("rdModeASCII.Size")));
            this.rdModeASCII.TabIndex = ((int)(resources.GetObject("rdModeASCII.TabIndex")));
            this.rdModeASCII.Text = resources.GetString("rdModeASCII.Text");
            this.rdModeASCII.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeASCII.TextAlign")));
            this.rdModeASCII.Visible = ((bool)(resources.GetObject("rdModeASCII.Visible")));
            this.rdModeASCII.CheckedChanged += new System.EventHandler(this.rdModeASCII_CheckedChanged);
            // 
            // rdModeRTU
            // 
            this.rdModeRTU.AccessibleDescription = resources.GetString("rdModeRTU.AccessibleDescription");
            this.rdModeRTU.AccessibleName = resources.GetString("rdModeRTU.AccessibleName");
            this.rdModeRTU.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdModeRTU.Anchor")));
            this.rdModeRTU.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdModeRTU.Appearance")));
            this.rdModeRTU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdModeRTU.BackgroundImage")));
            this.rdModeRTU.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeRTU.CheckAlign")));
            this.rdModeRTU.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdModeRTU.Dock")));
            this.rdModeRTU.Enabled = ((bool)(resources.GetObject("rdModeRTU.Enabled")));
            this.rdModeRTU.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdModeRTU.FlatStyle")));
            this.rdModeRTU.Font = ((System.Drawing.Font)(resources.GetObject("rdModeRTU.Font")));
            this.rdModeRTU.Image = ((System.Drawing.Image)(resources.GetObject("rdModeRTU.Image")));
            this.rdModeRTU.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeRTU.ImageAlign")));
            this.rdModeRTU.ImageIndex = ((int)(resources.GetObject("rdModeRTU.ImageIndex")));
            this.rdModeRTU.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdModeRTU.ImeMode")));
            this.rdModeRTU.Location = ((System.Drawing.Point)(resources.GetObject("rdModeRTU.Location")));
            this.rdModeRTU.Name = "rdModeRTU";
            this.rdModeRTU.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdModeRTU.RightToLeft")));
            this.rdModeRTU.Size = ((System.Drawing.Size)(resources.GetObject("rdModeRTU.Size")));
            this.rdModeRTU.TabIndex = ((int)(resources.GetObject("rdModeRTU.TabIndex")));
            this.rdModeRTU.Text = resources.GetString("rdModeRTU.Text");
            this.rdModeRTU.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdModeRTU.TextAlign")));
            this.rdModeRTU.Visible = ((bool)(resources.GetObject("rdModeRTU.Visible")));
            this.rdModeRTU.CheckedChanged += new System.EventHandler(this.rdModeRTU_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.AccessibleDescription = resources.GetString("lblMode.AccessibleDescription");
            this.lblMode.AccessibleName = resources.GetString("lblMode.AccessibleName");
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMode.Anchor")));
            this.lblMode.AutoSize = ((bool)(resources.GetObject("lblMode.AutoSize")));
            this.lblMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMode.Dock")));
            this.lblMode.Enabled = ((bool)(resources.GetObject("lblMode.Enabled")));
            this.lblMode.Font = ((System.Drawing.Font)(resources.GetObject("lblMode.Font")));
            this.lblMode.Image = ((System.Drawing.Image)(resources.GetObject("lblMode.Image")));
            this.lblMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMode.ImageAlign")));
            this.lblMode.ImageIndex = ((int)(resources.GetObject("lblMode.ImageIndex")));
            this.lblMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMode.ImeMode")));
            this.lblMode.Location = ((System.Drawing.Point)(resources.GetObject("lblMode.Location")));
            this.lblMode.Name = "lblMode";
            this.lblMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMode.RightToLeft")));
            this.lblMode.Size = ((System.Drawing.Size)(resources.GetObject("lblMode.Size")));
            this.lblMode.TabIndex = ((int)(resources.GetObject("lblMode.TabIndex")));
            this.lblMode.Text = resources.GetString("lblMode.Text");
            this.lblMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMode.TextAlign")));
            this.lblMode.Visible = ((bool)(resources.GetObject("lblMode.Visible")));
            // 
            // lbTxWait_L
            // 
            this.lbTxWait_L.AccessibleDescription = resources.GetString("lbTxWait_L.AccessibleDescription");
            this.lbTxWait_L.AccessibleName = resources.GetString("lbTxWait_L.AccessibleName");
            this.lbTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait_L.Anchor")));
            this.lbTxWait_L.AutoSize = ((bool)(resources.GetObject("lbTxWait_L.AutoSize")));
            this.lbTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait_L.Dock")));
            this.lbTxWait_L.Enabled = ((bool)(resources.GetObject("lbTxWait_L.Enabled")));
            this.lbTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait_L.Font")));
            this.lbTxWait_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait_L.Image")));
            this.lbTxWait_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.ImageAlign")));
            this.lbTxWait_L.ImageIndex = ((int)(resources.GetObject("lbTxWait_L.ImageIndex")));
            this.lbTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait_L.ImeMode")));
            this.lbTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait_L.Location")));
            this.lbTxWait_L.Name = "lbTxWait_L";
            this.lbTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait_L.RightToLeft")));
            this.lbTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait_L.Size")));
            this.lbTxWait_L.TabIndex = ((int)(resources.GetObject("lbTxWait_L.TabIndex")));
            this.lbTxWait_L.Text = resources.GetString("lbTxWait_L.Text");
            this.lbTxWait_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.TextAlign")));
            this.lbTxWait_L.Visible = ((bool)(resources.GetObject("lbTxWait_L.Visible")));
            // 
            // udTxWait_L
            // 
            this.udTxWait_L.AccessibleDescription = resources.GetString("udTxWait_L.AccessibleDescription");
            this.udTxWait_L.AccessibleName = resources.GetString("udTxWait_L.AccessibleName");
            this.udTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udTxWait_L.Anchor")));
            this.udTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udTxWait_L.Dock")));
            this.udTxWait_L.Enabled = ((bool)(resources.GetObject("udTxWait_L.Enabled")));
            this.udTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("udTxWait_L.Font")));
            this.udTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udTxWait_L.ImeMode")));
            this.udTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("udTxWait_L.Location")));
            this.udTxWait_L.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.udTxWait_L.Name = "udTxWait_L";
            this.udTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udTxWait_L.RightToLeft")));
            this.udTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("udTxWait_L.Size")));
            this.udTxWait_L.TabIndex = ((int)(resources.GetObject("udTxWait_L.TabIndex")));
            this.udTxWait_L.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udTxWait_L.TextAlign")));
            this.udTxWait_L.ThousandsSeparator = ((bool)(resources.GetObject("udTxWait_L.ThousandsSeparator")));
            this.udTxWait_L.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udTxWait_L.UpDownAlign")));
            this.udTxWait_L.Visible = ((bool)(resources.GetObject("udTxWait_L.Visible")));
            this.udTxWait_L.ValueChanged += new System.EventHandler(this.udTxWait_L_ValueChanged);
            this.udTxWait_L.Leave += new System.EventHandler(this.udTxWait_L_Leave);
            // 
            // lbTxWait1_L
            // 
            this.lbTxWait1_L.AccessibleDescription = resources.GetString("lbTxWait1_L.AccessibleDescription");
            this.lbTxWait1_L.AccessibleName = resources.GetString("lbTxWait1_L.AccessibleName");
            this.lbTxWait1_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait1_L.Anchor")));
            this.lbTxWait1_L.AutoSize = ((bool)(resources.GetObject("lbTxWait1_L.AutoSize")));
            this.lbTxWait1_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait1_L.Dock")));
            this.lbTxWait1_L.Enabled = ((bool)(resources.GetObject("lbTxWait1_L.Enabled")));
            this.lbTxWait1_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait1_L.Font")));
            this.lbTxWait1_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait1_L.Image")));
            this.lbTxWait1_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.ImageAlign")));
            this.lbTxWait1_L.ImageIndex = ((int)(resources.GetObject("lbTxWait1_L.ImageIndex")));
            this.lbTxWait1_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait1_L.ImeMode")));
            this.lbTxWait1_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait1_L.Location")));
            this.lbTxWait1_L.Name = "lbTxWait1_L";
            this.lbTxWait1_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait1_L.RightToLeft")));
            this.lbTxWait1_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait1_L.Size")));
            this.lbTxWait1_L.TabIndex = ((int)(resources.GetObject("lbTxWait1_L.TabIndex")));
            this.lbTxWait1_L.Text = resources.GetString("lbTxWait1_L.Text");
            this.lbTxWait1_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.TextAlign")));
            this.lbTxWait1_L.Visible = ((bool)(resources.GetObject("lbTxWait1_L.Visible")));
            // 
            // PortSIOControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.grTxWait);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PortSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.grTxWait, 0);
            this.grTxWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ポートの通信規約を基にコントロール処理を行います。
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            //SIO種類
            DDX_Radio(bSave, "rdRS232c", "[sio],siotype", "1");
            DDX_Radio(bSave, "rdRS422_2", "[sio],siotype", "2");
            DDX_Radio(bSave, "rdRS422_4", "[sio],siotype", "4");
            // The array is indexed like cbSpeed's items, so the combo index picks the stored code.
            DDX_Combo(bSave, "cbSpeed", "[sio],speed", new string[] { "0024", "0048", "0096", "0192", "0384", "0576", "1152" });
            DDX_Radio(bSave, "rdLength7", "[sio],length", "1");
            DDX_Radio(bSave, "rdLength8", "[sio],length", "2");
            DDX_Radio(bSave, "rdParityNone", "[sio],parity", "1");
            DDX_Radio(bSave, "rdParityEven", "[sio],parity", "2");
            DDX_Radio(bSave, "rdParityOdd", "[sio],parity", "4");
            DDX_Radio(bSave, "rdStop1", "[sio],stop", "1");
            DDX_Radio(bSave, "rdStop2", "[sio],stop", "2");
            DDX_Radio(bSave, "rdFlowNone", "[sio],flow", "1");
            DDX_Radio(bSave, "rdFlowEr", "[sio],flow", "4");


            //伝送モード
            string property = "[sio]," + MOD_IXVARO_SIO_MODE;
            // Both radios share one property; the checked one decides whether "0" or "1" is
            // stored.
            this.DDX_Radio(
                bSave,
                "rdModeRTU", //伝送モード
                property,
                "0");
            this.DDX_Radio(
                bSave,
                "rdModeASCII", //伝送モード
                property,
                "1");

            //タイムアウト
            SetTimeout(bSave);
            //リトライ回数
            SetRetry(bSave);
            //送信ウエイトタイム
            SetTxWait(bSave);
            //送信ウエイトタイムチェック
            SetTxWaitFlag(bSave);

            // Always reports success; the helpers above fix bad input by restoring earlier values
            // rather than failing.
            return 0;
        }
        #endregion パブリックメソッド

        #region プライベートメソッド
        #region 通信データ作成
        /// <summary>
        /// タイムアウトを取得・設定します。
        /// </summary>
        /// <param name="bSave">通信データを通信規約へ保存する場合はtrue、通信規約から通信データへ設定する場合はfalse</param>
        private void SetTimeout(bool bSave)
        {
            NumericUpDown udtimeout = (NumericUpDown)ControlGet("udTimeout");

            // Text longer than three characters is rejected before parsing, so "1000" falls back
            // to the previous timeout.
            if (udtimeout.Text.Length <= 3)
            {
                uint timeout;
                // Non-numeric or negative text always reverts; the 1–127 range is enforced only
                // when saving, so loading accepts any parsable value up to three digits.
                if (!uint.TryParse(udtimeout.Text, out timeout) || bSave == true && (timeout < 1 || 127 < timeout))
                {   // チェック外
                    udtimeout.Text = decTimeoutOldVal.ToString();
                    udtimeout.Value = decTimeoutOldVal;
                }
            }
            else
            {   // ３桁を超えている
                udtimeout.Text = decTimeoutOldVal.ToString();
                udtimeout.Value = decTimeoutOldVal;
            }
            this.DDX_Text(bSave, udtimeout, "[sio],timeout");

            // Whatever value was just exchanged becomes the fallback for the next invalid entry;
            // it starts at 3.
            decTimeoutOldVal = udtimeout.Value; //値を保持
        }
        /// <summary>
        /// リトライ回数を取得・設定します。
        /// </summary>
        /// <param name="bSave">通信データを通信規約へ保存する場合はtrue、通信規約から通信データへ設定する場合はfalse</param>
        private void SetRetry(bool bSave)
        {
            NumericUpDown udretry = (NumericUpDown)ControlGet("udRetry");

            // Same pattern as SetTimeout, with a saved range up to 255 and an initial fallback of
            // 2.
            if (udretry.Text.Length <= 3)
            {
                // Empty or non-numeric text resets to the last good value.
                uint retry;
                if (!uint.TryParse(udretry.Text, out retry) || bSave == true && (retry < 0 || 255 < retry))
                {   // チェック外
                    udretry.Text = decRetryOldVal.ToString();
                    udretry.Value = decRetryOldVal;
                }
            }
            else
            {   // ３桁を超えている
                udretry.Text = decRetryOldVal.ToString();
                udretry.Value = decRetryOldVal;
            }
            this.DDX_Text(bSave, udretry, "[sio],retry");

            decRetryOldVal = udretry.Value; //値を保持
        }
        /// <summary>
        /// 送信ウエイトタイムを取得・設定します。
        /// </summary>
        /// <param name="bSave">通信データを通信規約へ保存する場合はtrue、通信規約から通信データへ設定する場合はfalse</param>
        private void SetTxWait(bool bSave)
        {
            try
            {
                // Four characters allow up to "9999"; on save, values above 5000 revert to the
                // previous wait.
                if (udTxWait_L.Text.Length <= 4)
                {   // ４桁以下を確認
                    uint txWait;
                    if (!uint.TryParse(udTxWait_L.Text, out txWait) || bSave == true && (txWait < 0 || 5000 < txWait))
                    {   // チェック外
                        udTxWait_L.Text = decTxWaitOldVal.ToString();
                        udTxWait_L.Value = decTxWaitOldVal;
                    }
                }
                else
                {   // ４桁を超えている
                    udTxWait_L.Text = decTxWaitOldVal.ToString();
                    udTxWait_L.Value = decTxWaitOldVal;
                }
                this.DDX_Text(bSave, udTxWait_L, "[sio],txwait");

                decTxWaitOldVal = udTxWait_L.Value; //値を保持
                // Also updates the reference value that AccountingTxWait and the Leave handler
                // compare against, so a loaded wait is not treated as a user edit.
                decTxWaitValue = decTxWaitOldVal;	//値を更新し比較用に保持
            }
            catch
            {
            }
        }
        /// <summary>
        /// 規定値チェック時、RTUモードの送信ウエイトタイムを通信設定から計算します
        /// </summary>
        private void AccountingTxWait()
        {
            //RTUモードの場合チェック
            if ((this.Is_chTxWaitDef() == true) && (this.rdModeRTU.Checked == true))
            {
                //ボーレート取得
                this.Get_cbSpeed_SelectedIndex();

                //データ長/パリティ/ストップビットの取得
                this.Get_rdLengthValue();
                this.Get_rdParityValue();
                this.Get_rdStopValue();

                //送信ウエイトタイム計算[ms]
                ulong workTxWait = 3500 * (1 + ulDataLen + ulStopBit + ulParity);
                ulong txWaitValue = workTxWait / ulBaudrate;
                if (0 != (workTxWait % ulBaudrate))
                {
                    txWaitValue++;
                }

                //取得値<>装置値
                if (this.decTxWaitValue != txWaitValue)
                {
                    this.bchTxWaitDef_ctl = false;
                    udTxWait_L.Text = txWaitValue.ToString();
                    udTxWait_L.Value = txWaitValue;
                    this.decTxWaitValue = udTxWait_L.Value;
                }
            }
        }
        /// <summary>
        /// 規定値チェック状態確認
        /// </summary>
        /// <returns>
        ///     規定値チェック状態
        ///     チェック : true  未チェック : false
        /// </returns>
        private bool Is_chTxWaitDef()
        {
            return chTxWaitDef.Checked;
        }
        /// <summary>
        /// Turns the combo index into a baud rate; index -1 (no selection) or any index outside the
        /// list falls back to 19200.
        /// </summary>
        private void Get_cbSpeed_SelectedIndex()
        {
            ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");
            switch (cbSpeed.SelectedIndex)
            {
                case 0: ulBaudrate =    2400;	        break;
                case 1: ulBaudrate =    4800;	        break;
                case 2: ulBaudrate =    9600;	        break;
                case 3: ulBaudrate =   19200;	        break;
                case 4: ulBaudrate =   38400;	        break;
                case 5: ulBaudrate =   57600;	        break;
                case 6: ulBaudrate =  115200;	        break;
                default:ulBaudrate =   19200;	        break;
            }
        }

        /// <summary>
        /// Any state other than 7 counts as 8 data bits.
        /// </summary>
        private void Get_rdLengthValue()
        {
            //データ長
            RadioButton rdLength7 = (RadioButton)ControlGet("rdLength7");
            if (rdLength7.Checked == true)
            {
                ulDataLen = 7;
            }
            else
            {
                ulDataLen = 8;
            }
        }
        /// <summary>
        /// Even and odd parity both add one bit to the calculation; none adds zero.
        /// </summary>
        private void Get_rdParityValue()
        {
            //パリティ
            RadioButton rdParityNone = (RadioButton)ControlGet("rdParityNone");
            if (rdParityNone.Checked == true)
            {
                ulParity = 0;
            }
            else
            {
                ulParity = 1;
            }
        }
        /// <summary>
        /// Any state other than one stop bit counts as two.
        /// </summary>
        private void Get_rdStopValue()
        {
            //ストップビット
            RadioButton rdStop1 = (RadioButton)ControlGet("rdStop1");
            if (rdStop1.Checked == true)
            {
                ulStopBit = 1;
            }
            else
            {
                ulStopBit = 2;
            }
        }
        /// <summary>
        /// 規定値チェックボックスを取得・設定します。
        /// </summary>
        /// <param name="bSave">通信データを通信規約へ保存する場合はtrue、通信規約から通信データへ設定する場合はfalse</param>
        private void SetTxWaitFlag(bool bSave)
        {
            string property = "[sio],DefTxVal";
            this.DDX_TxWaitFlag(bSave, this.ControlGet(property), property);

        }
        /// <summary>
        /// 規定値チェックデータ交換関数
        /// </summary>
        /// <param name="bSave">通信データを通信規約へ保存する場合はtrue</param>
        /// <param name="ctl">コントロール
        ///     表示名称は、comDriverControlConsts.DAT_CTLNAME_で定義
        /// </param>
        /// <param name="strPropertyName">通信アクセスプロパティ文字列
        ///     ※フォーマットは apiClass.csのHierarchy( )の説明を参照してください。</param>
        public virtual void DDX_TxWaitFlag(bool bSave, Control ctl, string strPropertyName)
        {
            // Saving writes "1" or "0" from the checkbox.
            if (bSave)
            {   // チェックボックスから通信データのコレクションに保存する
                if (chTxWaitDef.Checked == true)
                {
                    m_api[strPropertyName] = "1";
                }
                else
                {
                    m_api[strPropertyName] = "0";
                }
            }
            else
            {   // 通信データのコレクションからチェックボックスに設定する。
                string strValue = null;

                // A missing property is filled with the store's default and written back, so the
                // next load finds it.
                if (m_api[strPropertyName] == null)
                {	// 通信データにプロパティ名無し
                    m_api.GetDefaultProperty(strPropertyName, out strValue);
                    m_api[strPropertyName] = strValue;
                }
                // With no default available, the checkbox keeps its current state.
                if (m_api[strPropertyName] == null)
                {
                    return;
                }
                // Only the exact string "1" checks the box; any other value unchecks it.
                if (m_api[strPropertyName].ToString() == "1")
                {   // チェック
                    this.chTxWaitDef.Checked = true;
                }
                else
                {   // 非チェック
                    this.chTxWaitDef.Checked = false;
                }
            }
        }
        #endregion 通信データ作成

        #region コントロールイベント
        /// <summary>
        /// share-bps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Fires for code-made index changes too, for example when loading settings, so the
            // wait can be recalculated during a load.
            this.AccountingTxWait();
        }
        private void rdLength7_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdLength8_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdParityNone_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdParityEven_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdParityOdd_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdStop1_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }

        private void rdStop2_Click(object sender, System.EventArgs e)
        {
            this.AccountingTxWait();
        }
        /// <summary>
        /// お勧め設定ボタンクリックイベント
        /// </summary>
        /// <returns>
        /// 終了コード:0 = 正常終了
        /// </returns>
        public override uint EventDefault()
        {
            // A failure from the base defaults is passed on unchanged and skips the recalculation.
            uint uiRet = base.EventDefault();
            if (uiRet != 0)
            {
                return uiRet;
            }

            //送信ウエイトタイムを再計算
            AccountingTxWait();

            return 0;
        }
        /// <summary>
        /// 送信ウエイトタイム自動計算チェックボックスチェックイベント
        /// </summary>
        /// <param name="sender">送られてきた状態</param>
        /// <param name="e">送られてきたイベント</param>
        private void chTxWaitDef_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking needs no action; the current wait is kept.
            if (this.Is_chTxWaitDef() == true)
            {
                this.AccountingTxWait();
            }
        }
        /// <summary>
        /// 送信ウエイトタイム数値変更イベント
        /// </summary>
        /// <param name="sender">送られてきた状態</param>
        /// <param name="e">送られてきたイベント</param>
        private void udTxWait_L_ValueChanged(object sender, System.EventArgs e)
        {
            // Restores made by udTxWait_L_Leave are ignored here; that handler decides about the
            // default box itself.
            if (this.budTxWait_L_Leave == true)
            {
                //Leaveで操作された時、制御される
                return;
            }

            // A false flag marks a change written by AccountingTxWait: it is consumed by setting
            // the flag back to true. Any other change is treated as a user edit and clears the
            // default box.
            if (this.bchTxWaitDef_ctl == false)
            {
                //自動計算された場合
                this.bchTxWaitDef_ctl = true;
            }
            else
            {
                //自動計算が望ましくないため自動計算の選択を解除
                this.chTxWaitDef.Checked = false;
            }

            // Keeps the value within 5000 ms in case it gets past the spinner's limit.
            if (5000m < udTxWait_L.Value)
            {   //送信ウエイトタイムの最大値が5000msの為、それ以上の値の場合最大値を設定
                udTxWait_L.Value = 5000;
            }
            //現在の値の保持
            this.decTxWaitValue = udTxWait_L.Value;
        }
        /// <summary>
        /// 送信ウエイトタイムフォーカス外れイベント
        /// </summary>
        /// <param name="sender">送られてきた状態</param>
        /// <param name="e">送られてきたイベント</param>       
        private void udTxWait_L_Leave(object sender, System.EventArgs e)
        {
            // The base spin check is skipped while the control is being disposed.
            if (this.Disposing == false)
            {
                base.CheckSpin(sender);
            }

            // Raised so that the Value writes below are ignored by udTxWait_L_ValueChanged.
            this.budTxWait_L_Leave = true;

            //任意値が以下の場合、前値を元に戻す
            if (5000m < udTxWait_L.Value)
            {
                udTxWait_L.Text = this.decTxWaitValue.ToString();
                udTxWait_L.Value = this.decTxWaitValue;
            }
            //値が変化している場合、自動計算を解除
            if (this.decTxWaitValue != udTxWait_L.Value)
            {
                this.chTxWaitDef.Checked = false;
                this.bchTxWaitDef_ctl = true;
                this.decTxWaitValue = udTxWait_L.Value;
            }

            // Cleared on every path, so later value changes are handled normally again.
            this.budTxWait_L_Leave = false;
        }
        /// <summary>
        /// 伝送モードRTU選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdModeRTU_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked radio acts; the CheckedChanged from the radio being unchecked
            // is ignored.
            if (this.rdModeRTU.Checked == true)
            {
                this.chTxWaitDef.Enabled = true;
                // Checking the box already runs AccountingTxWait through its CheckedChanged
                // handler, and this runs it again; the second call writes nothing when the value
                // is unchanged.
                this.chTxWaitDef.Checked = true;
                this.AccountingTxWait();
            }
        }
        /// <summary>
        /// 伝送モードASCII選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdModeASCII_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdModeASCII.Checked == true)
            {
                // Unchecking comes before disabling, so the stored flag says "0" in ASCII mode.
                this.chTxWaitDef.Checked = false;
                this.chTxWaitDef.Enabled = false;
                // Zeroing the wait raises ValueChanged when the value changes; the default box is
                // already unchecked at that point.
                this.udTxWait_L.Value = decimal.Zero;
            }
        }
        #endregion コントロールイベント
        #endregion プライベートメソッド
    }
}
