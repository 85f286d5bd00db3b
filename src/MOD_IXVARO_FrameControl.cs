using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace BradeVel.Drivers.MOD_IXVARO
{
	/// <summary>
	/// Holds the frame-length spin box and the function-code list; each accepted length change
	/// recomputes the read and write boundaries of every list item.
	/// </summary>
	public class MOD_IXVARO_FrameControl : System.Windows.Forms.UserControl
	{
		public MOD_IXVARO_FuncCodeControl listFunCode;
		private System.Windows.Forms.Label lbFrame;
		public System.Windows.Forms.NumericUpDown spinFrame;
        private System.Windows.Forms.Panel panel1;
        private uint uimodel;
		// 電文長
		public System.Windows.Forms.Label lblFrameASCII;

		private System.ComponentModel.Container components = null;

		private MOD_IXVARO_FuncItemCompare StartAddressCompare = new MOD_IXVARO_FuncItemCompare();

		// 変更前の電文長
		private decimal decFrameLenOldVal = 254;

		public MOD_IXVARO_FrameControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Only this constructor creates listFunCode. The designer constructor leaves it null, so
        /// SetBoundary and SetPlcModelForListView need this one.
        /// </summary>
        public MOD_IXVARO_FrameControl(uint uimodel)
            : this()
        {

            this.uimodel = uimodel;
            // 列表
            listFunCode = new MOD_IXVARO_FuncCodeControl(this.uimodel, false);
			panel1.Controls.Add(listFunCode);
        }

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

		#region コンポーネント デザイナで生成されたコード 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_FrameControl));
			this.lbFrame = new System.Windows.Forms.Label();
			this.spinFrame = new System.Windows.Forms.NumericUpDown();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblFrameASCII = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.spinFrame)).BeginInit();
			this.SuspendLayout();
			// 
			// lbFrame
			// 
			this.lbFrame.AccessibleDescription = resources.GetString("lbFrame.AccessibleDescription");
			this.lbFrame.AccessibleName = resources.GetString("lbFrame.AccessibleName");
			this.lbFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbFrame.Anchor")));
			this.lbFrame.AutoSize = ((bool)(resources.GetObject("lbFrame.AutoSize")));
			this.lbFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbFrame.Dock")));
			this.lbFrame.Enabled = ((bool)(resources.GetObject("lbFrame.Enabled")));
			this.lbFrame.Font = ((System.Drawing.Font)(resources.GetObject("lbFrame.Font")));
			this.lbFrame.Image = ((System.Drawing.Image)(resources.GetObject("lbFrame.Image")));
			this.lbFrame.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrame.ImageAlign")));
			this.lbFrame.ImageIndex = ((int)(resources.GetObject("lbFrame.ImageIndex")));
			this.lbFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbFrame.ImeMode")));
			this.lbFrame.Location = ((System.Drawing.Point)(resources.GetObject("lbFrame.Location")));
			this.lbFrame.Name = "lbFrame";
			this.lbFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbFrame.RightToLeft")));
			this.lbFrame.Size = ((System.Drawing.Size)(resources.GetObject("lbFrame.Size")));
			this.lbFrame.TabIndex = ((int)(resources.GetObject("lbFrame.TabIndex")));
			this.lbFrame.Text = resources.GetString("lbFrame.Text");
			this.lbFrame.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrame.TextAlign")));
			this.lbFrame.Visible = ((bool)(resources.GetObject("lbFrame.Visible")));
			// 
			// spinFrame
			// 
			this.spinFrame.AccessibleDescription = resources.GetString("spinFrame.AccessibleDescription");
			this.spinFrame.AccessibleName = resources.GetString("spinFrame.AccessibleName");
			this.spinFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinFrame.Anchor")));
			this.spinFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinFrame.Dock")));
			this.spinFrame.Enabled = ((bool)(resources.GetObject("spinFrame.Enabled")));
			this.spinFrame.Font = ((System.Drawing.Font)(resources.GetObject("spinFrame.Font")));
			this.spinFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinFrame.ImeMode")));
			this.spinFrame.Location = ((System.Drawing.Point)(resources.GetObject("spinFrame.Location")));
			this.spinFrame.Maximum = new decimal(new int[] {
															   254,
															   0,
															   0,
															   0});
			this.spinFrame.Minimum = new decimal(new int[] {
															   6,
															   0,
															   0,
															   0});
			this.spinFrame.Name = "spinFrame";
			this.spinFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinFrame.RightToLeft")));
			this.spinFrame.Size = ((System.Drawing.Size)(resources.GetObject("spinFrame.Size")));
			this.spinFrame.TabIndex = ((int)(resources.GetObject("spinFrame.TabIndex")));
			this.spinFrame.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinFrame.TextAlign")));
			this.spinFrame.ThousandsSeparator = ((bool)(resources.GetObject("spinFrame.ThousandsSeparator")));
			this.spinFrame.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinFrame.UpDownAlign")));
			this.spinFrame.Value = new decimal(new int[] {
															 254,
															 0,
															 0,
															 0});
			this.spinFrame.Visible = ((bool)(resources.GetObject("spinFrame.Visible")));
			this.spinFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spinFrame_KeyDown);
			this.spinFrame.Leave += new System.EventHandler(this.spinFrame_Leave);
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
			// lblFrameASCII
			// 
			this.lblFrameASCII.AccessibleDescription = resources.GetString("lblFrameASCII.AccessibleDescription");
			this.lblFrameASCII.AccessibleName = resources.GetString("lblFrameASCII.AccessibleName");
			this.lblFrameASCII.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFrameASCII.Anchor")));
			this.lblFrameASCII.AutoSize = ((bool)(resources.GetObject("lblFrameASCII.AutoSize")));
			this.lblFrameASCII.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFrameASCII.Dock")));
			this.lblFrameASCII.Enabled = ((bool)(resources.GetObject("lblFrameASCII.Enabled")));
			this.lblFrameASCII.Font = ((System.Drawing.Font)(resources.GetObject("lblFrameASCII.Font")));
			this.lblFrameASCII.Image = ((System.Drawing.Image)(resources.GetObject("lblFrameASCII.Image")));
			this.lblFrameASCII.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFrameASCII.ImageAlign")));
			this.lblFrameASCII.ImageIndex = ((int)(resources.GetObject("lblFrameASCII.ImageIndex")));
			this.lblFrameASCII.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFrameASCII.ImeMode")));
			this.lblFrameASCII.Location = ((System.Drawing.Point)(resources.GetObject("lblFrameASCII.Location")));
			this.lblFrameASCII.Name = "lblFrameASCII";
			this.lblFrameASCII.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFrameASCII.RightToLeft")));
			this.lblFrameASCII.Size = ((System.Drawing.Size)(resources.GetObject("lblFrameASCII.Size")));
			this.lblFrameASCII.TabIndex = ((int)(resources.GetObject("lblFrameASCII.TabIndex")));
			this.lblFrameASCII.Text = resources.GetString("lblFrameASCII.Text");
			this.lblFrameASCII.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFrameASCII.TextAlign")));
			this.lblFrameASCII.Visible = ((bool)(resources.GetObject("lblFrameASCII.Visible")));
			// 
			// MOD_IXVARO_FrameControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblFrameASCII);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.spinFrame);
			this.Controls.Add(this.lbFrame);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_IXVARO_FrameControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.MOD_IXVARO_FrameControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.spinFrame)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public void SetPlcModelForListView(uint uimodel)
		{

			this.uimodel = uimodel;
			listFunCode.SetPlcModelForListView(uimodel);
		}

		// 電文長付与完了時に呼ばれます
		private void spinFrame_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Text that is not a number reads as 0, so it gets the range error.
				uint	val;
				uint.TryParse(spinFrame.Text, out val);
				// An unchanged length only rewrites the text as plain digits and skips the
				// recompute. This also keeps an Enter followed by Leave from rebuilding the list
				// twice.
				if( val == decFrameLenOldVal )
				{
					spinFrame.Text = val.ToString();
					return;
				}
				else if( val < 6	||	254 < val )
				{	
					// エラーが発生
					// メッセージ BOX を用意する
					this.ShowRangeError("6", "254");
					// Text and Value are both restored, so the rejected text is not committed
					// later.
					spinFrame.Text = decFrameLenOldVal.ToString();
					spinFrame.Value = decFrameLenOldVal;
					return;
				}
				else
				{
					// old値を更新する
					decFrameLenOldVal = spinFrame.Value;
					SetBoundary(spinFrame.Value);
				}
			}
			catch{}
		}

		// 電文長を設定してください
		public void SetBoundary(decimal decFrameLen)
		{
			MOD_IXVARO_FuncItem	FuncItem;
			
			// The count is taken first because each pass removes the head item and appends it at
			// the tail. Every original item is visited once and the length is unchanged
			// afterwards.
			int	iLenCnt = listFunCode.m_ListView.Count;
			// Stays true unless an 0x81 or 0x01 item already exists; only then are the two
			// read-only input items left out.
			bool bAddInputItems;
			bAddInputItems = true;
			int	iLoop;
			for(iLoop = 0; iLoop < iLenCnt; iLoop++ )
			{
				FuncItem = (MOD_IXVARO_FuncItem)( listFunCode.m_ListView[0] );
				listFunCode.m_ListView.RemoveAt( 0);

				switch( FuncItem.uiDevCode)
				{
					case 0x80:
						// For example, length 254 gives (254-4)/2*16 = 2000, and the write
						// boundary is capped at 800. Length 7 gives 1.5, truncated to 1, so 16.
						FuncItem.uiWriteBoundary = (uint)((spinFrame.Value - 4m)/2m)*16;
						if( FuncItem.uiWriteBoundary > 800 )
							FuncItem.uiWriteBoundary = 800;
						FuncItem.uiReadBoundary = (uint)((spinFrame.Value - 4m)/2m)*16;
						break;

					case 0x81:
						FuncItem.uiReadBoundary = (uint)((spinFrame.Value - 4m)/2m)*16;
						bAddInputItems = false;
						break;

					case 0x00:
						// For example, length 254 gives 250/2 = 125, and the write boundary is
						// capped at 100.
						FuncItem.uiWriteBoundary = (uint)(spinFrame.Value - 4m)/2;
						if( FuncItem.uiWriteBoundary > 100 )
							FuncItem.uiWriteBoundary = 100;
						FuncItem.uiReadBoundary = (uint)(spinFrame.Value - 4m)/2;
						break;

					case 0x01:
						FuncItem.uiReadBoundary = (uint)(spinFrame.Value - 4m)/2;
						bAddInputItems = false;
						break;
				}
				listFunCode.m_ListView.Add( FuncItem);
			}
			// R / Wの文言を追加する
			if( (this.uimodel &0x00000002) == 0)
			{
				if( bAddInputItems == true )
				{
					FuncItem.uiDevCode	 = 0x81;
					FuncItem.uiAddress	 = 0x0000;
					FuncItem.uiRange	 = 0x10000;
					FuncItem.uiReadFunc	 = 0x02;
					FuncItem.uiReadBoundary=(uint)((spinFrame.Value - 4m)/2m)*16;
					FuncItem.uiWriteFunc = 0x00;
					FuncItem.uiWriteBoundary = 0x00;
					listFunCode.m_ListView.Add( FuncItem);

					FuncItem.uiDevCode	 = 0x01;
					FuncItem.uiAddress	 = 0x0000;
					FuncItem.uiRange	 = 0x10000;
					FuncItem.uiReadFunc	 = 0x04;
					FuncItem.uiReadBoundary=(uint)(spinFrame.Value-4m)/2;
					FuncItem.uiWriteFunc = 0x00;
					FuncItem.uiWriteBoundary = 0x00;
					listFunCode.m_ListView.Add( FuncItem);
				}
			}
			
			listFunCode.m_ListView.Sort( StartAddressCompare);
			MOD_IXVARO_FuncCodeForm	frm = new MOD_IXVARO_FuncCodeForm(this.uimodel, false, null);
			listFunCode.UpdateListView(frm);
		}

		private void MOD_IXVARO_FrameControl_Load(object sender, System.EventArgs e)
		{
			// The spin's starting Value is the baseline for the first Leave; the designer sets it
			// to 254.
			decFrameLenOldVal = spinFrame.Value;
		}

		private void spinFrame_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter )
			{
				spinFrame_Leave( sender, e );
			}
		}

		private void ShowRangeError(string strMin, string strMax)
		{
			System.Resources.ResourceManager resources	= new System.Resources.ResourceManager(GetType().Namespace + ".MOD_IXVARO_String" , System.Reflection.Assembly.GetExecutingAssembly());
			string	s = String.Format( resources.GetString("RangeFormat"), strMin, strMax );			
			MessageBox.Show(this, resources.GetString("MsgRange1") + "\n" + String.Format(resources.GetString("MsgRange2"),s), resources.GetString("TitleRange"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	/// <summary>
	/// Sorts 0x80 first, then 0x81, then 0x01, then 0x00, and each code by ascending address.
	/// </summary>
	public class MOD_IXVARO_FuncItemCompare : IComparer
	{
		public int Compare(Object x, Object y)
		{
			if (((MOD_IXVARO_FuncItem)x).uiDevCode == ((MOD_IXVARO_FuncItem)y).uiDevCode)
			{
				// The uint difference wraps, and the cast back to int restores its sign while
				// addresses differ by less than 2^31.
				return (int)(((MOD_IXVARO_FuncItem)x).uiAddress - ((MOD_IXVARO_FuncItem)y).uiAddress);
			}
			else if ((((MOD_IXVARO_FuncItem)x).uiDevCode == 0x80) || (((MOD_IXVARO_FuncItem)x).uiDevCode == 0x81))
			{
				// uint.MaxValue is a difference of -1 after wrapping, so this matches codes that
				// differ by one.
				if ((((MOD_IXVARO_FuncItem)x).uiDevCode - ((MOD_IXVARO_FuncItem)y).uiDevCode == 1) || (((MOD_IXVARO_FuncItem)x).uiDevCode - ((MOD_IXVARO_FuncItem)y).uiDevCode == uint.MaxValue))
				{
					return ((int)(((MOD_IXVARO_FuncItem)x).uiDevCode - ((MOD_IXVARO_FuncItem)y).uiDevCode));
				}
			}
			else if ((((MOD_IXVARO_FuncItem)x).uiDevCode == 0x00) || (((MOD_IXVARO_FuncItem)x).uiDevCode == 0x01))
			{
				if ((((MOD_IXVARO_FuncItem)x).uiDevCode - ((MOD_IXVARO_FuncItem)y).uiDevCode == 1) || (((MOD_IXVARO_FuncItem)x).uiDevCode - ((MOD_IXVARO_FuncItem)y).uiDevCode == uint.MaxValue))
				{
					return ((int)(((MOD_IXVARO_FuncItem)y).uiDevCode - ((MOD_IXVARO_FuncItem)x).uiDevCode));
				}
			}
			return ((int)(((MOD_IXVARO_FuncItem)y).uiDevCode - ((MOD_IXVARO_FuncItem)x).uiDevCode));
		}
	}
}
