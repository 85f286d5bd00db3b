/*
 * Dialog that edits one function-code row: a start address, a range, a read function and boundary,
 * and a write function and boundary. The constructor copies a ListViewItem's six sub-items into
 * the controls and into m_stItem. Each input's Leave handler checks its value, rolls back to the
 * last accepted value on failure, and sets a matching check flag. btnOK_Click reruns every handler
 * and returns OK only when all four flags are true. The device code parsed from the address
 * decides which read code is shown and which write codes, if any, are offered.
 */
using System;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_IXVARO
{
	/// <summary>
	/// MOD_IXVARO_FuncCodeForm 的摘要描述。
	/// </summary>
	public class MOD_IXVARO_FuncCodeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.Label lbRange;
		private System.Windows.Forms.Label lbRead;
		private System.Windows.Forms.Label lbReadFunc;
		private System.Windows.Forms.Label lbReadBoundary;
		private System.Windows.Forms.Label lbWriteBoundary;
		private System.Windows.Forms.Label lbWriteFunc;
		private System.Windows.Forms.Label lbWrite;
		public System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.NumericUpDown spinRange;
		private System.Windows.Forms.ComboBox cmbReadFunc;
		private System.Windows.Forms.ComboBox cmbWriteFunc;
		private System.Windows.Forms.NumericUpDown spinReadBoundary;
		private System.Windows.Forms.NumericUpDown spinWriteBoundary;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddress;
		/// <summary>
		/// Last accepted values. Each Leave handler restores these when input fails, and the combo
		/// handlers reset them whenever they change a spin's limits.
		/// </summary>
		private string strOldAddress = "000001";
		private decimal decOldRange = 65536;
		private decimal decOldReadBoundary = 2000;
		private decimal decOldWriteBoundary = 800;
		/// <summary>
		/// Model flags passed to every driver API conversion and tested bit by bit in
		/// btnAddress_Click.
		/// </summary>
		private uint uimodel;
		private MOD_IXVARO_DeviceControl ctlDeviceInput;
		private IDriverAPIs m_api;
		/// <summary>
		/// Parsed state of the row being edited: device code, address, range, and read and write
		/// functions and boundaries. Fields are updated as each control is validated.
		/// </summary>
		public MOD_IXVARO_FuncItem m_stItem;
		/// <summary>
		/// Text results: the address text and the two-character read and write function codes.
		/// </summary>
		public string strAddress;
		public string strReadFunc;
		public string strWriteFunc;
		/// <summary>
		/// One flag per input. btnOK_Click needs all four to be true and clears them after a
		/// successful OK.
		/// </summary>
		private bool bAddressCheck = false;
		private bool bRangeCheck = false;
		private bool bReadBoundaryCheck = false;
		private bool bWriteBoundaryCheck = false;

		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Placeholder controls shown in place of the write combo and spin when the row has no
		/// write function.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbWriteNull;
		private System.Windows.Forms.NumericUpDown spinWriteBoundaryNull;
		/// <summary>
		/// Read-only box showing the read code that DialogDynamicChange picks for the device code.
		/// </summary>
		private System.Windows.Forms.TextBox tbFunCode;
		private System.Windows.Forms.Panel panel_StartAddr;

		/// <summary>
		/// Replaces the designer's read-function items with the codes 01 to 04. DialogDynamicChange
		/// relies on their indexes 0 to 3. The write list stays empty until a device code fills it.
		/// </summary>
		public MOD_IXVARO_FuncCodeForm()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			m_stItem = new MOD_IXVARO_FuncItem();
			cmbReadFunc.Items.Clear();
			cmbWriteFunc.Items.Clear();
			cmbReadFunc.Items.AddRange(new object[] {
														"01",
														"02",
														"03",
														"04"});
		}

		/// <summary>
		/// bAdd only picks the localized title. When SelItem is given, its sub-items are read in
		/// this order: 0 address, 1 range, 2 read code, 3 read boundary, 4 write code or "--", 5
		/// write boundary. Any exception along the way is swallowed, so the form can open only
		/// partly filled.
		/// </summary>
		public MOD_IXVARO_FuncCodeForm(uint uimodel, bool bAdd, ListViewItem SelItem) : this()
		{
			try
			{
				ctlDeviceInput = new MOD_IXVARO_DeviceControl();

				//new object for API access
				m_api = DriverProperty.DrvProperty.DriverAPIs(DriverProperty.DriverID_Native);
				// m_api must be set before SetFuncItem runs, because StringToDeviceItem calls
				// through it.
				ctlDeviceInput.DriverAPIs = m_api;

				this.uimodel = uimodel;

				//resource
				string resourceName = string.Format(@"{0}.MOD_IXVARO_String",
					this.GetType().Namespace);
				ResourceManager rm = new ResourceManager(resourceName, System.Reflection.Assembly.GetExecutingAssembly());

				if (bAdd == true)
				{
					this.Text = rm.GetString ("ADD_ROW");
				}
				else
				{
					this.Text = rm.GetString ("CONFIG_ROW");
				}

				if (SelItem != null)
				{
					// Parses the row into m_stItem first, so the uiDevCode tests below already see
					// this row's device code.
					SetFuncItem(SelItem);

					int index = 0;
					textAddress.Text = SelItem.SubItems[0].Text;
					strAddress = textAddress.Text;
					spinRange.Value = uint.Parse(SelItem.SubItems[1].Text);

					// FindString matches by prefix. If nothing matches it returns -1, the indexer
					// throws, and the outer catch ends loading at this point.
					index = cmbReadFunc.FindString(SelItem.SubItems[2].Text, -1);
					cmbReadFunc.Text = cmbReadFunc.Items[index].ToString();
					tbFunCode.Text = SelItem.SubItems[2].Text;
					strReadFunc = cmbReadFunc.Text;
					spinReadBoundary.Value = uint.Parse(SelItem.SubItems[3].Text);

					// "--" in sub-item 4 marks a row without a write function, so the placeholder
					// controls replace the write controls.
					if (SelItem.SubItems[4].Text == "--")
					{
						cmbWriteFunc.Visible = false;
						spinWriteBoundary.Visible = false;
						cmbWriteNull.Visible = true;
						spinWriteBoundaryNull.Visible = true;
					}
					else
					{
						cmbWriteFunc.Items.Clear();
						if (m_stItem.uiDevCode == 0x80)
						{
							cmbWriteFunc.Items.AddRange(new object[] {
																		 rm.GetString("05_SING"),
																		 rm.GetString("0F_MULTI")});
						}
						else if (m_stItem.uiDevCode == 0x00)
						{
							cmbWriteFunc.Items.AddRange(new object[] {
																		 rm.GetString("06_SING"),
																		 rm.GetString("10_MULTI")});
						}

						// The stored code is matched as a prefix of the localized entry, and the
						// first two characters of that entry are kept as the code.
						index = cmbWriteFunc.FindString(SelItem.SubItems[4].Text, -1);
						cmbWriteFunc.Text = cmbWriteFunc.Items[index].ToString();
						strWriteFunc = cmbWriteFunc.Text.Substring(0,2);
						spinWriteBoundary.Value = uint.Parse (SelItem.SubItems[5].Text);

						// Index 0 is the single-write entry, whose boundary is fixed, so the spin
						// stays visible but disabled.
						if (index == 0)
						{
							cmbWriteFunc.Visible = true;
							cmbWriteNull.Visible = false;
							spinWriteBoundary.Visible = true;
							spinWriteBoundary.Enabled = false;
							spinWriteBoundaryNull.Visible = false;
						}
						else
						{
							cmbWriteFunc.Visible = true;
							cmbWriteNull.Visible = false;
							spinWriteBoundary.Visible = true;
							spinWriteBoundaryNull.Visible = false;
						}
					}
					
					// Snapshots the loaded values as the roll-back targets for later validation
					// failures.
					strOldAddress = textAddress.Text;
					decOldRange = spinRange.Value;
					decOldReadBoundary = spinReadBoundary.Value;
					decOldWriteBoundary = spinWriteBoundary.Value;
				}
			}
			catch ( Exception /*e*/ )
			{
			}
		}

		/// <summary>
		/// 設定 UINT model
		/// </summary>
		/// <param name="uimodel"></param>
		public void SetModel( uint uimodel )
		{
			this.uimodel = uimodel;
		}

		/// <summary>
		/// 設定 SelItem 中的參數到 m_stItem 
		/// </summary>
		/// <param name="SelItem"></param>
		public void SetFuncItem( ListViewItem SelItem )
		{
			// Read and write codes are parsed as hex ("0F" gives 15) and counts as decimal. Only
			// device codes 0x00 and 0x80 carry a write function; any other code gets zero write
			// code and boundary. A parse failure stops the copy and leaves the fields already set.
			try
			{
				StringToDeviceItem( SelItem.SubItems[0].Text );
				m_stItem.uiRange = uint.Parse( SelItem.SubItems[1].Text );
				m_stItem.uiReadFunc = Convert.ToUInt32( SelItem.SubItems[2].Text, 16 );
				m_stItem.uiReadBoundary = uint.Parse( SelItem.SubItems[3].Text );
				if ((m_stItem.uiDevCode == 0x00) || (m_stItem.uiDevCode == 0x80))//04registry,05 coil,06 holding register
				{
					m_stItem.uiWriteFunc = Convert.ToUInt32( SelItem.SubItems[4].Text, 16 );
					m_stItem.uiWriteBoundary = uint.Parse( SelItem.SubItems[5].Text );
				}
				else
				{
					m_stItem.uiWriteFunc = 0;
					m_stItem.uiWriteBoundary = 0;
				}
			}
			catch ( Exception /*e*/ )
			{
			}
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_FuncCodeForm));
			this.lbAddress = new System.Windows.Forms.Label();
			this.lbRange = new System.Windows.Forms.Label();
			this.lbRead = new System.Windows.Forms.Label();
			this.lbReadFunc = new System.Windows.Forms.Label();
			this.lbReadBoundary = new System.Windows.Forms.Label();
			this.lbWriteBoundary = new System.Windows.Forms.Label();
			this.lbWriteFunc = new System.Windows.Forms.Label();
			this.lbWrite = new System.Windows.Forms.Label();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.spinRange = new System.Windows.Forms.NumericUpDown();
			this.cmbReadFunc = new System.Windows.Forms.ComboBox();
			this.cmbWriteFunc = new System.Windows.Forms.ComboBox();
			this.spinReadBoundary = new System.Windows.Forms.NumericUpDown();
			this.spinWriteBoundary = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAddress = new System.Windows.Forms.Button();
			this.cmbWriteNull = new System.Windows.Forms.ComboBox();
			this.spinWriteBoundaryNull = new System.Windows.Forms.NumericUpDown();
			this.tbFunCode = new System.Windows.Forms.TextBox();
			this.panel_StartAddr = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.spinRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinReadBoundary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundaryNull)).BeginInit();
			this.panel_StartAddr.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbAddress
			// 
			this.lbAddress.AccessibleDescription = ((string)(resources.GetObject("lbAddress.AccessibleDescription")));
			this.lbAddress.AccessibleName = ((string)(resources.GetObject("lbAddress.AccessibleName")));
			this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddress.Anchor")));
			this.lbAddress.AutoSize = ((bool)(resources.GetObject("lbAddress.AutoSize")));
			this.lbAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddress.Dock")));
			this.lbAddress.Enabled = ((bool)(resources.GetObject("lbAddress.Enabled")));
			this.lbAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbAddress.Font")));
			this.lbAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbAddress.Image")));
			this.lbAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.ImageAlign")));
			this.lbAddress.ImageIndex = ((int)(resources.GetObject("lbAddress.ImageIndex")));
			this.lbAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddress.ImeMode")));
			this.lbAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbAddress.Location")));
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddress.RightToLeft")));
			this.lbAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbAddress.Size")));
			this.lbAddress.TabIndex = ((int)(resources.GetObject("lbAddress.TabIndex")));
			this.lbAddress.Text = resources.GetString("lbAddress.Text");
			this.lbAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.TextAlign")));
			this.lbAddress.Visible = ((bool)(resources.GetObject("lbAddress.Visible")));
			// 
			// lbRange
			// 
			this.lbRange.AccessibleDescription = ((string)(resources.GetObject("lbRange.AccessibleDescription")));
			this.lbRange.AccessibleName = ((string)(resources.GetObject("lbRange.AccessibleName")));
			this.lbRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRange.Anchor")));
			this.lbRange.AutoSize = ((bool)(resources.GetObject("lbRange.AutoSize")));
			this.lbRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRange.Dock")));
			this.lbRange.Enabled = ((bool)(resources.GetObject("lbRange.Enabled")));
			this.lbRange.Font = ((System.Drawing.Font)(resources.GetObject("lbRange.Font")));
			this.lbRange.Image = ((System.Drawing.Image)(resources.GetObject("lbRange.Image")));
			this.lbRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRange.ImageAlign")));
			this.lbRange.ImageIndex = ((int)(resources.GetObject("lbRange.ImageIndex")));
			this.lbRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRange.ImeMode")));
			this.lbRange.Location = ((System.Drawing.Point)(resources.GetObject("lbRange.Location")));
			this.lbRange.Name = "lbRange";
			this.lbRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRange.RightToLeft")));
			this.lbRange.Size = ((System.Drawing.Size)(resources.GetObject("lbRange.Size")));
			this.lbRange.TabIndex = ((int)(resources.GetObject("lbRange.TabIndex")));
			this.lbRange.Text = resources.GetString("lbRange.Text");
			this.lbRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRange.TextAlign")));
			this.lbRange.Visible = ((bool)(resources.GetObject("lbRange.Visible")));
			// 
			// lbRead
			// 
			this.lbRead.AccessibleDescription = ((string)(resources.GetObject("lbRead.AccessibleDescription")));
			this.lbRead.AccessibleName = ((string)(resources.GetObject("lbRead.AccessibleName")));
			this.lbRead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRead.Anchor")));
			this.lbRead.AutoSize = ((bool)(resources.GetObject("lbRead.AutoSize")));
			this.lbRead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRead.Dock")));
			this.lbRead.Enabled = ((bool)(resources.GetObject("lbRead.Enabled")));
			this.lbRead.Font = ((System.Drawing.Font)(resources.GetObject("lbRead.Font")));
			this.lbRead.Image = ((System.Drawing.Image)(resources.GetObject("lbRead.Image")));
			this.lbRead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRead.ImageAlign")));
			this.lbRead.ImageIndex = ((int)(resources.GetObject("lbRead.ImageIndex")));
			this.lbRead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRead.ImeMode")));
			this.lbRead.Location = ((System.Drawing.Point)(resources.GetObject("lbRead.Location")));
			this.lbRead.Name = "lbRead";
			this.lbRead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRead.RightToLeft")));
			this.lbRead.Size = ((System.Drawing.Size)(resources.GetObject("lbRead.Size")));
			this.lbRead.TabIndex = ((int)(resources.GetObject("lbRead.TabIndex")));
			this.lbRead.Text = resources.GetString("lbRead.Text");
			this.lbRead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRead.TextAlign")));
			this.lbRead.Visible = ((bool)(resources.GetObject("lbRead.Visible")));
			// 
			// lbReadFunc
			// 
			this.lbReadFunc.AccessibleDescription = ((string)(resources.GetObject("lbReadFunc.AccessibleDescription")));
			this.lbReadFunc.AccessibleName = ((string)(resources.GetObject("lbReadFunc.AccessibleName")));
			this.lbReadFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReadFunc.Anchor")));
			this.lbReadFunc.AutoSize = ((bool)(resources.GetObject("lbReadFunc.AutoSize")));
			this.lbReadFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReadFunc.Dock")));
			this.lbReadFunc.Enabled = ((bool)(resources.GetObject("lbReadFunc.Enabled")));
			this.lbReadFunc.Font = ((System.Drawing.Font)(resources.GetObject("lbReadFunc.Font")));
			this.lbReadFunc.Image = ((System.Drawing.Image)(resources.GetObject("lbReadFunc.Image")));
			this.lbReadFunc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadFunc.ImageAlign")));
			this.lbReadFunc.ImageIndex = ((int)(resources.GetObject("lbReadFunc.ImageIndex")));
			this.lbReadFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReadFunc.ImeMode")));
			this.lbReadFunc.Location = ((System.Drawing.Point)(resources.GetObject("lbReadFunc.Location")));
			this.lbReadFunc.Name = "lbReadFunc";
			this.lbReadFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReadFunc.RightToLeft")));
			this.lbReadFunc.Size = ((System.Drawing.Size)(resources.GetObject("lbReadFunc.Size")));
			this.lbReadFunc.TabIndex = ((int)(resources.GetObject("lbReadFunc.TabIndex")));
			this.lbReadFunc.Text = resources.GetString("lbReadFunc.Text");
			this.lbReadFunc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadFunc.TextAlign")));
			this.lbReadFunc.Visible = ((bool)(resources.GetObject("lbReadFunc.Visible")));
			// 
			// lbReadBoundary
			// 
			this.lbReadBoundary.AccessibleDescription = ((string)(resources.GetObject("lbReadBoundary.AccessibleDescription")));
			this.lbReadBoundary.AccessibleName = ((string)(resources.GetObject("lbReadBoundary.AccessibleName")));
			this.lbReadBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReadBoundary.Anchor")));
			this.lbReadBoundary.AutoSize = ((bool)(resources.GetObject("lbReadBoundary.AutoSize")));
			this.lbReadBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReadBoundary.Dock")));
			this.lbReadBoundary.Enabled = ((bool)(resources.GetObject("lbReadBoundary.Enabled")));
			this.lbReadBoundary.Font = ((System.Drawing.Font)(resources.GetObject("lbReadBoundary.Font")));
			this.lbReadBoundary.Image = ((System.Drawing.Image)(resources.GetObject("lbReadBoundary.Image")));
			this.lbReadBoundary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadBoundary.ImageAlign")));
			this.lbReadBoundary.ImageIndex = ((int)(resources.GetObject("lbReadBoundary.ImageIndex")));
			this.lbReadBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReadBoundary.ImeMode")));
			this.lbReadBoundary.Location = ((System.Drawing.Point)(resources.GetObject("lbReadBoundary.Location")));
			this.lbReadBoundary.Name = "lbReadBoundary";
			this.lbReadBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReadBoundary.RightToLeft")));
			this.lbReadBoundary.Size = ((System.Drawing.Size)(resources.GetObject("lbReadBoundary.Size")));
			this.lbReadBoundary.TabIndex = ((int)(resources.GetObject("lbReadBoundary.TabIndex")));
			this.lbReadBoundary.Text = resources.GetString("lbReadBoundary.Text");
			this.lbReadBoundary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadBoundary.TextAlign")));
			this.lbReadBoundary.Visible = ((bool)(resources.GetObject("lbReadBoundary.Visible")));
			// 
			// lbWriteBoundary
			// 
			this.lbWriteBoundary.AccessibleDescription = ((string)(resources.GetObject("lbWriteBoundary.AccessibleDescription")));
			this.lbWriteBoundary.AccessibleName = ((string)(resources.GetObject("lbWriteBoundary.AccessibleName")));
			this.lbWriteBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWriteBoundary.Anchor")));
			this.lbWriteBoundary.AutoSize = ((bool)(resources.GetObject("lbWriteBoundary.AutoSize")));
			this.lbWriteBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWriteBoundary.Dock")));
			this.lbWriteBoundary.Enabled = ((bool)(resources.GetObject("lbWriteBoundary.Enabled")));
			this.lbWriteBoundary.Font = ((System.Drawing.Font)(resources.GetObject("lbWriteBoundary.Font")));
			this.lbWriteBoundary.Image = ((System.Drawing.Image)(resources.GetObject("lbWriteBoundary.Image")));
			this.lbWriteBoundary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteBoundary.ImageAlign")));
			this.lbWriteBoundary.ImageIndex = ((int)(resources.GetObject("lbWriteBoundary.ImageIndex")));
			this.lbWriteBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWriteBoundary.ImeMode")));
			this.lbWriteBoundary.Location = ((System.Drawing.Point)(resources.GetObject("lbWriteBoundary.Location")));
			this.lbWriteBoundary.Name = "lbWriteBoundary";
			this.lbWriteBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWriteBoundary.RightToLeft")));
			this.lbWriteBoundary.Size = ((System.Drawing.Size)(resources.GetObject("lbWriteBoundary.Size")));
			this.lbWriteBoundary.TabIndex = ((int)(resources.GetObject("lbWriteBoundary.TabIndex")));
			this.lbWriteBoundary.Text = resources.GetString("lbWriteBoundary.Text");
			this.lbWriteBoundary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteBoundary.TextAlign")));
			this.lbWriteBoundary.Visible = ((bool)(resources.GetObject("lbWriteBoundary.Visible")));
			// 
			// lbWriteFunc
			// 
			this.lbWriteFunc.AccessibleDescription = ((string)(resources.GetObject("lbWriteFunc.AccessibleDescription")));
			this.lbWriteFunc.AccessibleName = ((string)(resources.GetObject("lbWriteFunc.AccessibleName")));
			this.lbWriteFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWriteFunc.Anchor")));
			this.lbWriteFunc.AutoSize = ((bool)(resources.GetObject("lbWriteFunc.AutoSize")));
			this.lbWriteFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWriteFunc.Dock")));
			this.lbWriteFunc.Enabled = ((bool)(resources.GetObject("lbWriteFunc.Enabled")));
			this.lbWriteFunc.Font = ((System.Drawing.Font)(resources.GetObject("lbWriteFunc.Font")));
			this.lbWriteFunc.Image = ((System.Drawing.Image)(resources.GetObject("lbWriteFunc.Image")));
			this.lbWriteFunc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteFunc.ImageAlign")));
			this.lbWriteFunc.ImageIndex = ((int)(resources.GetObject("lbWriteFunc.ImageIndex")));
			this.lbWriteFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWriteFunc.ImeMode")));
			this.lbWriteFunc.Location = ((System.Drawing.Point)(resources.GetObject("lbWriteFunc.Location")));
			this.lbWriteFunc.Name = "lbWriteFunc";
			this.lbWriteFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWriteFunc.RightToLeft")));
			this.lbWriteFunc.Size = ((System.Drawing.Size)(resources.GetObject("lbWriteFunc.Size")));
			this.lbWriteFunc.TabIndex = ((int)(resources.GetObject("lbWriteFunc.TabIndex")));
			this.lbWriteFunc.Text = resources.GetString("lbWriteFunc.Text");
			this.lbWriteFunc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteFunc.TextAlign")));
			this.lbWriteFunc.Visible = ((bool)(resources.GetObject("lbWriteFunc.Visible")));
			// 
			// lbWrite
			// 
			this.lbWrite.AccessibleDescription = ((string)(resources.GetObject("lbWrite.AccessibleDescription")));
			this.lbWrite.AccessibleName = ((string)(resources.GetObject("lbWrite.AccessibleName")));
			this.lbWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWrite.Anchor")));
			this.lbWrite.AutoSize = ((bool)(resources.GetObject("lbWrite.AutoSize")));
			this.lbWrite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWrite.Dock")));
			this.lbWrite.Enabled = ((bool)(resources.GetObject("lbWrite.Enabled")));
			this.lbWrite.Font = ((System.Drawing.Font)(resources.GetObject("lbWrite.Font")));
			this.lbWrite.Image = ((System.Drawing.Image)(resources.GetObject("lbWrite.Image")));
			this.lbWrite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWrite.ImageAlign")));
			this.lbWrite.ImageIndex = ((int)(resources.GetObject("lbWrite.ImageIndex")));
			this.lbWrite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWrite.ImeMode")));
			this.lbWrite.Location = ((System.Drawing.Point)(resources.GetObject("lbWrite.Location")));
			this.lbWrite.Name = "lbWrite";
			this.lbWrite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWrite.RightToLeft")));
			this.lbWrite.Size = ((System.Drawing.Size)(resources.GetObject("lbWrite.Size")));
			this.lbWrite.TabIndex = ((int)(resources.GetObject("lbWrite.TabIndex")));
			this.lbWrite.Text = resources.GetString("lbWrite.Text");
			this.lbWrite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWrite.TextAlign")));
			this.lbWrite.Visible = ((bool)(resources.GetObject("lbWrite.Visible")));
			// 
			// textAddress
			// 
			this.textAddress.AccessibleDescription = ((string)(resources.GetObject("textAddress.AccessibleDescription")));
			this.textAddress.AccessibleName = ((string)(resources.GetObject("textAddress.AccessibleName")));
			this.textAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textAddress.Anchor")));
			this.textAddress.AutoSize = ((bool)(resources.GetObject("textAddress.AutoSize")));
			this.textAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textAddress.BackgroundImage")));
			this.textAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textAddress.Dock")));
			this.textAddress.Enabled = ((bool)(resources.GetObject("textAddress.Enabled")));
			this.textAddress.Font = ((System.Drawing.Font)(resources.GetObject("textAddress.Font")));
			this.textAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textAddress.ImeMode")));
			this.textAddress.Location = ((System.Drawing.Point)(resources.GetObject("textAddress.Location")));
			this.textAddress.MaxLength = ((int)(resources.GetObject("textAddress.MaxLength")));
			this.textAddress.Multiline = ((bool)(resources.GetObject("textAddress.Multiline")));
			this.textAddress.Name = "textAddress";
			this.textAddress.PasswordChar = ((char)(resources.GetObject("textAddress.PasswordChar")));
			this.textAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textAddress.RightToLeft")));
			this.textAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textAddress.ScrollBars")));
			this.textAddress.Size = ((System.Drawing.Size)(resources.GetObject("textAddress.Size")));
			this.textAddress.TabIndex = ((int)(resources.GetObject("textAddress.TabIndex")));
			this.textAddress.Text = resources.GetString("textAddress.Text");
			this.textAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textAddress.TextAlign")));
			this.textAddress.Visible = ((bool)(resources.GetObject("textAddress.Visible")));
			this.textAddress.WordWrap = ((bool)(resources.GetObject("textAddress.WordWrap")));
			// 
			// spinRange
			// 
			this.spinRange.AccessibleDescription = ((string)(resources.GetObject("spinRange.AccessibleDescription")));
			this.spinRange.AccessibleName = ((string)(resources.GetObject("spinRange.AccessibleName")));
			this.spinRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinRange.Anchor")));
			this.spinRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinRange.Dock")));
			this.spinRange.Enabled = ((bool)(resources.GetObject("spinRange.Enabled")));
			this.spinRange.Font = ((System.Drawing.Font)(resources.GetObject("spinRange.Font")));
			this.spinRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinRange.ImeMode")));
			this.spinRange.Location = ((System.Drawing.Point)(resources.GetObject("spinRange.Location")));
			this.spinRange.Maximum = new decimal(new int[] {
																65536,
																0,
																0,
																0});
			this.spinRange.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.spinRange.Name = "spinRange";
			this.spinRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinRange.RightToLeft")));
			this.spinRange.Size = ((System.Drawing.Size)(resources.GetObject("spinRange.Size")));
			this.spinRange.TabIndex = ((int)(resources.GetObject("spinRange.TabIndex")));
			this.spinRange.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinRange.TextAlign")));
			this.spinRange.ThousandsSeparator = ((bool)(resources.GetObject("spinRange.ThousandsSeparator")));
			this.spinRange.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinRange.UpDownAlign")));
			this.spinRange.Value = new decimal(new int[] {
															  65536,
															  0,
															  0,
															  0});
			this.spinRange.Visible = ((bool)(resources.GetObject("spinRange.Visible")));
			this.spinRange.Leave += new System.EventHandler(this.spinRange_Leave);
			// 
			// cmbReadFunc
			// 
			this.cmbReadFunc.AccessibleDescription = ((string)(resources.GetObject("cmbReadFunc.AccessibleDescription")));
			this.cmbReadFunc.AccessibleName = ((string)(resources.GetObject("cmbReadFunc.AccessibleName")));
			this.cmbReadFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbReadFunc.Anchor")));
			this.cmbReadFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbReadFunc.BackgroundImage")));
			this.cmbReadFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbReadFunc.Dock")));
			this.cmbReadFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReadFunc.Enabled = ((bool)(resources.GetObject("cmbReadFunc.Enabled")));
			this.cmbReadFunc.Font = ((System.Drawing.Font)(resources.GetObject("cmbReadFunc.Font")));
			this.cmbReadFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbReadFunc.ImeMode")));
			this.cmbReadFunc.IntegralHeight = ((bool)(resources.GetObject("cmbReadFunc.IntegralHeight")));
			this.cmbReadFunc.ItemHeight = ((int)(resources.GetObject("cmbReadFunc.ItemHeight")));
			this.cmbReadFunc.Items.AddRange(new object[] {
															 resources.GetString("cmbReadFunc.Items")});
			this.cmbReadFunc.Location = ((System.Drawing.Point)(resources.GetObject("cmbReadFunc.Location")));
			this.cmbReadFunc.MaxDropDownItems = ((int)(resources.GetObject("cmbReadFunc.MaxDropDownItems")));
			this.cmbReadFunc.MaxLength = ((int)(resources.GetObject("cmbReadFunc.MaxLength")));
			this.cmbReadFunc.Name = "cmbReadFunc";
			this.cmbReadFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbReadFunc.RightToLeft")));
			this.cmbReadFunc.Size = ((System.Drawing.Size)(resources.GetObject("cmbReadFunc.Size")));
			this.cmbReadFunc.TabIndex = ((int)(resources.GetObject("cmbReadFunc.TabIndex")));
			this.cmbReadFunc.Text = resources.GetString("cmbReadFunc.Text");
			this.cmbReadFunc.Visible = ((bool)(resources.GetObject("cmbReadFunc.Visible")));
			this.cmbReadFunc.SelectedIndexChanged += new System.EventHandler(this.cmbReadFunc_SelectedIndexChanged);
			// 
			// cmbWriteFunc
			// 
			this.cmbWriteFunc.AccessibleDescription = ((string)(resources.GetObject("cmbWriteFunc.AccessibleDescription")));
			this.cmbWriteFunc.AccessibleName = ((string)(resources.GetObject("cmbWriteFunc.AccessibleName")));
			this.cmbWriteFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbWriteFunc.Anchor")));
			this.cmbWriteFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbWriteFunc.BackgroundImage")));
			this.cmbWriteFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbWriteFunc.Dock")));
			this.cmbWriteFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWriteFunc.Enabled = ((bool)(resources.GetObject("cmbWriteFunc.Enabled")));
			this.cmbWriteFunc.Font = ((System.Drawing.Font)(resources.GetObject("cmbWriteFunc.Font")));
			this.cmbWriteFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbWriteFunc.ImeMode")));
			this.cmbWriteFunc.IntegralHeight = ((bool)(resources.GetObject("cmbWriteFunc.IntegralHeight")));
			this.cmbWriteFunc.ItemHeight = ((int)(resources.GetObject("cmbWriteFunc.ItemHeight")));
			this.cmbWriteFunc.Location = ((System.Drawing.Point)(resources.GetObject("cmbWriteFunc.Location")));
			this.cmbWriteFunc.MaxDropDownItems = ((int)(resources.GetObject("cmbWriteFunc.MaxDropDownItems")));
			this.cmbWriteFunc.MaxLength = ((int)(resources.GetObject("cmbWriteFunc.MaxLength")));
			this.cmbWriteFunc.Name = "cmbWriteFunc";
			this.cmbWriteFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbWriteFunc.RightToLeft")));
			this.cmbWriteFunc.Size = ((System.Drawing.Size)(resources.GetObject("cmbWriteFunc.Size")));
			this.cmbWriteFunc.TabIndex = ((int)(resources.GetObject("cmbWriteFunc.TabIndex")));
			this.cmbWriteFunc.Text = resources.GetString("cmbWriteFunc.Text");
			this.cmbWriteFunc.Visible = ((bool)(resources.GetObject("cmbWriteFunc.Visible")));
			this.cmbWriteFunc.SelectedIndexChanged += new System.EventHandler(this.cmbWriteFunc_SelectedIndexChanged);
			// 
			// spinReadBoundary
			// 
			this.spinReadBoundary.AccessibleDescription = ((string)(resources.GetObject("spinReadBoundary.AccessibleDescription")));
			this.spinReadBoundary.AccessibleName = ((string)(resources.GetObject("spinReadBoundary.AccessibleName")));
			this.spinReadBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinReadBoundary.Anchor")));
			this.spinReadBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinReadBoundary.Dock")));
			this.spinReadBoundary.Enabled = ((bool)(resources.GetObject("spinReadBoundary.Enabled")));
			this.spinReadBoundary.Font = ((System.Drawing.Font)(resources.GetObject("spinReadBoundary.Font")));
			this.spinReadBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinReadBoundary.ImeMode")));
			this.spinReadBoundary.Location = ((System.Drawing.Point)(resources.GetObject("spinReadBoundary.Location")));
			this.spinReadBoundary.Maximum = new decimal(new int[] {
																	  2000,
																	  0,
																	  0,
																	  0});
			this.spinReadBoundary.Minimum = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.spinReadBoundary.Name = "spinReadBoundary";
			this.spinReadBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinReadBoundary.RightToLeft")));
			this.spinReadBoundary.Size = ((System.Drawing.Size)(resources.GetObject("spinReadBoundary.Size")));
			this.spinReadBoundary.TabIndex = ((int)(resources.GetObject("spinReadBoundary.TabIndex")));
			this.spinReadBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinReadBoundary.TextAlign")));
			this.spinReadBoundary.ThousandsSeparator = ((bool)(resources.GetObject("spinReadBoundary.ThousandsSeparator")));
			this.spinReadBoundary.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinReadBoundary.UpDownAlign")));
			this.spinReadBoundary.Value = new decimal(new int[] {
																	125,
																	0,
																	0,
																	0});
			this.spinReadBoundary.Visible = ((bool)(resources.GetObject("spinReadBoundary.Visible")));
			this.spinReadBoundary.Leave += new System.EventHandler(this.spinReadBoundary_Leave);
			// 
			// spinWriteBoundary
			// 
			this.spinWriteBoundary.AccessibleDescription = ((string)(resources.GetObject("spinWriteBoundary.AccessibleDescription")));
			this.spinWriteBoundary.AccessibleName = ((string)(resources.GetObject("spinWriteBoundary.AccessibleName")));
			this.spinWriteBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinWriteBoundary.Anchor")));
			this.spinWriteBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinWriteBoundary.Dock")));
			this.spinWriteBoundary.Enabled = ((bool)(resources.GetObject("spinWriteBoundary.Enabled")));
			this.spinWriteBoundary.Font = ((System.Drawing.Font)(resources.GetObject("spinWriteBoundary.Font")));
			this.spinWriteBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinWriteBoundary.ImeMode")));
			this.spinWriteBoundary.Location = ((System.Drawing.Point)(resources.GetObject("spinWriteBoundary.Location")));
			this.spinWriteBoundary.Maximum = new decimal(new int[] {
																	   800,
																	   0,
																	   0,
																	   0});
			this.spinWriteBoundary.Name = "spinWriteBoundary";
			this.spinWriteBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinWriteBoundary.RightToLeft")));
			this.spinWriteBoundary.Size = ((System.Drawing.Size)(resources.GetObject("spinWriteBoundary.Size")));
			this.spinWriteBoundary.TabIndex = ((int)(resources.GetObject("spinWriteBoundary.TabIndex")));
			this.spinWriteBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinWriteBoundary.TextAlign")));
			this.spinWriteBoundary.ThousandsSeparator = ((bool)(resources.GetObject("spinWriteBoundary.ThousandsSeparator")));
			this.spinWriteBoundary.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinWriteBoundary.UpDownAlign")));
			this.spinWriteBoundary.Visible = ((bool)(resources.GetObject("spinWriteBoundary.Visible")));
			this.spinWriteBoundary.Leave += new System.EventHandler(this.spinWriteBoundary_Leave);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = ((string)(resources.GetObject("btnOK.AccessibleDescription")));
			this.btnOK.AccessibleName = ((string)(resources.GetObject("btnOK.AccessibleName")));
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
			this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAddress
			// 
			this.btnAddress.AccessibleDescription = ((string)(resources.GetObject("btnAddress.AccessibleDescription")));
			this.btnAddress.AccessibleName = ((string)(resources.GetObject("btnAddress.AccessibleName")));
			this.btnAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddress.Anchor")));
			this.btnAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddress.BackgroundImage")));
			this.btnAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddress.Dock")));
			this.btnAddress.Enabled = ((bool)(resources.GetObject("btnAddress.Enabled")));
			this.btnAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddress.FlatStyle")));
			this.btnAddress.Font = ((System.Drawing.Font)(resources.GetObject("btnAddress.Font")));
			this.btnAddress.Image = ((System.Drawing.Image)(resources.GetObject("btnAddress.Image")));
			this.btnAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.ImageAlign")));
			this.btnAddress.ImageIndex = ((int)(resources.GetObject("btnAddress.ImageIndex")));
			this.btnAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddress.ImeMode")));
			this.btnAddress.Location = ((System.Drawing.Point)(resources.GetObject("btnAddress.Location")));
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddress.RightToLeft")));
			this.btnAddress.Size = ((System.Drawing.Size)(resources.GetObject("btnAddress.Size")));
			this.btnAddress.TabIndex = ((int)(resources.GetObject("btnAddress.TabIndex")));
			this.btnAddress.TabStop = false;
			this.btnAddress.Text = resources.GetString("btnAddress.Text");
			this.btnAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.TextAlign")));
			this.btnAddress.Visible = ((bool)(resources.GetObject("btnAddress.Visible")));
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// cmbWriteNull
			// 
			this.cmbWriteNull.AccessibleDescription = ((string)(resources.GetObject("cmbWriteNull.AccessibleDescription")));
			this.cmbWriteNull.AccessibleName = ((string)(resources.GetObject("cmbWriteNull.AccessibleName")));
			this.cmbWriteNull.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbWriteNull.Anchor")));
			this.cmbWriteNull.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbWriteNull.BackgroundImage")));
			this.cmbWriteNull.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbWriteNull.Dock")));
			this.cmbWriteNull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWriteNull.Enabled = ((bool)(resources.GetObject("cmbWriteNull.Enabled")));
			this.cmbWriteNull.Font = ((System.Drawing.Font)(resources.GetObject("cmbWriteNull.Font")));
			this.cmbWriteNull.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbWriteNull.ImeMode")));
			this.cmbWriteNull.IntegralHeight = ((bool)(resources.GetObject("cmbWriteNull.IntegralHeight")));
			this.cmbWriteNull.ItemHeight = ((int)(resources.GetObject("cmbWriteNull.ItemHeight")));
			this.cmbWriteNull.Location = ((System.Drawing.Point)(resources.GetObject("cmbWriteNull.Location")));
			this.cmbWriteNull.MaxDropDownItems = ((int)(resources.GetObject("cmbWriteNull.MaxDropDownItems")));
			this.cmbWriteNull.MaxLength = ((int)(resources.GetObject("cmbWriteNull.MaxLength")));
			this.cmbWriteNull.Name = "cmbWriteNull";
			this.cmbWriteNull.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbWriteNull.RightToLeft")));
			this.cmbWriteNull.Size = ((System.Drawing.Size)(resources.GetObject("cmbWriteNull.Size")));
			this.cmbWriteNull.TabIndex = ((int)(resources.GetObject("cmbWriteNull.TabIndex")));
			this.cmbWriteNull.Text = resources.GetString("cmbWriteNull.Text");
			this.cmbWriteNull.Visible = ((bool)(resources.GetObject("cmbWriteNull.Visible")));
			// 
			// spinWriteBoundaryNull
			// 
			this.spinWriteBoundaryNull.AccessibleDescription = ((string)(resources.GetObject("spinWriteBoundaryNull.AccessibleDescription")));
			this.spinWriteBoundaryNull.AccessibleName = ((string)(resources.GetObject("spinWriteBoundaryNull.AccessibleName")));
			this.spinWriteBoundaryNull.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinWriteBoundaryNull.Anchor")));
			this.spinWriteBoundaryNull.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinWriteBoundaryNull.Dock")));
			this.spinWriteBoundaryNull.Enabled = ((bool)(resources.GetObject("spinWriteBoundaryNull.Enabled")));
			this.spinWriteBoundaryNull.Font = ((System.Drawing.Font)(resources.GetObject("spinWriteBoundaryNull.Font")));
			this.spinWriteBoundaryNull.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinWriteBoundaryNull.ImeMode")));
			this.spinWriteBoundaryNull.Location = ((System.Drawing.Point)(resources.GetObject("spinWriteBoundaryNull.Location")));
			this.spinWriteBoundaryNull.Maximum = new decimal(new int[] {
																		   800,
																		   0,
																		   0,
																		   0});
			this.spinWriteBoundaryNull.Name = "spinWriteBoundaryNull";
			this.spinWriteBoundaryNull.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinWriteBoundaryNull.RightToLeft")));
			this.spinWriteBoundaryNull.Size = ((System.Drawing.Size)(resources.GetObject("spinWriteBoundaryNull.Size")));
			this.spinWriteBoundaryNull.TabIndex = ((int)(resources.GetObject("spinWriteBoundaryNull.TabIndex")));
			this.spinWriteBoundaryNull.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinWriteBoundaryNull.TextAlign")));
			this.spinWriteBoundaryNull.ThousandsSeparator = ((bool)(resources.GetObject("spinWriteBoundaryNull.ThousandsSeparator")));
			this.spinWriteBoundaryNull.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinWriteBoundaryNull.UpDownAlign")));
			this.spinWriteBoundaryNull.Visible = ((bool)(resources.GetObject("spinWriteBoundaryNull.Visible")));
			// 
			// tbFunCode
			// 
			this.tbFunCode.AccessibleDescription = ((string)(resources.GetObject("tbFunCode.AccessibleDescription")));
			this.tbFunCode.AccessibleName = ((string)(resources.GetObject("tbFunCode.AccessibleName")));
			this.tbFunCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbFunCode.Anchor")));
			this.tbFunCode.AutoSize = ((bool)(resources.GetObject("tbFunCode.AutoSize")));
			this.tbFunCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbFunCode.BackgroundImage")));
			this.tbFunCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbFunCode.Dock")));
			this.tbFunCode.Enabled = ((bool)(resources.GetObject("tbFunCode.Enabled")));
			this.tbFunCode.Font = ((System.Drawing.Font)(resources.GetObject("tbFunCode.Font")));
			this.tbFunCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbFunCode.ImeMode")));
			this.tbFunCode.Location = ((System.Drawing.Point)(resources.GetObject("tbFunCode.Location")));
			this.tbFunCode.MaxLength = ((int)(resources.GetObject("tbFunCode.MaxLength")));
			this.tbFunCode.Multiline = ((bool)(resources.GetObject("tbFunCode.Multiline")));
			this.tbFunCode.Name = "tbFunCode";
			this.tbFunCode.PasswordChar = ((char)(resources.GetObject("tbFunCode.PasswordChar")));
			this.tbFunCode.ReadOnly = true;
			this.tbFunCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbFunCode.RightToLeft")));
			this.tbFunCode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbFunCode.ScrollBars")));
			this.tbFunCode.Size = ((System.Drawing.Size)(resources.GetObject("tbFunCode.Size")));
			this.tbFunCode.TabIndex = ((int)(resources.GetObject("tbFunCode.TabIndex")));
			this.tbFunCode.Text = resources.GetString("tbFunCode.Text");
			this.tbFunCode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbFunCode.TextAlign")));
			this.tbFunCode.Visible = ((bool)(resources.GetObject("tbFunCode.Visible")));
			this.tbFunCode.WordWrap = ((bool)(resources.GetObject("tbFunCode.WordWrap")));
			// 
			// panel_StartAddr
			// 
			this.panel_StartAddr.AccessibleDescription = ((string)(resources.GetObject("panel_StartAddr.AccessibleDescription")));
			this.panel_StartAddr.AccessibleName = ((string)(resources.GetObject("panel_StartAddr.AccessibleName")));
			this.panel_StartAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_StartAddr.Anchor")));
			this.panel_StartAddr.AutoScroll = ((bool)(resources.GetObject("panel_StartAddr.AutoScroll")));
			this.panel_StartAddr.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.AutoScrollMargin")));
			this.panel_StartAddr.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.AutoScrollMinSize")));
			this.panel_StartAddr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_StartAddr.BackgroundImage")));
			this.panel_StartAddr.Controls.Add(this.btnAddress);
			this.panel_StartAddr.Controls.Add(this.textAddress);
			this.panel_StartAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_StartAddr.Dock")));
			this.panel_StartAddr.Enabled = ((bool)(resources.GetObject("panel_StartAddr.Enabled")));
			this.panel_StartAddr.Font = ((System.Drawing.Font)(resources.GetObject("panel_StartAddr.Font")));
			this.panel_StartAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_StartAddr.ImeMode")));
			this.panel_StartAddr.Location = ((System.Drawing.Point)(resources.GetObject("panel_StartAddr.Location")));
			this.panel_StartAddr.Name = "panel_StartAddr";
			this.panel_StartAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_StartAddr.RightToLeft")));
			this.panel_StartAddr.Size = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.Size")));
			this.panel_StartAddr.TabIndex = ((int)(resources.GetObject("panel_StartAddr.TabIndex")));
			this.panel_StartAddr.Text = resources.GetString("panel_StartAddr.Text");
			this.panel_StartAddr.Visible = ((bool)(resources.GetObject("panel_StartAddr.Visible")));
			this.panel_StartAddr.Leave += new System.EventHandler(this.textAddress_Leave);
			// 
			// MOD_IXVARO_FuncCodeForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.panel_StartAddr);
			this.Controls.Add(this.tbFunCode);
			this.Controls.Add(this.spinWriteBoundaryNull);
			this.Controls.Add(this.cmbWriteNull);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.spinWriteBoundary);
			this.Controls.Add(this.spinReadBoundary);
			this.Controls.Add(this.cmbWriteFunc);
			this.Controls.Add(this.cmbReadFunc);
			this.Controls.Add(this.spinRange);
			this.Controls.Add(this.lbWriteBoundary);
			this.Controls.Add(this.lbWriteFunc);
			this.Controls.Add(this.lbWrite);
			this.Controls.Add(this.lbReadBoundary);
			this.Controls.Add(this.lbReadFunc);
			this.Controls.Add(this.lbRead);
			this.Controls.Add(this.lbRange);
			this.Controls.Add(this.lbAddress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MOD_IXVARO_FuncCodeForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.spinRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinReadBoundary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundaryNull)).EndInit();
			this.panel_StartAddr.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Runs all four validators even if focus never reached a control, so each flag
			// reflects the current text. textAddress_Leave runs last and clamps the range to the
			// new maximum itself.
			spinRange_Leave (sender, e);
			spinReadBoundary_Leave (sender, e);
			spinWriteBoundary_Leave (sender, e);
			textAddress_Leave (sender, e);

			// Any failed check keeps the dialog open. The validator has already shown its message
			// and restored the old value, so a second click can pass.
			if (bAddressCheck == false || bRangeCheck == false || bReadBoundaryCheck == false || bWriteBoundaryCheck == false)
				return;
			// Cleared so a reused form must validate again.
			bAddressCheck = false;
			bRangeCheck = false;
			bReadBoundaryCheck = false;
			bWriteBoundaryCheck = false;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnCancel's DialogResult is Cancel in the designer, so closing here reports Cancel.
			this.Close();		
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			// Seeds the address picker with the current text. If the box is empty, a default is
			// chosen from model bits 0x2 and 0x10.
			string strDevString = this.textAddress.Text;

			if (strDevString.Length == 0)
			{
				if ((uimodel & 0x00000002) != 0)
				{
					if ((uimodel & 0x00000010) == 0)	// 16-bit I/O
					{
						strDevString = "%MW00000";
					}
					else								// 32-bit I/O
					{
						strDevString = "%MW00001";
					}
				}
				else
				{
					strDevString = "400001";
				}
			}

			MOD_IXVARO_DeviceInput dlInput = new MOD_IXVARO_DeviceInput(this,uimodel,strDevString);
			if (dlInput.ShowDialog() == DialogResult.OK)
			{
				// After the picker returns OK, the address box is validated as if the user had
				// left it. This also refreshes the controls if the device code changed.
				textAddress_Leave(sender, e);
			}
			dlInput.Dispose();
		}//btnAddress_Click

		private void cmbWriteFunc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Index 0 (single write) fixes the boundary at 1 and disables the spin. Otherwise
				// the limit is 800 for device code 0x80 and 100 for 0x00, and the spin jumps to
				// that maximum. Any other device code keeps the old limits.
				if (cmbWriteFunc.SelectedIndex == 0) 
				{
						spinWriteBoundary.Minimum = 1;
						spinWriteBoundary.Maximum = 1;
						spinWriteBoundary.Value = 1;
						spinWriteBoundary.Visible = true;
						spinWriteBoundary.Enabled = false;
						spinWriteBoundaryNull.Visible = false;
						decOldWriteBoundary = 1;
				}
				else if (m_stItem.uiDevCode == 0x80)
				{
						spinWriteBoundary.Minimum = 1;
						spinWriteBoundary.Maximum = 800;
						spinWriteBoundary.Value = 800;
						spinWriteBoundary.Visible = true;
						spinWriteBoundary.Enabled = true;
						spinWriteBoundaryNull.Visible = false;
						decOldWriteBoundary = 800;
				}
				else if (m_stItem.uiDevCode == 0x00)
				{
						spinWriteBoundary.Minimum = 1;
						spinWriteBoundary.Maximum = 100;
						spinWriteBoundary.Value = 100;
						spinWriteBoundary.Visible = true;
						spinWriteBoundary.Enabled = true;
						spinWriteBoundaryNull.Visible = false;
						decOldWriteBoundary = 100;
				}

				// The hex code comes from the first two characters of the entry text; an entry
				// starting "0F" gives uiWriteFunc 15.
				m_stItem.uiWriteFunc = Convert.ToUInt32( cmbWriteFunc.Text.Substring(0, 2), 16);
				strWriteFunc = cmbWriteFunc.Text.Substring(0, 2);
				m_stItem.uiWriteBoundary = (uint) spinWriteBoundary.Value;
			}
			catch ( Exception /* e1 */)
			{
			}
		}

		private void cmbReadFunc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Indexes 0 and 1 (codes 01 and 02) allow up to 2000 per read; indexes 2 and 3
				// (codes 03 and 04) allow up to 125. The spin resets to the maximum, which becomes
				// the roll-back value.
				if (cmbReadFunc.SelectedIndex == 0 || cmbReadFunc.SelectedIndex == 1) 
				{
					spinReadBoundary.Minimum = 1;
					spinReadBoundary.Maximum = 2000;
					spinReadBoundary.Value = 2000;
					decOldReadBoundary = 2000;
				}
				else 
				{
					spinReadBoundary.Minimum = 1;
					spinReadBoundary.Maximum = 125;
					spinReadBoundary.Value = 125;
					decOldReadBoundary = 125;
				}

				m_stItem.uiReadFunc = Convert.ToUInt32 (cmbReadFunc.Text, 16);
				strReadFunc = cmbReadFunc.Text;
				m_stItem.uiReadBoundary = (uint) spinReadBoundary.Value;
			}
			catch ( Exception /*e1*/ )
			{
			}
		}

		/// <summary>
		/// Wired to the address panel's Leave event and also called directly. On success the box is
		/// rewritten in the form the API returns, dependent controls refresh if the device code
		/// changed, and the range is capped. For example, device code 0x00 at address 65000 gives a
		/// maximum of 536, so a range of 1000 is cut to 536.
		/// </summary>
		private void textAddress_Leave(object sender, System.EventArgs e)
		{
			try
			{
				strAddress = this.textAddress.Text;
				// Saved before parsing, because StringToDeviceItem overwrites m_stItem and the old
				// code is needed to detect a change.
				uint uiOldCode = m_stItem.uiDevCode;

				if ( StringToDeviceItem( strAddress ) == true)
				{
					textAddress.Text = DeviceItemtoString(m_stItem.uiDevCode, m_stItem.uiAddress);
					strOldAddress = textAddress.Text;

					// refresh the dialog if device code is changed
					if (uiOldCode != m_stItem.uiDevCode)
					{
						DialogDynamicChange(m_stItem.uiDevCode);
					}

					spinRange.Maximum = 65536 - m_stItem.uiAddress;
					// The range text is parsed here, so non-numeric text throws into the catch and
					// marks the address as invalid.
					uint uiRange = uint.Parse (spinRange.Text);
					if (spinRange.Maximum < uiRange)
					{
						spinRange.Text = spinRange.Maximum.ToString();
						spinRange.Value = spinRange.Maximum;
					}
					decOldRange = spinRange.Value;
					bAddressCheck = true;
				}
				else
				{
					// A failed parse shows the Illegal_Addr message and restores the last accepted
					// address.
					ResourceManager rmsg = new ResourceManager(string.Format(@"{0}.MOD_IXVARO_String",
						this.GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
					string msg = rmsg.GetString("Illegal_Addr");
					MessageBox.Show( this,msg,rmsg.GetString ("INPUT_ERROR"),MessageBoxButtons.OK, MessageBoxIcon.Error);
					textAddress.Text = strOldAddress;
					bAddressCheck = false;
				}
			}
			catch
			{
				// Any exception marks the address as invalid and restores the last accepted text
				// without a message.
				bAddressCheck = false;
				textAddress.Text = strOldAddress;
			}
		}
		
		/// <summary>
		/// convert string to store the device code and address in 6 bytes
		/// return false if illegal input
		/// </summary>
		/// <param name="strAddress"> address in string</param>
		public bool StringToDeviceItem(string strAddress)
		{
			if (null == strAddress)
			{
				return false;
			}

			// First tries the conversion with the final flag false. The result holds the device
			// code in bytes 2 and 3 (low byte first) and the address in bytes 4 and 5. Codes 0x80
			// and 0x81 have their address multiplied by 16, so 3 becomes 48. Codes 0x02 and 0x03
			// are rejected.
			byte[] bConvert = null;
			
			//holding registry
			if (m_api.StringToDeviceItem((ushort)uimodel, strAddress, ref bConvert, false) == 0)
			{
				m_api.DeviceItemToString((ushort)uimodel, bConvert,ref strAddress,false);

				m_stItem.uiDevCode = ((uint)bConvert[3] << 8) | (uint)bConvert[2];
				m_stItem.uiAddress = ((uint)bConvert[5] << 8) | (uint)bConvert[4];
				if(m_stItem.uiDevCode == 0x80 || m_stItem.uiDevCode == 0x81)//05 || 01
				{
					m_stItem.uiAddress = m_stItem.uiAddress * 16;
				}
				else if(m_stItem.uiDevCode == 0x02 || m_stItem.uiDevCode == 0x03)
				{
					return false;
				}
				return true;
			}
			
			//input register
			if (m_api.StringToDeviceItem((ushort)uimodel, strAddress, ref bConvert, true) == 0)
			{

				m_api.DeviceItemToString((ushort)uimodel, bConvert,ref strAddress,true);

				uint tmpCode = ((uint)bConvert[3] << 8) | (uint)bConvert[2];

				if(tmpCode == 0x0000 || tmpCode == 0x0001)//30001
				{
					return false;
				}
				if(tmpCode == 0x0002 || tmpCode == 0x0003)//40001
				{
					return false;
				}
				
				m_stItem.uiDevCode = tmpCode - 0x0010;
				m_stItem.uiAddress = ((uint)bConvert[5] << 8) | (uint)bConvert[4];
				
				return true;
			}
			return false;
		}//StringToDeviceItem

		private void DialogDynamicChange(uint uiDeviceCode)
		{
			// Sets the read code and write choices for a device code: 0x80 gives read 01 with
			// write 05/0F, 0x81 gives read 02 with no write, 0x01 gives read 04 with no write, and
			// 0x00 or any other code gives read 03 with write 06/10. Setting the combos' Text
			// raises their SelectedIndexChanged handlers, which reset the boundary limits and
			// m_stItem codes. The write choice defaults to index 1, the multiple-write entry.
			string resourceName = string.Format(@"{0}.MOD_IXVARO_String",
				this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(resourceName, System.Reflection.Assembly.GetExecutingAssembly());

			switch (uiDeviceCode)
			{
				case 0x80:
					tbFunCode.Text = "01";
					cmbWriteFunc.Visible = true;
					cmbWriteFunc.Items.Clear();
					cmbWriteFunc.Items.AddRange(new object[] {rm.GetString("05_SING"),
															 rm.GetString("0F_MULTI")});
					cmbWriteNull.Visible = false;
					spinWriteBoundary.Visible = true;
					spinWriteBoundaryNull.Visible = false;

					if (cmbReadFunc.SelectedIndex != 0)
					{
						cmbReadFunc.Text = cmbReadFunc.Items[0].ToString();
					}

					cmbWriteFunc.Text = cmbWriteFunc.Items[1].ToString();
					break;
				case 0x81:
					tbFunCode.Text = "02";
					if (cmbReadFunc.SelectedIndex != 1)
					{
						cmbReadFunc.Text = cmbReadFunc.Items[1].ToString();
					}
					cmbWriteFunc.Visible = false;
					cmbWriteNull.Visible = true;
					spinWriteBoundary.Visible = false;
					spinWriteBoundaryNull.Visible = true;
					break;
				case 0x00:
				default:
					tbFunCode.Text = "03";
					cmbWriteFunc.Visible = true;
					cmbWriteFunc.Items.Clear();
					cmbWriteFunc.Items.AddRange(new object[] {rm.GetString("06_SING"),
																 rm.GetString("10_MULTI")});
					cmbWriteNull.Visible = false;
					spinWriteBoundary.Visible = true;
					spinWriteBoundaryNull.Visible = false;

					if (cmbReadFunc.SelectedIndex != 2)
					{
						cmbReadFunc.Text = cmbReadFunc.Items[2].ToString();
					}

					cmbWriteFunc.Text = cmbWriteFunc.Items[1].ToString();
					break;
				case 0x01:
					tbFunCode.Text = "04";
					if (cmbReadFunc.SelectedIndex != 3)
					{
						cmbReadFunc.Text = cmbReadFunc.Items[3].ToString();
					}
					cmbWriteFunc.Visible = false;
					cmbWriteNull.Visible = true;
					spinWriteBoundary.Visible = false;
					spinWriteBoundaryNull.Visible = true;
					break;
			}
		}//DialogDynamicChange

		private void spinReadBoundary_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Parses the typed text as uint. Out of range shows the allowed limits and
				// restores the old value; in range, the value becomes the new roll-back target.
				// Empty or decimal text reports an input error, and other parse failures such as
				// "-5" report a range error.
				uint uiValue = uint.Parse (spinReadBoundary.Text);
				if (uiValue < spinReadBoundary.Minimum || spinReadBoundary.Maximum < uiValue) 
				{
					ShowRangeError(spinReadBoundary.Minimum.ToString(), spinReadBoundary.Maximum.ToString());
					spinReadBoundary.Text = decOldReadBoundary.ToString();
					spinReadBoundary.Value = decOldReadBoundary;
					bReadBoundaryCheck = false;
				}
				else
				{
					decOldReadBoundary = spinReadBoundary.Value;
					bReadBoundaryCheck = true;
				}
				// Copies Value rather than the parsed text, so a rejected entry leaves m_stItem at
				// the restored value.
				m_stItem.uiReadBoundary = (uint) spinReadBoundary.Value;
			}
			catch ( Exception /*ee*/ )
			{
				bReadBoundaryCheck = false;
				if (spinReadBoundary.Text.Length == 0 || (spinReadBoundary.Text.IndexOf('.') != -1)) 
				{
					ShowInputError ();
				}
				else 
				{
					ShowRangeError(spinReadBoundary.Minimum.ToString(), spinReadBoundary.Maximum.ToString());
				}
				spinReadBoundary.Text = decOldReadBoundary.ToString();
				spinReadBoundary.Value = decOldReadBoundary;
			}
		}

		private void spinWriteBoundary_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same check for the write boundary, against whatever limits
				// cmbWriteFunc_SelectedIndexChanged last set. It runs even when the spin is hidden
				// for a device with no write function.
				uint uiValue = uint.Parse (spinWriteBoundary.Text);
				if (uiValue < spinWriteBoundary.Minimum || spinWriteBoundary.Maximum < uiValue) 
				{
					ShowRangeError(spinWriteBoundary.Minimum.ToString(), spinWriteBoundary.Maximum.ToString());
					spinWriteBoundary.Text = decOldWriteBoundary.ToString();
					spinWriteBoundary.Value = decOldWriteBoundary;
					bWriteBoundaryCheck = false;
				}
				else
				{
					decOldWriteBoundary = spinWriteBoundary.Value;
					bWriteBoundaryCheck = true;
				}
				m_stItem.uiWriteBoundary = (uint) spinWriteBoundary.Value;
			}
			catch ( Exception /*ee*/ )
			{
				bWriteBoundaryCheck = false;
				if (spinWriteBoundary.Text.Length == 0 || (spinWriteBoundary.Text.IndexOf('.') != -1)) 
				{
					ShowInputError ();
				}
				else 
				{
					ShowRangeError(spinWriteBoundary.Minimum.ToString(), spinWriteBoundary.Maximum.ToString());
				}
				spinWriteBoundary.Text = decOldWriteBoundary.ToString();
				spinWriteBoundary.Value = decOldWriteBoundary;
			}
		}

		/// <summary>
		/// convert the device coder and the device address into the string adress 
		/// </summary>
		public string DeviceItemtoString( uint uiDevCode, uint uiDevNo)
		{
			string tmpAddress = null;

			// Builds the byte layout that StringToDeviceItem reads: the address is split into byte
			// 4 (low) and byte 5 (high), so 0x1234 gives 0x34 and 0x12.
			byte[] bConvert = new byte[8];
			bConvert[3] = 0x00; //no meaning
			bConvert[5] = (byte) (uiDevNo >> 8);
			bConvert[4] = (byte) (uiDevNo & 0xFF);

			// Codes 0x80 and 0x81 are stored plus 0x10 and converted with the flag true, matching
			// the second branch of StringToDeviceItem. All other codes use the flag false.
			if ((uiDevCode == 0x80) || (uiDevCode == 0x81))//05 || 01
			{
				bConvert[2] = (byte) (uiDevCode + 0x10);	
				m_api.DeviceItemToString((ushort)uimodel,bConvert,ref tmpAddress,true);
			}
			else
			{
				bConvert[2] = (byte) uiDevCode;
				m_api.DeviceItemToString((ushort)uimodel,bConvert,ref tmpAddress,false);
			}
			return tmpAddress;
		}//DeviceItemtoString

		private void spinRange_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The maximum checked here is whatever textAddress_Leave last set: 65536 minus the
				// start address.
				uint uiValue = uint.Parse (spinRange.Text);
				if ((uiValue < spinRange.Minimum) || (spinRange.Maximum < uiValue )) 
				{
					ShowRangeError(spinRange.Minimum.ToString(), spinRange.Maximum.ToString());
					bRangeCheck = false;
					spinRange.Text = decOldRange.ToString();
					spinRange.Value = decOldRange;
				}
				else 
				{
					decOldRange = spinRange.Value;
					bRangeCheck = true;
				}
				m_stItem.uiRange = (uint) spinRange.Value;
			}
			catch ( Exception /*ee*/ )
			{
				bRangeCheck = false;
				if (spinRange.Text.Length == 0 || (spinRange.Text.IndexOf('.') != -1)) 
				{
					ShowInputError ();
				}
				else 
				{
					ShowRangeError(spinRange.Minimum.ToString(), spinRange.Maximum.ToString());
				}
				spinRange.Text = decOldRange.ToString();
				spinRange.Value = decOldRange;
			}
		}

		private void ShowRangeError(string strMin, string strMax)
		{
			// Fills RangeFormat with the limits and places the result inside MsgRange2, on the
			// line after MsgRange1.
			ResourceManager rm = new ResourceManager(string.Format(@"{0}.MOD_IXVARO_String",
				this.GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
			string msgFormat = rm.GetString("RangeFormat");
			string msgMinMax = string.Format(msgFormat, strMin, strMax);

			MessageBox.Show(this, rm.GetString("MsgRange1") + "\n" + 
				string.Format(rm.GetString("MsgRange2"), msgMinMax), 
				rm.GetString("TitleRange"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}//ShowRangeError

		private void ShowInputError()
		{
			// Used when the typed text is empty or contains a decimal point.
			ResourceManager rm = new ResourceManager(string.Format(@"{0}.MOD_IXVARO_String",
				this.GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
			MessageBox.Show(this, rm.GetString ("MsgInput"),
				rm.GetString("TitleInput"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}//ShowInputError
	}//MOD_IXVARO_FuncCodeForm
}//BradeVel.Drivers.MOD_IXVARO
