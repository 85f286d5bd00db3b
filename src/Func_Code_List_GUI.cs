/*
 * Shows and edits a table of address blocks, each a MOD_IXVARO_FuncItem with a device code, a
 * start address, a range, and read and write function codes with boundaries. m_ListView is the
 * model, and UpdateListView rebuilds the ListView from it, so a row index and a list index can
 * differ once an entry gets no row. A double-click opens MOD_IXVARO_FuncCodeForm on the clicked
 * row. On OK, ConfigList removes the old entry and AddList merges the edited block into the other
 * blocks of the same device code, splitting or dropping any it overlaps; the view is then rebuilt
 * and the affected row is reselected. Bit 0x02 of uimodel leaves out two default rows and switches
 * the row lookup to a search by device code, address and range.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.GUI.EditDriver;

namespace BradeVel.Drivers.MOD_IXVARO
{
	/// <summary>
	/// MOD_IXVARO_FuncCodeControl 的摘要描述。
	/// </summary>
	public class MOD_IXVARO_FuncCodeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Model list of boxed MOD_IXVARO_FuncItem values, sorted by StartAddressCompare after
		/// every change; AddList, DeleteList and ConfigList take and return indices into it.
		/// </summary>
		public ArrayList m_ListView = new ArrayList();

		public System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader colAddress;
		private System.Windows.Forms.ColumnHeader colRange;
		private System.Windows.Forms.ColumnHeader colRead;
		private System.Windows.Forms.ColumnHeader colRBoundary;
		private System.Windows.Forms.ColumnHeader colWrite;
		private System.Windows.Forms.ColumnHeader colWBoundary;
		/// <summary>
		/// Only bit 0x02 is tested here; it sets both which default rows appear and how a clicked
		/// row is mapped to a list index.
		/// </summary>
		private uint uimodel;
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MOD_IXVARO_FuncItemCompare StartAddressCompare = new MOD_IXVARO_FuncItemCompare();

		public MOD_IXVARO_FuncCodeControl()
		{
			/// <summary>
			/// 設計工具支援的必要項
			/// </summary>
			InitializeComponent();
		}
		
		/// <summary>
		/// The model is stored before Set_m_ListView runs, because that method reads uimodel to
		/// choose the default rows; with bCustom true both lists stay empty.
		/// </summary>
		public MOD_IXVARO_FuncCodeControl(uint uimodel, bool bCustom): this()
		{
			this.uimodel = uimodel;
			if(bCustom == false)
			{
				this.Set_m_ListView(bCustom);
			}
		}
		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_FuncCodeControl));
			this.listView = new System.Windows.Forms.ListView();
			this.colAddress = new System.Windows.Forms.ColumnHeader();
			this.colRange = new System.Windows.Forms.ColumnHeader();
			this.colRead = new System.Windows.Forms.ColumnHeader();
			this.colRBoundary = new System.Windows.Forms.ColumnHeader();
			this.colWrite = new System.Windows.Forms.ColumnHeader();
			this.colWBoundary = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.AccessibleDescription = resources.GetString("listView.AccessibleDescription");
			this.listView.AccessibleName = resources.GetString("listView.AccessibleName");
			this.listView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView.Alignment")));
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView.Anchor")));
			this.listView.BackColor = System.Drawing.SystemColors.Window;
			this.listView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView.BackgroundImage")));
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                        this.colAddress,
                                                                                        this.colRange,
                                                                                        this.colRead,
                                                                                        this.colRBoundary,
                                                                                        this.colWrite,
                                                                                        this.colWBoundary});
			this.listView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView.Dock")));
			this.listView.Enabled = ((bool)(resources.GetObject("listView.Enabled")));
			this.listView.Font = ((System.Drawing.Font)(resources.GetObject("listView.Font")));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			this.listView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView.ImeMode")));
			this.listView.LabelWrap = ((bool)(resources.GetObject("listView.LabelWrap")));
			this.listView.Location = ((System.Drawing.Point)(resources.GetObject("listView.Location")));
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView.RightToLeft")));
			this.listView.Size = ((System.Drawing.Size)(resources.GetObject("listView.Size")));
			this.listView.TabIndex = ((int)(resources.GetObject("listView.TabIndex")));
			this.listView.Text = resources.GetString("listView.Text");
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.Visible = ((bool)(resources.GetObject("listView.Visible")));
			this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			// 
			// colAddress
			// 
			this.colAddress.Text = resources.GetString("colAddress.Text");
			this.colAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colAddress.TextAlign")));
			this.colAddress.Width = ((int)(resources.GetObject("colAddress.Width")));
			// 
			// colRange
			// 
			this.colRange.Text = resources.GetString("colRange.Text");
			this.colRange.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRange.TextAlign")));
			this.colRange.Width = ((int)(resources.GetObject("colRange.Width")));
			// 
			// colRead
			// 
			this.colRead.Text = resources.GetString("colRead.Text");
			this.colRead.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRead.TextAlign")));
			this.colRead.Width = ((int)(resources.GetObject("colRead.Width")));
			// 
			// colRBoundary
			// 
			this.colRBoundary.Text = resources.GetString("colRBoundary.Text");
			this.colRBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRBoundary.TextAlign")));
			this.colRBoundary.Width = ((int)(resources.GetObject("colRBoundary.Width")));
			// 
			// colWrite
			// 
			this.colWrite.Text = resources.GetString("colWrite.Text");
			this.colWrite.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colWrite.TextAlign")));
			this.colWrite.Width = ((int)(resources.GetObject("colWrite.Width")));
			// 
			// colWBoundary
			// 
			this.colWBoundary.Text = resources.GetString("colWBoundary.Text");
			this.colWBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colWBoundary.TextAlign")));
			this.colWBoundary.Width = ((int)(resources.GetObject("colWBoundary.Width")));
			// 
			// MOD_IXVARO_FuncCodeControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.listView);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_IXVARO_FuncCodeControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.EnabledChanged += new System.EventHandler(this.MOD_IXVARO_FuncCodeControl_EnabledChanged);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Only stores the value; nothing is rebuilt until Set_m_ListView is called again.
		/// </summary>
		public void SetPlcModelForListView(uint uimodel)
		{
			this.uimodel = uimodel;
		}
		/// <summary>
		/// Replaces both lists with the default table when bCustom is false and does nothing
		/// otherwise; the result is true in both cases.
		/// </summary>
		public bool Set_m_ListView(bool bCustom)
		{
			if(bCustom == false)
			{
				listView.Items.Clear();
				m_ListView.Clear();

				// One buffer serves all rows: AddRange makes the subitems from the strings at call
				// time, so later overwrites leave earlier rows as they were.
				string[] ss = new string[5]; 
				ListViewItem lvi;
				lvi = listView.Items.Add("000001");
				ss[0] = "65536";
				ss[1] = "01";		//CO
				ss[2] = "2000";
				ss[3] = "0F";		//FORCE CO MULTIPLE
				ss[4] = "800";
				lvi.SubItems.AddRange(ss);
				// With bit 0x02 set, only the first and last rows are made, two rows instead of
				// four.
				if((uimodel&0x02) == 0x00)
				{
					lvi = listView.Items.Add("100001");		//ES
					ss[0] = "65536";
					ss[1] = "02";
					ss[2] = "2000";
					ss[3] = "--";
					ss[4] = "----";
					lvi.SubItems.AddRange(ss);
					

					lvi = listView.Items.Add("300001");		//AI
					ss[0] = "65536";
					ss[1] = "04"; //IN
					ss[2] = "125";
					ss[3] = "--";
					ss[4] = "----";
					lvi.SubItems.AddRange(ss);
				}

				lvi = listView.Items.Add("400001");
				ss[0] = "65536";
				ss[1] = "03";		//HD
				ss[2] = "125";
				ss[3] = "10";		//PRESET HD MULTIPLE
				ss[4] = "100";
				lvi.SubItems.AddRange(ss);
				

				// Each row is handed to a MOD_IXVARO_FuncCodeForm, and its m_stItem becomes the
				// model entry, so the form's conversion decides the device code and numbers.
				for(int i=0; i<listView.Items.Count;i++)
				{
					ListViewItem Item = listView.Items[i];
					MOD_IXVARO_FuncCodeForm frm = new MOD_IXVARO_FuncCodeForm(8, true, Item);
					frm.SetFuncItem(Item);
					this.m_ListView.Add(frm.m_stItem);
				}
				m_ListView.Sort(StartAddressCompare);
				
			}
			return true;
		}	




		/// <summary>
		/// Fills ItemTemp with the default block for device codes 0x80, 0x81, 0x01 and 0x00; any
		/// other code leaves it unchanged. The hex values match the default table: 0x10000 is
		/// 65536, 0x7D0 is 2000, 0x320 is 800, 0x7D is 125 and 0x64 is 100.
		/// </summary>
		private void AddDefaultItem(ref MOD_IXVARO_FuncItem ItemTemp,uint uiDeviceCode)
		{
			switch(uiDeviceCode)
			{
				case 0x80:
					ItemTemp.uiDevCode = 0x80;
					ItemTemp.uiAddress = 0x00;
					ItemTemp.uiRange =0x10000;
					ItemTemp.uiReadFunc = 0x01;
					ItemTemp.uiReadBoundary = 0x7D0;
					ItemTemp.uiWriteFunc = 0x0F;
					ItemTemp.uiWriteBoundary = 0x320;
					break;

				case 0x81:
					ItemTemp.uiDevCode = 0x81;
					ItemTemp.uiAddress = 0x00;
					ItemTemp.uiRange = 0x10000;
					ItemTemp.uiReadFunc = 0x02;
					ItemTemp.uiReadBoundary = 0x7D0;
					ItemTemp.uiWriteFunc = 0x00;
					ItemTemp.uiWriteBoundary = 0x00;
					break;

				case 0x01:
					ItemTemp.uiDevCode = 0x01;
					ItemTemp.uiAddress = 0x00;
					ItemTemp.uiRange = 0x10000;
					ItemTemp.uiReadFunc = 0x04;
					ItemTemp.uiReadBoundary = 0x7D;
					ItemTemp.uiWriteFunc = 0x00;
					ItemTemp.uiWriteBoundary = 0x00;
					break;

				case 0x00:
					ItemTemp.uiDevCode = 0x00;
					ItemTemp.uiAddress = 0x00;
					ItemTemp.uiRange = 0x10000;
					ItemTemp.uiReadFunc = 0x03;
					ItemTemp.uiReadBoundary = 0x7D;
					ItemTemp.uiWriteFunc = 0x10;
					ItemTemp.uiWriteBoundary = 0x64;
					break;
			}
		}

		/// <summary>
		/// The old entry is removed first so it does not clip the edited block; the index AddList
		/// returns is passed on.
		/// </summary>
		public int ConfigList(MOD_IXVARO_FuncItem CfgListItem, int ID)
		{
			DeleteList(ID);
			
			int ID2 = this.AddList(CfgListItem);
			return ID2;
		}

/**************************************************************************/
		public int AddList(MOD_IXVARO_FuncItem AddListItem)
		{
			ArrayList DelList = new ArrayList();
			ArrayList NewList = new ArrayList();

			//Sort out same device codes only.
			int startSearchIndex = 0;
			int cntDevice = 0;
			int listIndex;
			// startSearchIndex is the first index with the new item's device code and cntDevice is
			// the count; RemoveRange below relies on these entries being contiguous in the sorted
			// list.
			for(listIndex=0;listIndex<m_ListView.Count;listIndex++)
			{
				if(AddListItem.uiDevCode == ((MOD_IXVARO_FuncItem)m_ListView[listIndex]).uiDevCode)
				{
					DelList.Add(m_ListView[listIndex]);
					if(cntDevice == 0)
					{
						startSearchIndex = listIndex;
					}
					cntDevice++;
				}
			}

			// Clips the block so it ends at 65535. For example, address 65000 with range 1000 ends
			// at 65999, so the range becomes 536. With address 0 and range 0, the uint end wraps
			// to a large value and the range becomes 65536.
			if(AddListItem.uiAddress+AddListItem.uiRange-1 > 65535)
			{
				AddListItem.uiRange = 65535-AddListItem.uiAddress+1;
			}

			uint uiStartAddress, uiEndAddress;
			bool match = false;
			bool endsearch = false;
			// deleteListStartindex becomes the new item's position among this device's blocks;
			// insertIndex is one past the last block that starts below the new address.
			int deleteListStartindex = 0;
			int insertIndex=0;

			for(int i=0; i<DelList.Count; i++)
			{
				uiStartAddress = ((MOD_IXVARO_FuncItem)DelList[i]).uiAddress;

				// An exact match of address and range swaps the old block for the new one and ends
				// further trimming.
				if((!match) && (AddListItem.uiAddress == uiStartAddress) && (AddListItem.uiRange == ((MOD_IXVARO_FuncItem)DelList[i]).uiRange))
				{
					match = true;
					endsearch = true;
					NewList.Add(AddListItem);
					deleteListStartindex = i;
				}
				else
				{
					uiEndAddress = uiStartAddress+((MOD_IXVARO_FuncItem)DelList[i]).uiRange-1;

					if(AddListItem.uiAddress > uiStartAddress)
					{
						insertIndex = i+1;
					}
				
					//case: previous item is overwritten by the current item.
					if((AddListItem.uiAddress <= uiEndAddress) && (AddListItem.uiAddress >= uiStartAddress) && (!endsearch))
					{
						if(match == false)
						{		
							// MOD_IXVARO_FuncItem is a struct, so the unboxed TempItem is a copy,
							// and trimming it leaves DelList as it was.
							MOD_IXVARO_FuncItem TempItem = (MOD_IXVARO_FuncItem)DelList[i];
							if((AddListItem.uiAddress - uiStartAddress) != 0)
							{
								TempItem.uiRange = AddListItem.uiAddress - uiStartAddress;
								NewList.Add(TempItem);
								deleteListStartindex++; 
							}

							NewList.Add(AddListItem);
							deleteListStartindex+=i;
							match = true;
						}
					
						// If the new block runs past this one, none of this block's remainder is
						// kept and the search goes on to trim the next block.
						if((AddListItem.uiAddress+AddListItem.uiRange-1) == uiEndAddress)
						{
							endsearch = true;
						}
						else if( (AddListItem.uiAddress+AddListItem.uiRange-1) >= uiStartAddress && (AddListItem.uiAddress+AddListItem.uiRange-1) < uiEndAddress)
						{
							MOD_IXVARO_FuncItem TempItem = (MOD_IXVARO_FuncItem)DelList[i];
							TempItem.uiAddress = AddListItem.uiAddress+AddListItem.uiRange;
							TempItem.uiRange = uiEndAddress-TempItem.uiAddress+1;
							NewList.Add(TempItem);

							endsearch=true;
						}
					}
					//case: previous item is overwritten by the current item partially.
					else if((AddListItem.uiAddress+AddListItem.uiRange-1) >= uiStartAddress && (AddListItem.uiAddress+AddListItem.uiRange-1) < uiEndAddress && (!endsearch))
					{
						MOD_IXVARO_FuncItem TempItem = (MOD_IXVARO_FuncItem)DelList[i];
						TempItem.uiAddress = AddListItem.uiAddress+AddListItem.uiRange;
						TempItem.uiRange = uiEndAddress-TempItem.uiAddress+1;
						NewList.Add(TempItem);
						
						endsearch=true;
					}
					//case: new item is not adjacent to the previous items.
					else if((AddListItem.uiAddress>uiStartAddress || (AddListItem.uiAddress+AddListItem.uiRange-1) < uiEndAddress))
					{	
						NewList.Add(DelList[i]);
					}
				}
			}

			// No block contained the new start, so the item is added unchanged and its position is
			// insertIndex.
			if(match == false)
			{
				NewList.Add(AddListItem);
				if(deleteListStartindex == 0)
				{
					deleteListStartindex = insertIndex;
				}
			}

			m_ListView.RemoveRange(startSearchIndex, cntDevice);

			for(int i=0; i<NewList.Count; i++)
			{
				m_ListView.Add(NewList[i]);
			}

			m_ListView.Sort(StartAddressCompare);
			
			// With no earlier blocks of this device there was no start index, so it is looked up
			// after sorting; IndexOf on a boxed struct matches by field values.
			if(cntDevice == 0)
			{
				startSearchIndex = m_ListView.IndexOf(AddListItem);
			}
			// Turns the position within the device's blocks into an index in m_ListView.
			deleteListStartindex += startSearchIndex;
			DelList.Clear();
			NewList.Clear();
			return deleteListStartindex;
		}

		/// <summary>
		/// ID must be a valid list index, or ArrayList throws; the list is re-sorted and the same
		/// ID is returned.
		/// </summary>
		public int DeleteList(int ID)
		{
			m_ListView.RemoveAt(ID);
			m_ListView.Sort(StartAddressCompare);
			return ID;
		}

		/// <summary>
		/// frm is used only to format the address column. An entry whose address text comes back
		/// empty gets no row.
		/// </summary>
		public void UpdateListView(MOD_IXVARO_FuncCodeForm frm)
		{
			listView.Items.Clear();
			string[] ss = new string[5]; 
			for(int i=0; i<m_ListView.Count; i++)
			{
				string szStartItem = frm.DeviceItemtoString(((MOD_IXVARO_FuncItem)m_ListView[i]).uiDevCode, ((MOD_IXVARO_FuncItem)m_ListView[i]).uiAddress);
				if(szStartItem != "")
				{
					ListViewItem lvi;
					lvi = listView.Items.Add(szStartItem);
					ss[0] = (((MOD_IXVARO_FuncItem)m_ListView[i]).uiRange).ToString();
					// Function codes are shown as two hex digits, and range and boundaries in
					// decimal; device codes 1 and 129 show dashes for the write columns.
					ss[1] = ChangetoHexString(((MOD_IXVARO_FuncItem)m_ListView[i]).uiReadFunc);
					ss[2] = (((MOD_IXVARO_FuncItem)m_ListView[i]).uiReadBoundary).ToString();
					if(((MOD_IXVARO_FuncItem)m_ListView[i]).uiDevCode == 1 || ((MOD_IXVARO_FuncItem)m_ListView[i]).uiDevCode == 129)
					{
						ss[3] = "--";
						ss[4] = "----";
					}
					else
					{
						ss[3] = ChangetoHexString(((MOD_IXVARO_FuncItem)m_ListView[i]).uiWriteFunc);
						ss[4] = (((MOD_IXVARO_FuncItem)m_ListView[i]).uiWriteBoundary).ToString();
					}
					lvi.SubItems.AddRange(ss);
				}
			}
		}


		/// <summary>
		/// Formats the low byte as two uppercase hex digits: 15 gives "0F" and 16 gives "10". Bits
		/// above 0xFF are dropped, so 0x1AB gives "AB".
		/// </summary>
		public string ChangetoHexString(uint uicode)
		{
			string 	szReturn = null;
			string	szHexdigit = "0123456789ABCDEF";
			char[]  szChar;
			szChar = szHexdigit.ToCharArray();

			szReturn = (szChar[(uicode&0xF0)>>4]).ToString();
			szReturn += (szChar[(uicode&0x0F)]).ToString();
			return szReturn;
		}
