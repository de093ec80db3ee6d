using Microsoft.Windows.Forms.Navigation;

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Tanagra.Utility;
using Tanagra.DataClad;
using Tanagra.DataClad.DataAccess;
using Tanagra.DataClad.Providers;
using Tanagra.BMU.Configuration;
using System.IO;
using System.Threading;
using System.Resources;
using Tanagra.BMU.Tools;

namespace Restore
{
	public partial class RestoreSelection4 : Page
	{
		#region Callbacks
		void AddFoldersToFileListView()
		{
			// Setting items checked below fires ItemCheck. The flag stops those programmatic
			// checks from being recorded as user selections. It is reset at the end even when
			// enumeration throws, because the catch does not rethrow.
			bIgnoreFileListCheck = true;

			TreeNode treeNode = (TreeNode)mFileListView.Tag;
			bool bChecked = UserSelectedFolder(treeNode);

			try
			{
				string[] folders = mProvider.EnumerateFolders(mSelectedNodePath);

				foreach (string el in folders)
				{
					string dirName = el;

					// A bare drive name such as "C:" gets a trailing backslash. Without it,
					// Path.Combine would build a drive-relative path instead of the drive root.
					if (dirName.EndsWith(":"))
						dirName += @"\";

					string fullPath = Path.Combine(mSelectedNodePath, dirName);
					bool bDeleted = mProvider.DirectoryDeleted(fullPath);

					if (mShowDeletedFilesCheckbox.Checked == false && bDeleted == true)
					{
						/* Skip deleted folders */
						DBG.VERBOSE("Do not show deleted folder: " + fullPath);
						continue;
					}

					ListViewItem lvItem = new ListViewItem(dirName, mJobItemsTreeView.ImageIndex);

					lvItem.SubItems.Add("");
					lvItem.SubItems.Add(fullPath);
					lvItem.SubItems.Add("");
					lvItem.SubItems.Add("");

					// A zero FontStyle is Regular. Deleted entries add Strikeout and grey text so
					// they stay visible but look distinct.
					FontStyle fs = 0;

					if (bDeleted == true)
					{
						fs |= FontStyle.Strikeout;
						lvItem.ForeColor = SystemColors.GrayText;
					}

					lvItem.Font = new Font(lvItem.Font, fs);

					mFileListView.Items.Add(lvItem);

					// A folder is shown as checked only if its parent was selected by the user and
					// it was not explicitly excluded through mRemoveFolders.
					if (bChecked == true && mRemoveFolders.Contains(fullPath) == false)
						lvItem.Checked = true;
				}
			}
			catch (Exception e)
			{
				DBG.ERROR(
					"AddFoldersToFileListView() - " +
					treeNode.Tag.ToString() +
					" - " +
					e.ToString());
			}

			bIgnoreFileListCheck = false;
		}

		void AddFolderFilesToFileListView()
		{
			bIgnoreFileListCheck = true;

			Cursor.Current = Cursors.WaitCursor;

			// Hide Version column
			if (mVersionColumn.Width != 0)
			{
				mNameColumn.Width += mVersionColumn.Width;
				mVersionColumn.Width = 0;
			}

			try
			{
				string[] files = mProvider.EnumerateFiles(mSelectedNodePath);

				foreach (string el in files)
					BuildListViewItems(mSelectedNodePath, el);
			}
			catch (Exception e)
			{
				DBG.ERROR(
					"AddFolderFilesToFileListView() - " +
					mSelectedNodePath +
					" - " +
					e.ToString());
			}

			Cursor.Current = Cursors.Default;

			bIgnoreFileListCheck = false;
		}

