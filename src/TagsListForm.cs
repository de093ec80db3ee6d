/*
 * Lets the user pick tags to search backup files by, and shows a live preview of the files those
 * tags match. On load it gathers the distinct tags of enabled processing rules into mTagHt and
 * queues each one onto the checkbox list through BeginInvoke. Each check or uncheck looks up the
 * files tagged with that tag and keeps only those the backup provider reports as existing. For
 * each such file it adjusts a count of checked tags in mThumbnailHT. A file gains a 32x32
 * thumbnail and a place in mMatchedFiles when that count reaches one, and loses both when it falls
 * to zero. Search closes the dialog with OK only while at least one tag is checked, after which
 * the caller reads MatchedFiles.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Tanagra.DataClad.Providers;
using Tanagra.Utility;

namespace Restore
{
    /// <summary>
    /// Displays a list of tags found on processing rules from which one or more tags will be chosen to filter backup files.
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
	[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
	public class TagsListForm : System.Windows.Forms.Form
	{
        #region Private Variables

		private Tanagra.Utility.ListViewNF mTagsListView;
		private System.Windows.Forms.ColumnHeader mTagColumn;
		private System.Windows.Forms.Label mSelectTagsLabel;
		private System.Windows.Forms.FlowLayoutPanel mThumbnailFlowLayoutPanel;
		private System.Windows.Forms.GroupBox mThumbnailGroupBox;
		private System.Windows.Forms.Button mSearchButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.LinkLabel mSelectNoneLinkLabel;
		private System.Windows.Forms.LinkLabel mSelectAllLinkLabel;
        private System.Windows.Forms.PictureBox mLogoPic;
        private System.Windows.Forms.Label mDescriptionLabel;
        private ToolTip thumbnailToolTip;
        private ImageList mImageList;
        private Label mNoThumbnailsLabel; 
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Localized form strings
        /// </summary>
        private System.Resources.ResourceManager resourcesFormStrings = 
            new System.Resources.ResourceManager("Restore.FormStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Restore provider
        /// </summary>
        private IBackupProvider mProvider;

        /// <summary>
        /// Processing rules which contains the tags associated with files in the archive
        /// </summary>
        private DataRow[] mRuleRows;

        /// <summary>
        /// List of unique tags in the archive and whether they are selected or not
        /// </summary>
        private Hashtable mTagHt = new Hashtable();

        /// <summary>
        /// List of unique files in the archive to be displayed as thumbnails
        /// </summary>
        private Hashtable mThumbnailHT = new Hashtable();

        /// <summary>
        /// Count of number of unique files currently being rendered as thumbnails
        /// </summary>
        private int mCurrentPreviewCount = 0;
       
        /// <summary>
        /// List of all backup files for chosen tags
        /// </summary>
        private ArrayList mBackupFiles = new ArrayList();

        /// <summary>
        /// List of matched backup files
        /// </summary>
        private ArrayList mMatchedFiles = new ArrayList();

        /// <summary>
        /// Delegate definition for calling PaintMessageTag asynchronously
        /// </summary>
        /// <param name="tag"></param>
        private delegate void PaintMessageTag(string tag);
        private PaintMessageTag addTagToList = null;

        #endregion Private Variables

        #region Constructors

        public TagsListForm(IBackupProvider provider, DataRow[] ruleRows)
		{
            // DoBranding styles controls that InitializeComponent creates, so these two calls must
            // stay in this order.
            InitializeComponent();
            DoBranding();

            mProvider = provider;
            mRuleRows = ruleRows;
            // PopulateTagsList passes this delegate to BeginInvoke for each tag, which queues
            // AddTagToList on the thread that owns the list view.
            addTagToList = new PaintMessageTag(AddTagToList); // Init delegate to add tags to list view
        }

        #endregion Constructors

        #region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components holds the image list and tooltip built in InitializeComponent; child
            // controls are disposed through the form's Controls collection by base.Dispose.
            if (disposing && (components != null) )
			{
				components.Dispose();
			}
			
            base.Dispose( disposing );
        }
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagsListForm));
            this.mTagsListView = new Tanagra.Utility.ListViewNF();
            this.mTagColumn = new System.Windows.Forms.ColumnHeader();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mSelectTagsLabel = new System.Windows.Forms.Label();
            this.mThumbnailFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mThumbnailGroupBox = new System.Windows.Forms.GroupBox();
            this.mNoThumbnailsLabel = new System.Windows.Forms.Label();
            this.mSearchButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mSelectNoneLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mSelectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mLogoPic = new System.Windows.Forms.PictureBox();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.thumbnailToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mThumbnailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLogoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // mTagsListView
            // 
            this.mTagsListView.CheckBoxes = true;
            this.mTagsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mTagColumn});
            this.mTagsListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.mTagsListView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mTagsListView.FullRowSelect = true;
            this.mTagsListView.GridLines = true;
            this.mTagsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mTagsListView.Location = new System.Drawing.Point(90, 119);
            this.mTagsListView.MultiSelect = false;
            this.mTagsListView.Name = "mTagsListView";
            this.mTagsListView.Size = new System.Drawing.Size(203, 222);
            this.mTagsListView.SmallImageList = this.mImageList;
            this.mTagsListView.TabIndex = 42;
            this.mTagsListView.UseCompatibleStateImageBehavior = false;
            this.mTagsListView.View = System.Windows.Forms.View.Details;
            this.mTagsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.mTagsListView_ItemChecked);
            this.mTagsListView.SelectedIndexChanged += new System.EventHandler(this.mTagsListView_SelectedIndexChanged);
            // 
            // mTagColumn
            // 
            this.mTagColumn.Width = 198;
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mImageList.Images.SetKeyName(0, "tag_blue.png");
            // 
            // mSelectTagsLabel
            // 
            this.mSelectTagsLabel.BackColor = System.Drawing.Color.Transparent;
            this.mSelectTagsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSelectTagsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSelectTagsLabel.Location = new System.Drawing.Point(90, 93);
            this.mSelectTagsLabel.Name = "mSelectTagsLabel";
            this.mSelectTagsLabel.Size = new System.Drawing.Size(206, 23);
            this.mSelectTagsLabel.TabIndex = 43;
            this.mSelectTagsLabel.Text = "Select tags to search:";
            this.mSelectTagsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mThumbnailFlowLayoutPanel
            // 
            this.mThumbnailFlowLayoutPanel.AutoScroll = true;
            this.mThumbnailFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mThumbnailFlowLayoutPanel.Location = new System.Drawing.Point(6, 20);
            this.mThumbnailFlowLayoutPanel.Name = "mThumbnailFlowLayoutPanel";
            this.mThumbnailFlowLayoutPanel.Size = new System.Drawing.Size(238, 193);
            this.mThumbnailFlowLayoutPanel.TabIndex = 44;
            // 
            // mThumbnailGroupBox
            // 
            this.mThumbnailGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mThumbnailGroupBox.Controls.Add(this.mNoThumbnailsLabel);
            this.mThumbnailGroupBox.Controls.Add(this.mThumbnailFlowLayoutPanel);
            this.mThumbnailGroupBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.mThumbnailGroupBox.ForeColor = System.Drawing.Color.Black;
            this.mThumbnailGroupBox.Location = new System.Drawing.Point(318, 113);
            this.mThumbnailGroupBox.Name = "mThumbnailGroupBox";
            this.mThumbnailGroupBox.Size = new System.Drawing.Size(250, 228);
            this.mThumbnailGroupBox.TabIndex = 45;
            this.mThumbnailGroupBox.TabStop = false;
            this.mThumbnailGroupBox.Text = "Preview";
            // 
            // mNoThumbnailsLabel
            // 
            this.mNoThumbnailsLabel.BackColor = System.Drawing.Color.Transparent;
            this.mNoThumbnailsLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.mNoThumbnailsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mNoThumbnailsLabel.Location = new System.Drawing.Point(6, 101);
            this.mNoThumbnailsLabel.Name = "mNoThumbnailsLabel";
            this.mNoThumbnailsLabel.Size = new System.Drawing.Size(238, 20);
            this.mNoThumbnailsLabel.TabIndex = 52;
            this.mNoThumbnailsLabel.Text = "No Files Found";
            this.mNoThumbnailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mNoThumbnailsLabel.Visible = false;
            // 
            // mSearchButton
            // 
            this.mSearchButton.BackColor = System.Drawing.SystemColors.Control;
            this.mSearchButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mSearchButton.FlatAppearance.BorderSize = 0;
            this.mSearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mSearchButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.mSearchButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSearchButton.Location = new System.Drawing.Point(480, 372);
            this.mSearchButton.Name = "mSearchButton";
            this.mSearchButton.Size = new System.Drawing.Size(88, 23);
            this.mSearchButton.TabIndex = 46;
            this.mSearchButton.Text = "Search";
            this.mSearchButton.UseVisualStyleBackColor = false;
            this.mSearchButton.Click += new System.EventHandler(this.mSearchButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.mCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.FlatAppearance.BorderSize = 0;
            this.mCancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCancelButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.mCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCancelButton.Location = new System.Drawing.Point(386, 372);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(88, 23);
            this.mCancelButton.TabIndex = 47;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = false;
            // 
            // mSelectNoneLinkLabel
            // 
            this.mSelectNoneLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.mSelectNoneLinkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mSelectNoneLinkLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mSelectNoneLinkLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSelectNoneLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.mSelectNoneLinkLabel.Location = new System.Drawing.Point(90, 344);
            this.mSelectNoneLinkLabel.Name = "mSelectNoneLinkLabel";
            this.mSelectNoneLinkLabel.Size = new System.Drawing.Size(96, 16);
            this.mSelectNoneLinkLabel.TabIndex = 48;
            this.mSelectNoneLinkLabel.TabStop = true;
            this.mSelectNoneLinkLabel.Text = "Select None";
            this.mSelectNoneLinkLabel.UseCompatibleTextRendering = true;
            this.mSelectNoneLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSelectNoneLinkLabel_LinkClicked);
            // 
            // mSelectAllLinkLabel
            // 
            this.mSelectAllLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.mSelectAllLinkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mSelectAllLinkLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mSelectAllLinkLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSelectAllLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.mSelectAllLinkLabel.Location = new System.Drawing.Point(186, 344);
            this.mSelectAllLinkLabel.Name = "mSelectAllLinkLabel";
            this.mSelectAllLinkLabel.Size = new System.Drawing.Size(96, 16);
            this.mSelectAllLinkLabel.TabIndex = 49;
            this.mSelectAllLinkLabel.TabStop = true;
            this.mSelectAllLinkLabel.Text = "Select All";
            this.mSelectAllLinkLabel.UseCompatibleTextRendering = true;
            this.mSelectAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSelectAllLinkLabel_LinkClicked);
            // 
            // mLogoPic
            // 
            this.mLogoPic.BackColor = System.Drawing.Color.Transparent;
            this.mLogoPic.Image = ((System.Drawing.Image)(resources.GetObject("mLogoPic.Image")));
            this.mLogoPic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mLogoPic.Location = new System.Drawing.Point(21, 18);
            this.mLogoPic.Name = "mLogoPic";
            this.mLogoPic.Size = new System.Drawing.Size(48, 48);
            this.mLogoPic.TabIndex = 50;
            this.mLogoPic.TabStop = false;
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.mDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDescriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mDescriptionLabel.Location = new System.Drawing.Point(90, 18);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(478, 64);
            this.mDescriptionLabel.TabIndex = 51;
            this.mDescriptionLabel.Text = resources.GetString("mDescriptionLabel.Text");
            // 
            // TagsListForm
            // 
            this.AcceptButton = this.mSearchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(592, 413);
            this.Controls.Add(this.mDescriptionLabel);
            this.Controls.Add(this.mLogoPic);
            this.Controls.Add(this.mSelectNoneLinkLabel);
            this.Controls.Add(this.mSelectAllLinkLabel);
            this.Controls.Add(this.mSearchButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mThumbnailGroupBox);
            this.Controls.Add(this.mTagsListView);
            this.Controls.Add(this.mSelectTagsLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TagsListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search By Tag";
            this.Load += new System.EventHandler(this.TagsListForm_Load);
            this.mThumbnailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLogoPic)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #endregion Component Designer generated code

        #region Functions

        /// <summary>
        /// Performs UI branding
        /// </summary>
        private void DoBranding()
        {
            Branding branding = Branding.Instance;

            branding.SetFont(this);
            branding.SetWindowIcon(this, Branding.IconType.RestoreIcon);

            // SetWindowBackground reports whether a branded background was applied; only then do
            // the label and group box get the regular text colour, otherwise their designer
            // colours stay.
            bool setBckgrnd = branding.SetWindowBackground(this);
            if (setBckgrnd)
            {
                branding.SetRegularTextColor(mSelectTagsLabel);
                branding.SetRegularTextColor(mThumbnailGroupBox);
            }

            branding.SetImage(mLogoPic, Branding.ImageType.InfoLogo);
            branding.SetButton(mCancelButton);
            branding.SetButton(mSearchButton);
        }

        /// <summary>
        /// Adds a tag to the tag list
        /// </summary>
        /// <param name="tag"></param>
        private void AddTagToList(string tag)
        {
            // Index 0 gives the tag the first image of mImageList as its icon; the new item starts
            // unchecked.
            mTagsListView.Items.Add(tag, 0);
        }

        /// <summary>
        /// Clear all selections in the tag list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSelectNoneLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each change of Checked raises ItemChecked, so the previews and MatchedFiles follow
            // item by item through mTagsListView_ItemChecked.
            foreach (ListViewItem item in mTagsListView.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Select all items in the tag list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSelectAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // As with Select None, each newly checked item runs mTagsListView_ItemChecked, which
            // queries the tagging database once for that tag.
            foreach (ListViewItem item in mTagsListView.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Prevents tags from being selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTagsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected; clearing it at once keeps rows
            // from staying highlighted, leaving the check boxes as the only state the user
            // changes.
            if (mTagsListView.SelectedItems.Count > 0)
            {
                mTagsListView.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// Adds thumbnails to tilelist as users selects matching tags in tag list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTagsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // With no tag checked, none marked checked and nothing previewed there is nothing to
            // undo, so the handler skips the lookup. This also covers the unchecked items that
            // Select None raises events for once every count is already zero.
            if (mTagsListView.CheckedItems.Count == 0 && mCurrentPreviewCount == 0 && !mTagHt.ContainsValue(2))
             {
                 return;
             }
 
             // Preview count above which the title reports the number of files found
             int maxPreviewCount = 100; 
             
             ListViewItem itemChecked = e.Item;
             //If checked indicate tag as such in ht
             if (itemChecked.Checked)
             {
                 // 2 marks the tag as checked; the key is the item text lower-cased and trimmed.
                 mTagHt[itemChecked.Text.ToLower().Trim()] = 2;
             }
             else
             {
                 // 1 marks a tag that was unchecked, so it no longer counts as selected when
                 // ContainsValue(2) is tested below; entries made on load keep 0.
                 mTagHt[itemChecked.Text.ToLower().Trim()] = 1;
             }
 
             // Get all unique files associated with current tag
             string[] taggedFiles = Tanagra.Utility.TaggingDB.Instance.GetTaggedFiles(itemChecked.Text, "Keywords");
             // The database is queried with the item text as displayed, not the lower-cased key,
             // and with the category "Keywords".
             foreach (string taggedFile in taggedFiles)
             {
                 // Files the backup provider does not report as existing are skipped, so they get
                 // no count, no thumbnail and no place in MatchedFiles.
                 if (mProvider.FileExists(taggedFile))
                 {
                     // Maintain count of associated tags to each item
                     if (mThumbnailHT[taggedFile] != null)
                     {
                         // If item is checked add to matched list else if unchecked remove from matched list
                         if (itemChecked.Checked)
                         {
                             // The Contains test keeps MatchedFiles free of duplicates when a
                             // second checked tag matches the same file.
                             if (!mMatchedFiles.Contains(taggedFile))
                             {
                                 mMatchedFiles.Add(taggedFile);
                             }
                             // The count is the number of checked tags matching the file: a file
                             // tagged A and B goes to 1 after A and 2 after B, and no second
                             // thumbnail is made because only a count of exactly 1 adds one.
                             mThumbnailHT[taggedFile] = (int)mThumbnailHT[taggedFile] + 1;
 
                             // If thumbnail not displayed yet, add it
                             if ((int)mThumbnailHT[taggedFile] == 1)
                             {
                                 AddImage(taggedFile);
                             }
                         }
                         else if (!itemChecked.Checked && ((int)mThumbnailHT[taggedFile]) > 0)
                         {
                             // The > 0 test above keeps the count from going negative; unchecking
                             // B then A takes the file from 2 to 1 to 0, and only at 0 does it
                             // leave MatchedFiles and the preview.
                             mThumbnailHT[taggedFile] = (int)mThumbnailHT[taggedFile] - 1;
                             if ((int)mThumbnailHT[taggedFile] <= 0)
                             {
                                 mMatchedFiles.Remove(taggedFile);
                                 RemoveImage(taggedFile);
                             }
                         }
                         
                     }
                     else
                     {
                         if (itemChecked.Checked)
                         {
                             if (!mMatchedFiles.Contains(taggedFile))
                             {
                                 mMatchedFiles.Add(taggedFile);
                             }
                             // First sighting while checked: the file starts at a count of 1 and
                             // is previewed straight away.
                             mThumbnailHT[taggedFile] = 1;
                             AddImage(taggedFile);
                         }
                         else
                         {
                             // First sighting while unchecked records 0, so a later check takes
                             // the branch above, counts up to 1 and adds the thumbnail there.
                             mThumbnailHT[taggedFile] = 0;
                         }
                     }
                 }
             }
 
              // Update preview count
             mCurrentPreviewCount = 0;
             // The preview count is recomputed from scratch on each event as the number of files
             // whose count is positive, i.e. files currently matched by at least one checked tag.
             foreach (DictionaryEntry file in mThumbnailHT)
             {
                 if ((int)file.Value > 0)
                 {
                         mCurrentPreviewCount += 1;
                 }
             }
 
             // Update thumbnail title
             if (mCurrentPreviewCount > maxPreviewCount)
             {
                 // With more than 100 files matched, the title comes from a localized format
                 // string given the limit and the actual count, e.g. 100 and 250.
                 mThumbnailGroupBox.Text = string.Format(resourcesFormStrings.GetString("ThumbnailForNameTagFiles.Text"),
                     maxPreviewCount, mCurrentPreviewCount);
             }
             else
             {
                 mThumbnailGroupBox.Text = resourcesFormStrings.GetString("Preview.Text");
             }
 
              // See if "no matches found" should be displayed
             if (mTagHt.ContainsValue(2))
             {
                 // The "no files" label appears only when some tag is checked yet no existing file
                 // matches; with nothing checked the panel is just left empty.
                 if (mCurrentPreviewCount == 0)
                 {
                     mNoThumbnailsLabel.Visible = true;
                 }
                 else
                 {
                     mNoThumbnailsLabel.Visible = false;
                 }
             }
             else
             {
                 mNoThumbnailsLabel.Visible = false;
             }
        }

        /// <summary>
        /// Add each tag to the tag list
        /// </summary>
        private void PopulateTagsList()
        {
            // Hashtable keys come out in no defined order, so the tags are not listed
            // alphabetically or in rule order.
            foreach (string tag in mTagHt.Keys)
            {
                object[] asyncParam = { tag };
                // Do delegate to avoid controls being accessed by other threads
                try
                {
                    // BeginInvoke only queues the call and returns; made from the Load handler on
                    // the UI thread, the items appear once Load has finished and the message loop
                    // runs.
                    this.BeginInvoke(addTagToList, asyncParam);
                }
                catch (InvalidOperationException iex)
                {
                    DBG.VERBOSE("TagsListForm::PopulateTagsList() - Ending background worker thread " + iex.ToString());
                    // Eat this exception. The application is shutting down.
                    return;
                }
            }
        }

        /// <summary>
        /// Adds a new image viewer to the layout pane
        /// </summary>
        /// <param name="imageFilename"></param>
        private void AddImage(string imageFilename)
        {
            // When called from a thread other than the one owning the form, nothing is added;
            // mTagsListView_ItemChecked calls it from the UI thread's event.
            if (this.InvokeRequired)
            {
                //Control to be updated is on another thread
                return;
            }
            else
            {
                ImageViewer viewer = new ImageViewer();
                // The viewer loads the file at 32 by 32 and is sized to match; the tooltip shows
                // the full file name on hover.
                viewer.LoadImage(imageFilename, 32, 32);
                viewer.Width = 32;
                viewer.Height = 32;
                thumbnailToolTip.SetToolTip(viewer, imageFilename);
                mThumbnailFlowLayoutPanel.Controls.Add(viewer);
            }
        }

        /// <summary>
        /// Removes image viewer from the layout pane
        /// </summary>
        /// <param name="imageFilename"></param>
        private void RemoveImage(string imageFilename)
        {
            if (this.InvokeRequired)
            {
                //Control to be updated is on another thread
                return;
            }
            else
            {
                ImageViewer viewer = null;
                // Only AddImage puts controls into this panel, so each child casts to ImageViewer;
                // the first one whose ImageLocation equals the file name is taken.
                foreach (ImageViewer child in mThumbnailFlowLayoutPanel.Controls)
                {
                    if (child.ImageLocation.Equals(imageFilename))
                    {
                        viewer = child;
                        break;
                    }
                }

                if (viewer != null)
                {
                    // The viewer is taken out of the panel before it is disposed; Remove alone
                    // does not release the control's resources.
                    mThumbnailFlowLayoutPanel.Controls.Remove(viewer);
                    viewer.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs when the form is first shown: it gathers tags from the enabled rules, then either
        /// closes with a message or fills the list.
        /// </summary>
        private void TagsListForm_Load(object sender, EventArgs e)
        {
            // Get the tags from processing rules and populate hashtable if any
            foreach (ProcessingRules.ProcessingRuleRow ruleRow in mRuleRows)
            {
                // Disabled rules add no tags; the foreach casts each row of mRuleRows to
                // ProcessingRules.ProcessingRuleRow, so rows of another type would throw
                // InvalidCastException.
                if (ruleRow.Enabled)
                {
                    string[] tags = Tanagra.DataClad.ProcessingRulesHelper.GetTags(ruleRow);
                    foreach (string tag in tags)
                    {
                        // A tag repeated across rules is stored once, but the Hashtable compares
                        // keys case-sensitively here, so the same word in another case becomes a
                        // separate entry; 0 means neither checked nor unchecked yet.
                        if (!mTagHt.Contains(tag))
                        {
                            mTagHt.Add(tag, 0);
                        }
                    }
                }
            }

            // If no tags were found display message indicating as such and close dialog
            if (mTagHt.Count == 0)
            {
                MessageBox.Show(this, resourcesFormStrings.GetString("NoTagsFoundMsg.Text"), resourcesFormStrings.GetString("NoTagsFoundCaption.Text"),
                    MessageBoxButtons.OK);
                // Closing from Load ends the dialog before the user sees the list, and
                // PopulateTagsList does not run.
                Close();
            }
            else
            {
                PopulateTagsList();
            }
        }

        /// <summary>
        /// Validates search criteria before returning user to search on tags
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSearchButton_Click(object sender, EventArgs e)
        {  
             // Search keeps the dialog open while no tag is checked and closes it with OK otherwise;
             // the button sets no DialogResult, as Mono closes a modal form as soon as one is set.
             if (mTagsListView.CheckedItems.Count == 0)
             {
                 MessageBox.Show(this, resourcesFormStrings.GetString("SelectTagMsg.Text"), resourcesFormStrings.GetString("SelectTagCaption.Text"),
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                 // None keeps the modal dialog open after the message so the user can check a tag
                 // and try again.
                 DialogResult = DialogResult.None;
             }
             else
             {
                 // OK closes the modal dialog; pressing Enter also lands here, as Search is the
                 // AcceptButton.
                 DialogResult = DialogResult.OK;
             }
        }


        #endregion Functions

        #region Properties

        /// <summary>
        /// Returns the same list the form updates on every check, not a copy; after OK it holds the
        /// existing files matched by at least one checked tag.
        /// </summary>
        public ArrayList MatchedFiles
        {
            get { return mMatchedFiles; }
        }

        #endregion Properties
    }
}
