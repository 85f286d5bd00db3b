/*
 * Shows a MOD_IXVARO_DeviceControl in a fixed, topmost dialog, seeded with the given model and
 * address through the native driver API. When the control raises Closed, the dialog result becomes
 * OK and the address held in the API is copied to the parent form's textAddress. Escape cancels
 * instead.
 */
namespace BradeVel.Drivers.MOD_IXVARO
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
   
	/// <summary>
	/// Modal dialog for editing a device address from MOD_IXVARO_FuncCodeForm. It writes the result
	/// back into that form's textAddress.
	/// </summary>
	public class MOD_IXVARO_DeviceInput : System.Windows.Forms.Form
	{
		// 필요한 디자이너 변수입니다.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;

		private MOD_IXVARO_DeviceControl ctlDeviceInput;
		private BradeVel.BaseClasses.EditDriver.IDriverAPIs m_api;
		private MOD_IXVARO_FuncCodeForm parForm = new MOD_IXVARO_FuncCodeForm();

		public MOD_IXVARO_DeviceInput()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ControlInitialize runs first so that m_Tbl is filled, and the API values are set before
		/// DoDataExchange(false) so that the control loads this address.
		/// </summary>
		public MOD_IXVARO_DeviceInput( MOD_IXVARO_FuncCodeForm parForm, uint uimodel, string strDevString ) : this()
		{
			ctlDeviceInput = new MOD_IXVARO_DeviceControl();
			m_api = DriverProperty.DrvProperty.DriverAPIs(DriverProperty.DriverID_Native);
			ctlDeviceInput.DriverAPIs = m_api;
			ctlDeviceInput.ControlInitialize((ushort)uimodel);
			m_api["dev,model"]= uimodel;
			m_api["dev,address"]= strDevString;
			ctlDeviceInput.DoDataExchange(false);
			ctlDeviceInput.Closed += new EventHandler( this.CloseAddressWin );
			panel1.Controls.Add( ctlDeviceInput );
			this.parForm = parForm;
			// The search covers every level under the device control; a button that is found
			// becomes the AcceptButton, so Enter triggers it.
			Button btnEnt =(Button)ControlGetHelper( ctlDeviceInput.Controls, "BtnEnt" );

			if( btnEnt != null ){
				this.AcceptButton = btnEnt;
			}
		}
	
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_DeviceInput));
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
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
			// MOD_IXVARO_DeviceInput
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panel1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MOD_IXVARO_DeviceInput";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		private void CloseAddressWin(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;		
			parForm.textAddress.Text = (string)m_api["dev,address"];
		}
		/// <summary>
		/// Depth-first search that checks a control's descendants before the control itself and
		/// returns the first match by name, or null.
		/// </summary>
		private Control ControlGetHelper(Control.ControlCollection ctls, string strName)
		{
			for (int i = 0; i < ctls.Count; ++i)
			{
				Control c = ControlGetHelper(ctls[i].Controls, strName);
				if (c != null)
				{
					return c;
				}

				if (ctls[i].Name == strName)
				{
					return ctls[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Escape sets Cancel, which closes the modal dialog without copying an address.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