		void GetFileTypeFiles()
		{
			resources = new ResourceManager("Restore.FormStrings", System.Reflection.Assembly.GetExecutingAssembly());

			progressWnd = new ProgressWindow();
			progressWnd.Text = resources.GetString("progressWnd.Text",ci);
			// Enumeration runs on a pool thread while ShowDialog blocks this thread. The worker is
			// expected to end the progress window through End(), after which the dialog returns.
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoFileTypeFilesProc), progressWnd);
			progressWnd.ShowDialog();
			// This short pause comes before the window is closed after the dialog returns.
			Thread.Sleep(1000);
			progressWnd.Close();
		}

		void DoFileTypeFilesProc(Object status)
		{
			// The progress window passed as state doubles as the progress callback.
			// AddFileExtensionToFileListView reads progressCallback without a null check, so it
			// must be set here first.
			progressCallback = status as IProgressCallback;

			ClearFileListView();

			progressCallback.Begin(0, 1);
			progressCallback.SetText(resources.GetString("progressCallBackMessage1.Text", ci));

			mFileListView.Tag = mJobItemsTreeView.SelectedNode;
			
			// Hide Version column
			mVersionColumn.Width = 0;
            mLocationColumn.Width = 50;
			
			// Both counters are reset for each run. AddFileExtensionToFileListView keeps growing
			// mFileCount as each extension is enumerated, so the progress range widens as it goes.
			// For example, 10 ".doc" files plus 5 ".txt" files give a range of 0..15.
			mFileCount = 0;
			mProgressCount = 0;

			Cursor.Current = Cursors.WaitCursor;

			GetFilters();

			AddFlatFilesToFileListView(mSelectedExtension);

			Cursor.Current = Cursors.Default;

			TreeNode curNode = mJobItemsTreeView.SelectedNode;
			
			CheckFileListViewFiles(curNode, mSelectedExtension);
			
			// select the tree view node to match files selected
			bIgnoreNodeCheck = true;
			
			// first check for child nodes
			// when there are no child nodes its a terminal node - object.
			// just check the terminal node matches with files
			// otherwise need to check the child nodes.
			if (curNode.Nodes.Count == 0)
			{
				if(mFileListView.CheckedItems.Count > 0)
					CheckNode(curNode, true);
				else
					CheckNode(curNode, false);
			}
			else
			{
				if (mFileListView.CheckedItems.Count > 0)
				{
					foreach(TreeNode node in curNode.Nodes)
					{
						string ext = ExtractExtension(node.Tag.ToString());

						foreach(ListViewItem item in mFileListView.CheckedItems)
						{
							if(item.Text.ToUpper().EndsWith(ext.ToUpper()) &&
								!node.Checked)
							{
								node.Checked = true;
								
								if( node.Parent!=null &&
									!node.Parent.Checked)
									node.Parent.Checked = true;
								
								break;
							}
						}
					}
				}
				else
				{
					CheckNode(curNode, false);

					foreach (TreeNode node in curNode.Nodes)
						node.Checked = false;
				}
			}

			bIgnoreNodeCheck = false;
			
			Cursor.Current = Cursors.Default;

			// The window is ended last, so the tree and list are ticked while the dialog's
			// thread still waits for this one.
			if(progressCallback!=null)
				progressCallback.End();
		}

		void AddFlatFilesToFileListView(string ext)
		{
            try
            {
				// don't want the disk content appear to be chagned if 
				// it is being selected/unselected by user
                bIgnoreFileListCheck = true;
                Cursor.Current = Cursors.WaitCursor;

                // check extension parameter coming in
                if (ext == null || ext == string.Empty)
                {
                    // process all extension types in list
                    foreach (string index in mhtExtension.Keys)
                        AddFileExtensionToFileListView(index);
                }
                else
                    AddFileExtensionToFileListView(ext);
            }
            catch (Exception e)
            {
                DBG.ERROR("AddFlatFielsToFileListView() - " + ext + " - " + e.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                bIgnoreFileListCheck = false;
            }
		}

		void AddFileExtensionToFileListView(string ext)
		{
			// if user request to stop action, just return
			// otherwise appearnce might seem off
			if(progressCallback.IsAborting == true)
				return;

            try
            {
                string[] files = mProvider.EnumerateFileExtension(ext);

                mFileCount += files.Length;
                progressCallback.SetRange(mProgressCount, mFileCount);

                foreach (string el in files)
                {
                    if(progressCallback!=null)
                        progressCallback.SetText(string.Format(resources.GetString("progressCallBackMessage2.Text", ci), mProgressCount++, mFileCount));

                    // StepTo is kept within the range set by SetRange. The counter was already
                    // advanced by the post-increment in the text above.
                    if(mProgressCount<=mFileCount)
                        progressCallback.StepTo(mProgressCount);

                    if(progressCallback.IsAborting == true)
                        return;

                    BuildListViewItems(Path.GetDirectoryName(el), Path.GetFileName(el));
                }
            }
            catch (Exception e)
            {
                DBG.ERROR("AddFileExtensionToFileListView() - " + ext + " - " + e.ToString());
            }
		}

		void UpdateFileListView()
		{
			// Disable repaint while we setup data
			mFileListView.BeginUpdate();

			// The sorter is detached while items are added, so the list is not re-sorted on every
			// insert. It is attached again afterwards.
			mFileListView.ListViewItemSorter = null;

			if(bSearchView == true)
				DoSearch();
			else
			{
				// "*" stands for a file-type view rather than a folder. A tag containing "*."
				// narrows it to a single extension.
				if(mSelectedNodePath=="*")
				{
                    mSelectedExtension = null;

                    if(mJobItemsTreeView.SelectedNode.Tag.ToString().LastIndexOf("*.")>-1)
                        mSelectedExtension = ExtractExtension(mJobItemsTreeView.SelectedNode.Tag.ToString());

					GetFileTypeFiles();
				}
				else
					GetFolderTypeFiles();
			}

            mFileListView.ListViewItemSorter = lvwColumnSorter;
            mFileListView_Resize(this, null);

			// Enable repaint
			mFileListView.EndUpdate();
		}
		
		void mJobList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bIgnoreJobSelect == true)
				return;

			ImageComboItem item = (ImageComboItem)mJobList.SelectedItem;

			if (item == null)
				return;

			// This special combo entry starts reattaching an existing backup set instead of
			// opening a plan.
			if (mJobList.SelectedItem.ToString() == resources.GetString("ReattachLink.Text") )
			{
				ClearTreeView();
				ClearFileListView();
				EnableControls(false);
				mLastJobInstanceID = string.Empty;
				DoReattach();
			}
			else
			{
				JobListItem jli = (JobListItem)item.Tag;

				// Selecting the same plan again is ignored. The instance ID is compared so the
				// tree is not rebuilt needlessly.
				if (jli == null ||
					jli.InstanceId == null ||
					jli.InstanceId.Equals(mLastJobInstanceID) == true)
					return;

				ClearAll();

				// A plan whose provider cannot be created has been removed. The combo is rebuilt
				// and the ignore flags reset, so the page is not left half initialised.
				try
				{
					mProvider = (IBackupProvider)jli.Controller.GetProvider();
				}
				catch(Exception)
				{
					DBG.ERROR("mJobList_SelectedIndexChanged() - Backup Plan has been removed - \"" + mJobList.SelectedItem.ToString() + "\"");
					MessageBox.Show(this, resources.GetString("BackupPlanRemovedMsg.Text"), resources.GetString("BackupPlanRemovedCaption.Text"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					// reinitialize the controls
					PopulateJobsControl();
					ClearIgnoreFlags();

					return;
				}

				EnableControls(true);

				mProvider = (IBackupProvider)jli.Controller.GetProvider();

				mLastJobInstanceID = jli.InstanceId;

				// The provider is published through the frame's shared property table so later
				// wizard pages can use it.
				Hashtable htProps = (Hashtable)Frame.Tag;
				htProps["provider"] = mProvider;

				LoadRules();

				mJobItemsTreeView.SelectedNode = mJobItemsTreeView.TopNode;

				mSelectedNodePath = mJobItemsTreeView.SelectedNode.Tag.ToString();

				mJobItemsTreeView.Focus();

                if(mFileListView.ListViewItemSorter == null)
                {
                    mFileListView.ListViewItemSorter = lvwColumnSorter;
                    mFileListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    mFileListView.Sort();
                }

                if (bSearchView == true)
                {
                    bIgnoreNodeCheck = false;
                    DoSearch();
                }
			}
		}

		void DoReattach()
		{
			ProcessingRules rules = new ProcessingRules();
			rules.ReadXml(ConfigManager.Instance.PathToConfig("config\\DefaultRules.xml"));

			// Set appropriate filter to provider rules
			ProcessingRulesHelper.UpdateFilterToProviderRule(rules, true);

			try
			{
				Hashtable props = new Hashtable();
				// The restore task is passed so the config wizard runs in restore mode. A false
				// result means the user cancelled, and nothing is saved.
				props["task"] = RuleTask.Restore;

				bool res = ConfigWizard.RunConfigWizard(rules, props, false, false, null);

				if (res == true)
				{
					// Get instance
					ProcessingRulesManager.PathToRules = ConfigManager.Instance.AppDataPath("BackupRules.xml");
					ProcessingRulesManager.Instance.LoadRules();
					string providerID = ConfigLogic.CreateInstance(props);
					props["provider_instance_id"] = providerID;

					// Replace all providers ids with new one
					ProcessingRulesHelper.ReplaceProviderID(rules, Guid.Empty.ToString(), providerID);

					// Replace all virtual paths with real one
					ProcessingRulesHelper.ReplaceVirtualDirsWithRealOnes(rules);

					// Add new rules to existing
					ProcessingRulesHelper.AddRules(ProcessingRulesManager.Instance.Rules, rules);

					// Save within appdata
					ProcessingRulesManager.Instance.SafeSave(ConfigManager.Instance.AppDataPath("BackupRules.xml"));

					Guid guid = new Guid(providerID);

					RestoreWizard w = (RestoreWizard)this.Frame.Parent;

					w.EngineController.ConfigMessageSink(guid);

					// The tool exits after registering the new set so it can start again with the
					// updated rules.
					Application.Exit();
				}
			}
			finally
			{
				if(rules != null)
					rules.Dispose();
			}
		}
		#endregion Callbacks

		#region Events
		void mJobItemsTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (bIgnoreNodeCheck == true)
				return;

			mFileListView.BeginUpdate();

			// Only user-driven checks change the restore lists. Programmatic checks only propagate
			// the visible state.
			if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
			{
				string path = e.Node.Tag.ToString();

				if (e.Node.Checked)
					AddToRestoreFolders(path);
				else
					RemoveFromRestoreFolders(path);
			}

			// bAutoCheck tells ItemCheck that folder checks come from tree propagation, so they
			// are not added to the restore folders again.
			bAutoCheck = true;

			bIgnoreFileListCheck = true;

			string nodePath = e.Node.Tag.ToString();

			if (nodePath.StartsWith("*."))
			{
				nodePath = ExtractExtension(nodePath);

				// when checking/unchecking a file type, 
				// all nodes are checked
				// so don't need to do anything like folder case.
				CheckFileListViewFiles(e.Node, nodePath);
			}
			else if (nodePath.StartsWith("*"))
			{
				// check extension child nodes first
				CheckChildNodes(e.Node, true);

				// check file list view
				if(e.Node == mJobItemsTreeView.SelectedNode)
					FileListViewCheckAll(e.Node.Checked,false);
			}
			else
			{
				// check folder child nodes first
				CheckChildNodes(e.Node, true);

				// folder node was selected
				if (e.Node == mJobItemsTreeView.SelectedNode)
					FileListViewCheckAll(e.Node.Checked, false);
				else
				{
					// when auto checking, just simply show 
					// folder => doesn't matter checked or not
					// file list view view will catch up or reverse
					if(e.Node.Parent == mJobItemsTreeView.SelectedNode)
						CheckFileListViewFolder(e.Node);
				}
			}

			// Turn off node checking, select them anyway manually
			bIgnoreNodeCheck = true;

			// check parend nodes manually if node was checked
			if (e.Node.Checked == true)
				CheckParentNodes(e.Node.Parent);
			else
				UncheckParentNodes(e.Node.Parent);

			bIgnoreNodeCheck = false;

			// Turn off file list checking
			bIgnoreFileListCheck = false;

			bAutoCheck = false;

			mFileListView.EndUpdate();
		}

		void mJobItemsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null ||
				bIgnoreNodeCheck == true)
				return;

			mFileListView.BeginUpdate();
			mJobItemsTreeView.BeginUpdate();

			mFileListView.ListViewItemSorter = null;

			// Icons added beyond the initial mImageListCount are per-listing images. They are
			// dropped before the next listing is built.
			for (int i=mImageList.Images.Count-1;i>=mImageListCount;i--)
				mImageList.Images.RemoveAt(i);

			// expand node selected
			e.Node.Expand();

			string path = e.Node.FullPath;

			// Display paths under "All Files", or paths without a drive colon, are not real paths,
			// so the path stored in the node tag is used instead.
			if (path.StartsWith("All Files") || path.IndexOf(":") < 0)
					path = e.Node.Tag.ToString();

			if (path.StartsWith("*"))
			{
				mSelectedNodePath = "*";

                mSelectedExtension = null;

                if(path.StartsWith("*."))
                    mSelectedExtension = ExtractExtension(path);

				GetFileTypeFiles();
			}
			else
			{
				mSelectedNodePath = path;

				GetFolderTypeFiles();

				CheckFileListViewFiles(e.Node, null);

				// for each folder, check list view
				foreach (TreeNode node in e.Node.Nodes)
					CheckFileListViewFolder(node);
								
				// for "*.*", need to check with list view
				// as not all whole folder is selected
				bIgnoreNodeCheck = true;
				
				if(mFileListView.CheckedItems.Count > 0)
				{
					if (e.Node.Checked == false)
						CheckNode(e.Node, true);
				}
				else
					CheckNode(e.Node, false);

				bIgnoreNodeCheck = false;
			}
            
			mFileListView.ListViewItemSorter = lvwColumnSorter;
            mFileListView_Resize(this, null);

			mJobItemsTreeView.EndUpdate();
			mFileListView.EndUpdate();
		}

		void mJobItemsTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if(e.Node.Parent!=null)
			{
				foreach (TreeNode node in e.Node.Nodes)
				{
					string path = node.FullPath;
					string parentPath = path;
					string folderName = string.Empty;

					if (path.StartsWith("All Files") ||
						path.IndexOf(":") < 0)
					{
						parentPath = e.Node.Tag.ToString();
						folderName = node.Text;
					}

					string fullPath = Path.Combine(parentPath, folderName);

					// Folders are loaded lazily one level deep, so grandchildren exist and the
					// expand glyph shows correctly.
					if (node.Nodes.Count == 0)
						AddFoldersToTreeView(node, fullPath, 1);

					// A child inherits the parent's check only when the user selected it and did
					// not exclude it.
					if (node.Parent.Checked == true && 
						UserSelectedFolder(node) == true && 
						mRemoveFolders.Contains(fullPath) == false)
					{
						bIgnoreNodeCheck = true;
						node.Checked = true;

						CheckChildNodes(node, false);

						bIgnoreNodeCheck = false;
					}
				}
			}
		}

		void mShowAllRulesCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			if (mJobList.SelectedItem == null)
				return;

			ClearAll();

			object selectedItem = mJobList.SelectedItem;
			// Setting the item to null and back forces SelectedIndexChanged to reload the plan.
			// Clearing mLastJobInstanceID through ClearAll is assumed, or the reload is skipped.
			mJobList.SelectedItem = null;
			mJobList.SelectedItem = selectedItem;

			ShowTreeView();
		}

		void mShowAllVersionsCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			if (mJobList.SelectedItem != null)
				UpdateFileListView();
		}

		void mShowDeletedFilesCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			if (mJobList.SelectedItem != null)
			{
				UpdateFileListView();
				UpdateJobItemsTreeView();
			}
		}

		private void mSelectNoneLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			mFileListView.BeginUpdate();
			FileListViewCheckAll(false, true);
			mFileListView.EndUpdate();
		}

		private void mSelectAllLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			mFileListView.BeginUpdate();
			FileListViewCheckAll(true, true);
			mFileListView.EndUpdate();
		}

		private void mFileListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			ListView listView = (ListView)sender;

			// Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                else
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

			// Perform the sort with these new sort options.
            listView.Sort();
		}

        void mFileListView_DoubleClick(object sender, EventArgs e)
        {
            if (mFileListView.SelectedItems.Count == 0)
                return;

            ListViewItem item = mFileListView.SelectedItems[0];

            // Items whose tag holds mSplitChar are files, and double click opens only folders.
            if( item.Tag!=null && 
                item.Tag.ToString().IndexOf(mSplitChar)>-1)
                return;

			bIgnoreFileListCheck = true;
            
            if(mJobItemsTreeView.SelectedNode.Nodes.Count>0 && 
				mJobItemsTreeView.SelectedNode.IsExpanded==false)
                mJobItemsTreeView.SelectedNode.Expand();
            
            GetNode(item.Text, true);
            
			bIgnoreFileListCheck = false;
        }
		
		private void mFileListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (bIgnoreFileListCheck == true)
				return;

			bIgnoreNodeCheck = true;
			TreeNode cnode = mJobItemsTreeView.SelectedNode;
			ListViewItem item = mFileListView.Items[e.Index];
			string fullPath = GetItemFullPath(item);

			if (bSearchView == true)
			{
				if(e.NewValue == CheckState.Checked)
					AddToRestoreFiles(fullPath);
				else
					RemoveFromRestoreFiles(fullPath);
			}
			else
			{
				// check if it was folder.
				// when it is folder, checked/unchecked from the tree node
				if (fullPath.IndexOf(mSplitChar) == -1)
				{
					// This should avoid all double click selection toggle
					// problems resulted from having bIgnoreFileListCheck off
					if (mIsDoubleClick == true)
					{
						// Restoring the current value cancels the toggle a double click would
						// cause, because the double click already drills into the folder through
						// mFileListView_DoubleClick. The flag is cleared so that only one check
						// event is swallowed.
						e.NewValue = e.CurrentValue;
						mIsDoubleClick = false;
					}

					cnode = GetNode(item.Text, false);

					if (e.NewValue == CheckState.Checked)
					{
						if (bAutoCheck == false)
							AddToRestoreFolders(fullPath);
				
						CheckParentNodes(cnode);
					}
					else
					{
						RemoveFromRestoreFolders(fullPath);

						bIgnoreFileListCheck = true;
						item.Checked = false;
						bIgnoreFileListCheck = false;
						
						cnode.Checked = false;
						
						if (mFileListView.CheckedItems.Count == 0)
							UncheckParentNodes(cnode.Parent);
					}
					
					// because of mJobItemsTreeView_BeforeExpand
					// and this very clicking is to select - need to select child nodes
					CheckChildNodes(cnode, false);
				}
				else
				{
					// If node was "Keyword" style, change node checking if matched by item check
					if (cnode.Tag.ToString().StartsWith("*") == true)
					{
						// The extension includes the dot, for example ".doc". A name with no dot
						// would make Substring throw.
						string ext = item.Text.Substring(item.Text.LastIndexOf("."));

						// Check if we are unchecking item list, and there is just one node 
						// checked in the node of keyword - we can remove it :)
						if (e.NewValue == CheckState.Unchecked)
						{
							// Counting stops at 2. A count of exactly 1 means the item being
							// unchecked is the last checked file of its extension, so that
							// extension node is unchecked too.
							int cnt = 0;

							foreach (ListViewItem el in mFileListView.CheckedItems)
							{
								if (el.Text.ToUpper().EndsWith(ext.ToUpper()) == true)
									cnt++;

								if (cnt > 1)
									break;
							}

							if (cnt == 1)
							{
								foreach (TreeNode el in cnode.Nodes)
								{
									if (el.Text.ToUpper().IndexOf(ext.ToUpper()) > -1)
									{
										el.Checked = false;
										break;
									}
								}
							}
						}
						else
						{
							foreach (TreeNode el in cnode.Nodes)
							{
								if (el.Text.ToUpper().IndexOf(ext.ToUpper()) > -1)
								{
									el.Checked = true;
									break;
								}
							}
						}
					}
				
					if (e.NewValue != CheckState.Unchecked)
					{
						AddToRestoreFiles(fullPath);
						CheckParentNodes(cnode);
					}
					else
					{
						RemoveFromRestoreFiles(fullPath);

						bIgnoreFileListCheck = true;
						item.Checked = false;
						bIgnoreFileListCheck = false;
						
						if (mFileListView.CheckedItems.Count == 0)
							UncheckParentNodes(cnode);
					}
				}

				bIgnoreNodeCheck = false;
			}
		}

        void mFileListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This records a double click before ItemCheck fires, so ItemCheck can ignore the
            // check toggle that comes with it; any other press clears it.
            mIsDoubleClick = e.Button==MouseButtons.Left && e.Clicks>=2;
        }

		private void mFileListView_Resize(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			Form f = c.FindForm();

			if (f.WindowState == FormWindowState.Minimized)
				return;

			// The left panel takes a quarter of the form width and the right panel half. For
			// example, a 1000 px form gives 250 and 500.
			mJobItemsPanel.Width = (int)(f.Width * 0.25);
			mRightMostPanel.Width = (int)(f.Width * 0.50);

			/* If maximized, let columns be really automatic */
			/* If not maximized, make Name and File list columns
			 * fit into 50/50 ratio, and keep Size and
			 * Last Modified of the original ratio - 25/25 */
			if (f.WindowState == FormWindowState.Maximized)
			{
				for (int i=0;i<mFileListView.Columns.Count;i++)
					if (mFileListView.Columns[i].Width > 0)
						mFileListView.Columns[i].Width = -2;
			}
			else
			{
				int n = 0;

				for (int i=0;i<mFileListView.Columns.Count;i++)
					if (mFileListView.Columns[i].Width > 0)
						n++;

				int w = mFileListView.Width;

				switch (n)
				{
					case 3:		/* Name - Size - Date Modified */
					{
						mNameColumn.Width = (int)(w*0.50);
						mSizeColumn.Width = (int)(w*0.25);
						mLastModifiedColumn.Width = -2;

						break;
					}

					case 4:		/* Name - Version or File Location - Size - Date Modified */
					{
						mNameColumn.Width = (int)(w*0.40);
						if (mVersionColumn.Width > 0)
							mVersionColumn.Width = (int)(w*0.25);
						else
							mLocationColumn.Width = (int)(w*0.25);
						mSizeColumn.Width = (int)(w*0.15);
						mLastModifiedColumn.Width = -2;

						break;
					}

					case 5:		/* Name - Version - File Location - Size - Date Modified */
					{
						mNameColumn.Width = (int)(w*0.35);
						mVersionColumn.Width = (int)(w*0.15);
						mLocationColumn.Width = (int)(w*0.30);
						mSizeColumn.Width = (int)(w*0.10);
						mLastModifiedColumn.Width = -2;

						break;
					}

					default:
					{
						for (int i=0;i<mFileListView.Columns.Count;i++)
							if (mFileListView.Columns[i].Width > 0)
								mFileListView.Columns[i].Width = -2;

						break;
					}
				}
			}
		}

		private void mFileListView_ItemHover(object sender, ListViewItemHover.ItemHoverEventArgs e)
		{
			if (e.ItemTextInvisible == true)
			{
				string message = mFileListView.Items[e.Item].SubItems[e.SubItem].Text;

				mToolTip.SetToolTip(mFileListView, message);
			}
			else
				mToolTip.SetToolTip(mFileListView, string.Empty);
		}

		private void mSearchBtn_Click(object sender, System.EventArgs e)
		{
			this.mFileListView.ListViewItemSorter = null;
            DoSearch();
			this.mFileListView.ListViewItemSorter = this.lvwColumnSorter;
		}
		
		private void mSearchTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The key is marked handled so the text box does not beep.
			if (e.KeyChar == (char)Keys.Enter)
			{
				DoSearch();
				e.Handled = true;
			}
		}

		private void mCloseSearchBtn_Click(object sender, System.EventArgs e)
		{
			ShowTreeView();
		}
		#endregion Events

        #region Date Comparer Class
        // Implements the manual sorting of items by date.
        class DateComparer : IComparer
        {
            public int Compare(object obj1, object obj2)
            {
                FileInstance fi1 = (FileInstance)obj1;
                FileInstance fi2 = (FileInstance)obj2;

                // Arguments are compared in reverse order, so newer LastWriteTimeUtc sorts first,
                // giving a descending order by date.
                return DateTime.Compare(fi2.LastWriteTimeUtc, fi1.LastWriteTimeUtc);
            }
        }
        #endregion
	}
}
