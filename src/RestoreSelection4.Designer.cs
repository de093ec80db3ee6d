using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;


using Microsoft.Windows.Forms.Navigation;
using Tanagra.BMU;
using Tanagra.Interop;


namespace Restore
{
	public partial class RestoreSelection4 : Page
	{

		/// <summary>
		/// Builds the page from localized resources; control order in each Controls.Add sets
		/// docking precedence.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RestoreSelection4));
			this.mJobListPanel = new System.Windows.Forms.Panel();
            this.mJobList = new Tanagra.Utility.ImageCombo();
			this.mJobListLabel = new System.Windows.Forms.Label();
			this.mJobListLabelPanel = new System.Windows.Forms.Panel();
			this.mSearchRestorePanel = new System.Windows.Forms.Panel();
			this.mRestoreDestinationGroup = new System.Windows.Forms.GroupBox();
			this.mNewFolderRadioBtn = new System.Windows.Forms.RadioButton();
			this.mOriginalLocRadioBtn = new System.Windows.Forms.RadioButton();
			this.mDesktopRadioBtn = new System.Windows.Forms.RadioButton();
			this.mSearchGroup = new System.Windows.Forms.GroupBox();
			this.mSearchBtn = new System.Windows.Forms.Button();
			this.mSearchLabel = new System.Windows.Forms.Label();
			this.mSearchTextBox = new System.Windows.Forms.TextBox();
			this.mImageList = new System.Windows.Forms.ImageList(this.components);
			this.mJobItemsPanel = new System.Windows.Forms.Panel();
			this.mJobItemsTreeViewPanel = new System.Windows.Forms.Panel();
			this.mJobItemsTreeView = new System.Windows.Forms.TreeView();
			this.mJobItemsBottomPanel = new System.Windows.Forms.Panel();
			this.mShowAllRulesCheckbox = new System.Windows.Forms.CheckBox();
			this.mJobItemsLabel = new System.Windows.Forms.Label();
			this.mJobItemsLabelPanel = new System.Windows.Forms.Panel();
			this.mFileListViewPanel = new System.Windows.Forms.Panel();
            this.mFileListView = new Tanagra.Utility.ListViewItemHover();
			this.mNameColumn = new System.Windows.Forms.ColumnHeader();
			this.mVersionColumn = new System.Windows.Forms.ColumnHeader();
			this.mLocationColumn = new System.Windows.Forms.ColumnHeader();
			this.mSizeColumn = new System.Windows.Forms.ColumnHeader();
			this.mLastModifiedColumn = new System.Windows.Forms.ColumnHeader();
			this.mRightMostPanel = new System.Windows.Forms.Panel();
			this.mSelectPanel = new System.Windows.Forms.Panel();
			this.mShowAllVersionsCheckbox = new System.Windows.Forms.CheckBox();
			this.mShowDeletedFilesCheckbox = new System.Windows.Forms.CheckBox();
			this.mBottomPanel = new System.Windows.Forms.Panel();
			this.mSelectNoneLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mSelectAllLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mCloseSearchBtn = new System.Windows.Forms.Button();
			this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mSplitter = new System.Windows.Forms.Splitter();
			this.mJobListPanel.SuspendLayout();
			this.mSearchRestorePanel.SuspendLayout();
			this.mRestoreDestinationGroup.SuspendLayout();
			this.mSearchGroup.SuspendLayout();
			this.mJobItemsPanel.SuspendLayout();
			this.mJobItemsTreeViewPanel.SuspendLayout();
			this.mJobItemsBottomPanel.SuspendLayout();
			this.mFileListViewPanel.SuspendLayout();
			this.mRightMostPanel.SuspendLayout();
			this.mSelectPanel.SuspendLayout();
			this.mBottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mJobListPanel
			// 
			this.mJobListPanel.AccessibleDescription = resources.GetString("mJobListPanel.AccessibleDescription");
			this.mJobListPanel.AccessibleName = resources.GetString("mJobListPanel.AccessibleName");
			this.mJobListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobListPanel.Anchor")));
			this.mJobListPanel.AutoScroll = ((bool)(resources.GetObject("mJobListPanel.AutoScroll")));
			this.mJobListPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobListPanel.AutoScrollMargin")));
			this.mJobListPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobListPanel.AutoScrollMinSize")));
			this.mJobListPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.mJobListPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobListPanel.BackgroundImage")));
			this.mJobListPanel.Controls.Add(this.mJobList);
			this.mJobListPanel.Controls.Add(this.mJobListLabel);
			this.mJobListPanel.Controls.Add(this.mJobListLabelPanel);
			this.mJobListPanel.Controls.Add(this.mSearchRestorePanel);
			this.mJobListPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobListPanel.Dock")));
			this.mJobListPanel.Enabled = ((bool)(resources.GetObject("mJobListPanel.Enabled")));
			this.mJobListPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobListPanel.Font")));
			this.mJobListPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobListPanel.ImeMode")));
			this.mJobListPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobListPanel.Location")));
			this.mJobListPanel.Name = "mJobListPanel";
			this.mJobListPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobListPanel.RightToLeft")));
			this.mJobListPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobListPanel.Size")));
			this.mJobListPanel.TabIndex = ((int)(resources.GetObject("mJobListPanel.TabIndex")));
			this.mJobListPanel.Text = resources.GetString("mJobListPanel.Text");
			this.mToolTip.SetToolTip(this.mJobListPanel, resources.GetString("mJobListPanel.ToolTip"));
			this.mJobListPanel.Visible = ((bool)(resources.GetObject("mJobListPanel.Visible")));
			// 
			// mJobList
			// 
			this.mJobList.AccessibleDescription = resources.GetString("mJobList.AccessibleDescription");
			this.mJobList.AccessibleName = resources.GetString("mJobList.AccessibleName");
			this.mJobList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobList.Anchor")));
			this.mJobList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobList.BackgroundImage")));
			this.mJobList.ColumnWidth = ((int)(resources.GetObject("mJobList.ColumnWidth")));
			this.mJobList.Cursor = System.Windows.Forms.Cursors.Default;
			this.mJobList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobList.Dock")));
			this.mJobList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.mJobList.Enabled = ((bool)(resources.GetObject("mJobList.Enabled")));
			this.mJobList.Font = ((System.Drawing.Font)(resources.GetObject("mJobList.Font")));
			this.mJobList.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(204)), ((System.Byte)(0)));
			this.mJobList.HorizontalExtent = ((int)(resources.GetObject("mJobList.HorizontalExtent")));
			this.mJobList.HorizontalScrollbar = ((bool)(resources.GetObject("mJobList.HorizontalScrollbar")));
			this.mJobList.ImageList = null;
			this.mJobList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobList.ImeMode")));
			this.mJobList.IntegralHeight = ((bool)(resources.GetObject("mJobList.IntegralHeight")));
			this.mJobList.ItemHeight = ((int)(resources.GetObject("mJobList.ItemHeight")));
			this.mJobList.Location = ((System.Drawing.Point)(resources.GetObject("mJobList.Location")));
			this.mJobList.Name = "mJobList";
			this.mJobList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobList.RightToLeft")));
			this.mJobList.ScrollAlwaysVisible = ((bool)(resources.GetObject("mJobList.ScrollAlwaysVisible")));
			this.mJobList.Size = ((System.Drawing.Size)(resources.GetObject("mJobList.Size")));
			this.mJobList.TabIndex = ((int)(resources.GetObject("mJobList.TabIndex")));
			this.mToolTip.SetToolTip(this.mJobList, resources.GetString("mJobList.ToolTip"));
			this.mJobList.Visible = ((bool)(resources.GetObject("mJobList.Visible")));
			this.mJobList.SelectedIndexChanged += new System.EventHandler(this.mJobList_SelectedIndexChanged);
			// 
			// mJobListLabel
			// 
			this.mJobListLabel.AccessibleDescription = resources.GetString("mJobListLabel.AccessibleDescription");
			this.mJobListLabel.AccessibleName = resources.GetString("mJobListLabel.AccessibleName");
			this.mJobListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobListLabel.Anchor")));
			this.mJobListLabel.AutoSize = ((bool)(resources.GetObject("mJobListLabel.AutoSize")));
			this.mJobListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobListLabel.Dock")));
			this.mJobListLabel.Enabled = ((bool)(resources.GetObject("mJobListLabel.Enabled")));
			this.mJobListLabel.Font = ((System.Drawing.Font)(resources.GetObject("mJobListLabel.Font")));
			this.mJobListLabel.Image = ((System.Drawing.Image)(resources.GetObject("mJobListLabel.Image")));
			this.mJobListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mJobListLabel.ImageAlign")));
			this.mJobListLabel.ImageIndex = ((int)(resources.GetObject("mJobListLabel.ImageIndex")));
			this.mJobListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobListLabel.ImeMode")));
			this.mJobListLabel.Location = ((System.Drawing.Point)(resources.GetObject("mJobListLabel.Location")));
			this.mJobListLabel.Name = "mJobListLabel";
			this.mJobListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobListLabel.RightToLeft")));
			this.mJobListLabel.Size = ((System.Drawing.Size)(resources.GetObject("mJobListLabel.Size")));
			this.mJobListLabel.TabIndex = ((int)(resources.GetObject("mJobListLabel.TabIndex")));
			this.mJobListLabel.Text = resources.GetString("mJobListLabel.Text");
			this.mJobListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mJobListLabel.TextAlign")));
			this.mToolTip.SetToolTip(this.mJobListLabel, resources.GetString("mJobListLabel.ToolTip"));
			this.mJobListLabel.Visible = ((bool)(resources.GetObject("mJobListLabel.Visible")));
			// 
			// mJobListLabelPanel
			// 
			this.mJobListLabelPanel.AccessibleDescription = resources.GetString("mJobListLabelPanel.AccessibleDescription");
			this.mJobListLabelPanel.AccessibleName = resources.GetString("mJobListLabelPanel.AccessibleName");
			this.mJobListLabelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobListLabelPanel.Anchor")));
			this.mJobListLabelPanel.AutoScroll = ((bool)(resources.GetObject("mJobListLabelPanel.AutoScroll")));
			this.mJobListLabelPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobListLabelPanel.AutoScrollMargin")));
			this.mJobListLabelPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobListLabelPanel.AutoScrollMinSize")));
			this.mJobListLabelPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobListLabelPanel.BackgroundImage")));
			this.mJobListLabelPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobListLabelPanel.Dock")));
			this.mJobListLabelPanel.Enabled = ((bool)(resources.GetObject("mJobListLabelPanel.Enabled")));
			this.mJobListLabelPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobListLabelPanel.Font")));
			this.mJobListLabelPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobListLabelPanel.ImeMode")));
			this.mJobListLabelPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobListLabelPanel.Location")));
			this.mJobListLabelPanel.Name = "mJobListLabelPanel";
			this.mJobListLabelPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobListLabelPanel.RightToLeft")));
			this.mJobListLabelPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobListLabelPanel.Size")));
			this.mJobListLabelPanel.TabIndex = ((int)(resources.GetObject("mJobListLabelPanel.TabIndex")));
			this.mJobListLabelPanel.Text = resources.GetString("mJobListLabelPanel.Text");
			this.mToolTip.SetToolTip(this.mJobListLabelPanel, resources.GetString("mJobListLabelPanel.ToolTip"));
			this.mJobListLabelPanel.Visible = ((bool)(resources.GetObject("mJobListLabelPanel.Visible")));
			// 
			// mSearchRestorePanel
			// 
			this.mSearchRestorePanel.AccessibleDescription = resources.GetString("mSearchRestorePanel.AccessibleDescription");
			this.mSearchRestorePanel.AccessibleName = resources.GetString("mSearchRestorePanel.AccessibleName");
			this.mSearchRestorePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchRestorePanel.Anchor")));
			this.mSearchRestorePanel.AutoScroll = ((bool)(resources.GetObject("mSearchRestorePanel.AutoScroll")));
			this.mSearchRestorePanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mSearchRestorePanel.AutoScrollMargin")));
			this.mSearchRestorePanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mSearchRestorePanel.AutoScrollMinSize")));
			this.mSearchRestorePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSearchRestorePanel.BackgroundImage")));
			this.mSearchRestorePanel.Controls.Add(this.mRestoreDestinationGroup);
			this.mSearchRestorePanel.Controls.Add(this.mSearchGroup);
			this.mSearchRestorePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchRestorePanel.Dock")));
			this.mSearchRestorePanel.Enabled = ((bool)(resources.GetObject("mSearchRestorePanel.Enabled")));
			this.mSearchRestorePanel.Font = ((System.Drawing.Font)(resources.GetObject("mSearchRestorePanel.Font")));
			this.mSearchRestorePanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchRestorePanel.ImeMode")));
			this.mSearchRestorePanel.Location = ((System.Drawing.Point)(resources.GetObject("mSearchRestorePanel.Location")));
			this.mSearchRestorePanel.Name = "mSearchRestorePanel";
			this.mSearchRestorePanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchRestorePanel.RightToLeft")));
			this.mSearchRestorePanel.Size = ((System.Drawing.Size)(resources.GetObject("mSearchRestorePanel.Size")));
			this.mSearchRestorePanel.TabIndex = ((int)(resources.GetObject("mSearchRestorePanel.TabIndex")));
			this.mSearchRestorePanel.Text = resources.GetString("mSearchRestorePanel.Text");
			this.mToolTip.SetToolTip(this.mSearchRestorePanel, resources.GetString("mSearchRestorePanel.ToolTip"));
			this.mSearchRestorePanel.Visible = ((bool)(resources.GetObject("mSearchRestorePanel.Visible")));
			// 
			// mRestoreDestinationGroup
			// 
			this.mRestoreDestinationGroup.AccessibleDescription = resources.GetString("mRestoreDestinationGroup.AccessibleDescription");
			this.mRestoreDestinationGroup.AccessibleName = resources.GetString("mRestoreDestinationGroup.AccessibleName");
			this.mRestoreDestinationGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRestoreDestinationGroup.Anchor")));
			this.mRestoreDestinationGroup.BackColor = System.Drawing.Color.Transparent;
			this.mRestoreDestinationGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRestoreDestinationGroup.BackgroundImage")));
			this.mRestoreDestinationGroup.Controls.Add(this.mNewFolderRadioBtn);
			this.mRestoreDestinationGroup.Controls.Add(this.mOriginalLocRadioBtn);
			this.mRestoreDestinationGroup.Controls.Add(this.mDesktopRadioBtn);
			this.mRestoreDestinationGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRestoreDestinationGroup.Dock")));
			this.mRestoreDestinationGroup.Enabled = ((bool)(resources.GetObject("mRestoreDestinationGroup.Enabled")));
			this.mRestoreDestinationGroup.Font = ((System.Drawing.Font)(resources.GetObject("mRestoreDestinationGroup.Font")));
			this.mRestoreDestinationGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRestoreDestinationGroup.ImeMode")));
			this.mRestoreDestinationGroup.Location = ((System.Drawing.Point)(resources.GetObject("mRestoreDestinationGroup.Location")));
			this.mRestoreDestinationGroup.Name = "mRestoreDestinationGroup";
			this.mRestoreDestinationGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRestoreDestinationGroup.RightToLeft")));
			this.mRestoreDestinationGroup.Size = ((System.Drawing.Size)(resources.GetObject("mRestoreDestinationGroup.Size")));
			this.mRestoreDestinationGroup.TabIndex = ((int)(resources.GetObject("mRestoreDestinationGroup.TabIndex")));
			this.mRestoreDestinationGroup.TabStop = false;
			this.mRestoreDestinationGroup.Text = resources.GetString("mRestoreDestinationGroup.Text");
			this.mToolTip.SetToolTip(this.mRestoreDestinationGroup, resources.GetString("mRestoreDestinationGroup.ToolTip"));
			this.mRestoreDestinationGroup.Visible = ((bool)(resources.GetObject("mRestoreDestinationGroup.Visible")));
			// 
			// mNewFolderRadioBtn
			// 
			this.mNewFolderRadioBtn.AccessibleDescription = resources.GetString("mNewFolderRadioBtn.AccessibleDescription");
			this.mNewFolderRadioBtn.AccessibleName = resources.GetString("mNewFolderRadioBtn.AccessibleName");
			this.mNewFolderRadioBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNewFolderRadioBtn.Anchor")));
			this.mNewFolderRadioBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mNewFolderRadioBtn.Appearance")));
			this.mNewFolderRadioBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mNewFolderRadioBtn.BackgroundImage")));
			this.mNewFolderRadioBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mNewFolderRadioBtn.CheckAlign")));
			this.mNewFolderRadioBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNewFolderRadioBtn.Dock")));
			this.mNewFolderRadioBtn.Enabled = ((bool)(resources.GetObject("mNewFolderRadioBtn.Enabled")));
			this.mNewFolderRadioBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mNewFolderRadioBtn.FlatStyle")));
			this.mNewFolderRadioBtn.Font = ((System.Drawing.Font)(resources.GetObject("mNewFolderRadioBtn.Font")));
			this.mNewFolderRadioBtn.ForeColor = System.Drawing.Color.Blue;
			this.mNewFolderRadioBtn.Image = ((System.Drawing.Image)(resources.GetObject("mNewFolderRadioBtn.Image")));
			this.mNewFolderRadioBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mNewFolderRadioBtn.ImageAlign")));
			this.mNewFolderRadioBtn.ImageIndex = ((int)(resources.GetObject("mNewFolderRadioBtn.ImageIndex")));
			this.mNewFolderRadioBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNewFolderRadioBtn.ImeMode")));
			this.mNewFolderRadioBtn.Location = ((System.Drawing.Point)(resources.GetObject("mNewFolderRadioBtn.Location")));
			this.mNewFolderRadioBtn.Name = "mNewFolderRadioBtn";
			this.mNewFolderRadioBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNewFolderRadioBtn.RightToLeft")));
			this.mNewFolderRadioBtn.Size = ((System.Drawing.Size)(resources.GetObject("mNewFolderRadioBtn.Size")));
			this.mNewFolderRadioBtn.TabIndex = ((int)(resources.GetObject("mNewFolderRadioBtn.TabIndex")));
			this.mNewFolderRadioBtn.TabStop = true;
			this.mNewFolderRadioBtn.Text = resources.GetString("mNewFolderRadioBtn.Text");
			this.mNewFolderRadioBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mNewFolderRadioBtn.TextAlign")));
			this.mToolTip.SetToolTip(this.mNewFolderRadioBtn, resources.GetString("mNewFolderRadioBtn.ToolTip"));
			this.mNewFolderRadioBtn.Visible = ((bool)(resources.GetObject("mNewFolderRadioBtn.Visible")));
			this.mNewFolderRadioBtn.Click += new System.EventHandler(this.mNewFolderRadioBtn_Click);
			// 
			// mOriginalLocRadioBtn
			// 
			this.mOriginalLocRadioBtn.AccessibleDescription = resources.GetString("mOriginalLocRadioBtn.AccessibleDescription");
			this.mOriginalLocRadioBtn.AccessibleName = resources.GetString("mOriginalLocRadioBtn.AccessibleName");
			this.mOriginalLocRadioBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mOriginalLocRadioBtn.Anchor")));
			this.mOriginalLocRadioBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mOriginalLocRadioBtn.Appearance")));
			this.mOriginalLocRadioBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mOriginalLocRadioBtn.BackgroundImage")));
			this.mOriginalLocRadioBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mOriginalLocRadioBtn.CheckAlign")));
			this.mOriginalLocRadioBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mOriginalLocRadioBtn.Dock")));
			this.mOriginalLocRadioBtn.Enabled = ((bool)(resources.GetObject("mOriginalLocRadioBtn.Enabled")));
			this.mOriginalLocRadioBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mOriginalLocRadioBtn.FlatStyle")));
			this.mOriginalLocRadioBtn.Font = ((System.Drawing.Font)(resources.GetObject("mOriginalLocRadioBtn.Font")));
			this.mOriginalLocRadioBtn.Image = ((System.Drawing.Image)(resources.GetObject("mOriginalLocRadioBtn.Image")));
			this.mOriginalLocRadioBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mOriginalLocRadioBtn.ImageAlign")));
			this.mOriginalLocRadioBtn.ImageIndex = ((int)(resources.GetObject("mOriginalLocRadioBtn.ImageIndex")));
			this.mOriginalLocRadioBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mOriginalLocRadioBtn.ImeMode")));
			this.mOriginalLocRadioBtn.Location = ((System.Drawing.Point)(resources.GetObject("mOriginalLocRadioBtn.Location")));
			this.mOriginalLocRadioBtn.Name = "mOriginalLocRadioBtn";
			this.mOriginalLocRadioBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mOriginalLocRadioBtn.RightToLeft")));
			this.mOriginalLocRadioBtn.Size = ((System.Drawing.Size)(resources.GetObject("mOriginalLocRadioBtn.Size")));
			this.mOriginalLocRadioBtn.TabIndex = ((int)(resources.GetObject("mOriginalLocRadioBtn.TabIndex")));
			this.mOriginalLocRadioBtn.TabStop = true;
			this.mOriginalLocRadioBtn.Text = resources.GetString("mOriginalLocRadioBtn.Text");
			this.mOriginalLocRadioBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mOriginalLocRadioBtn.TextAlign")));
			this.mToolTip.SetToolTip(this.mOriginalLocRadioBtn, resources.GetString("mOriginalLocRadioBtn.ToolTip"));
			this.mOriginalLocRadioBtn.Visible = ((bool)(resources.GetObject("mOriginalLocRadioBtn.Visible")));
			// 
			// mDesktopRadioBtn
			// 
			this.mDesktopRadioBtn.AccessibleDescription = resources.GetString("mDesktopRadioBtn.AccessibleDescription");
			this.mDesktopRadioBtn.AccessibleName = resources.GetString("mDesktopRadioBtn.AccessibleName");
			this.mDesktopRadioBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDesktopRadioBtn.Anchor")));
			this.mDesktopRadioBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mDesktopRadioBtn.Appearance")));
			this.mDesktopRadioBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDesktopRadioBtn.BackgroundImage")));
			this.mDesktopRadioBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDesktopRadioBtn.CheckAlign")));
			this.mDesktopRadioBtn.Checked = true;
			this.mDesktopRadioBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDesktopRadioBtn.Dock")));
			this.mDesktopRadioBtn.Enabled = ((bool)(resources.GetObject("mDesktopRadioBtn.Enabled")));
			this.mDesktopRadioBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mDesktopRadioBtn.FlatStyle")));
			this.mDesktopRadioBtn.Font = ((System.Drawing.Font)(resources.GetObject("mDesktopRadioBtn.Font")));
			this.mDesktopRadioBtn.Image = ((System.Drawing.Image)(resources.GetObject("mDesktopRadioBtn.Image")));
			this.mDesktopRadioBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDesktopRadioBtn.ImageAlign")));
			this.mDesktopRadioBtn.ImageIndex = ((int)(resources.GetObject("mDesktopRadioBtn.ImageIndex")));
			this.mDesktopRadioBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDesktopRadioBtn.ImeMode")));
			this.mDesktopRadioBtn.Location = ((System.Drawing.Point)(resources.GetObject("mDesktopRadioBtn.Location")));
			this.mDesktopRadioBtn.Name = "mDesktopRadioBtn";
			this.mDesktopRadioBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDesktopRadioBtn.RightToLeft")));
			this.mDesktopRadioBtn.Size = ((System.Drawing.Size)(resources.GetObject("mDesktopRadioBtn.Size")));
			this.mDesktopRadioBtn.TabIndex = ((int)(resources.GetObject("mDesktopRadioBtn.TabIndex")));
			this.mDesktopRadioBtn.TabStop = true;
			this.mDesktopRadioBtn.Text = resources.GetString("mDesktopRadioBtn.Text");
			this.mDesktopRadioBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDesktopRadioBtn.TextAlign")));
			this.mToolTip.SetToolTip(this.mDesktopRadioBtn, resources.GetString("mDesktopRadioBtn.ToolTip"));
			this.mDesktopRadioBtn.Visible = ((bool)(resources.GetObject("mDesktopRadioBtn.Visible")));
			// 
			// mSearchGroup
			// 
			this.mSearchGroup.AccessibleDescription = resources.GetString("mSearchGroup.AccessibleDescription");
			this.mSearchGroup.AccessibleName = resources.GetString("mSearchGroup.AccessibleName");
			this.mSearchGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchGroup.Anchor")));
			this.mSearchGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSearchGroup.BackgroundImage")));
			this.mSearchGroup.Controls.Add(this.mSearchBtn);
			this.mSearchGroup.Controls.Add(this.mSearchLabel);
			this.mSearchGroup.Controls.Add(this.mSearchTextBox);
			this.mSearchGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchGroup.Dock")));
			this.mSearchGroup.Enabled = ((bool)(resources.GetObject("mSearchGroup.Enabled")));
			this.mSearchGroup.Font = ((System.Drawing.Font)(resources.GetObject("mSearchGroup.Font")));
			this.mSearchGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchGroup.ImeMode")));
			this.mSearchGroup.Location = ((System.Drawing.Point)(resources.GetObject("mSearchGroup.Location")));
			this.mSearchGroup.Name = "mSearchGroup";
			this.mSearchGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchGroup.RightToLeft")));
			this.mSearchGroup.Size = ((System.Drawing.Size)(resources.GetObject("mSearchGroup.Size")));
			this.mSearchGroup.TabIndex = ((int)(resources.GetObject("mSearchGroup.TabIndex")));
			this.mSearchGroup.TabStop = false;
			this.mSearchGroup.Text = resources.GetString("mSearchGroup.Text");
			this.mToolTip.SetToolTip(this.mSearchGroup, resources.GetString("mSearchGroup.ToolTip"));
			this.mSearchGroup.Visible = ((bool)(resources.GetObject("mSearchGroup.Visible")));
			// 
			// mSearchBtn
			// 
			this.mSearchBtn.AccessibleDescription = resources.GetString("mSearchBtn.AccessibleDescription");
			this.mSearchBtn.AccessibleName = resources.GetString("mSearchBtn.AccessibleName");
			this.mSearchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchBtn.Anchor")));
			this.mSearchBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSearchBtn.BackgroundImage")));
			this.mSearchBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchBtn.Dock")));
			this.mSearchBtn.Enabled = ((bool)(resources.GetObject("mSearchBtn.Enabled")));
			this.mSearchBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mSearchBtn.FlatStyle")));
			this.mSearchBtn.Font = ((System.Drawing.Font)(resources.GetObject("mSearchBtn.Font")));
			this.mSearchBtn.Image = ((System.Drawing.Image)(resources.GetObject("mSearchBtn.Image")));
			this.mSearchBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchBtn.ImageAlign")));
			this.mSearchBtn.ImageIndex = ((int)(resources.GetObject("mSearchBtn.ImageIndex")));
			this.mSearchBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchBtn.ImeMode")));
			this.mSearchBtn.Location = ((System.Drawing.Point)(resources.GetObject("mSearchBtn.Location")));
			this.mSearchBtn.Name = "mSearchBtn";
			this.mSearchBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchBtn.RightToLeft")));
			this.mSearchBtn.Size = ((System.Drawing.Size)(resources.GetObject("mSearchBtn.Size")));
			this.mSearchBtn.TabIndex = ((int)(resources.GetObject("mSearchBtn.TabIndex")));
			this.mSearchBtn.Text = resources.GetString("mSearchBtn.Text");
			this.mSearchBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchBtn.TextAlign")));
			this.mToolTip.SetToolTip(this.mSearchBtn, resources.GetString("mSearchBtn.ToolTip"));
			this.mSearchBtn.Visible = ((bool)(resources.GetObject("mSearchBtn.Visible")));
			this.mSearchBtn.Click += new System.EventHandler(this.mSearchBtn_Click);
			// 
			// mSearchLabel
			// 
			this.mSearchLabel.AccessibleDescription = resources.GetString("mSearchLabel.AccessibleDescription");
			this.mSearchLabel.AccessibleName = resources.GetString("mSearchLabel.AccessibleName");
			this.mSearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchLabel.Anchor")));
			this.mSearchLabel.AutoSize = ((bool)(resources.GetObject("mSearchLabel.AutoSize")));
			this.mSearchLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchLabel.Dock")));
			this.mSearchLabel.Enabled = ((bool)(resources.GetObject("mSearchLabel.Enabled")));
			this.mSearchLabel.Font = ((System.Drawing.Font)(resources.GetObject("mSearchLabel.Font")));
			this.mSearchLabel.Image = ((System.Drawing.Image)(resources.GetObject("mSearchLabel.Image")));
			this.mSearchLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchLabel.ImageAlign")));
			this.mSearchLabel.ImageIndex = ((int)(resources.GetObject("mSearchLabel.ImageIndex")));
			this.mSearchLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchLabel.ImeMode")));
			this.mSearchLabel.Location = ((System.Drawing.Point)(resources.GetObject("mSearchLabel.Location")));
			this.mSearchLabel.Name = "mSearchLabel";
			this.mSearchLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchLabel.RightToLeft")));
			this.mSearchLabel.Size = ((System.Drawing.Size)(resources.GetObject("mSearchLabel.Size")));
			this.mSearchLabel.TabIndex = ((int)(resources.GetObject("mSearchLabel.TabIndex")));
			this.mSearchLabel.Text = resources.GetString("mSearchLabel.Text");
			this.mSearchLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchLabel.TextAlign")));
			this.mToolTip.SetToolTip(this.mSearchLabel, resources.GetString("mSearchLabel.ToolTip"));
			this.mSearchLabel.Visible = ((bool)(resources.GetObject("mSearchLabel.Visible")));
			// 
			// mSearchTextBox
			// 
			this.mSearchTextBox.AccessibleDescription = resources.GetString("mSearchTextBox.AccessibleDescription");
			this.mSearchTextBox.AccessibleName = resources.GetString("mSearchTextBox.AccessibleName");
			this.mSearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchTextBox.Anchor")));
			this.mSearchTextBox.AutoSize = ((bool)(resources.GetObject("mSearchTextBox.AutoSize")));
			this.mSearchTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSearchTextBox.BackgroundImage")));
			this.mSearchTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchTextBox.Dock")));
			this.mSearchTextBox.Enabled = ((bool)(resources.GetObject("mSearchTextBox.Enabled")));
			this.mSearchTextBox.Font = ((System.Drawing.Font)(resources.GetObject("mSearchTextBox.Font")));
			this.mSearchTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchTextBox.ImeMode")));
			this.mSearchTextBox.Location = ((System.Drawing.Point)(resources.GetObject("mSearchTextBox.Location")));
			this.mSearchTextBox.MaxLength = ((int)(resources.GetObject("mSearchTextBox.MaxLength")));
			this.mSearchTextBox.Multiline = ((bool)(resources.GetObject("mSearchTextBox.Multiline")));
			this.mSearchTextBox.Name = "mSearchTextBox";
			this.mSearchTextBox.PasswordChar = ((char)(resources.GetObject("mSearchTextBox.PasswordChar")));
			this.mSearchTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchTextBox.RightToLeft")));
			this.mSearchTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mSearchTextBox.ScrollBars")));
			this.mSearchTextBox.Size = ((System.Drawing.Size)(resources.GetObject("mSearchTextBox.Size")));
			this.mSearchTextBox.TabIndex = ((int)(resources.GetObject("mSearchTextBox.TabIndex")));
			this.mSearchTextBox.Text = resources.GetString("mSearchTextBox.Text");
			this.mSearchTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mSearchTextBox.TextAlign")));
			this.mToolTip.SetToolTip(this.mSearchTextBox, resources.GetString("mSearchTextBox.ToolTip"));
			this.mSearchTextBox.Visible = ((bool)(resources.GetObject("mSearchTextBox.Visible")));
			this.mSearchTextBox.WordWrap = ((bool)(resources.GetObject("mSearchTextBox.WordWrap")));
			this.mSearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mSearchTextBox_KeyPress);
			// 
			// mImageList
			// 
			this.mImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("mImageList.ImageSize")));
			this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
			this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mJobItemsPanel
			// 
			this.mJobItemsPanel.AccessibleDescription = resources.GetString("mJobItemsPanel.AccessibleDescription");
			this.mJobItemsPanel.AccessibleName = resources.GetString("mJobItemsPanel.AccessibleName");
			this.mJobItemsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsPanel.Anchor")));
			this.mJobItemsPanel.AutoScroll = ((bool)(resources.GetObject("mJobItemsPanel.AutoScroll")));
			this.mJobItemsPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobItemsPanel.AutoScrollMargin")));
			this.mJobItemsPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobItemsPanel.AutoScrollMinSize")));
			this.mJobItemsPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(234)), ((System.Byte)(234)));
			this.mJobItemsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobItemsPanel.BackgroundImage")));
			this.mJobItemsPanel.Controls.Add(this.mJobItemsTreeViewPanel);
			this.mJobItemsPanel.Controls.Add(this.mJobItemsBottomPanel);
			this.mJobItemsPanel.Controls.Add(this.mJobItemsLabel);
			this.mJobItemsPanel.Controls.Add(this.mJobItemsLabelPanel);
			this.mJobItemsPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsPanel.Dock")));
			this.mJobItemsPanel.Enabled = ((bool)(resources.GetObject("mJobItemsPanel.Enabled")));
			this.mJobItemsPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsPanel.Font")));
			this.mJobItemsPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsPanel.ImeMode")));
			this.mJobItemsPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsPanel.Location")));
			this.mJobItemsPanel.Name = "mJobItemsPanel";
			this.mJobItemsPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsPanel.RightToLeft")));
			this.mJobItemsPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsPanel.Size")));
			this.mJobItemsPanel.TabIndex = ((int)(resources.GetObject("mJobItemsPanel.TabIndex")));
			this.mJobItemsPanel.Text = resources.GetString("mJobItemsPanel.Text");
			this.mToolTip.SetToolTip(this.mJobItemsPanel, resources.GetString("mJobItemsPanel.ToolTip"));
			this.mJobItemsPanel.Visible = ((bool)(resources.GetObject("mJobItemsPanel.Visible")));
			// 
			// mJobItemsTreeViewPanel
			// 
			this.mJobItemsTreeViewPanel.AccessibleDescription = resources.GetString("mJobItemsTreeViewPanel.AccessibleDescription");
			this.mJobItemsTreeViewPanel.AccessibleName = resources.GetString("mJobItemsTreeViewPanel.AccessibleName");
			this.mJobItemsTreeViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsTreeViewPanel.Anchor")));
			this.mJobItemsTreeViewPanel.AutoScroll = ((bool)(resources.GetObject("mJobItemsTreeViewPanel.AutoScroll")));
			this.mJobItemsTreeViewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobItemsTreeViewPanel.AutoScrollMargin")));
			this.mJobItemsTreeViewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobItemsTreeViewPanel.AutoScrollMinSize")));
			this.mJobItemsTreeViewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobItemsTreeViewPanel.BackgroundImage")));
			this.mJobItemsTreeViewPanel.Controls.Add(this.mJobItemsTreeView);
			this.mJobItemsTreeViewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsTreeViewPanel.Dock")));
			this.mJobItemsTreeViewPanel.Enabled = ((bool)(resources.GetObject("mJobItemsTreeViewPanel.Enabled")));
			this.mJobItemsTreeViewPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsTreeViewPanel.Font")));
			this.mJobItemsTreeViewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsTreeViewPanel.ImeMode")));
			this.mJobItemsTreeViewPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsTreeViewPanel.Location")));
			this.mJobItemsTreeViewPanel.Name = "mJobItemsTreeViewPanel";
			this.mJobItemsTreeViewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsTreeViewPanel.RightToLeft")));
			this.mJobItemsTreeViewPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsTreeViewPanel.Size")));
			this.mJobItemsTreeViewPanel.TabIndex = ((int)(resources.GetObject("mJobItemsTreeViewPanel.TabIndex")));
			this.mJobItemsTreeViewPanel.Text = resources.GetString("mJobItemsTreeViewPanel.Text");
			this.mToolTip.SetToolTip(this.mJobItemsTreeViewPanel, resources.GetString("mJobItemsTreeViewPanel.ToolTip"));
			this.mJobItemsTreeViewPanel.Visible = ((bool)(resources.GetObject("mJobItemsTreeViewPanel.Visible")));
			// 
			// mJobItemsTreeView
			// 
			this.mJobItemsTreeView.AccessibleDescription = resources.GetString("mJobItemsTreeView.AccessibleDescription");
			this.mJobItemsTreeView.AccessibleName = resources.GetString("mJobItemsTreeView.AccessibleName");
			this.mJobItemsTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsTreeView.Anchor")));
			this.mJobItemsTreeView.BackColor = System.Drawing.SystemColors.Window;
			this.mJobItemsTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobItemsTreeView.BackgroundImage")));
			this.mJobItemsTreeView.CheckBoxes = true;
			this.mJobItemsTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsTreeView.Dock")));
			this.mJobItemsTreeView.Enabled = ((bool)(resources.GetObject("mJobItemsTreeView.Enabled")));
			this.mJobItemsTreeView.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsTreeView.Font")));
			this.mJobItemsTreeView.HideSelection = false;
			this.mJobItemsTreeView.HotTracking = true;
			this.mJobItemsTreeView.ImageIndex = ((int)(resources.GetObject("mJobItemsTreeView.ImageIndex")));
			this.mJobItemsTreeView.ImageList = this.mImageList;
			this.mJobItemsTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsTreeView.ImeMode")));
			this.mJobItemsTreeView.Indent = ((int)(resources.GetObject("mJobItemsTreeView.Indent")));
			this.mJobItemsTreeView.ItemHeight = ((int)(resources.GetObject("mJobItemsTreeView.ItemHeight")));
			this.mJobItemsTreeView.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsTreeView.Location")));
			this.mJobItemsTreeView.Name = "mJobItemsTreeView";
			this.mJobItemsTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsTreeView.RightToLeft")));
			this.mJobItemsTreeView.SelectedImageIndex = ((int)(resources.GetObject("mJobItemsTreeView.SelectedImageIndex")));
			this.mJobItemsTreeView.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsTreeView.Size")));
			this.mJobItemsTreeView.Sorted = true;
			this.mJobItemsTreeView.TabIndex = ((int)(resources.GetObject("mJobItemsTreeView.TabIndex")));
			this.mJobItemsTreeView.Text = resources.GetString("mJobItemsTreeView.Text");
			this.mToolTip.SetToolTip(this.mJobItemsTreeView, resources.GetString("mJobItemsTreeView.ToolTip"));
			this.mJobItemsTreeView.Visible = ((bool)(resources.GetObject("mJobItemsTreeView.Visible")));
			this.mJobItemsTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.mJobItemsTreeView_AfterCheck);
			this.mJobItemsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mJobItemsTreeView_AfterSelect);
			this.mJobItemsTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.mJobItemsTreeView_BeforeExpand);
			// 
			// mJobItemsBottomPanel
			// 
			this.mJobItemsBottomPanel.AccessibleDescription = resources.GetString("mJobItemsBottomPanel.AccessibleDescription");
			this.mJobItemsBottomPanel.AccessibleName = resources.GetString("mJobItemsBottomPanel.AccessibleName");
			this.mJobItemsBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsBottomPanel.Anchor")));
			this.mJobItemsBottomPanel.AutoScroll = ((bool)(resources.GetObject("mJobItemsBottomPanel.AutoScroll")));
			this.mJobItemsBottomPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobItemsBottomPanel.AutoScrollMargin")));
			this.mJobItemsBottomPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobItemsBottomPanel.AutoScrollMinSize")));
			this.mJobItemsBottomPanel.BackColor = System.Drawing.Color.Transparent;
			this.mJobItemsBottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobItemsBottomPanel.BackgroundImage")));
			this.mJobItemsBottomPanel.Controls.Add(this.mShowAllRulesCheckbox);
			this.mJobItemsBottomPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsBottomPanel.Dock")));
			this.mJobItemsBottomPanel.Enabled = ((bool)(resources.GetObject("mJobItemsBottomPanel.Enabled")));
			this.mJobItemsBottomPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsBottomPanel.Font")));
			this.mJobItemsBottomPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsBottomPanel.ImeMode")));
			this.mJobItemsBottomPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsBottomPanel.Location")));
			this.mJobItemsBottomPanel.Name = "mJobItemsBottomPanel";
			this.mJobItemsBottomPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsBottomPanel.RightToLeft")));
			this.mJobItemsBottomPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsBottomPanel.Size")));
			this.mJobItemsBottomPanel.TabIndex = ((int)(resources.GetObject("mJobItemsBottomPanel.TabIndex")));
			this.mJobItemsBottomPanel.Text = resources.GetString("mJobItemsBottomPanel.Text");
			this.mToolTip.SetToolTip(this.mJobItemsBottomPanel, resources.GetString("mJobItemsBottomPanel.ToolTip"));
			this.mJobItemsBottomPanel.Visible = ((bool)(resources.GetObject("mJobItemsBottomPanel.Visible")));
			// 
			// mShowAllRulesCheckbox
			// 
			this.mShowAllRulesCheckbox.AccessibleDescription = resources.GetString("mShowAllRulesCheckbox.AccessibleDescription");
			this.mShowAllRulesCheckbox.AccessibleName = resources.GetString("mShowAllRulesCheckbox.AccessibleName");
			this.mShowAllRulesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mShowAllRulesCheckbox.Anchor")));
			this.mShowAllRulesCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mShowAllRulesCheckbox.Appearance")));
			this.mShowAllRulesCheckbox.BackColor = System.Drawing.Color.Transparent;
			this.mShowAllRulesCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mShowAllRulesCheckbox.BackgroundImage")));
			this.mShowAllRulesCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllRulesCheckbox.CheckAlign")));
			this.mShowAllRulesCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mShowAllRulesCheckbox.Dock")));
			this.mShowAllRulesCheckbox.Enabled = ((bool)(resources.GetObject("mShowAllRulesCheckbox.Enabled")));
			this.mShowAllRulesCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mShowAllRulesCheckbox.FlatStyle")));
			this.mShowAllRulesCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("mShowAllRulesCheckbox.Font")));
			this.mShowAllRulesCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mShowAllRulesCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("mShowAllRulesCheckbox.Image")));
			this.mShowAllRulesCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllRulesCheckbox.ImageAlign")));
			this.mShowAllRulesCheckbox.ImageIndex = ((int)(resources.GetObject("mShowAllRulesCheckbox.ImageIndex")));
			this.mShowAllRulesCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mShowAllRulesCheckbox.ImeMode")));
			this.mShowAllRulesCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("mShowAllRulesCheckbox.Location")));
			this.mShowAllRulesCheckbox.Name = "mShowAllRulesCheckbox";
			this.mShowAllRulesCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mShowAllRulesCheckbox.RightToLeft")));
			this.mShowAllRulesCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("mShowAllRulesCheckbox.Size")));
			this.mShowAllRulesCheckbox.TabIndex = ((int)(resources.GetObject("mShowAllRulesCheckbox.TabIndex")));
			this.mShowAllRulesCheckbox.Text = resources.GetString("mShowAllRulesCheckbox.Text");
			this.mShowAllRulesCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllRulesCheckbox.TextAlign")));
			this.mToolTip.SetToolTip(this.mShowAllRulesCheckbox, resources.GetString("mShowAllRulesCheckbox.ToolTip"));
			this.mShowAllRulesCheckbox.Visible = ((bool)(resources.GetObject("mShowAllRulesCheckbox.Visible")));
			this.mShowAllRulesCheckbox.CheckedChanged += new System.EventHandler(this.mShowAllRulesCheckbox_CheckedChanged);
			// 
			// mJobItemsLabel
			// 
			this.mJobItemsLabel.AccessibleDescription = resources.GetString("mJobItemsLabel.AccessibleDescription");
			this.mJobItemsLabel.AccessibleName = resources.GetString("mJobItemsLabel.AccessibleName");
			this.mJobItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsLabel.Anchor")));
			this.mJobItemsLabel.AutoSize = ((bool)(resources.GetObject("mJobItemsLabel.AutoSize")));
			this.mJobItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.mJobItemsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsLabel.Dock")));
			this.mJobItemsLabel.Enabled = ((bool)(resources.GetObject("mJobItemsLabel.Enabled")));
			this.mJobItemsLabel.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsLabel.Font")));
			this.mJobItemsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mJobItemsLabel.Image = ((System.Drawing.Image)(resources.GetObject("mJobItemsLabel.Image")));
			this.mJobItemsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mJobItemsLabel.ImageAlign")));
			this.mJobItemsLabel.ImageIndex = ((int)(resources.GetObject("mJobItemsLabel.ImageIndex")));
			this.mJobItemsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsLabel.ImeMode")));
			this.mJobItemsLabel.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsLabel.Location")));
			this.mJobItemsLabel.Name = "mJobItemsLabel";
			this.mJobItemsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsLabel.RightToLeft")));
			this.mJobItemsLabel.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsLabel.Size")));
			this.mJobItemsLabel.TabIndex = ((int)(resources.GetObject("mJobItemsLabel.TabIndex")));
			this.mJobItemsLabel.Text = resources.GetString("mJobItemsLabel.Text");
			this.mJobItemsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mJobItemsLabel.TextAlign")));
			this.mToolTip.SetToolTip(this.mJobItemsLabel, resources.GetString("mJobItemsLabel.ToolTip"));
			this.mJobItemsLabel.Visible = ((bool)(resources.GetObject("mJobItemsLabel.Visible")));
			// 
			// mJobItemsLabelPanel
			// 
			this.mJobItemsLabelPanel.AccessibleDescription = resources.GetString("mJobItemsLabelPanel.AccessibleDescription");
			this.mJobItemsLabelPanel.AccessibleName = resources.GetString("mJobItemsLabelPanel.AccessibleName");
			this.mJobItemsLabelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mJobItemsLabelPanel.Anchor")));
			this.mJobItemsLabelPanel.AutoScroll = ((bool)(resources.GetObject("mJobItemsLabelPanel.AutoScroll")));
			this.mJobItemsLabelPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mJobItemsLabelPanel.AutoScrollMargin")));
			this.mJobItemsLabelPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mJobItemsLabelPanel.AutoScrollMinSize")));
			this.mJobItemsLabelPanel.BackColor = System.Drawing.Color.Transparent;
			this.mJobItemsLabelPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mJobItemsLabelPanel.BackgroundImage")));
			this.mJobItemsLabelPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mJobItemsLabelPanel.Dock")));
			this.mJobItemsLabelPanel.Enabled = ((bool)(resources.GetObject("mJobItemsLabelPanel.Enabled")));
			this.mJobItemsLabelPanel.Font = ((System.Drawing.Font)(resources.GetObject("mJobItemsLabelPanel.Font")));
			this.mJobItemsLabelPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mJobItemsLabelPanel.ImeMode")));
			this.mJobItemsLabelPanel.Location = ((System.Drawing.Point)(resources.GetObject("mJobItemsLabelPanel.Location")));
			this.mJobItemsLabelPanel.Name = "mJobItemsLabelPanel";
			this.mJobItemsLabelPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mJobItemsLabelPanel.RightToLeft")));
			this.mJobItemsLabelPanel.Size = ((System.Drawing.Size)(resources.GetObject("mJobItemsLabelPanel.Size")));
			this.mJobItemsLabelPanel.TabIndex = ((int)(resources.GetObject("mJobItemsLabelPanel.TabIndex")));
			this.mJobItemsLabelPanel.Text = resources.GetString("mJobItemsLabelPanel.Text");
			this.mToolTip.SetToolTip(this.mJobItemsLabelPanel, resources.GetString("mJobItemsLabelPanel.ToolTip"));
			this.mJobItemsLabelPanel.Visible = ((bool)(resources.GetObject("mJobItemsLabelPanel.Visible")));
			// 
			// mFileListViewPanel
			// 
			this.mFileListViewPanel.AccessibleDescription = resources.GetString("mFileListViewPanel.AccessibleDescription");
			this.mFileListViewPanel.AccessibleName = resources.GetString("mFileListViewPanel.AccessibleName");
			this.mFileListViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFileListViewPanel.Anchor")));
			this.mFileListViewPanel.AutoScroll = ((bool)(resources.GetObject("mFileListViewPanel.AutoScroll")));
			this.mFileListViewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mFileListViewPanel.AutoScrollMargin")));
			this.mFileListViewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mFileListViewPanel.AutoScrollMinSize")));
			this.mFileListViewPanel.BackColor = System.Drawing.Color.Transparent;
			this.mFileListViewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFileListViewPanel.BackgroundImage")));
			this.mFileListViewPanel.Controls.Add(this.mFileListView);
			this.mFileListViewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFileListViewPanel.Dock")));
			this.mFileListViewPanel.Enabled = ((bool)(resources.GetObject("mFileListViewPanel.Enabled")));
			this.mFileListViewPanel.Font = ((System.Drawing.Font)(resources.GetObject("mFileListViewPanel.Font")));
			this.mFileListViewPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mFileListViewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFileListViewPanel.ImeMode")));
			this.mFileListViewPanel.Location = ((System.Drawing.Point)(resources.GetObject("mFileListViewPanel.Location")));
			this.mFileListViewPanel.Name = "mFileListViewPanel";
			this.mFileListViewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFileListViewPanel.RightToLeft")));
			this.mFileListViewPanel.Size = ((System.Drawing.Size)(resources.GetObject("mFileListViewPanel.Size")));
			this.mFileListViewPanel.TabIndex = ((int)(resources.GetObject("mFileListViewPanel.TabIndex")));
			this.mFileListViewPanel.Text = resources.GetString("mFileListViewPanel.Text");
			this.mToolTip.SetToolTip(this.mFileListViewPanel, resources.GetString("mFileListViewPanel.ToolTip"));
			this.mFileListViewPanel.Visible = ((bool)(resources.GetObject("mFileListViewPanel.Visible")));
			// 
			// mFileListView
			// 
			this.mFileListView.AccessibleDescription = resources.GetString("mFileListView.AccessibleDescription");
			this.mFileListView.AccessibleName = resources.GetString("mFileListView.AccessibleName");
			this.mFileListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mFileListView.Alignment")));
			this.mFileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFileListView.Anchor")));
			this.mFileListView.AutoArrange = false;
			this.mFileListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFileListView.BackgroundImage")));
			this.mFileListView.CheckBoxes = true;
			this.mFileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.mNameColumn,
																							 this.mVersionColumn,
																							 this.mLocationColumn,
																							 this.mSizeColumn,
																							 this.mLastModifiedColumn});
			this.mFileListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFileListView.Dock")));
			this.mFileListView.Enabled = ((bool)(resources.GetObject("mFileListView.Enabled")));
			this.mFileListView.Font = ((System.Drawing.Font)(resources.GetObject("mFileListView.Font")));
			this.mFileListView.FullRowSelect = true;
			this.mFileListView.HideSelection = false;
			this.mFileListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFileListView.ImeMode")));
			this.mFileListView.LabelWrap = ((bool)(resources.GetObject("mFileListView.LabelWrap")));
			this.mFileListView.Location = ((System.Drawing.Point)(resources.GetObject("mFileListView.Location")));
			this.mFileListView.MultiSelect = false;
			this.mFileListView.Name = "mFileListView";
			this.mFileListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFileListView.RightToLeft")));
			this.mFileListView.Size = ((System.Drawing.Size)(resources.GetObject("mFileListView.Size")));
			this.mFileListView.SmallImageList = this.mImageList;
			this.mFileListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.mFileListView.TabIndex = ((int)(resources.GetObject("mFileListView.TabIndex")));
			this.mFileListView.Text = resources.GetString("mFileListView.Text");
			this.mToolTip.SetToolTip(this.mFileListView, resources.GetString("mFileListView.ToolTip"));
			this.mFileListView.View = System.Windows.Forms.View.Details;
			this.mFileListView.Visible = ((bool)(resources.GetObject("mFileListView.Visible")));
			this.mFileListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mFileListView_MouseDown);
			this.mFileListView.DoubleClick += new System.EventHandler(this.mFileListView_DoubleClick);
            this.mFileListView.ItemHover += new Tanagra.Utility.ListViewItemHover.ItemHoverEventHandler(this.mFileListView_ItemHover);
			this.mFileListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mFileListView_ColumnClick);
			this.mFileListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mFileListView_ItemCheck);
			// 
			// mNameColumn
			// 
			this.mNameColumn.Text = resources.GetString("mNameColumn.Text");
			this.mNameColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mNameColumn.TextAlign")));
			this.mNameColumn.Width = ((int)(resources.GetObject("mNameColumn.Width")));
			// 
			// mVersionColumn
			// 
			this.mVersionColumn.Text = resources.GetString("mVersionColumn.Text");
			this.mVersionColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mVersionColumn.TextAlign")));
			this.mVersionColumn.Width = ((int)(resources.GetObject("mVersionColumn.Width")));
			// 
			// mLocationColumn
			// 
			this.mLocationColumn.Text = resources.GetString("mLocationColumn.Text");
			this.mLocationColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mLocationColumn.TextAlign")));
			this.mLocationColumn.Width = ((int)(resources.GetObject("mLocationColumn.Width")));
			// 
			// mSizeColumn
			// 
			this.mSizeColumn.Text = resources.GetString("mSizeColumn.Text");
			this.mSizeColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mSizeColumn.TextAlign")));
			this.mSizeColumn.Width = ((int)(resources.GetObject("mSizeColumn.Width")));
			// 
			// mLastModifiedColumn
			// 
			this.mLastModifiedColumn.Text = resources.GetString("mLastModifiedColumn.Text");
			this.mLastModifiedColumn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mLastModifiedColumn.TextAlign")));
			this.mLastModifiedColumn.Width = ((int)(resources.GetObject("mLastModifiedColumn.Width")));
			// 
			// mRightMostPanel
			// 
			this.mRightMostPanel.AccessibleDescription = resources.GetString("mRightMostPanel.AccessibleDescription");
			this.mRightMostPanel.AccessibleName = resources.GetString("mRightMostPanel.AccessibleName");
			this.mRightMostPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRightMostPanel.Anchor")));
			this.mRightMostPanel.AutoScroll = ((bool)(resources.GetObject("mRightMostPanel.AutoScroll")));
			this.mRightMostPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mRightMostPanel.AutoScrollMargin")));
			this.mRightMostPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mRightMostPanel.AutoScrollMinSize")));
			this.mRightMostPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.mRightMostPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRightMostPanel.BackgroundImage")));
			this.mRightMostPanel.Controls.Add(this.mFileListViewPanel);
			this.mRightMostPanel.Controls.Add(this.mSelectPanel);
			this.mRightMostPanel.Controls.Add(this.mBottomPanel);
			this.mRightMostPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRightMostPanel.Dock")));
			this.mRightMostPanel.Enabled = ((bool)(resources.GetObject("mRightMostPanel.Enabled")));
			this.mRightMostPanel.Font = ((System.Drawing.Font)(resources.GetObject("mRightMostPanel.Font")));
			this.mRightMostPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mRightMostPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRightMostPanel.ImeMode")));
			this.mRightMostPanel.Location = ((System.Drawing.Point)(resources.GetObject("mRightMostPanel.Location")));
			this.mRightMostPanel.Name = "mRightMostPanel";
			this.mRightMostPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRightMostPanel.RightToLeft")));
			this.mRightMostPanel.Size = ((System.Drawing.Size)(resources.GetObject("mRightMostPanel.Size")));
			this.mRightMostPanel.TabIndex = ((int)(resources.GetObject("mRightMostPanel.TabIndex")));
			this.mRightMostPanel.Text = resources.GetString("mRightMostPanel.Text");
			this.mToolTip.SetToolTip(this.mRightMostPanel, resources.GetString("mRightMostPanel.ToolTip"));
			this.mRightMostPanel.Visible = ((bool)(resources.GetObject("mRightMostPanel.Visible")));
			// 
			// mSelectPanel
			// 
			this.mSelectPanel.AccessibleDescription = resources.GetString("mSelectPanel.AccessibleDescription");
			this.mSelectPanel.AccessibleName = resources.GetString("mSelectPanel.AccessibleName");
			this.mSelectPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSelectPanel.Anchor")));
			this.mSelectPanel.AutoScroll = ((bool)(resources.GetObject("mSelectPanel.AutoScroll")));
			this.mSelectPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mSelectPanel.AutoScrollMargin")));
			this.mSelectPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mSelectPanel.AutoScrollMinSize")));
			this.mSelectPanel.BackColor = System.Drawing.Color.Transparent;
			this.mSelectPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSelectPanel.BackgroundImage")));
			this.mSelectPanel.Controls.Add(this.mShowAllVersionsCheckbox);
			this.mSelectPanel.Controls.Add(this.mShowDeletedFilesCheckbox);
			this.mSelectPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSelectPanel.Dock")));
			this.mSelectPanel.Enabled = ((bool)(resources.GetObject("mSelectPanel.Enabled")));
			this.mSelectPanel.Font = ((System.Drawing.Font)(resources.GetObject("mSelectPanel.Font")));
			this.mSelectPanel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mSelectPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSelectPanel.ImeMode")));
			this.mSelectPanel.Location = ((System.Drawing.Point)(resources.GetObject("mSelectPanel.Location")));
			this.mSelectPanel.Name = "mSelectPanel";
			this.mSelectPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSelectPanel.RightToLeft")));
			this.mSelectPanel.Size = ((System.Drawing.Size)(resources.GetObject("mSelectPanel.Size")));
			this.mSelectPanel.TabIndex = ((int)(resources.GetObject("mSelectPanel.TabIndex")));
			this.mSelectPanel.Text = resources.GetString("mSelectPanel.Text");
			this.mToolTip.SetToolTip(this.mSelectPanel, resources.GetString("mSelectPanel.ToolTip"));
			this.mSelectPanel.Visible = ((bool)(resources.GetObject("mSelectPanel.Visible")));
			// 
			// mShowAllVersionsCheckbox
			// 
			this.mShowAllVersionsCheckbox.AccessibleDescription = resources.GetString("mShowAllVersionsCheckbox.AccessibleDescription");
			this.mShowAllVersionsCheckbox.AccessibleName = resources.GetString("mShowAllVersionsCheckbox.AccessibleName");
			this.mShowAllVersionsCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mShowAllVersionsCheckbox.Anchor")));
			this.mShowAllVersionsCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mShowAllVersionsCheckbox.Appearance")));
			this.mShowAllVersionsCheckbox.BackColor = System.Drawing.Color.Transparent;
			this.mShowAllVersionsCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mShowAllVersionsCheckbox.BackgroundImage")));
			this.mShowAllVersionsCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllVersionsCheckbox.CheckAlign")));
			this.mShowAllVersionsCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mShowAllVersionsCheckbox.Dock")));
			this.mShowAllVersionsCheckbox.Enabled = ((bool)(resources.GetObject("mShowAllVersionsCheckbox.Enabled")));
			this.mShowAllVersionsCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mShowAllVersionsCheckbox.FlatStyle")));
			this.mShowAllVersionsCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("mShowAllVersionsCheckbox.Font")));
			this.mShowAllVersionsCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mShowAllVersionsCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("mShowAllVersionsCheckbox.Image")));
			this.mShowAllVersionsCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllVersionsCheckbox.ImageAlign")));
			this.mShowAllVersionsCheckbox.ImageIndex = ((int)(resources.GetObject("mShowAllVersionsCheckbox.ImageIndex")));
			this.mShowAllVersionsCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mShowAllVersionsCheckbox.ImeMode")));
			this.mShowAllVersionsCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("mShowAllVersionsCheckbox.Location")));
			this.mShowAllVersionsCheckbox.Name = "mShowAllVersionsCheckbox";
			this.mShowAllVersionsCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mShowAllVersionsCheckbox.RightToLeft")));
			this.mShowAllVersionsCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("mShowAllVersionsCheckbox.Size")));
			this.mShowAllVersionsCheckbox.TabIndex = ((int)(resources.GetObject("mShowAllVersionsCheckbox.TabIndex")));
			this.mShowAllVersionsCheckbox.Text = resources.GetString("mShowAllVersionsCheckbox.Text");
			this.mShowAllVersionsCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowAllVersionsCheckbox.TextAlign")));
			this.mToolTip.SetToolTip(this.mShowAllVersionsCheckbox, resources.GetString("mShowAllVersionsCheckbox.ToolTip"));
			this.mShowAllVersionsCheckbox.Visible = ((bool)(resources.GetObject("mShowAllVersionsCheckbox.Visible")));
			this.mShowAllVersionsCheckbox.CheckedChanged += new System.EventHandler(this.mShowAllVersionsCheckbox_CheckedChanged);
			// 
			// mShowDeletedFilesCheckbox
			// 
			this.mShowDeletedFilesCheckbox.AccessibleDescription = resources.GetString("mShowDeletedFilesCheckbox.AccessibleDescription");
			this.mShowDeletedFilesCheckbox.AccessibleName = resources.GetString("mShowDeletedFilesCheckbox.AccessibleName");
			this.mShowDeletedFilesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mShowDeletedFilesCheckbox.Anchor")));
			this.mShowDeletedFilesCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mShowDeletedFilesCheckbox.Appearance")));
			this.mShowDeletedFilesCheckbox.BackColor = System.Drawing.Color.Transparent;
			this.mShowDeletedFilesCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mShowDeletedFilesCheckbox.BackgroundImage")));
			this.mShowDeletedFilesCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowDeletedFilesCheckbox.CheckAlign")));
			this.mShowDeletedFilesCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mShowDeletedFilesCheckbox.Dock")));
			this.mShowDeletedFilesCheckbox.Enabled = ((bool)(resources.GetObject("mShowDeletedFilesCheckbox.Enabled")));
			this.mShowDeletedFilesCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mShowDeletedFilesCheckbox.FlatStyle")));
			this.mShowDeletedFilesCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("mShowDeletedFilesCheckbox.Font")));
			this.mShowDeletedFilesCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mShowDeletedFilesCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("mShowDeletedFilesCheckbox.Image")));
			this.mShowDeletedFilesCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowDeletedFilesCheckbox.ImageAlign")));
			this.mShowDeletedFilesCheckbox.ImageIndex = ((int)(resources.GetObject("mShowDeletedFilesCheckbox.ImageIndex")));
			this.mShowDeletedFilesCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mShowDeletedFilesCheckbox.ImeMode")));
			this.mShowDeletedFilesCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("mShowDeletedFilesCheckbox.Location")));
			this.mShowDeletedFilesCheckbox.Name = "mShowDeletedFilesCheckbox";
			this.mShowDeletedFilesCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mShowDeletedFilesCheckbox.RightToLeft")));
			this.mShowDeletedFilesCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("mShowDeletedFilesCheckbox.Size")));
			this.mShowDeletedFilesCheckbox.TabIndex = ((int)(resources.GetObject("mShowDeletedFilesCheckbox.TabIndex")));
			this.mShowDeletedFilesCheckbox.Text = resources.GetString("mShowDeletedFilesCheckbox.Text");
			this.mShowDeletedFilesCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mShowDeletedFilesCheckbox.TextAlign")));
			this.mToolTip.SetToolTip(this.mShowDeletedFilesCheckbox, resources.GetString("mShowDeletedFilesCheckbox.ToolTip"));
			this.mShowDeletedFilesCheckbox.Visible = ((bool)(resources.GetObject("mShowDeletedFilesCheckbox.Visible")));
			this.mShowDeletedFilesCheckbox.CheckedChanged += new System.EventHandler(this.mShowDeletedFilesCheckbox_CheckedChanged);
			// 
			// mBottomPanel
			// 
			this.mBottomPanel.AccessibleDescription = resources.GetString("mBottomPanel.AccessibleDescription");
			this.mBottomPanel.AccessibleName = resources.GetString("mBottomPanel.AccessibleName");
			this.mBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBottomPanel.Anchor")));
			this.mBottomPanel.AutoScroll = ((bool)(resources.GetObject("mBottomPanel.AutoScroll")));
			this.mBottomPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.AutoScrollMargin")));
			this.mBottomPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.AutoScrollMinSize")));
			this.mBottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBottomPanel.BackgroundImage")));
			this.mBottomPanel.Controls.Add(this.mSelectNoneLinkLabel);
			this.mBottomPanel.Controls.Add(this.mSelectAllLinkLabel);
			this.mBottomPanel.Controls.Add(this.mCloseSearchBtn);
			this.mBottomPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBottomPanel.Dock")));
			this.mBottomPanel.Enabled = ((bool)(resources.GetObject("mBottomPanel.Enabled")));
			this.mBottomPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBottomPanel.Font")));
			this.mBottomPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBottomPanel.ImeMode")));
			this.mBottomPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBottomPanel.Location")));
			this.mBottomPanel.Name = "mBottomPanel";
			this.mBottomPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBottomPanel.RightToLeft")));
			this.mBottomPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.Size")));
			this.mBottomPanel.TabIndex = ((int)(resources.GetObject("mBottomPanel.TabIndex")));
			this.mBottomPanel.Text = resources.GetString("mBottomPanel.Text");
			this.mToolTip.SetToolTip(this.mBottomPanel, resources.GetString("mBottomPanel.ToolTip"));
			this.mBottomPanel.Visible = ((bool)(resources.GetObject("mBottomPanel.Visible")));
			// 
			// mSelectNoneLinkLabel
			// 
			this.mSelectNoneLinkLabel.AccessibleDescription = resources.GetString("mSelectNoneLinkLabel.AccessibleDescription");
			this.mSelectNoneLinkLabel.AccessibleName = resources.GetString("mSelectNoneLinkLabel.AccessibleName");
			this.mSelectNoneLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSelectNoneLinkLabel.Anchor")));
			this.mSelectNoneLinkLabel.AutoSize = ((bool)(resources.GetObject("mSelectNoneLinkLabel.AutoSize")));
			this.mSelectNoneLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.mSelectNoneLinkLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSelectNoneLinkLabel.Dock")));
			this.mSelectNoneLinkLabel.Enabled = ((bool)(resources.GetObject("mSelectNoneLinkLabel.Enabled")));
			this.mSelectNoneLinkLabel.Font = ((System.Drawing.Font)(resources.GetObject("mSelectNoneLinkLabel.Font")));
			this.mSelectNoneLinkLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mSelectNoneLinkLabel.Image = ((System.Drawing.Image)(resources.GetObject("mSelectNoneLinkLabel.Image")));
			this.mSelectNoneLinkLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSelectNoneLinkLabel.ImageAlign")));
			this.mSelectNoneLinkLabel.ImageIndex = ((int)(resources.GetObject("mSelectNoneLinkLabel.ImageIndex")));
			this.mSelectNoneLinkLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSelectNoneLinkLabel.ImeMode")));
			this.mSelectNoneLinkLabel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("mSelectNoneLinkLabel.LinkArea")));
			this.mSelectNoneLinkLabel.Location = ((System.Drawing.Point)(resources.GetObject("mSelectNoneLinkLabel.Location")));
			this.mSelectNoneLinkLabel.Name = "mSelectNoneLinkLabel";
			this.mSelectNoneLinkLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSelectNoneLinkLabel.RightToLeft")));
			this.mSelectNoneLinkLabel.Size = ((System.Drawing.Size)(resources.GetObject("mSelectNoneLinkLabel.Size")));
			this.mSelectNoneLinkLabel.TabIndex = ((int)(resources.GetObject("mSelectNoneLinkLabel.TabIndex")));
			this.mSelectNoneLinkLabel.TabStop = true;
			this.mSelectNoneLinkLabel.Text = resources.GetString("mSelectNoneLinkLabel.Text");
			this.mSelectNoneLinkLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSelectNoneLinkLabel.TextAlign")));
			this.mToolTip.SetToolTip(this.mSelectNoneLinkLabel, resources.GetString("mSelectNoneLinkLabel.ToolTip"));
			this.mSelectNoneLinkLabel.Visible = ((bool)(resources.GetObject("mSelectNoneLinkLabel.Visible")));
			this.mSelectNoneLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSelectNoneLinkLabel_LinkClicked);
			// 
			// mSelectAllLinkLabel
			// 
			this.mSelectAllLinkLabel.AccessibleDescription = resources.GetString("mSelectAllLinkLabel.AccessibleDescription");
			this.mSelectAllLinkLabel.AccessibleName = resources.GetString("mSelectAllLinkLabel.AccessibleName");
			this.mSelectAllLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSelectAllLinkLabel.Anchor")));
			this.mSelectAllLinkLabel.AutoSize = ((bool)(resources.GetObject("mSelectAllLinkLabel.AutoSize")));
			this.mSelectAllLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.mSelectAllLinkLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSelectAllLinkLabel.Dock")));
			this.mSelectAllLinkLabel.Enabled = ((bool)(resources.GetObject("mSelectAllLinkLabel.Enabled")));
			this.mSelectAllLinkLabel.Font = ((System.Drawing.Font)(resources.GetObject("mSelectAllLinkLabel.Font")));
			this.mSelectAllLinkLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mSelectAllLinkLabel.Image = ((System.Drawing.Image)(resources.GetObject("mSelectAllLinkLabel.Image")));
			this.mSelectAllLinkLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSelectAllLinkLabel.ImageAlign")));
			this.mSelectAllLinkLabel.ImageIndex = ((int)(resources.GetObject("mSelectAllLinkLabel.ImageIndex")));
			this.mSelectAllLinkLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSelectAllLinkLabel.ImeMode")));
			this.mSelectAllLinkLabel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("mSelectAllLinkLabel.LinkArea")));
			this.mSelectAllLinkLabel.Location = ((System.Drawing.Point)(resources.GetObject("mSelectAllLinkLabel.Location")));
			this.mSelectAllLinkLabel.Name = "mSelectAllLinkLabel";
			this.mSelectAllLinkLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSelectAllLinkLabel.RightToLeft")));
			this.mSelectAllLinkLabel.Size = ((System.Drawing.Size)(resources.GetObject("mSelectAllLinkLabel.Size")));
			this.mSelectAllLinkLabel.TabIndex = ((int)(resources.GetObject("mSelectAllLinkLabel.TabIndex")));
			this.mSelectAllLinkLabel.TabStop = true;
			this.mSelectAllLinkLabel.Text = resources.GetString("mSelectAllLinkLabel.Text");
			this.mSelectAllLinkLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSelectAllLinkLabel.TextAlign")));
			this.mToolTip.SetToolTip(this.mSelectAllLinkLabel, resources.GetString("mSelectAllLinkLabel.ToolTip"));
			this.mSelectAllLinkLabel.Visible = ((bool)(resources.GetObject("mSelectAllLinkLabel.Visible")));
			this.mSelectAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSelectAllLinkLabel_LinkClicked);
			// 
			// mCloseSearchBtn
			// 
			this.mCloseSearchBtn.AccessibleDescription = resources.GetString("mCloseSearchBtn.AccessibleDescription");
			this.mCloseSearchBtn.AccessibleName = resources.GetString("mCloseSearchBtn.AccessibleName");
			this.mCloseSearchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCloseSearchBtn.Anchor")));
			this.mCloseSearchBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCloseSearchBtn.BackgroundImage")));
			this.mCloseSearchBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCloseSearchBtn.Dock")));
			this.mCloseSearchBtn.Enabled = ((bool)(resources.GetObject("mCloseSearchBtn.Enabled")));
			this.mCloseSearchBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCloseSearchBtn.FlatStyle")));
			this.mCloseSearchBtn.Font = ((System.Drawing.Font)(resources.GetObject("mCloseSearchBtn.Font")));
			this.mCloseSearchBtn.Image = ((System.Drawing.Image)(resources.GetObject("mCloseSearchBtn.Image")));
			this.mCloseSearchBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCloseSearchBtn.ImageAlign")));
			this.mCloseSearchBtn.ImageIndex = ((int)(resources.GetObject("mCloseSearchBtn.ImageIndex")));
			this.mCloseSearchBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCloseSearchBtn.ImeMode")));
			this.mCloseSearchBtn.Location = ((System.Drawing.Point)(resources.GetObject("mCloseSearchBtn.Location")));
			this.mCloseSearchBtn.Name = "mCloseSearchBtn";
			this.mCloseSearchBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCloseSearchBtn.RightToLeft")));
			this.mCloseSearchBtn.Size = ((System.Drawing.Size)(resources.GetObject("mCloseSearchBtn.Size")));
			this.mCloseSearchBtn.TabIndex = ((int)(resources.GetObject("mCloseSearchBtn.TabIndex")));
			this.mCloseSearchBtn.Text = resources.GetString("mCloseSearchBtn.Text");
			this.mCloseSearchBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCloseSearchBtn.TextAlign")));
			this.mToolTip.SetToolTip(this.mCloseSearchBtn, resources.GetString("mCloseSearchBtn.ToolTip"));
			this.mCloseSearchBtn.Visible = ((bool)(resources.GetObject("mCloseSearchBtn.Visible")));
			this.mCloseSearchBtn.Click += new System.EventHandler(this.mCloseSearchBtn_Click);
			// 
			// mToolTip
			// 
			this.mToolTip.AutoPopDelay = 5000;
			this.mToolTip.InitialDelay = 1000;
			this.mToolTip.ReshowDelay = 500;
			// 
			// mSplitter
			// 
			this.mSplitter.AccessibleDescription = resources.GetString("mSplitter.AccessibleDescription");
			this.mSplitter.AccessibleName = resources.GetString("mSplitter.AccessibleName");
			this.mSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSplitter.Anchor")));
			this.mSplitter.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.mSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSplitter.BackgroundImage")));
			this.mSplitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSplitter.Dock")));
			this.mSplitter.Enabled = ((bool)(resources.GetObject("mSplitter.Enabled")));
			this.mSplitter.Font = ((System.Drawing.Font)(resources.GetObject("mSplitter.Font")));
			this.mSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSplitter.ImeMode")));
			this.mSplitter.Location = ((System.Drawing.Point)(resources.GetObject("mSplitter.Location")));
			this.mSplitter.MinExtra = ((int)(resources.GetObject("mSplitter.MinExtra")));
			this.mSplitter.MinSize = ((int)(resources.GetObject("mSplitter.MinSize")));
			this.mSplitter.Name = "mSplitter";
			this.mSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSplitter.RightToLeft")));
			this.mSplitter.Size = ((System.Drawing.Size)(resources.GetObject("mSplitter.Size")));
			this.mSplitter.TabIndex = ((int)(resources.GetObject("mSplitter.TabIndex")));
			this.mSplitter.TabStop = false;
			this.mToolTip.SetToolTip(this.mSplitter, resources.GetString("mSplitter.ToolTip"));
			this.mSplitter.Visible = ((bool)(resources.GetObject("mSplitter.Visible")));
			// 
			// RestoreSelection4
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.mSplitter);
			this.Controls.Add(this.mRightMostPanel);
			this.Controls.Add(this.mJobItemsPanel);
			this.Controls.Add(this.mJobListPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RestoreSelection4";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Text = resources.GetString("$this.Text");
			this.mToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Resize += new System.EventHandler(this.mFileListView_Resize);
			this.Load += new System.EventHandler(this.RestoreSelection_Load);
			this.PageLeave += new Microsoft.Windows.Forms.Navigation.PageEventHandler(this.RestoreSelection_PageLeave);
			this.PageEnter += new Microsoft.Windows.Forms.Navigation.PageEventHandler(this.RestoreSelection_PageEnter);
			this.mJobListPanel.ResumeLayout(false);
			this.mSearchRestorePanel.ResumeLayout(false);
			this.mRestoreDestinationGroup.ResumeLayout(false);
			this.mSearchGroup.ResumeLayout(false);
			this.mJobItemsPanel.ResumeLayout(false);
			this.mJobItemsTreeViewPanel.ResumeLayout(false);
			this.mJobItemsBottomPanel.ResumeLayout(false);
			this.mFileListViewPanel.ResumeLayout(false);
			this.mRightMostPanel.ResumeLayout(false);
			this.mSelectPanel.ResumeLayout(false);
			this.mBottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
