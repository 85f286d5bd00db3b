/*
 * Edits a device address as a type prefix chosen in a combo box plus an address text.
 * ControlInitialize fills the combo and the m_Tbl hashtable, which maps data-type codes from a
 * parsed device item to the prefix shown. The 2 bit of the model switches between "%M"-style
 * prefixes and numeric ones. The group overload leaves bDeviceInput false, so all data exchange
 * goes to the base class. The model-only overload sets it, so DoDataExchange then parses, checks
 * and splits the address itself through m_api.
 */
namespace BradeVel.Drivers.MOD_IXVARO
{
	public class MOD_IXVARO_DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Chooses this class's own DoDataExchange when true and the base class's when false; it is
		/// set by whichever ControlInitialize overload ran last.
		/// </summary>
		private bool bDeviceInput;

		public MOD_IXVARO_DeviceControl()
		{
			InitializeComponent();
			m_Tbl = new System.Collections.Hashtable();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_DeviceControl));
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_IXVARO_DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}

		/// <summary>
		/// Fills the combo for the group and sets the separator for bit groups; a group not listed
		/// adds nothing. Several type codes can map to the same prefix, so a lookup by any of them
		/// shows the same entry.
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");
			bool bIecSyntax;
			if( ((usModel & 2) == 0 )){
				bIecSyntax = false;
			}
			else{
				bIecSyntax = true;
			}
			bDeviceInput = false;

			switch (strGroup)
			{
				case "guidsystemdevice":
					if (bIecSyntax)
					{
						comboBox.Items.Add("%MW");
						m_Tbl[0] = "%MW";
					}
					else
					{
						comboBox.Items.Add("4");
						m_Tbl[0] = "4";
					}
					break;

				case "guibitdevice":
					if (bIecSyntax)
					{
						SetSeparator(":X");
						// 접점,코일
						comboBox.Items.Add("%M");
						m_Tbl[128] = "%M";
						m_Tbl[144] = "%M";
						// 워드
						comboBox.Items.Add("%MW");
						m_Tbl[0] = "%MW";
						// 더블워드
						comboBox.Items.Add("%MD");
						m_Tbl[3] = "%MD";
					}
					else
					{
						SetSeparator(",");
						// 비트접점
						comboBox.Items.Add("0");
						m_Tbl[128] = "0";
						m_Tbl[144] = "0";
						// 비트코일
						comboBox.Items.Add("1");
						m_Tbl[129] = "1";
						m_Tbl[145] = "1";
						// 입력접점
						comboBox.Items.Add("3");
						m_Tbl[1] = "3";
						// 출력접점
						comboBox.Items.Add("4");
						m_Tbl[0] = "4";
						// 보조입력접점
						comboBox.Items.Add("D3");
						m_Tbl[2] = "D3";
						// 보조출력접점
						comboBox.Items.Add("D4");
						m_Tbl[3] = "D4";
					}
					break;

				case "guiworddevice":
					if (bIecSyntax)
					{
						// 접점,코일
						comboBox.Items.Add("%M");
						m_Tbl[128] = "%M";
						// 워드
						comboBox.Items.Add("%MW");
						m_Tbl[0] = "%MW";
						// 더블워드
						comboBox.Items.Add("%MD");
						m_Tbl[3] = "%MD";
					}
					else
					{
						// 비트접점
						comboBox.Items.Add("0");
						m_Tbl[128] = "0";
						// 비트코일
						comboBox.Items.Add("1");
						m_Tbl[129] = "1";
						// 입력접점
						comboBox.Items.Add("3");
						m_Tbl[1] = "3";
						// 출력접점
						comboBox.Items.Add("4");
						m_Tbl[0] = "4";
						// 보조입력접점
						comboBox.Items.Add("D3");
						m_Tbl[2] = "D3";
						// 보조출력접점
						comboBox.Items.Add("D4");
						m_Tbl[3] = "D4";
					}
					break;
			}
		}

		/// <summary>
		/// Reduced setup for the address dialog: it hides BtnA to BtnF, offers only bit and word
		/// prefixes, and turns on this class's own data exchange.
		/// </summary>
		public void ControlInitialize(ushort usModel)
		{
			ControlShow("BtnA", false);
			ControlShow("BtnB", false);
			ControlShow("BtnC", false);
			ControlShow("BtnD", false);
			ControlShow("BtnE", false);
			ControlShow("BtnF", false);

			System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");
			bool bIecSyntax;
			if( ((usModel & 2) == 0 )){
				bIecSyntax = false;
			}
			else{
				bIecSyntax = true;
			}
			bDeviceInput = true;
            
			if (bIecSyntax)
			{
				// 비트
				comboBox.Items.Add("%M");
				m_Tbl[128] = "%M";
				m_Tbl[144] = "%M";
				// 워드
				comboBox.Items.Add("%MW");
				m_Tbl[0] = "%MW";
			}
			else
			{
				// 비트접점
				comboBox.Items.Add("0");
				m_Tbl[128] = "0";
				m_Tbl[144] = "0";
				// 비트코일
				comboBox.Items.Add("1");
				m_Tbl[129] = "1";
				m_Tbl[145] = "1";
				// 입력접점
				comboBox.Items.Add("3");
				m_Tbl[1] = "3";
				// 출력접점
				comboBox.Items.Add("4");
				m_Tbl[0] = "4";
			}
			

		}

		public override uint DoDataExchange(bool bSave)
		{
			if (bDeviceInput)
			{
				// With no prefixes registered there is nothing to map, so the exchange fails with
				// uint.MaxValue.
				if (m_Tbl.Count == 0)
				{
					return uint.MaxValue;
				}
				
				try
				{
					object objModel = m_api["dev,model"];
					ushort usModel = System.Convert.ToUInt16(objModel);
					string strAddress;
                    
					System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");
					System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)this.ControlGet("EditAddress");
                    
					if (bSave)
					{
						// Saving needs both a chosen prefix and some address text.
						if ((comboBox.SelectedIndex == -1) || (textBox.Text.Length <= 0))
						{
							return uint.MaxValue;
						}
						strAddress = comboBox.Text + textBox.Text;

						bool bBit = false;
						// 비트
						if( ( comboBox.Text == "0" ) || ( comboBox.Text == "1" ) || ( comboBox.Text == "%M" ) )
						{
							bBit = true;
						}

						byte[] arrBytes = null;
						if( strAddress.Length <= 32 )
						{
							// Parsing and then formatting back gives the address in the driver's
							// own form. For the system-device group, the parsed item must also
							// pass IsSystemDeviceItem before it is stored and 0 is returned.
							if( ( m_api.StringToDeviceItem( usModel, strAddress, ref arrBytes, bBit)== 0 ) &&
								( m_api.DeviceItemToString( usModel, arrBytes, ref strAddress, bBit) == 0 ) )
							{
								 if (( this.Group != "guidsystemdevice") || (m_api.IsSystemDeviceItem(arrBytes)) )
								{
									m_api["dev,address"] = strAddress;
									return 0;
								}
							}
						}
						// On any rejection the text is selected and focused for correction, and
						// the method falls through to return uint.MaxValue.
						textBox.SelectAll();
						textBox.Focus();
					}
					else
					{
						strAddress = (string)m_api["dev,address"];

						// 비트일때 True
						bool bBit = false;
						// The prefix length tested for bit addresses: 1 for numeric models, 2 for
						// "%M" models.
						int nPrefixLength = 1;
						// The bit flag is judged from the stored text. Numeric models treat a
						// leading "0" or "1" as a bit; "%M" models treat "%M" as a bit unless the
						// text begins with "%MW". So "%MW100" gives false and "0123" gives true.
						if( ( usModel & 2 ) != 0 )
						{
							nPrefixLength = 2;
						}
						string strPrefix = ( ( strAddress != null ) && ( strAddress.Length >= nPrefixLength ) ) ? strAddress.Substring(0, nPrefixLength ) : "";
						if( nPrefixLength == 1 && ( strPrefix == "0" || strPrefix == "1" ))
						{
							bBit = true;
						}
						if( nPrefixLength == 2 && ( strPrefix == "%M" && !strAddress.StartsWith("%MW") ) )
						{
							bBit = true;
						}
						byte[] arrBytes = null;
						if (((strAddress != null) && (strAddress != ""))
							&& (m_api.StringToDeviceItem(usModel, strAddress, ref arrBytes, bBit) == 0))
						{
							if ((this.Group != "guidsystemdevice") || m_api.IsSystemDeviceItem(arrBytes) )
							{
								m_api.DeviceItemToString(usModel, arrBytes, ref strAddress, bBit);
								// Bytes 2 and 3 of the item form a little-endian data-type code,
								// which is the key into m_Tbl.
								ushort usDataType = arrBytes[2];
								usDataType |= (ushort)( arrBytes[3] << 8 );
								string strItem = (string)m_Tbl[(int)usDataType];

								if( strItem != null && strItem != "" )
								{
									comboBox.Text = strItem;
									// The prefix goes to the combo and the rest to the text box;
									// with prefix "4" and address "400010", the box shows "00010".
									textBox.Text = strAddress.Substring(strItem.Length);
									return 0;
								}
							}
						}
						// When the stored address is missing, unparseable or unmapped, a default
						// address for the group (index 0 system, 1 bit, 2 other) is written and
						// the base class loads it.
						byte bIndex;
						if (this.Group == "guidsystemdevice")
						{
							bIndex = 0;
						}
						else if (this.Group == "guibitdevice")
						{
							bIndex = 1;
						}
						else
						{
							bIndex = 2;
						}
						if ((m_api.GetDefaultAddress(usModel, bIndex, ref arrBytes) == 0)
							&& (m_api.DeviceItemToString(usModel, arrBytes, ref strAddress, bBit ) == 0))
						{
							m_api["dev,address"] = strAddress;
							return base.DoDataExchange(bSave);
						}
					}
				}
				catch
				{
					// Any exception, including a failed cast or conversion, is reported as
					// failure.
					return uint.MaxValue;
				}
				return uint.MaxValue;
			}
			else
			{
				return base.DoDataExchange(bSave);
			}
		}
	}
}
