/*
 * Drives the restore-selection page's tree of backup rules and folders, its file list, and its
 * file-name search. LoadRules fills the tree with an "All Files" node and one node per included
 * rule, each expanded to provider folders down to mMaxFolderLevels, and UpdateJobItemsTreeView
 * adds or strips grayed deleted folders. Search runs DoSearchProc on the thread pool behind a
 * modal ProgressWindow, walking the provider's folders and listing files whose names contain the
 * search text, while HideTreeView and ShowTreeView switch layouts. Check state moves between tree
 * nodes and list rows through mRestoreFolders, mRemoveFolders, mRestoreFiles and mRemoveFiles,
 * with bIgnoreNodeCheck and bIgnoreFileListCheck raised while the code itself changes Checked.
 * Node tags hold provider paths, with a rule id or extension appended after mSplitChar.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;

using Microsoft.Win32;

using System.Data;
using System.Windows.Forms;
using Microsoft.Windows.Forms.Navigation;
using Tanagra.Interop;
using Tanagra.Utility;
using Tanagra.BMU;
using Tanagra.DataClad;
using Tanagra.DataClad.Providers;
using Tanagra.DataClad.DataAccess;
using Tanagra.BMU.Tools;

namespace Restore
{
	//------------------------------------------------------------
	// RestoreSelection4
	//
	//------------------------------------------------------------
	public partial class RestoreSelection4 : Microsoft.Windows.Forms.Navigation.Page
	{
		//------------------------------------------------------------
		// members
		//------------------------------------------------------------

		//------------------------------------------------------------
		// DoSearch
		//
		//------------------------------------------------------------
		private void DoSearch()
		{
			// The resource manager is rebuilt on each search, and DoSearchProc and
			// AddSearchResultToFileListView read their progress strings from it. An empty search
			// box or an unselected job only shows an error box, and nothing is searched.
			resources = new System.Resources.ResourceManager("Restore.FormStrings", System.Reflection.Assembly.GetExecutingAssembly());

			// use the current culture
			if(mSearchTextBox.Text == string.Empty)
				System.Windows.Forms.MessageBox.Show(
					base.Parent,
					resources.GetString("EmptySearchMessage.Text",ci),
					resources.GetString("EmptySearchCaption.Text",ci),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error );
			else
				if(mJobList.SelectedItem == null)
					System.Windows.Forms.MessageBox.Show(
						base.Parent,
						resources.GetString("NoJobSelectedMessage.Text",ci),
						resources.GetString("NoJobSelectedCaption.Text",ci),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error );
				else 
				{
					// Matching is a case-insensitive substring test, so one leading and one
					// trailing "*" are dropped. For example, "*report*" becomes "report", while
					// "**a" only loses one star and becomes "*a".
					mSearchString = mSearchTextBox.Text;
					if (mSearchString.StartsWith("*"))
						mSearchString = mSearchString.Substring(1);
					if (mSearchString.EndsWith("*"))
						mSearchString = mSearchString.Remove(mSearchString.Length - 1, 1);

					// BeginUpdate stays in effect while the worker thread fills the list, and it
					// is paired with the EndUpdate at the end of this method.
					mFileListView.BeginUpdate();

					// ShowDialog blocks this method until the work item ends the progress
					// callback, so the code after it sees the finished result list.
					progressWnd = new ProgressWindow();
					progressWnd.Text = resources.GetString("progressWnd.Text", ci);

					// queue up the operation
					ThreadPool.QueueUserWorkItem(new WaitCallback(DoSearchProc), progressWnd);

					// display the progress window
					progressWnd.ShowDialog();
					// After the dialog returns, the method waits one second and then closes the
					// window.
					Thread.Sleep(1000);
					progressWnd.Close();

					// An empty list after the search means no file name matched, so the user gets
					// a warning instead of an empty result.
					if(mFileListView.Items.Count == 0)
						System.Windows.Forms.MessageBox.Show(
							base.Parent,
							resources.GetString("SearchNotFoundMessage.Text",ci),
							resources.GetString("SearchNotFoundCaption.Text",ci),
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning );

					// Calling the resize handler directly re-lays out the columns for the search
					// layout that HideTreeView set up.
					mFileListView_Resize(this, null);

					mFileListView.EndUpdate();
				}
		}
		//------------------------------------------------------------
		// DoSearchProc()
		//
		//------------------------------------------------------------
		private void DoSearchProc(object status)
		{
			// The state object is the ProgressWindow queued by DoSearch, used through its
			// IProgressCallback interface. It is kept in a field so the recursive search can
			// report progress and check for an abort.
			progressCallback = status as IProgressCallback;

			// Results from any earlier tree browse or search are cleared before new rows are
			// added.
			ClearFileListView();

			// display and initialize the progress bar
			progressCallback.Begin(0, 1);
			// The range starts as 0..1 and is widened by AddSearchResultToFileListView as folders
			// are found.
			progressCallback.SetText(resources.GetString("progressCallBackMessage1.Text",ci));

			// Switches the page into the search layout, which also sets bSearchView so later list
			// code takes the search branch.
			HideTreeView();

			Cursor.Current = Cursors.WaitCursor;

			// Both counters are shared with the recursion, so they are reset here before each
			// search begins.
			mFileCount = 0;
			mProgressCount = 0;

			// An empty string is the provider's root, and the search recurses from there through
			// every subfolder.
			AddSearchResultToFileListView(string.Empty);

			Cursor.Current = Cursors.Default;

			if(progressCallback != null)
				progressCallback.End();
		}
		//------------------------------------------------------------
		// AddSearchResultToFileListView()
		//
		//------------------------------------------------------------
		private void AddSearchResultToFileListView(string searchFolder)
		{
			// If the user aborted, each pending recursive call returns at once without enumerating
			// anything.
			if(progressCallback.IsAborting) 
			{
			}
			else 
			{
				// Errors are caught per folder. A failing folder is logged and the rest of its
				// files and subfolders are skipped, but its sibling folders are still searched by
				// the caller's loop.
				try 
				{
					// The total grows as folders are discovered, so the range is rebuilt each
					// time. For example, 3 root files give a range of 0..3; after those 3 are
					// stepped, a subfolder with 5 files gives a range of 3..8.
					string[] provideritems = mProvider.EnumerateFiles(searchFolder);

					// show the total count of all the files to restore
					mFileCount += provideritems.Length;

					// SetRange starts from the number of files already processed, so the bar does
					// not move backwards when the total grows.
					progressCallback.SetRange(mProgressCount, mFileCount);

					foreach (string file in provideritems) 
					{
						// The counter is advanced inside the SetText call, so it counts every file
						// examined, not only the files that match.
						if (progressCallback != null)
							progressCallback.SetText(
								string.Format(resources.GetString("progressCallBackMessage2.Text",ci),
								++mProgressCount,
								mFileCount));

						if (mProgressCount <= mFileCount)
							progressCallback.StepTo(mProgressCount);

						// The abort flag is checked once per file, so a cancel takes effect
						// partway through a large folder.
						if (progressCallback.IsAborting)
							return;

						// Both sides are upper-cased, which makes the match case-insensitive.
						// "Report.doc" matches the search text "port".
						if (file.ToUpper().IndexOf( mSearchString.ToUpper() ) > -1)
							BuildListViewItems(searchFolder, file);
					}
					// Subfolders are searched only after all of this folder's files, so a folder's
					// matches are listed before its descendants' matches.
					string[] subFolderitems = mProvider.EnumerateFolders(searchFolder);

					string folder;
					foreach (string folderFound in subFolderitems) 
					{
						folder = folderFound;
						// A bare drive entry such as "C:" gets a backslash added. Without it,
						// Path.Combine would produce the drive-relative "C:name" instead of
						// "C:\name".
						if (folder.EndsWith(":"))
							folder += "\\";

						AddSearchResultToFileListView(Path.Combine(searchFolder, folder));
					}
				} 
				catch (Exception x) 
				{
					DBG.ERROR("AddSearchResultToFileListView() - " + searchFolder + " - " + x.ToString());
				}
			}
		}
		//------------------------------------------------------------
		// ClearTreeView()
		//
		//------------------------------------------------------------
		private void ClearTreeView()
		{
			// SelectedNode is cleared before the nodes are removed, so nothing keeps pointing at a
			// node that has left the tree.
			mJobItemsTreeView.BeginUpdate();
			mJobItemsTreeView.SelectedNode = null;
			mJobItemsTreeView.Nodes.Clear();
			mJobItemsTreeView.EndUpdate();
		}
		//------------------------------------------------------------
		// HideTreeView()
		//
		//------------------------------------------------------------
		private void HideTreeView()
		{
			// The panel positions are compared to tell whether the page is still in tree layout.
			// The switch only happens when they differ, so calling this again after the layout has
			// changed does nothing.
			if (mRightMostPanel.Location != mJobItemsPanel.Location)
			{
				bSearchView = true;
			
				// The job-items panel is undocked, and the location column is given that panel's
				// width, so search rows show the folder each file came from.
				mJobItemsPanel.Dock = DockStyle.None;
				mLocationColumn.Width = mJobItemsPanel.Width;

				mCloseSearchBtn.Show();
			}
		}
		//------------------------------------------------------------
		// ShowTreeView()
		//
		//------------------------------------------------------------
		private void ShowTreeView()
		{
			// The close-search button is hidden unconditionally. The rest of the work only runs
			// when the panel positions show the search layout is active.
			mCloseSearchBtn.Hide();

			if (mRightMostPanel.Location == mJobItemsPanel.Location)
			{
				bSearchView = false;
				// A zero-width location column hides the per-file folder that only search results
				// need. GetFolderTypeFiles relies on the same trick.
				mLocationColumn.Width = 0;

				mJobItemsPanel.Dock = DockStyle.Left;

				ClearFileListView();

				if (mJobItemsTreeView.Nodes.Count > 0)
				{
					mJobItemsTreeView.SelectedNode = null;
					// Selection is cleared first and then set to the top node, so the top node is
					// freshly selected even if it was already selected. mSelectedNodePath is then
					// read from that node's tag.
					mJobItemsTreeView.SelectedNode = mJobItemsTreeView.TopNode;
					mSelectedNodePath = mJobItemsTreeView.SelectedNode.Tag.ToString();
					mJobItemsTreeView.Focus();
				}
			}
		}
		//------------------------------------------------------------
		// LoadRules()
		//
		//------------------------------------------------------------
		private void LoadRules()
		{
			// Assumes a job is selected and its combo item carries a JobListItem in Tag. The rules
			// are filtered by that job's provider InstanceId.
			ImageComboItem icItem = (ImageComboItem)mJobList.SelectedItem;
			JobListItem item = (JobListItem)icItem.Tag;

			if (mRules != null && item != null)
			{
				// The tree is always rebuilt from nothing, with "All Files" as the first node and
				// the rule nodes after it.
				ClearTreeView();
				AddAllFilesRuleToTreeView();

				ProcessingRules.ProcessingRuleRow row;
				// Only rows with Action 'Include' for this provider are considered. The
				// recent-pictures rule never gets a node.
				foreach (DataRow dr in mRules.ProcessingRule.Select(string.Format("ProviderID = '{0}' AND Action = 'Include'", item.InstanceId)))
				{
					row = (ProcessingRules.ProcessingRuleRow)dr;
					if (string.Compare(row.ID, ProcessingRulesHelper.MY_RECENT_PICTURE_RULE_ID, true) == 0)
					{
                        continue;
					}

					// When backing up My Computer is enabled, only the My Computer default rule is
					// added, and the loop stops there. Every other included rule is ignored.
					if (IsBackupMyComputerChecked(item.InstanceId))
					{
						if (string.Compare(row.ID, ProcessingRulesHelper.MY_COMPUTER_DEFAULT_RULE_ID, true) == 0)
						{
							AddRuleToTreeView(row);
							break;
						}
					}
					else
					{
						// Without My Computer backup, that default rule is skipped. Other rules
						// are added when enabled, and disabled ones are added only when the
						// show-all box is checked; AddRuleToTreeView grays those.
						if (string.Compare(row.ID, ProcessingRulesHelper.MY_COMPUTER_DEFAULT_RULE_ID, true) == 0)
						{
							continue;
						}

						if (row.Enabled)
							AddRuleToTreeView(row);
						else if (mShowAllRulesCheckbox.Checked)
							AddRuleToTreeView(row);
					}
				}
			}
		}
		//------------------------------------------------------------
		// AddAllFilesRuleToTreeView()
		//
		//------------------------------------------------------------
		private void AddAllFilesRuleToTreeView()
		{
			// The "All Files" node has an empty tag, which means the provider root. Its folders
			// are enumerated from the root down to mMaxFolderLevels.
			int imgIdx = (int)IconIndex.FILE_0;
			TreeNode newNode = new TreeNode("All Files", imgIdx, imgIdx);
			newNode.Tag = "";

			AddFoldersToTreeView(newNode, newNode.Tag.ToString(), 1);

			mJobItemsTreeView.Nodes.Add(newNode);
		}
		//------------------------------------------------------------
		// AddRuleToTreeView()
		//
		//------------------------------------------------------------
		private void AddRuleToTreeView(ProcessingRules.ProcessingRuleRow row)
		{
			// The node icon comes from GetImageIndex, and a disabled rule is drawn in Color.Gray.
			int imgIdx = GetImageIndex(row);
			TreeNode newNode = new TreeNode(row.Description, imgIdx, imgIdx);
			if (!row.Enabled)
				newNode.ForeColor = Color.Gray;

			// A drive-only literal path such as "D:" becomes "D:\", for the same Path.Combine
			// reason as the folder enumerators.
			string literalPath = ProcessingRulesHelper.GetLiteralPathForRow(row);
			if (literalPath != null && literalPath.EndsWith(":"))
				literalPath += "\\";

			newNode.Tag = literalPath;

			// A "*" path is not a real folder, so the rule id is appended after mSplitChar.
			// ExtractRuleID can then recover it, and GetFilters uses it.
			if (literalPath == "*")
			{
				newNode.Tag = newNode.Tag + mSplitChar + row.ID;
			}

			// Rules with a file-type filter get one child node per extension, and mhtExtension is
			// rebuilt as a set of upper-case extensions.
			if (UserRuleDefine.Instance.HasFileTypeFilter(row.ID))
			{
				mhtExtension.Clear();

				string[] filters = new string[0];
				if (!row.IsApplicationIDNull())
					filters = UserRuleDefine.Instance.GetFileTypeExtensions(row.ID, false);
				else
					filters = ProcessingRulesHelper.GetFilters(row);

				Hashtable ht = UserRuleDefine.Instance.GetExtensions(row.ID);
				IDictionaryEnumerator iter = ht.GetEnumerator();
				while (iter.MoveNext())
				{
					ExtType et = (ExtType)iter.Value;
					string filter = string.Format("{0} (*.{1})", et.Name, et.Extension);
					int common = (int)IconIndex.FILE_0;
					TreeNode extnode = new TreeNode(filter, common, common);
					// The tag joins the literal path, a dot, the extension and the rule id. For a
					// "*" rule and "jpg", this gives "*.jpg" followed by mSplitChar and the id,
					// which is the form ExtractExtInfo parses.
					extnode.Tag = literalPath + "." + et.Extension + mSplitChar + row.ID;
					if (!mhtExtension.ContainsKey(et.Extension.ToUpper()))
						mhtExtension[et.Extension.ToUpper()] = true;
					extnode.ForeColor = newNode.ForeColor;
					newNode.Nodes.Add(extnode);
				}
			}

			// Paths starting with "*" are patterns, not folders, so they are skipped. Only paths
			// marked SubFolders get folder children.
			PathSpec[] paths = ProcessingRulesHelper.GetActualPathsForRule(row);
			foreach (PathSpec p in paths)
			{
				if (p.Path.StartsWith("*"))
				{
					continue;
				}
				if (p.SubFolders)
					AddFoldersToTreeView(newNode, p.Path, 1);
			}

			mJobItemsTreeView.Nodes.Add(newNode);
		}
		//------------------------------------------------------------
		//
		// AddFoldersToTreeView
		//
		//------------------------------------------------------------

		private void AddFoldersToTreeView(TreeNode currentNode, string path, int level)
		{
			// The level starts at 1 and is checked before enumerating. With mMaxFolderLevels = 2,
			// the call at level 1 adds children, the call at level 2 adds grandchildren, and the
			// call at level 3 returns, so two folder levels appear.
			if (level > mMaxFolderLevels)
				return;

			level++;

			try {
				// An error anywhere in this folder is logged, and that subtree is dropped. Nodes
				// already added before the error stay in the tree.
				string[] items = mProvider.EnumerateFolders(path);

				string folder;
				string fullPath;
				bool deleted;
				TreeNode newNode;

				foreach (string item in items)
				{
					folder = item;
					if (folder.EndsWith(":"))
						folder += "\\";

					// The trailing backslash added to drive entries keeps this combine rooted.
					// "C:\" with "Docs" gives "C:\Docs".
					fullPath = Path.Combine(path, folder);

					deleted = mProvider.DirectoryDeleted(fullPath);
					// When the show-deleted box is off, deleted folders are left out entirely, and
					// so is everything beneath them.
					if (!mShowDeletedFilesCheckbox.Checked && deleted)
						DBG.VERBOSE("Do not show deleted folder: " + fullPath);
					else
					{
						newNode = new TreeNode(folder, mJobItemsTreeView.ImageIndex, mJobItemsTreeView.SelectedImageIndex);
						newNode.Tag = fullPath;

						// Deleted folders use SystemColors.GrayText, the color
						// RemoveDeletedFoldersFromTreeView treats as the deleted mark. Other
						// folders inherit their parent's color, so folders under a disabled rule
						// stay gray.
						if (deleted)
							newNode.ForeColor = System.Drawing.SystemColors.GrayText;
						else
							newNode.ForeColor = currentNode.ForeColor;

						currentNode.Nodes.Add(newNode);
						// The tag holds the full provider path, and it is passed down so each
						// level combines onto its parent's path.
						AddFoldersToTreeView(newNode, fullPath, level);
					}
				}
			}
			catch (Exception x)
			{
				DBG.ERROR("AddFoldersToTreeView() - " + path + " - " + x.ToString());
			}
		}
		//------------------------------------------------------------
		//
		// AddDeletedFoldersToTreeView
		//
		//------------------------------------------------------------

		private void AddDeletedFoldersToTreeView(TreeNode currentNode, int level)
		{
			// The same depth limit as AddFoldersToTreeView, counted from the level the caller
			// passes in.
			if (level > mMaxFolderLevels)
				return;

			level++;
			// Deleted children are added to the node itself; the recursion does the same for each
			// child, down to mMaxFolderLevels. Because adding to a collection while enumerating it
			// can throw, enumeration happens before any nodes are added in each AddDeletedFolder call.
			AddDeletedFolder(currentNode);
			// This loop also visits the deleted nodes just added, so their deleted children are
			// brought in as well.
			foreach (TreeNode item in currentNode.Nodes)
			{
				AddDeletedFoldersToTreeView(item, level);
			}
		}
		//------------------------------------------------------------
		//
		// AddDeletedFolder
		//
		//------------------------------------------------------------

		private void AddDeletedFolder(TreeNode node)
		{
			// The node's tag is used as the provider path, so this only works for nodes whose tag
			// is a folder path.
			string path = node.Tag.ToString();
			try
			{
				string[] items = mProvider.EnumerateFolders(path);
				
				string folder;
				string fullPath;
				TreeNode newNode;

				foreach (string item in items)
				{
					folder = item;
					if (folder.EndsWith(":"))
						folder += "\\";

					fullPath = Path.Combine(path, folder);

					// Only deleted folders are added here. Folders that still exist are expected
					// to be in the tree already from AddFoldersToTreeView.
					if (!mProvider.DirectoryDeleted(fullPath))
					{
						continue;
					}

					newNode = new TreeNode(folder, mJobItemsTreeView.ImageIndex, mJobItemsTreeView.SelectedImageIndex);
					newNode.Tag = fullPath;
					newNode.ForeColor = System.Drawing.SystemColors.GrayText;
					node.Nodes.Add(newNode);
				}
			}
			catch (Exception x)
			{
				DBG.ERROR("AddDeletedFolder() - " + path + " - " + x.ToString());
			}
		}
		//------------------------------------------------------------
		//
		// RemoveDeletedFoldersFromTreeView
		//
		//------------------------------------------------------------

		private void RemoveDeletedFoldersFromTreeView(TreeNode currentNode)
		{
			// The loop walks a snapshot copy of the child collection.
			foreach (TreeNode item in new ArrayList(currentNode.Nodes))
			{
				// Gray text (SystemColors.GrayText) is what marks a deleted node. The loop walks a
				// copy of Nodes, so removing a node does not skip its next sibling.
				if (item.ForeColor == System.Drawing.SystemColors.GrayText)
					item.Remove();

				// The walk recurses into every child, so grayed nodes at any depth are found.
				RemoveDeletedFoldersFromTreeView(item);
			}
		}
		//------------------------------------------------------------
		// GetImageIndex()
		//
		//------------------------------------------------------------
		private int GetImageIndex(ProcessingRules.ProcessingRuleRow row)
		{
			// Rules that belong to the default rule set use the helper's per-rule icon index,
			// offset by two. Any other rule gets the local-drive folder icon if any of its paths
			// is on a local drive, and the common folder icon otherwise.
			if (ProcessingRulesHelper.IsRuleItemExist(ProcessingRulesHelper.GetDefaultRule(null), row.ID))
				return Tanagra.Utility.IconImageHelper.Instance.GetRuleIndex(row.ID) + 2;

			PathSpec[] paths = ProcessingRulesHelper.GetPathsForRule(row);

			foreach (PathSpec p in paths)
				if (Tanagra.Utility.IconImageHelper.Instance.IsLocalDrive(p.Path))
					return (int)IconIndex.DIR_LOCAL;

			return (int)IconIndex.DIR_COMMON;
		}
		//------------------------------------------------------------
		// GetFilters()
		//
		//------------------------------------------------------------
		private void GetFilters()
		{
			// Assumes a node is selected. A tag without mSplitChar yields a null rule id.
			string ruleId = ExtractRuleID(mJobItemsTreeView.SelectedNode.Tag.ToString());
			GetFilters(ruleId);
		}
		//------------------------------------------------------------
		// GetFilters()
		//
		//------------------------------------------------------------
		private void GetFilters(string ruleID)
		{
			// clear the ht that is used to limit filtered file types
			if (UserRuleDefine.Instance.HasFileTypeFilter(ruleID))
			{
				// mhtExtension is replaced only when the rule has a file-type filter. Otherwise
				// the previous contents are left as they are.
				mhtExtension.Clear();
				Hashtable ht = UserRuleDefine.Instance.GetExtensions(ruleID);
				IDictionaryEnumerator iter = ht.GetEnumerator();
				while (iter.MoveNext())
				{
					ExtType et = (ExtType)iter.Value;
					// Keys are upper-cased so that "jpg" and "JPG" count as one entry.
					if (!mhtExtension.ContainsKey(et.Extension.ToUpper()))
						mhtExtension[et.Extension.ToUpper()] = true;
				}
			}
		}
		//------------------------------------------------------------
		// ExtractExtInfo()
		//
		//------------------------------------------------------------
		private string[] ExtractExtInfo(string line)
		{
			// Split breaks the line on every character of mSplitChar. The result is padded to at
			// least two slots, so parts[1] can be read safely.
			string[] parts = line.Split(mSplitChar.ToCharArray());
			if (parts.Length < 2)
				Array.Resize(ref parts, 2);

			// For a tag made of "*.jpg", mSplitChar and an id, this returns "jpg" and the id. For
			// a tag that does not start with "*.", such as a folder path, both slots are null.
			if (parts.Length > 0 && parts[0] != null && parts[0].StartsWith("*."))
			{
				parts[0] = parts[0].Substring(2);
				if (parts.Length < 2)
					parts[1] = null;
			}
			else
			{
				parts[0] = null;
				parts[1] = null;
			}

			return parts;
		}
		//------------------------------------------------------------
		// ExtractExtension()
		//
		//------------------------------------------------------------
		private string ExtractExtension(string line)
		{
			// If the first part is not of the "*.ext" form, the extension is taken from a display
			// text instead. In "Pictures (*.jpg)", the last "*." up to the last ")" gives "*.jpg",
			// and the two leading characters are then dropped to return "jpg".
			string[] parts = line.Split(mSplitChar.ToCharArray());

			if (parts.Length <= 0 || !parts[0].StartsWith("*."))
			{
				int beg = line.LastIndexOf("*.");
				int end = line.LastIndexOf(")");
				parts[0] = line.Substring(beg, end-beg);
			}

			return parts[0].Substring(2);
		}
		//------------------------------------------------------------
		// ExtractRuleID()
		//
		//------------------------------------------------------------
		private string ExtractRuleID(string line)
		{
			// The rule id is whatever follows the first mSplitChar character. Plain folder paths
			// return null.
			string[] parts = line.Split(mSplitChar.ToCharArray());

			if (parts.Length > 1)
				return parts[1];
			else
				return null;
		}
		//------------------------------------------------------------
		// IsBackupMyComputerChecked()
		//
		//------------------------------------------------------------
		private bool IsBackupMyComputerChecked(string instanceId)
		{
			bool bChecked = false;

			// Searches all of the provider's rules, not only the Include ones. It returns the My
			// Computer default rule's Enabled flag, and false when that rule is missing, when no
			// rules are loaded, or when the id is null.
			if (mRules != null && instanceId!=null)
			{
				ProcessingRules.ProcessingRuleRow row;
				foreach (DataRow dr in mRules.ProcessingRule.Select("ProviderID = '" + instanceId.ToString() + "'"))
				{
					row = (ProcessingRules.ProcessingRuleRow)dr;
					if (string.Compare(row.ID, ProcessingRulesHelper.MY_COMPUTER_DEFAULT_RULE_ID, true) == 0)
					{
						bChecked = row.Enabled;
						break;
					}
				}
			}

			return bChecked;
		}
		//------------------------------------------------------------
		// UserSelectedFolder(TreeNode)
		//
		//------------------------------------------------------------
		private bool UserSelectedFolder(TreeNode currentNode)
		{
			bool bSelected = false;

			// bIgnoreNodeCheck is raised while Checked changes here and lowered before returning.
			bIgnoreNodeCheck = true;

			// Walks from the node to the root. The first ancestor, or the node itself, whose path
			// is in mRestoreFolders is checked, and the walk stops there. The result says whether
			// one was found.
			for (TreeNode node = currentNode; node != null; node = node.Parent)
			{
				if (mRestoreFolders.Contains(node.Tag.ToString()))
				{
					node.Checked = true;
					bSelected = true;
					break;
				}
			}

			bIgnoreNodeCheck = false;
			return bSelected;
		}
		//------------------------------------------------------------
		// UserUnselectedFolder(TreeNode)
		//
		//------------------------------------------------------------
		private bool UserUnselectedFolder(TreeNode currentNode)
		{
			bool bUnselected = false;

			bIgnoreNodeCheck = true;

			// The mirror of UserSelectedFolder: the nearest ancestor in mRemoveFolders is
			// unchecked instead.
			for (TreeNode node = currentNode; node != null; node = node.Parent)
			{
				if (mRemoveFolders.Contains(node.Tag.ToString()))
				{
					node.Checked = false;
					bUnselected = true;
					break;
				}
			}

			bIgnoreNodeCheck = false;
			return bUnselected;
		}
		//------------------------------------------------------------
		// GetNode()
		//
		//------------------------------------------------------------
		private TreeNode GetNode(string folder, bool bSelect)
		{
			// Assumes a node is selected. Only its direct children are compared,
			// case-insensitively, by display text. If nothing matches, the selected node itself is
			// returned.
			foreach (TreeNode node in mJobItemsTreeView.SelectedNode.Nodes)
			{
				if (string.Compare(node.Text, folder, true) == 0)
				{
					if (bSelect)
						mJobItemsTreeView.SelectedNode = node;

					return node;
				}
			}

			return mJobItemsTreeView.SelectedNode;
		}
		//------------------------------------------------------------
		// CheckParentNodes()
		//
		//------------------------------------------------------------
		private void CheckParentNodes(TreeNode node)
		{
			bool bFileList = true;

			// Checks each unchecked ancestor in turn and stops at the first one that is already
			// checked, since its own ancestors were handled when it was checked.
			while (node != null && !node.Checked)
			{
				node.Checked = true;

				// mFileListView.Tag holds the tree node whose contents are listed, set by
				// GetFolderTypeFiles. When the climb passes a direct child of that node, its
				// folder row in the list is updated, but only once.
				if (bFileList &&
					node.Parent != null &&
					node.Parent.Tag.ToString().Equals(((TreeNode)mFileListView.Tag).Tag.ToString()))
				{
					CheckFileListViewFolder(node);
					bFileList = false;
				}

				node = node.Parent;
			}
		}
		//------------------------------------------------------------
		// UncheckParentNodes()
		//
		//------------------------------------------------------------
		private void UncheckParentNodes(TreeNode node)
		{
			if (node == null)
				return;

			bIgnoreNodeCheck = true;

			bool bFileList = true;
			// A restore folder is unchecked only when no child is checked and it has no selected
			// files. Otherwise the climb stops.
			string nodeFullPath = node.Tag.ToString();

			try
			{
				while (node != null && !ChildChecked(node) && !FolderInRestoreFiles(nodeFullPath))
				{
					if (mRestoreFolders.Contains(nodeFullPath))
					{
						// Tags equal to "All Files" or starting with "*" do not name real folders,
						// so the provider is not asked for their files, and they are simply
						// dropped from mRestoreFolders.
						if (nodeFullPath.Equals("All Files") || nodeFullPath.StartsWith("*"))
						{
							mRestoreFolders.Remove(nodeFullPath);
							node.Checked = false;
						}
						else
						{
							// A folder that still has files stays checked unless it is the one
							// being listed and none of its list rows are checked. In that case its
							// per-file selections are cleared too. Any other case ends the climb
							// with the folder still selected.
							string[] files = mProvider.EnumerateFiles(nodeFullPath);
							if (files.Length == 0)
							{
								mRestoreFolders.Remove(nodeFullPath);
								node.Checked = false;
							}
							else if (mJobItemsTreeView.SelectedNode == node &&
								mFileListView.CheckedItems.Count == 0)
							{
								mRestoreFolders.Remove(nodeFullPath);
								RemoveFolderFromRestoreFiles(nodeFullPath);
								node.Checked = false;
							}
							else
								return;
						}
					}
					else
						node.Checked = false;

					// When the parent is the selected node, the matching folder row in the file
					// list is refreshed, once.
					if (bFileList &&
						node.Parent != null &&
						mJobItemsTreeView.SelectedNode == node.Parent)
					{
						CheckFileListViewFolder(node);
						bFileList = false;
					}

					node = node.Parent;

					if (node != null)
						nodeFullPath = node.Tag.ToString();
				}
			}
			catch (Exception x)
			{
				DBG.ERROR("UncheckParentNodes() - " + nodeFullPath + " - " + x.ToString());
			}

			bIgnoreNodeCheck = false;
		}
		//------------------------------------------------------------
		// CheckNode()
		//
		//------------------------------------------------------------
		private void CheckNode(TreeNode currentNode, bool bChecked)
		{
			// The node is set first, and then the change spreads upward: checking marks every
			// ancestor, while unchecking clears ancestors only as far as they have no other
			// selection.
			bIgnoreNodeCheck = true;

			currentNode.Checked = bChecked;
			TreeNode parentNode = currentNode.Parent;
			if (bChecked)
				CheckParentNodes(parentNode);
			else
				UncheckParentNodes(parentNode);

			bIgnoreNodeCheck = false;
		}
		//------------------------------------------------------------
		// CheckChildNodes()
		//
		//------------------------------------------------------------
		private void CheckChildNodes(TreeNode currentNode, bool bRemove)
		{
			// The list is refreshed once at the end, because the recursion may check or uncheck
			// all of its rows.
			mFileListView.BeginUpdate();
			bIgnoreNodeCheck = true;

			string nodeFullPath;
			foreach (TreeNode item in currentNode.Nodes)
			{
				nodeFullPath = item.Tag.ToString();

				// With bRemove, every explicit folder and file choice under each child is cleared
				// first, so the child then simply follows the parent's state.
				if (bRemove)
				{
					mRemoveFolders.Remove(nodeFullPath);
					mRestoreFolders.Remove(nodeFullPath);
					RemoveFolderFromRemoveFiles(nodeFullPath);
					RemoveFolderFromRestoreFiles(nodeFullPath);
				}

				// Children in mRemoveFolders, and their whole subtrees, keep their own unchecked
				// state. All other children take the parent's Checked value.
				if (!mRemoveFolders.Contains(nodeFullPath))
				{
					item.Checked = currentNode.Checked;

					// Passing false for bCheckNodes keeps FileListViewCheckAll from walking back
					// into the tree while the tree is being updated here.
					if (string.Compare(mJobItemsTreeView.SelectedNode.Tag.ToString(), nodeFullPath, true) == 0)
						FileListViewCheckAll(item.Checked, false);

					// Extension nodes have tags starting with "*" and no folder children to
					// update, so the recursion stops at them.
					if (!nodeFullPath.StartsWith("*"))
						CheckChildNodes(item, bRemove);
				}
			}

			bIgnoreNodeCheck = false;
			mFileListView.EndUpdate();
		}
		//------------------------------------------------------------
		// ChildChecked()
		//
		//------------------------------------------------------------
		private bool ChildChecked(TreeNode currentNode)
		{
			// Only direct children are examined. The selected node also counts as having a checked
			// child when any of its file-list rows is checked.
			foreach (TreeNode item in currentNode.Nodes)
			{
				if (item.Checked)
					return true;
			}
			if (currentNode == mJobItemsTreeView.SelectedNode &&
				mFileListView.CheckedItems.Count > 0)
				return true;
			else
				return false;
		}
		//------------------------------------------------------------
		// UpdateJobItemsTreeView()
		//
		//------------------------------------------------------------
		private void UpdateJobItemsTreeView()
		{
			mJobItemsTreeView.BeginUpdate();
			// This reconciles the tree with the show-deleted checkbox. The "All Files" node is
			// expanded from its top-level folders, because its own tag is the empty root; rule
			// nodes whose tag starts with "*" are left alone.
			if (mShowDeletedFilesCheckbox.Checked)
			{
				foreach (TreeNode node in mJobItemsTreeView.Nodes)
				{
					if (node.Text == "All Files")
					{
						foreach (TreeNode n in node.Nodes)
							AddDeletedFoldersToTreeView(n, 1);
					}
					else if (!node.Tag.ToString().StartsWith("*"))
						AddDeletedFoldersToTreeView(node, 1);
				}
			}
			else
			{
				// When the box is off, every node drawn in GrayText is removed, together with its
				// subtree.
				foreach (TreeNode node in mJobItemsTreeView.Nodes)
					RemoveDeletedFoldersFromTreeView(node);
			}

			mJobItemsTreeView.EndUpdate();
		}
		//------------------------------------------------------------
		// ClearFileListView()
		//
		//------------------------------------------------------------
		private void ClearFileListView()
		{
			mFileListView.BeginUpdate();
			mFileListView.SelectedItems.Clear();
			mFileListView.Items.Clear();
			mFileListView.EndUpdate();
		}
		//------------------------------------------------------------
		// GetItemFullPath()
		//
		//------------------------------------------------------------
		private string GetItemFullPath(ListViewItem item)
		{
			// The location column is looked up by index, because its position in Columns is not
			// fixed.
			int nLocationColumn = mFileListView.Columns.IndexOf(mLocationColumn);
			string path = item.SubItems[nLocationColumn].Text;
			string fullPath = Path.Combine(path, item.Text);

			// If the location already ends with the item name, the location itself is used.
			// Otherwise the key is the instance id from Tag, then mSplitChar, then the combined
			// path. For example, Tag 17, location "C:\Docs" and name "a.txt" give 17, mSplitChar,
			// "C:\Docs\a.txt".
			if (path.EndsWith(item.Text))
			{
				fullPath = path;
			}
			else
			{
				fullPath = item.Tag.ToString() + mSplitChar + fullPath;
			}

			return fullPath;
		}
        //------------------------------------------------------------
        // FileListViewCheckAll()
        //
        //------------------------------------------------------------
        private void FileListViewCheckAll(bool bChecked, bool bCheckNodes)
        {
            // An empty list returns at once, so neither the selection collections nor the tree
            // change.
            if (mFileListView.Items.Count == 0)
                return;

            bIgnoreFileListCheck = true;
            // Checking walks every row and removes it from the explicit remove lists. Unchecking
            // walks only the checked rows and removes them from the restore lists.
            if (bChecked)
            {
                foreach (ListViewItem item in mFileListView.Items)
                {
                    item.Checked = bChecked;
                    item.UseItemStyleForSubItems = true;
                    mRemoveFiles.Remove(GetItemFullPath(item));
                    mRemoveFolders.Remove(GetItemFullPath(item));
                }
            }
            else
            {
                foreach (ListViewItem item in mFileListView.CheckedItems)
                {
                    item.Checked = false;
                    item.UseItemStyleForSubItems = true;
                    mRestoreFiles.Remove(GetItemFullPath(item));
                    mRestoreFolders.Remove(GetItemFullPath(item));
                }
            }
            bIgnoreFileListCheck = false;

            // In search view, each row is selected or deselected as a single file, because the
            // rows come from many folders and are not tied to one tree node.
            if (bSearchView)
            {
                string fullPath;
                foreach (ListViewItem item in mFileListView.Items)
                {
                    fullPath = GetItemFullPath(item);
                    if (bChecked)
                        AddToRestoreFiles(fullPath);
                    else
                        RemoveFromRestoreFiles(fullPath);
                }
            }
            else
            {
                // In tree view, the selected folder as a whole is added to or removed from the
                // restore folders. For "*"-tagged rule nodes, the per-file choices under that path
                // are also cleared.
                string nodeFullPath = mJobItemsTreeView.SelectedNode.Tag.ToString();
                if (bChecked)
                    AddToRestoreFolders(nodeFullPath);
                else
                    RemoveFromRestoreFolders(nodeFullPath);

                if (mSelectedNodePath.StartsWith("*"))
                {
                    RemoveFolderFromRestoreFiles(nodeFullPath);
                    RemoveFolderFromRemoveFiles(nodeFullPath);
                }

                // Callers already walking the tree pass false here, which stops the tree update
                // below.
                if (!bCheckNodes)
                    return;

                mJobItemsTreeView.BeginUpdate();
                bIgnoreNodeCheck = true;

                TreeNode treeNode = (TreeNode)mFileListView.Tag;
                // A "*" node forces its children to match it and clears their explicit choices. A
                // folder node checks its ancestors, or, when unchecked, clears its subtree and
                // then its ancestors, and in both cases finishes by syncing its children to it.
                if (mSelectedNodePath.StartsWith("*"))
                {
                    treeNode.Checked = bChecked;
                    CheckChildNodes(treeNode, true);
                }
                else
                {
                    if (bChecked)
                        CheckParentNodes(treeNode);
                    else
                    {
                        treeNode.Checked = false;
                        CheckChildNodes(treeNode, false);
                        UncheckParentNodes(treeNode);
                    }

                    CheckChildNodes(treeNode, false);
                }

                bIgnoreNodeCheck = false;
                mJobItemsTreeView.EndUpdate();
            }
        }
		//------------------------------------------------------------
		// CheckFileListViewFolder()
		//
		//------------------------------------------------------------
		private void CheckFileListViewFolder(TreeNode node)
		{
			bIgnoreFileListCheck = true;

			foreach (ListViewItem item in mFileListView.Items)
			{
				// For the "All Files" node, every row follows the node unless its text is in
				// mRemoveFolders. For any other node, only the first row whose text matches the
				// node's name case-insensitively is changed.
				if (node.Text == "All Files")
				{
					if (mRemoveFolders.Contains(item.Text))
						item.Checked = false;
					else
						item.Checked = node.Checked;
				}
				else if (string.Compare(node.Text, item.Text, true) == 0)
					if (node.Checked && !mRemoveFolders.Contains(node.Tag.ToString()) ||
						!node.Checked && item.Checked)
					{
						item.Checked = node.Checked;
						break;
					}
			}
			bIgnoreFileListCheck = false;
		}
		//------------------------------------------------------------
		// CheckFileListViewFiles()
		//
		//------------------------------------------------------------
		private int CheckFileListViewFiles(TreeNode node, string extension)
		{
			bIgnoreFileListCheck = true;

			// UserUnselectedFolder is only consulted when no ancestor is in mRestoreFolders.
			// Either search may change an ancestor's Checked value on the way.
			bool bSelected = UserSelectedFolder(node) || UserUnselectedFolder(node);
			int nCount = 0;


			string fullPath;
			foreach (ListViewItem item in mFileListView.Items)
			{
				fullPath = GetItemFullPath(item);

				// Precedence runs from explicit file choices, to explicit removals, to the
				// folder's state. When an extension is given, the folder's state only applies to
				// rows with names ending in that extension. The return value counts rows checked
				// from mRestoreFiles.
				if (mRestoreFiles.Contains(fullPath))
				{
					item.Checked = true;
					nCount++;
				}
				else if (mRemoveFiles.Contains(fullPath))
					item.Checked = false;
				else if (bSelected)
					if (extension == null)
						item.Checked = node.Checked;
					else
						if (item.Text.ToUpper().EndsWith(extension.ToUpper()))
							item.Checked = node.Checked;
			}

			bIgnoreFileListCheck = false;
			return nCount;
		}
		//------------------------------------------------------------
		// BuildListViewItems()
		//
		//------------------------------------------------------------
		private void BuildListViewItems(string path, string file)
		{
			try
			{
                // All instances of the file are fetched and ordered by DateComparer. Each instance
                // that is shown becomes a candidate row, and n counts only the shown instances.
                FileInstance[] instanceList = mProvider.EnumerateInstances(Path.Combine(path, file), false);
                Array.Sort(instanceList, new DateComparer());

				int n = 0;

				foreach (FileInstance fi in instanceList)
				{
	                // An icon is added to the shared image list for every instance, including
	                // hidden deleted ones. Each row then uses the last image added.
	                System.Drawing.Icon fileIcon = Tanagra.Interop.ExtractIcon.GetFileIcon(file, Tanagra.Interop.ExtractIcon.IconSize.SMALL, false);
					mImageList.Images.Add(fileIcon);
					fileIcon.Dispose();

					if (!mShowDeletedFilesCheckbox.Checked && fi.Deleted)
						DBG.VERBOSE("Do not show deleted file: " + fi.Name);
					else
					{
						ListViewItem item = new ListViewItem(file, mImageList.Images.Count - 1);
                        // The instance id is stored in Tag, and GetItemFullPath uses it to build
                        // the selection key.
                        item.Tag = fi.InstanceID;

						// The first shown instance leaves the version column blank. Later ones
						// widen that column and fill it from separate resource strings for n == 1
						// and for n > 1.
						if (n == 0)
							item.SubItems.Add("");
						else
						{
							mVersionColumn.Width = 50;
							if (n > 1)
								item.SubItems.Add(string.Format(resources.GetString("fields1Text1.Text",ci), n));
							else
								item.SubItems.Add(string.Format(resources.GetString("fields1Text2.Text",ci), n));
						}
						item.SubItems.Add(path);
                        item.SubItems.Add(Formatter.BytesToKBMBGB((ulong)fi.Length));
                        // The remaining subitems hold location, size and local time, in that
                        // order. GetItemFullPath reads the location column's text.
                        item.SubItems.Add(fi.LastWriteTimeUtc.ToLocalTime().ToString(ci));
			
						if (!bSearchView)
							item.ForeColor = mJobItemsTreeView.SelectedNode.ForeColor;

						FontStyle fontstyle = FontStyle.Regular;

						// The first shown instance uses a regular font, and later ones are italic.
						// Deleted instances also get strikeout and GrayText.
						if (n++ > 0)
							fontstyle = FontStyle.Italic;

						if (fi.Deleted)
						{
							fontstyle |= FontStyle.Strikeout;
							item.ForeColor = System.Drawing.SystemColors.GrayText;
						}

						item.Font = new Font(item.Font, fontstyle);

						// The first shown instance is always added. Without the show-all-versions
						// box, the loop stops there, so older versions appear only when that box
						// is checked.
						if (n == 1)
						{
							mFileListView.Items.Add(item);

							if (!mShowAllVersionsCheckbox.Checked)
							{
								break;
							}
						}
						else if (mShowAllVersionsCheckbox.Checked)
							mFileListView.Items.Add(item);
					}
				}
			}
			catch (Exception x)
			{
				DBG.ERROR("BuildListViewItems() - path = " + path + ", file = " + file + " - " + x.ToString());
			}
		}
		//------------------------------------------------------------
		// GetFolderTypeFiles()
		//
		//------------------------------------------------------------
		private void GetFolderTypeFiles()
		{
			Cursor.Current = Cursors.WaitCursor;

			// bIgnoreFileListCheck is raised before the list is rebuilt and its rows are checked,
			// and it is lowered again at the end.
			bIgnoreFileListCheck = true;

			ClearFileListView();

			// The location column's width is handed to the name column, because every row here
			// comes from one folder.
			mNameColumn.Width += mLocationColumn.Width;
			mLocationColumn.Width = 0;
			// The listed node is remembered in Tag, where CheckParentNodes and
			// FileListViewCheckAll look for it.
			mFileListView.Tag = mJobItemsTreeView.SelectedNode;

			AddFoldersToFileListView();

			AddFolderFilesToFileListView();

			// Folder rows are checked first, and file rows after that, so that explicit file
			// choices win over the folder's state.
			CheckFileListViewFolder(mJobItemsTreeView.SelectedNode);
			CheckFileListViewFiles(mJobItemsTreeView.SelectedNode, null);

			bIgnoreFileListCheck = false;

			Cursor.Current = Cursors.Default;
		}
	}
}