/****************************(Control Event)************************************/
		
		private void MOD_IXVARO_FuncCodeControl_EnabledChanged(object sender, System.EventArgs e)
		{
			if(this.Enabled == false)	
			{	
				this.listView.BackColor = System.Drawing.SystemColors.ControlLight;
			}
			else	
			{
				this.listView.BackColor = System.Drawing.SystemColors.Window;
			}

		}

		private void listView_DoubleClick(object sender, System.EventArgs e)
		{
			// MultiSelect is off, so index 0 is the clicked row; the handler assumes that a row is
			// selected.
			ListViewItem LI = this.listView.SelectedItems[0];
			MOD_IXVARO_FuncCodeForm tdlg = new MOD_IXVARO_FuncCodeForm(uimodel, false, LI);
			
			// Without bit 0x02, the row index is used as the list index. With it, the entry is
			// found from the dialog's item before the dialog can change it.
			int Selectedindex = this.listView.SelectedIndices[0];
			if((uimodel & 0x02) != 0x00)
			{
				Selectedindex = GetID_ListView(tdlg.m_stItem);
			}
			int startID = 0; 
			if(tdlg.ShowDialog() == DialogResult.OK)
			{
				// ConfigList returns a list index. With bit 0x02 it is mapped back to a row, and
				// an index one past the last row is stepped back so the selection stays valid.
				startID = this.ConfigList(tdlg.m_stItem, Selectedindex);
				this.UpdateListView(tdlg);
				if((uimodel & 0x02) != 0x00)
				{
					startID = SetFocus_ListView(startID);
				}
				if(startID == listView.Items.Count)
				{
					startID--;
				}
				listView.Items[startID].Selected = true;
				listView.Items[startID].EnsureVisible();
				listView.Select();
			}
			tdlg.Dispose();
		}

		/// <summary>
		/// Returns the first index that matches device code, address and range. With no match it
		/// returns 0, the same result as a match at index 0.
		/// </summary>
		public int GetID_ListView(MOD_IXVARO_FuncItem selItem)
		{
			for(int i=0; i<m_ListView.Count; i++)
			{
				MOD_IXVARO_FuncItem TempItem = (MOD_IXVARO_FuncItem)m_ListView[i];
				
				if(TempItem.uiDevCode == selItem.uiDevCode && TempItem.uiAddress == selItem.uiAddress && TempItem.uiRange == selItem.uiRange)
				{
					return i;
				}
			}

			return 0;
		}


		
		/// <summary>
		/// Maps a list index to a row by comparing the formatted address text and the range column;
		/// the form is made with no row only to reach DeviceItemtoString. An exception, such as an
		/// ID out of range or a range cell that does not parse, gives 0, and so does a failed
		/// search.
		/// </summary>
		public int SetFocus_ListView(int ID)
		{
			try
			{
				int Index = 0;
				MOD_IXVARO_FuncCodeForm tdlg = new MOD_IXVARO_FuncCodeForm(uimodel, false, (ListViewItem)null);
				string szDeviceItem = tdlg.DeviceItemtoString(((MOD_IXVARO_FuncItem)m_ListView[ID]).uiDevCode, ((MOD_IXVARO_FuncItem)m_ListView[ID]).uiAddress);
				for(Index=0; Index<listView.Items.Count; Index++)
				{
					if(szDeviceItem == this.listView.Items[Index].SubItems[0].Text && ((MOD_IXVARO_FuncItem)m_ListView[ID]).uiRange == uint.Parse(this.listView.Items[Index].SubItems[1].Text))
					{	
						return Index;
					}
				}

				return 0;
			}
			catch
			{
				return 0;
			}
		}
