/*
 * Declares the field half of a partial wizard page that derives from the navigation library's
 * Page: labels, panels, a splitter, checkboxes, link labels, an image combo, a tree view, a file
 * list with five column headers, search controls and a destination group of radio buttons, plus
 * settings, rules, a progress callback and counters; no members here read or write them.
 */
using System;
using System.Windows.Forms;
using Microsoft.Windows.Forms.Navigation;
using Navigation = Microsoft.Windows.Forms.Navigation;
using XMLSettings;
using Tanagra.DataClad;
using Tanagra.DataClad.DataAccess;
using Tanagra.BMU;
using Tanagra.Utility;
using Tanagra.BMU.Tools;
using Tanagra.Interop;

namespace Restore
{
    public partial class RestoreSelection4 : Microsoft.Windows.Forms.Navigation.Page
    {
        System.Windows.Forms.Label mJobListLabel;
        System.Windows.Forms.Label mJobItemsLabel;
        System.Windows.Forms.Panel mJobListPanel;
        System.Windows.Forms.Panel mJobItemsPanel;
        System.Windows.Forms.Panel mFileListViewPanel;
        System.Windows.Forms.Panel mRightMostPanel;
        System.Windows.Forms.CheckBox mShowDeletedFilesCheckbox;

        /// <summary>
        /// Non-control state kept beside the controls; all three stay null until assigned.
        /// </summary>
        Settings mBackupSettings;
        ProcessingRules mRules;
        IProgressCallback progressCallback;
        /// <summary>
        /// Counters explicitly start at zero.
        /// </summary>
        int mProgressCount = 0;
        int mFileCount = 0;
        FolderBrowserDialog mFolderBrowserDialog;
        int mImageListCount = 0;
        Panel mJobItemsLabelPanel;
        Splitter mSplitter;
        Panel mJobListLabelPanel;
        Panel mSearchRestorePanel;
        Panel mSelectPanel;
        /// <summary>
        /// The five ColumnHeader fields that follow are declared for this list view.
        /// </summary>
        ListViewItemHover mFileListView;
        ColumnHeader mNameColumn;
        ColumnHeader mVersionColumn;
        ColumnHeader mLocationColumn;
        ColumnHeader mSizeColumn;
        ColumnHeader mLastModifiedColumn;
        Panel mBottomPanel;
        Button mCloseSearchBtn;
        Panel mJobItemsBottomPanel;
        Panel mJobItemsTreeViewPanel;
        TreeView mJobItemsTreeView;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        String mSelectedNodePath;
        CheckBox mShowAllRulesCheckbox;
        private ImageList mImageList;
        private ImageCombo mJobList;
        private LinkLabel mSelectNoneLinkLabel;
        private LinkLabel mSelectAllLinkLabel;
        private CheckBox mShowAllVersionsCheckbox;

        #region Members

        ToolTip mToolTip;
        GroupBox mRestoreDestinationGroup;
        /// <summary>
        /// WinForms makes radio buttons exclusive only among those added to one container.
        /// </summary>
        RadioButton mNewFolderRadioBtn;
        RadioButton mOriginalLocRadioBtn;
        RadioButton mDesktopRadioBtn;
        GroupBox mSearchGroup;
        Button mSearchBtn;
        Label mSearchLabel;
        TextBox mSearchTextBox;
        #endregion

    }
}
