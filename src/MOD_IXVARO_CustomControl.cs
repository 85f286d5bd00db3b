/*
 * Hosts a function-code list in a panel with Add, Config and Delete links; each link opens a
 * MOD_IXVARO_FuncCodeForm on one list item and then applies the result through the list control.
 * The model value from the constructor or from SetPlcModelForListView is kept in uimodel and
 * shared with the list control. Its 2 bit chooses the default address text and whether indexes
 * pass through GetID_ListView and SetFocus_ListView. After each accepted change the handlers
 * refresh the list, pull the target index back to the last row, and select and scroll to it.
 */
namespace BradeVel.Drivers.MOD_IXVARO
{
	public class MOD_IXVARO_CustomControl : System.Windows.Forms.UserControl
	{
		public MOD_IXVARO_FuncCodeControl listFunCode;
		public System.Windows.Forms.LinkLabel linkAdd;
		private System.Windows.Forms.LinkLabel linkConfig;
		public System.Windows.Forms.LinkLabel linkDelete;
		uint uimodel;
		private System.Windows.Forms.Panel panel1;

		private System.ComponentModel.Container components;

		public MOD_IXVARO_CustomControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, because panel1 only exists after
		/// InitializeComponent and the list control is added to it.
		/// </summary>
		public MOD_IXVARO_CustomControl( uint uimodel ) : this()
		{
			this.uimodel = uimodel;

			listFunCode = new MOD_IXVARO_FuncCodeControl( this.uimodel, true );
			panel1.Controls.Add( listFunCode );
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )  components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_IXVARO_CustomControl));
			this.linkAdd = new System.Windows.Forms.LinkLabel();
			this.linkConfig = new System.Windows.Forms.LinkLabel();
			this.linkDelete = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// linkAdd
			// 
			this.linkAdd.AccessibleDescription = resources.GetString("linkAdd.AccessibleDescription");
			this.linkAdd.AccessibleName = resources.GetString("linkAdd.AccessibleName");
			this.linkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkAdd.Anchor")));
			this.linkAdd.AutoSize = ((bool)(resources.GetObject("linkAdd.AutoSize")));
			this.linkAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkAdd.Dock")));
			this.linkAdd.Enabled = ((bool)(resources.GetObject("linkAdd.Enabled")));
			this.linkAdd.Font = ((System.Drawing.Font)(resources.GetObject("linkAdd.Font")));
			this.linkAdd.Image = ((System.Drawing.Image)(resources.GetObject("linkAdd.Image")));
			this.linkAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkAdd.ImageAlign")));
			this.linkAdd.ImageIndex = ((int)(resources.GetObject("linkAdd.ImageIndex")));
			this.linkAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkAdd.ImeMode")));
			this.linkAdd.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkAdd.LinkArea")));
			this.linkAdd.Location = ((System.Drawing.Point)(resources.GetObject("linkAdd.Location")));
			this.linkAdd.Name = "linkAdd";
			this.linkAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkAdd.RightToLeft")));
			this.linkAdd.Size = ((System.Drawing.Size)(resources.GetObject("linkAdd.Size")));
			this.linkAdd.TabIndex = ((int)(resources.GetObject("linkAdd.TabIndex")));
			this.linkAdd.TabStop = true;
			this.linkAdd.Text = resources.GetString("linkAdd.Text");
			this.linkAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkAdd.TextAlign")));
			this.linkAdd.Visible = ((bool)(resources.GetObject("linkAdd.Visible")));
			this.linkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
			// 
			// linkConfig
			// 
			this.linkConfig.AccessibleDescription = resources.GetString("linkConfig.AccessibleDescription");
			this.linkConfig.AccessibleName = resources.GetString("linkConfig.AccessibleName");
			this.linkConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkConfig.Anchor")));
			this.linkConfig.AutoSize = ((bool)(resources.GetObject("linkConfig.AutoSize")));
			this.linkConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkConfig.Dock")));
			this.linkConfig.Enabled = ((bool)(resources.GetObject("linkConfig.Enabled")));
			this.linkConfig.Font = ((System.Drawing.Font)(resources.GetObject("linkConfig.Font")));
			this.linkConfig.Image = ((System.Drawing.Image)(resources.GetObject("linkConfig.Image")));
			this.linkConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkConfig.ImageAlign")));
			this.linkConfig.ImageIndex = ((int)(resources.GetObject("linkConfig.ImageIndex")));
			this.linkConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkConfig.ImeMode")));
			this.linkConfig.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkConfig.LinkArea")));
			this.linkConfig.Location = ((System.Drawing.Point)(resources.GetObject("linkConfig.Location")));
			this.linkConfig.Name = "linkConfig";
			this.linkConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkConfig.RightToLeft")));
			this.linkConfig.Size = ((System.Drawing.Size)(resources.GetObject("linkConfig.Size")));
			this.linkConfig.TabIndex = ((int)(resources.GetObject("linkConfig.TabIndex")));
			this.linkConfig.TabStop = true;
			this.linkConfig.Text = resources.GetString("linkConfig.Text");
			this.linkConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkConfig.TextAlign")));
			this.linkConfig.Visible = ((bool)(resources.GetObject("linkConfig.Visible")));
			this.linkConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConfig_LinkClicked);
			// 
			// linkDelete
			// 
			this.linkDelete.AccessibleDescription = resources.GetString("linkDelete.AccessibleDescription");
			this.linkDelete.AccessibleName = resources.GetString("linkDelete.AccessibleName");
			this.linkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkDelete.Anchor")));
			this.linkDelete.AutoSize = ((bool)(resources.GetObject("linkDelete.AutoSize")));
			this.linkDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkDelete.Dock")));
			this.linkDelete.Enabled = ((bool)(resources.GetObject("linkDelete.Enabled")));
			this.linkDelete.Font = ((System.Drawing.Font)(resources.GetObject("linkDelete.Font")));
			this.linkDelete.Image = ((System.Drawing.Image)(resources.GetObject("linkDelete.Image")));
			this.linkDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkDelete.ImageAlign")));
			this.linkDelete.ImageIndex = ((int)(resources.GetObject("linkDelete.ImageIndex")));
			this.linkDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkDelete.ImeMode")));
			this.linkDelete.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkDelete.LinkArea")));
			this.linkDelete.Location = ((System.Drawing.Point)(resources.GetObject("linkDelete.Location")));
			this.linkDelete.Name = "linkDelete";
			this.linkDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkDelete.RightToLeft")));
			this.linkDelete.Size = ((System.Drawing.Size)(resources.GetObject("linkDelete.Size")));
			this.linkDelete.TabIndex = ((int)(resources.GetObject("linkDelete.TabIndex")));
			this.linkDelete.TabStop = true;
			this.linkDelete.Text = resources.GetString("linkDelete.Text");
			this.linkDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkDelete.TextAlign")));
			this.linkDelete.Visible = ((bool)(resources.GetObject("linkDelete.Visible")));
			this.linkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDelete_LinkClicked);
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
			// MOD_IXVARO_CustomControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.linkDelete);
			this.Controls.Add(this.linkConfig);
			this.Controls.Add(this.linkAdd);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_IXVARO_CustomControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Updates both this control's model and the list control's, so the link handlers and the
		/// list work from the same flags.
		/// </summary>
		public void SetPlcModelForListView( uint uimodel )
		{
			this.uimodel = uimodel;
			listFunCode.SetPlcModelForListView( uimodel );
				
		}
		private void linkAdd_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{			
			System.Windows.Forms.ListViewItem stSelItem;
			MOD_IXVARO_FuncCodeForm addListForm;
			bool bListFlag = false;

			// The dialog is built from a template item: the selected row if there is one,
			// otherwise the first visible row.
			if( listFunCode.listView.SelectedItems.Count == 0 ){
				stSelItem = listFunCode.listView.TopItem;
			}
			else{
				stSelItem = listFunCode.listView.SelectedItems[0];
			}

			// With no row to copy, a seed row with a default address and default column values is
			// created so the dialog has something to start from.
			if( stSelItem == null ){
				bListFlag = true;
				string[] strItems = new string[5];
				if( ( this.uimodel & 2u ) != 0){
					if( ( this.uimodel & 16u ) == 0 ){
						stSelItem = listFunCode.listView.Items.Add( "%MW00000" );
					}
					else{
						stSelItem = listFunCode.listView.Items.Add( "%MW00001" );
					}
				}
				else{
					stSelItem = listFunCode.listView.Items.Add( "400001" );

				}
				strItems[0] = "65536";
				strItems[1] = "03";
				strItems[2] = "125";
				strItems[3] = "10";
				strItems[4] = "100";
				stSelItem.SubItems.AddRange( strItems );	
			}
			
			addListForm = new MOD_IXVARO_FuncCodeForm( uimodel, true, stSelItem );

			// The seed row was only needed to build the dialog, so the list is emptied again,
			// whether the dialog is then accepted or cancelled.
			if( bListFlag ){
				listFunCode.listView.Items.Clear();
			}

			if( addListForm.ShowDialog() == System.Windows.Forms.DialogResult.OK ){
				int nAppendIndex = listFunCode.AddList(addListForm.m_stItem);

				listFunCode.UpdateListView( addListForm );

				// With the 2 bit set, the index returned by AddList goes through SetFocus_ListView
				// before it is used as a row position.
				if( ( this.uimodel & 2u ) != 0 )
				{
					nAppendIndex = listFunCode.SetFocus_ListView( nAppendIndex );
				}
				// An index one past the end is pulled back to the last row; with 5 rows, an index
				// of 5 becomes 4.
				if( nAppendIndex == listFunCode.listView.Items.Count )
					nAppendIndex--;
				listFunCode.listView.Items[nAppendIndex].Selected = true;
				listFunCode.listView.Items[nAppendIndex].EnsureVisible();
				listFunCode.listView.Select();		
			}
			addListForm.Dispose();


		}

		private void linkConfig_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if( listFunCode.listView.SelectedItems.Count != 0 ){
				System.Windows.Forms.ListViewItem stSelItem = listFunCode.listView.SelectedItems[0];
				int nSelItemID;

				// The view position is the default item ID; with the 2 bit set, the ID is looked
				// up from the form's item instead.
				nSelItemID = listFunCode.listView.SelectedIndices[0];
				MOD_IXVARO_FuncCodeForm configListForm = new MOD_IXVARO_FuncCodeForm(uimodel, false, stSelItem );
				if( ( this.uimodel & 2u ) != 0 )
				{
					nSelItemID = listFunCode.GetID_ListView( configListForm.m_stItem );
				}
				int nAppendIndex = 0;
				if( configListForm.ShowDialog() == System.Windows.Forms.DialogResult.OK ){
					nAppendIndex = listFunCode.ConfigList( configListForm.m_stItem, nSelItemID );
	
					listFunCode.UpdateListView( configListForm );

					if( ( this.uimodel & 2u ) != 0 )
					{
						nAppendIndex = listFunCode.SetFocus_ListView( nAppendIndex );
					}
					if( nAppendIndex == listFunCode.listView.Items.Count )
						nAppendIndex--;
					listFunCode.listView.Items[nAppendIndex].Selected = true;
					listFunCode.listView.Items[nAppendIndex].EnsureVisible();
					listFunCode.listView.Select();		
				}
				configListForm.Dispose();
			}
			else{
              	// Nothing is selected, so a localized prompt is read from this assembly's
              	// MOD_IXVARO_String resources and shown.
              	System.Resources.ResourceManager rm = new System.Resources.ResourceManager(this.GetType().Namespace
				+ ".MOD_IXVARO_String", System.Reflection.Assembly.GetExecutingAssembly());
              	string textstring = rm.GetString("SEL_ITEM");
				System.Windows.Forms.MessageBox.Show(this, textstring, rm.GetString("INFOR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		private void linkDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Windows.Forms.ListView.SelectedIndexCollection SelectedIndexCol = listFunCode.listView.SelectedIndices; 

			if( SelectedIndexCol.Count != 0 ){
				System.Windows.Forms.ListViewItem stSelItem = listFunCode.listView.SelectedItems[0];
				MOD_IXVARO_FuncCodeForm frmFuncCodeForm = new MOD_IXVARO_FuncCodeForm(uimodel, false, stSelItem );
				// nSelItemID is the row position used to reselect afterwards, while nItemID is the
				// ID passed to DeleteList; only the 2 bit lookup can make them differ.
				int nSelItemID = listFunCode.listView.SelectedIndices[0];	
				int nItemID = nSelItemID;

				if( ( this.uimodel & 2u ) != 0 )
				{
					nItemID = listFunCode.GetID_ListView( frmFuncCodeForm.m_stItem );
				}
				listFunCode.DeleteList( nItemID );

				listFunCode.UpdateListView( frmFuncCodeForm );
				// An emptied list has no row to select, so the handler stops here.
				if( listFunCode.listView.Items.Count == 0 )
					return;

				// Reselects the row now at the deleted position, or the new last row; deleting row
				// 2 of 3 leaves 2 rows, so row 1 is selected.
				if( nSelItemID == listFunCode.listView.Items.Count )
					nSelItemID--;
				listFunCode.listView.Items[nSelItemID].Selected = true;
				listFunCode.listView.Items[nSelItemID].EnsureVisible();
				listFunCode.listView.Select();		
			}
			else{
				System.Resources.ResourceManager rm = new System.Resources.ResourceManager(this.GetType().Namespace
					+ ".MOD_IXVARO_String", System.Reflection.Assembly.GetExecutingAssembly());
				string textstring = rm.GetString("SEL_ITEM");
				System.Windows.Forms.MessageBox.Show(this, textstring, rm.GetString("INFOR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
		}
	}
}