/****************************(Control Property)************************************/
	}

/// <summary>
///	Declare structor
///	<seealso cref="MOD_IXVARO_FuncItem"/>
/// </summary>>
	public struct MOD_IXVARO_FuncItem
	{
		public uint uiDevCode;
		public uint uiAddress;
		/// <summary>
		/// Number of addresses from uiAddress. AddList clips it so that uiAddress + uiRange - 1 is
		/// at most 65535.
		/// </summary>
		public uint uiRange;
		public uint uiReadFunc;
		public uint uiReadBoundary;
		public uint uiWriteFunc;
		public uint uiWriteBoundary;
	}

	/// <summary>
	/// Members count up from 0 in declaration order, so Max_Check_Item is 17, the number of members
	/// before it.
	/// </summary>
	internal enum XMLCheckElement
	{
		XmlDeclaration_Encode = 0,
		ModbusConfiguration,
		
		ClearBits,
		AddressMode,
		DWORD,
		FunctionCode,
		Mode,
		FrameLength,

		Setting,
		Address,
		Range,

		Read,
		Read_FunCode,
		Read_Boundary,
		
		Write,
		Write_FunCode,
		Write_Boundary,

		Max_Check_Item
	}

	internal enum XMLFunCodeInfor
	{
		FunctionCode = 0,
		ReadFunCode,
		WriteFunCode
	}
}
