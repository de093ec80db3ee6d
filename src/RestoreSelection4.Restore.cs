/*
 * Drives the restore-selection page of a restore wizard. It lists the backup plans whose provider
 * type allows restore, and it tracks which folders, rule entries and file instances the user has
 * included or excluded. When the user moves on, it turns those choices into RestoreItem objects
 * and runs the restore. Inclusions and exclusions are kept in four lists, and file entries are
 * written as an instance ID or "*", then the "<" split character, then the path. GoNextPage builds
 * mRestoreItems and stores it, the destination and the provider in the wizard's shared Hashtable
 * in Frame.Tag, and DoRestore reads them back from there. DoRestore renames items whose paths
 * collide, waits until the backup destination is reachable, then runs a RestoreCommand under a
 * modal progress dialog and collects its error and message events.
 */
namespace Restore {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Microsoft.Windows.Forms.Navigation;
    using Tanagra.BMU;
    using Tanagra.BMU.Tools;
    using Tanagra.DataClad;
    using Tanagra.DataClad.DataAccess;
    using Tanagra.DataClad.Providers;
    using Tanagra.Utility;

    public partial class RestoreSelection4 : Page {
        /// <summary>
        /// Instance ID of the last job handled; ClearAll, LoadInstances and SetSelectedJob reset it
        /// to an empty string.
        /// </summary>
        private string mLastJobInstanceID = string.Empty;
        private ListViewColumnSorter lvwColumnSorter = null;
        private IBackupProvider mProvider = null;

        /// <summary>
        /// Strings come from the Restore.FormStrings resources of this assembly; GoNextPage and
        /// AddReattachLink recreate this manager before reading from it.
        /// </summary>
        private ResourceManager resources = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Culture named by the CurrentCulture app setting, used for most message lookups; the
        /// setting must name a valid culture, or constructing the page throws.
        /// </summary>
        private CultureInfo ci = new CultureInfo(ConfigurationSettings.AppSettings["CurrentCulture"], false);
        
        private ProgressWindow progressWnd = null;

        // added for searching 
        private bool bSearchView = false;
        private string mSearchString = string.Empty;
        
        private ProviderEventHandler mNotifyHandler = null;

        //background restore
        private RestoreCommand mRestoreCommand = null;
        /// <summary>
        /// Modal dialog shown while mRestoreCommand runs; mRestoreCommand_Notify closes it when the
        /// command finishes or is cancelled.
        /// </summary>
        private RestoreProgress mRestoreProgress = null;

        //track restore errors
        private ArrayList mRestoreErrors = new ArrayList();
        /// <summary>
        /// Together with mRestoreErrors, collects the ProgressEventArgs of one restore; GoNextPage
        /// hands both lists to the wizard data only after a successful DoRestore.
        /// </summary>
        private ArrayList mRestoreMsg = new ArrayList();

        /// <summary>
        /// Included folder paths, drive roots in the form "C:\", and rule entries starting with
        /// "*"; GoNextPage expands each entry through GetRestoreItems.
        /// </summary>
        private ArrayList mRestoreFolders = new ArrayList();
        /// <summary>
        /// Excluded folders; GetRestoreItems does not descend into them, and
        /// AddFileExtensionToRestoreItems skips files whose directory is listed here.
        /// </summary>
        private ArrayList mRemoveFolders = new ArrayList();
        /// <summary>
        /// Included files as "instanceID&lt;path", or "*&lt;path" for every instance of the file.
        /// </summary>
        private ArrayList mRestoreFiles = new ArrayList();
        /// <summary>
        /// Excluded files in the same "instanceID&lt;path" form; GetRestoreItems compares only the
        /// path part.
        /// </summary>
        private ArrayList mRemoveFiles = new ArrayList();
        /// <summary>
        /// Filled by AddRestoreFilesToRestoreItems without a duplicate check; DoRestore renames
        /// items that end up with the same path.
        /// </summary>
        private ArrayList mRestoreItems = new ArrayList();
        /// <summary>
        /// Extensions used by rule entries that name no single extension;
        /// AddFlatFilesToRestoreItems removes excluded ones, matching them in upper case.
        /// </summary>
        private Hashtable mhtExtension = new Hashtable();
        private string mSelectedExtension = null;
        private bool bAutoCheck = false;
        /// <summary>
        /// These three flags are set back to false together by ClearIgnoreFlags.
        /// </summary>
        private bool bIgnoreNodeCheck = false;
        private bool bIgnoreFileListCheck = false;
        private bool bIgnoreJobSelect = false;
        private bool mIsDoubleClick = false;
        private int mMaxFolderLevels = 3;
        /// <summary>
        /// Target folder for "restore to new folder"; stays null until the folder dialog returns
        /// OK.
        /// </summary>
        private string mNewFolderRestorePath = null;
        /// <summary>
        /// Separates the instance ID (or "*") from the path in file entries, e.g.
        /// "48&lt;C:\docs\a.txt"; "&lt;" is not allowed in Windows file names, so such entries
        /// split into exactly two parts.
        /// </summary>
        private string mSplitChar = "<";
        private IContainer components = null;

        public RestoreSelection4() {
            InitializeComponent();
            
            // Backup settings are read from config\BackMeUp.xml below the configuration path.
            mBackupSettings = new XMLSettings.Settings("Backup", ConfigManager.Instance.PathToConfig("config\\BackMeUp.xml"));

            mRules = new ProcessingRules();
            mFolderBrowserDialog = new FolderBrowserDialog();

            //get and set element image list
            mJobList.ImageList = IconImageHelper.Instance.ImageIconProvider();
            mImageListCount = IconImageHelper.Instance.ImageIconRule().Images.Count + 2;
            // Uses the taller of the font and the icons so that neither is clipped; a 13-pixel
            // font with 16-pixel icons gives items 16 pixels high.
            mJobList.ItemHeight = mJobList.Font.Height > mJobList.ImageList.ImageSize.Height ? mJobList.Font.Height : mJobList.ImageList.ImageSize.Height;

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            lvwColumnSorter = new ListViewColumnSorter();
            
            // A missing or unreadable BackupRules.xml is only logged, and the page still builds
            // with the rules left as they are.
            try {
                mRules.ReadXml(ConfigManager.Instance.AppDataPath("BackupRules.xml"));
            } catch (Exception ex) {
                DBG.ERROR("RestoreSelection4() - " + ex.ToString());
            }
        }
        
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // Frees designer components only on an explicit dispose, then lets the base page
            // release its own resources.
            if (disposing && (components != null)) {
				components.Dispose();
			}
            base.Dispose( disposing );
        }

        private void RestoreSelection_Load(object sender, System.EventArgs e) {
            PopulateJobsControl();
        }

        private void RestoreSelection_PageEnter(object sender, PageEventArgs e) {
            // Each entry into the page discards all earlier selections and the ignore flags before
            // the job choice is restored and the tree is rebuilt.
            ClearAll();
            ClearIgnoreFlags();

            object itm = mJobList.SelectedItem;
            mJobList.SelectedItem = null;
            // The previous job is selected again unless it was the reattach link entry, which is
            // never reselected here.
            if ( itm != null && itm.ToString() != resources.GetString("ReattachLink.Text"))
                mJobList.SelectedItem = itm;

            ShowTreeView();
        }

        private void RestoreSelection_PageLeave(object sender, PageEventArgs e) {
            // removing msg sink handler
            Hashtable htWizData = (Hashtable)Frame.Tag;
            IBackupProvider provider = (IBackupProvider)htWizData["provider"];
            // Drops the notify handler reference when the wizard data still holds a provider.
            if (provider != null && mNotifyHandler != null) {
                mNotifyHandler = null;
            }
        }

        #region events
        /// <summary>
        /// Returns false to keep the wizard on this page. Otherwise it builds the restore items,
        /// prepares the destination, runs DoRestore, and moves on to RestoreComplete.
        /// </summary>
        public override bool GoNextPage() {
            resources = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());
            // do not continue if nothing has been selected for restore
            if (mRestoreFolders.Count == 0 && mRestoreFiles.Count == 0) {
                MessageBox.Show(Parent, resources.GetString("SelectedItemsMessage.Text", ci), resources.GetString("SelectedItemsWindowTitle.Text", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return false;
            }

            // Determine backup plan selected
            // Select and connect to provider instance
            ImageComboItem icItem = (ImageComboItem)mJobList.SelectedItem;
            // The combo item's Tag carries the JobListItem that was created when the job list was
            // filled.
            JobListItem jobListItem = (JobListItem)icItem.Tag;

            IBackupProvider provider;
            try {
                // A failing GetProvider is taken to mean that the plan no longer exists; the list
                // is reloaded, the selections are cleared, and the page stays.
                provider = (IBackupProvider)jobListItem.Controller.GetProvider();
            } catch (Exception) {
                DBG.ERROR("GoNextPage() - Backup Plan has been removed - Cancelled restore for \"" + mJobList.SelectedItem.ToString() + "\"");
                MessageBox.Show(this, resources.GetString("BackupPlanRemovedMsg.Text"), resources.GetString("BackupPlanRemovedCaption.Text"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                PopulateJobsControl();
                ClearAll();
                ClearIgnoreFlags();
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;

            Hashtable htWizData = (Hashtable)Frame.Tag;
            
            RestoreItem[] restoreItems = null;

            // change to reflect restore selection
            // if vew results, process the file list only
            // otherwise, process both the file and folder list
            if (bSearchView) {
                // In search view only the checked files count. Otherwise each checked folder or
                // rule is first expanded recursively, and then the checked files are added.
                foreach (string fileInfo in mRestoreFiles) {
                    AddRestoreFilesToRestoreItems(fileInfo);
                }
            }
            else {
                foreach (string folder in mRestoreFolders) {
                    GetRestoreItems(folder);
                }

                foreach (string fileInfo in mRestoreFiles) {
                    AddRestoreFilesToRestoreItems(fileInfo);
                }
            }
            // The array is stored under "restore_item_list", where DoRestore reads it.
            restoreItems = (RestoreItem[])mRestoreItems.ToArray(typeof(RestoreItem));
            htWizData["restore_item_list"] = restoreItems;

            // check destination for restore
            if (!htWizData.ContainsKey(jobListItem.InstanceId))
                htWizData[jobListItem.InstanceId] = CreateProvider(jobListItem);

            // Before this line, a provider for the job is created once and cached under its
            // instance ID. The shared "provider" entry is the one DoRestore uses.
            if (htWizData["provider"] != null)
                provider = (IBackupProvider)htWizData["provider"];

            // Desktop restores go to a new hidden folder named by the RestoredItems resource. If
            // that name exists, ".1", ".2" and so on are appended; with both the base folder and
            // base.1 present, the loop stops at base.2.
            if (mDesktopRadioBtn.Checked) {
                int cnt = 0;
                string dirName = "";
                string oriPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), resources.GetString("RestoredItems.Text"));
                string desktopPath = oriPath;
                while (Directory.Exists(oriPath)) {
                    cnt++;
                    dirName = "." + cnt.ToString();
                    oriPath = desktopPath + dirName;
                }
                try {
                    DirectoryInfo dirInfo = new DirectoryInfo(oriPath);
                    dirInfo.Create();
                    // hide the directory
                    dirInfo.Attributes |= FileAttributes.Hidden;
                } catch (Exception ex) {
                    DBG.ERROR("GoNextPage() - " + ex.ToString());
                    // If the folder cannot be created, the user is told and the page stays without
                    // starting the restore.
                    MessageBox.Show(Parent, string.Format(resources.GetString("FailedToCreateRestoreFolder.Text", ci), oriPath), resources.GetString("FailedToCreateRestoreFolderWindowTitle.Text", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // show temp dir fail
                    return false;
                }
                // An empty destination means original locations; DoRestore then keeps each item's
                // path unchanged.
                htWizData["destination_folder"] = oriPath;
            }
            else if (mOriginalLocRadioBtn.Checked)
                htWizData["destination_folder"] = string.Empty;
            else
                htWizData["destination_folder"] = mNewFolderRestorePath;

            // Emptied here so that the lists hold only the events of this run.
            mRestoreErrors.Clear();
            mRestoreMsg.Clear();
            
            Cursor.Current = Cursors.Default;

            // On success, the collected errors and messages go into the wizard data before the
            // move to RestoreComplete. On failure or cancel, all selections are cleared.
            if (DoRestore()) {
                htWizData["restore_errors"] = mRestoreErrors;
                htWizData["restore_msg"] = mRestoreMsg;
                Go(typeof(RestoreComplete));
            } else {
                ClearAll();
                ClearIgnoreFlags();
                return false;
            }

            return true;
        }
        #endregion
        #region private methods - ignore login
        /// <summary>
        /// Resets every selection list and the extension table, and detaches the file list sorter.
        /// </summary>
        private void ClearAll() {
            ClearTreeView();
            ClearFileListView();
            mRestoreItems.Clear();
            mRestoreFolders.Clear();
            mRemoveFolders.Clear();
            mRestoreFiles.Clear();
            mRemoveFiles.Clear();
            mRestoreErrors.Clear();
            mRestoreMsg.Clear();
            mhtExtension.Clear();
            mLastJobInstanceID = string.Empty;
            mSelectedExtension = null;
            mFileListView.ListViewItemSorter = null;
        }

        private void ClearIgnoreFlags() {
            bIgnoreJobSelect = false;
            bIgnoreNodeCheck = false;
            bIgnoreFileListCheck = false;
        }

        /// <summary>
        /// Checks the registered providers settings file to see if restore is allowed for a specific
        /// provider type
        /// </summary>
        /// <param name="providerTypeId">type id of the provider to check</param>
        private bool EnableRestore(string providerTypeId) {
            // Looks up EnableRestore in the section named by the provider type ID, with "True" as
            // the default, so a type that has no entry allows restore. A missing settings file or
            // a value that Convert.ToBoolean cannot parse throws to the caller.
            bool restore = true;

            // Get path to the settings file
            string pathToRegisteredProviderSettings = Path.Combine(ConfigManager.Instance.PathToConfig("providers"), "RegisteredProviders.xml");

            // Open/Load xml settings file
            XMLSettings.Settings registeredProviderSettings = LoadRegisteredProviderSettings(pathToRegisteredProviderSettings);

            restore = Convert.ToBoolean(registeredProviderSettings.GetSettingStr(providerTypeId, "EnableRestore", bool.TrueString));
            return restore;
        }
        #endregion
        /// <summary>
        /// A single flag enables or disables all selection, search and destination controls
        /// together.
        /// </summary>
        private void EnableControls(bool bEnabled) {
            mShowDeletedFilesCheckbox.Enabled = mShowAllVersionsCheckbox.Enabled = mShowAllRulesCheckbox.Enabled = mSelectAllLinkLabel.Enabled = mSelectNoneLinkLabel.Enabled = mSearchGroup.Enabled = mRestoreDestinationGroup.Enabled = bEnabled;
        }

        #region jobs control
        /// <summary>
        /// The reattach link is appended after the jobs, so in SetSelectedJob a count above one
        /// means that at least one real job is listed.
        /// </summary>
        private void PopulateJobsControl() {
            // Get jobs to display
            LoadInstances();
            AddReattachLink();
            
            // select job
            SetSelectedJob();
        }

        private void SetSelectedJob() {
            // if settings are passed thru the commandline, select the appropriate controller
            // first check if cmdline matches jobs in the list
            if (mJobList.Items.Count > 1) {
                // A "job" command-line argument is matched against instance IDs, ignoring case. If
                // it matches no job, index 0, the first job, is selected.
                mLastJobInstanceID = string.Empty;
                int selected = 0;
                Hashtable htWizData = (Hashtable)Frame.Tag;
                ArgumentsParser cmd = (ArgumentsParser)htWizData["Arguments"];
                if ((cmd["job"] != null) && cmd["job"] != string.Empty) {
                    foreach (ImageComboItem ici in mJobList.Items) {
                        JobListItem item = (JobListItem)ici.Tag;
                        if (String.Compare(item.InstanceId, cmd["job"], true) == 0) {
                            selected = mJobList.Items.IndexOf(ici);
                            break;
                        }
                    }
                    mJobList.SelectedIndex = selected;

                    // ensure that the controls are enabled if the specified job is found
                    EnableControls(true);

                    DBG.INFO("SetSelectedJob() - cmd[CommandSwitch.Job] = " + cmd["job"]);
                    DBG.INFO("SetSelectedJob() - Initial backup plan selected = " + mJobList.SelectedItem.ToString());
                }
                else {
                    // Without a "job" argument, nothing is selected and the controls stay disabled
                    // until the user picks a job.
                    mJobList.SelectedItem = null;
                    EnableControls(false);
                    DBG.INFO("SetSelectedJob() - No backup plan selected");
                }
            }
            else {
                mJobList.SelectedItem = null;
                EnableControls(false); 
                DBG.INFO("SetSelectedJob() - No backup plans to select");
            }
        }

        /// <summary>
        /// Adds a blue entry with no image, an empty instance ID and a null controller; PageEnter
        /// refuses to reselect it.
        /// </summary>
        private void AddReattachLink() {
            resources = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());
            string name = resources.GetString("ReattachLink.Text");
            JobListItem jli = new JobListItem(name, string.Empty, null);
            ImageComboItem ici = new ImageComboItem(name, -1, Color.Blue, true, jli);
            mJobList.Items.Add(ici);
        }

        private void LoadInstances() {
            Hashtable htWizData = (Hashtable)Frame.Tag;

            // A job passed in the wizard data under "joblistitem" becomes the only entry.
            // Otherwise, every restorable job known to the engine is listed.
            if (htWizData.ContainsKey("joblistitem")) {
                mJobList.Items.Clear();
                JobListItem jobListItem = (JobListItem)htWizData["joblistitem"];
                mJobList.Items.Add(new ImageComboItem(jobListItem.Name, 1, jobListItem));
            }
            else
                LoadExistingInstances();

            if (mJobList.Items.Count > 0) {
                // bIgnoreJobSelect is true only while the first item is selected by code here.
                bIgnoreJobSelect = true;
                mLastJobInstanceID = string.Empty;
                mJobList.SelectedItem = mJobList.Items[0];
                bIgnoreJobSelect = false;
            }
        }

        private void LoadExistingInstances() {

            RestoreWizard wiz = (RestoreWizard)Frame.Parent;
            IEngineController controller = wiz.EngineController;

            try {
                mJobList.Items.Clear();
                string jobName;
                string jobId;
                string providerType;
                JobListItem jobListItem;
                // Each message sink controller is one backup plan. Only plans whose provider type
                // allows restore are listed, each with its provider's icon.
                foreach (IMessageSinkController jobController in controller.EnumMessageSinkControllers()) {
                    if (EnableRestore(jobController.GetProvider().GetInfo().TypeId)) {
                        jobName = jobController.GetName();
                        jobId = jobController.GetMessageSinkId().ToString();
                        providerType = jobController.GetProviderType();
                        jobListItem = new JobListItem(jobName, jobId, jobController);

                        int providerIndex = IconImageHelper.Instance.GetProviderIndex(providerType);
                        mJobList.Items.Add(new ImageComboItem(jobName, providerIndex, jobListItem));
                    }
                }
            } catch (Exception ex) {
                // Any exception, including a missing RegisteredProviders.xml, ends the listing and
                // keeps the jobs added so far.
                DBG.ERROR("LoadExistingInstances() - " + ex.ToString());
            }
        }

        private XMLSettings.Settings LoadRegisteredProviderSettings(string pathToSettings) {
            // RegisteredProviders.xml must exist; without it this throws instead of returning
            // empty settings.
            if (!File.Exists(pathToSettings)) {
                DBG.ERROR("RegisteredProviders.xml is missing");
                throw new Exception("RegisteredProviders.xml is missing");
            }
            
            return new XMLSettings.Settings(string.Empty, pathToSettings); 
        }

        private IBackupProvider CreateProvider(JobListItem item) {
            // Returns null when the job has no instance settings; otherwise the provider is loaded
            // and configured.
            IProvider provider = null;

            XMLSettings.Settings instanceSettings = item.InstanceSettings;

            if (instanceSettings != null) {
                // The registration is found by the instance's Name setting within the "Backup"
                // category.
                RegisteredProvider provInfo = RegisteredProvider.GetRegisteredProvider(ConfigManager.Instance.PathToConfig("providers"), instanceSettings.GetSettingStr("Instance", "Name", null), "Backup");
                provider = RegisteredProvider.LoadProvider(ConfigManager.Instance.PathToConfig("providers"), provInfo);

                Hashtable cfgData = new Hashtable();
                string[,] providerSettings = instanceSettings.GetSettingAll("ProviderSettings");
                if (providerSettings != null) {
                    // Each row of ProviderSettings holds a key in column 0 and its value in column
                    // 1.
                    for (int j = 0; j < providerSettings.GetLength(0); j++)
                        cfgData[providerSettings[j, 0]] = providerSettings[j, 1];
                }
                // by default set proxying to false since this is local
                cfgData["proxy_filecopy"] = false;
                // proxy_filecopy is written after the stored settings are copied, so it overrides
                // any stored value.
                provider.Config(cfgData);
            }

            return (IBackupProvider)provider;
        }
        #endregion

        private void mNewFolderRadioBtn_Click(object sender, EventArgs e) {
            DoSelectFolder();
        }
        
        #region browse folder
        private void DoSelectFolder() {
            mFolderBrowserDialog.Description = resources.GetString("FolderBrowserDialogDescription.Text", ci);
            mFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // The dialog opens at the last chosen folder, if there is one.
            if (mNewFolderRestorePath != null)
                mFolderBrowserDialog.SelectedPath = mNewFolderRestorePath;

            DialogResult Result = mFolderBrowserDialog.ShowDialog();

            // OK stores the path and also shows it as the radio button's caption.
            if (Result == DialogResult.OK)
                mNewFolderRadioBtn.Text = mNewFolderRestorePath = mFolderBrowserDialog.SelectedPath;
            else { // if they don't select a folder from the dialog, select the Desktop radio button
                // Any other result switches the destination back to the desktop.
                mDesktopRadioBtn.Checked = true;
                mDesktopRadioBtn.Select();
            }
        }
        #endregion

        #region restore
        /// <summary>
        /// Calls the restore library to copy the selected backup files to the restore location
        /// </summary>
        private bool DoRestore() {
            DBG.INFO("DoRestore() - Restoring files in backup plan \"" + mJobList.SelectedItem.ToString() + "\"");

            Hashtable htWizData = (Hashtable)Frame.Tag;
            string restoreFolder = (string)htWizData["destination_folder"];
            RestoreItem[] restoreItems = (RestoreItem[])htWizData["restore_item_list"];
            IBackupProvider provider = (IBackupProvider)htWizData["provider"];

            Hashtable htRestoreItems = new Hashtable();
            Hashtable htDupPath = new Hashtable();

            // changed for multiple paths
            foreach (RestoreItem restItem in restoreItems) {
                // Copies are renamed so that the items stored in the wizard data keep their own
                // paths.
                RestoreItem item = new RestoreItem(restItem.Provider, restItem.Path, restItem.Instance);
                // For a new location, the drive colon becomes "_", so "C:\docs\a.txt" becomes
                // "C_\docs\a.txt" and later sits below the destination folder.
                string shortenedPath = null;
                if (restoreFolder == string.Empty)
                    shortenedPath = item.Path;
                // change the : from the drive to an _ to satisfy the File Folder dialog
                else
                    shortenedPath = item.Path.Replace(":", "_");

                // check for duplicated paths
                if (htDupPath[shortenedPath] == null) {
                    // The first item with a path keeps it, and htDupPath remembers that path for
                    // later collisions.
                    item.Path = shortenedPath;
                    htDupPath[item.Path] = item;
                    htRestoreItems[item.Path] = item;
                }
                else {
                    // encode instance id in path
                    // for example C:\autoexec.bat becomes C:\autoexec.48.bat where 48 is the instanceID

                    string pre = shortenedPath + ".";
                    string app = "";
                    // A path with no "." after its first character gets the ID appended:
                    // "C_\docs\README" with instance 7 becomes "C_\docs\README.7".
                    int index = shortenedPath.LastIndexOf(".");
                    if (index > 0) {
                        pre = shortenedPath.Substring(0, index + 1);
                        app = shortenedPath.Substring(index);
                    }
                    item.Path = pre + item.Instance.InstanceID.ToString() + app;
                    htRestoreItems[item.Path] = item;
                    htDupPath[item.Path] = item;
                    // pull out collided path and encode along with instance id
                    if (htRestoreItems[shortenedPath] != null) {
                        RestoreItem colItem = (RestoreItem)htRestoreItems[shortenedPath];
                        htRestoreItems.Remove(shortenedPath);
                        colItem.Path = pre + colItem.Instance.InstanceID.ToString() + app;
                        htRestoreItems[colItem.Path] = colItem;
                        htDupPath[colItem.Path] = colItem;
                    }
                }
            }

            // This section will not execute when performing a restore to the original location
            // When this section runs, it prepends the destination folder to the path
            foreach (string path in htRestoreItems.Keys) {
                RestoreItem item = (RestoreItem)htRestoreItems[path];

                if (restoreFolder.Length > 0) {
                    // Only the item objects change here, not the table keys, so enumerating Keys
                    // is unaffected. With destination "D:\Out", "C_\docs\a.txt" becomes
                    // "D:\Out\C_\docs\a.txt".
                    item.Path = restoreFolder + @"\" + item.Path;
                    DBG.VERBOSE(item.Path);
                }
            }

            bool bCancelled = false;
            bool bStarted = false;
            // While the backup destination cannot be reached, Retry asks again; on Cancel the
            // restore is not started and GoNextPage clears the selection.
            while (!provider.ReadyToProcess(true)) {
                DialogResult Result = MessageBox.Show(this, string.Format(resources.GetString("UnavailableBackupDestination.Text", ci), "\n"),
                    resources.GetString("UnavailableBackupDestinationWindowTitle.Text", ci),
                    MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (Result != DialogResult.Retry)
                    return false;
            }

            // The command gets the renamed items, and the handler is attached before Run so that
            // it receives every progress event.
            mRestoreCommand = new RestoreCommand(htRestoreItems.Values, provider);
            mRestoreCommand.Notify += new ProgressEventHandler(mRestoreCommand_Notify);
            mRestoreProgress = new RestoreProgress(mRestoreCommand);
            mRestoreCommand.Run();
            bStarted = true;
            // ShowDialog blocks until the notify handler closes the dialog or the user closes it.
            // A cancel counts only when the dialog returns Cancel and the dialog reports a user
            // cancel.
            if (mRestoreProgress.ShowDialog() == DialogResult.Cancel && mRestoreProgress.GetUserCancel()) {
                bCancelled = true;
                DBG.INFO("DoRestore() - User cancelled restore");
            }

            // A restore that finished without a user cancel refreshes the tree and returns true.
            if (!bCancelled && bStarted != false) {
                ShowTreeView();

                string logMsg = null;
                if (restoreFolder.Length > 0) {
                    logMsg = string.Format(resources.GetString("message1Text.Text", ci), restoreFolder);
                    DBG.INFO("DoRestore() - Restore complete - Restore path = " + restoreFolder);
                } else {
                    logMsg = resources.GetString("message2Text.Text", ci);
                    DBG.INFO("DoRestore() - Restore complete - Restore path = original locations");
                }
                return true; 
            }

            return false;
        }
        #endregion

        #region restore command handlers

        private void mRestoreCommand_Notify(object sender, ProgressEventArgs args) {
            // Done and Cancelled both close the progress dialog. Invoke runs Close on the thread
            // that owns this page's handle, as Windows Forms requires.
            if (args.Type == EventType.Done || args.Type == EventType.Cancelled) {
                this.Invoke(new MethodInvoker(mRestoreProgress.Close));
                DBG.INFO("Restore done");
            }
            // restore error
            if (args.Type == EventType.Error) {
                // Errors and messages are kept in arrival order for the completion page.
                mRestoreErrors.Add(args);
                DBG.WARNING("Restore error = " + args.Message);
            }
            if (args.Type == EventType.Message) {
                mRestoreMsg.Add(args);
                DBG.INFO("Restore message = " + args.Message);
            }
        }
        #endregion

        #region restore items
        private void AddToRestoreFolders(string path) {
            // Null is ignored, while an empty string stands for the root. Its top-level folders
            // are added instead of the root itself, and drive names such as "C:" are stored as
            // "C:\", the form GetRestoreItems builds.
            if (path == null)
                return;
            try {
                if (!mRestoreFolders.Contains(path)) {
                    // if drive selected, check all folders within
                    if (path == string.Empty) {
                        string[] paths = mProvider.EnumerateFolders(path);
                        foreach (string restorePath in paths) {
                            string drivePath = restorePath;
                            if (drivePath.EndsWith(":")) {
                                drivePath = drivePath + @"\";
                            }
                            if (!mRestoreFolders.Contains(drivePath)) {
                                mRestoreFolders.Add(drivePath);
                                mRemoveFolders.Remove(drivePath);
                            }
                        }
                        return;
                    }
                    // An added folder also leaves the exclusion list, which keeps the two lists
                    // apart for ordinary folders.
                    mRestoreFolders.Add(path);
                    mRemoveFolders.Remove(path);
                }
            } catch (Exception ex) {
                DBG.ERROR("AddToRestoreFolders() - " + path + " - " + ex.ToString());
            }
        }

        private void RemoveFromRestoreFolders(string path) {
            // For the root, every top-level folder is unchecked; once nothing is included, the
            // exclusion list is emptied too.
            if (path == null)
                return;
            try {
                if (!mRemoveFolders.Contains(path)) {
                    // if drive selected, check all folders within
                    if (path == string.Empty) {
                        string[] paths = mProvider.EnumerateFolders(path);
                        foreach (string restorePath in paths) {
                            string drivePath = restorePath;
                            if (drivePath.EndsWith(":")) {
                                drivePath = drivePath + @"\";
                            }
                            mRestoreFolders.Remove(drivePath);
                            if (mRestoreFolders.Count == 0)
                                mRemoveFolders.Clear();
                        }
                        return;
                    }
                    // "*<" marks a rule node. Every entry of the rule (its own and those of its
                    // file types, which end with the split character and the rule ID) is dropped;
                    // the loop walks a copy, and returns before the path is added to mRemoveFolders.
                    if (path.StartsWith("*<")) {
                        string ruleID = ExtractRuleID(path);
                        foreach (string restoreFolder in new ArrayList(mRestoreFolders)) {
                            if (ruleID.Equals(ExtractRuleID(restoreFolder)))
                                mRestoreFolders.Remove(restoreFolder);
                            if (mRemoveFolders.IndexOf(ruleID) > -1)
                                mRemoveFolders.Remove(restoreFolder);
                        }
                        return;
                    }
                    // An ordinary folder moves from the inclusion list to the exclusion list.
                    mRestoreFolders.Remove(path);
                    mRemoveFolders.Add(path);
                }
            } catch (Exception ex) {
                DBG.ERROR("RemoveFromRestoreFolders() - " + path + " - " + ex.ToString());
            }
        }

        private void AddToRestoreFiles(string fileInfo) {
            // Null or empty entries are ignored. An included file is also taken out of the
            // exclusion list.
            if ((fileInfo == null) || (fileInfo == string.Empty))
                return;

            if (!mRestoreFiles.Contains(fileInfo)) {
                mRestoreFiles.Add(fileInfo);
                mRemoveFiles.Remove(fileInfo);
            }
        }

        private void RemoveFromRestoreFiles(string fileInfo) {
            // An entry already in the exclusion list is left as it is.
            if ((fileInfo == null) || (fileInfo == string.Empty))
                return;

            if (!mRemoveFiles.Contains(fileInfo)) {
                mRestoreFiles.Remove(fileInfo);
                // only add file to the remove files list if atleast 1 folder is checked
                if (mRestoreFolders.Count > 0)
                    mRemoveFiles.Add(fileInfo);
            }
        }
        private void RemoveFolderFromRestoreFiles(string path) {
            if ((path == null) || (path == string.Empty))
                return;
            // After a removal, i is decremented so that the entry shifted into that index is
            // checked as well. A path such as "C:\" stays "C:\" after trimming and appending.
            for (int i = 0; i < mRestoreFiles.Count; i++) {
                string restoreFile = mRestoreFiles[i].ToString();
                // The folder is matched with a separator after it, so "C:\a" does not match
                // files of a sibling such as "C:\ab\x".
                if (restoreFile.IndexOf(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) > -1) {
                    mRestoreFiles.Remove(restoreFile);
                    i--;
                }
            }
        }
        private void RemoveFolderFromRemoveFiles(string path) {
            if ((path == null) || (path == string.Empty))
                return;
            // Same matching and index handling as RemoveFolderFromRestoreFiles, applied to the
            // exclusion list.
            for (int i = 0; i < mRemoveFiles.Count; i++) {
                string restoreFile = mRemoveFiles[i].ToString();
                if (restoreFile.IndexOf(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) > -1) {
                    mRemoveFiles.Remove(restoreFile);
                    i--;
                }
            }
        }

        // this is used to determine if a folder is currently in the restore but forgot to check it. 
        private bool FolderInRestoreFiles(string path) {
            // Returns true as soon as one included file lies below the folder; null or empty paths
            // give false.
            if ((path == null) || (path == string.Empty))
                return false;
            for (int i = 0; i < mRestoreFiles.Count; i++) {
                string restoreFile = mRestoreFiles[i].ToString();
                if (restoreFile.IndexOf(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar) > -1) {
                    return true;
                }
            }
            return false;
        }

        // ALL the business logic for when you look at a restore folder in the tree and decide what gets really restored, is here
        private void GetRestoreItems(string restoreFolder) {
            // empty folder structure - 
            if (restoreFolder == null || restoreFolder == string.Empty)
                return;
            // if folder refers to a rule, get all files based on the rule following any exclusion 
            if (restoreFolder.StartsWith("*")) {
                // Rule entries start with "*". One containing "*." names a single file type, which
                // ExtractExtInfo splits into extension and rule ID. GetFilters loads the rule's
                // folders, then AddFlatFilesToRestoreItems adds files by extension.
                string ext = null;
                string rule_id;
                int posExt = restoreFolder.IndexOf("*.");
                if (posExt < 0)
                    rule_id = ExtractRuleID(restoreFolder);
                else {
                    string[] extInfo = ExtractExtInfo(restoreFolder);
                    ext = extInfo[0];
                    rule_id = extInfo[1];
                }
                // get all folders based on filter and exclusion
                GetFilters(rule_id);
                // get all files based on ext and folders above
                AddFlatFilesToRestoreItems(ext);
            }
            else {
                // "C:" becomes "C:\" because Path.Combine("C:", "a.txt") gives the drive-relative
                // "C:a.txt".
                if (restoreFolder.EndsWith(":")) {
                    restoreFolder = restoreFolder + @"\";
                }
                try {
                    // get files
                    string[] restoreFiles = mProvider.EnumerateFiles(restoreFolder);
                    string path;
                    bool bRemove;

                    // only use the latest instance if "View results" not checked
                    foreach (string restoreFile in restoreFiles) {
                        // A file counts as excluded if any exclusion entry's path part, after "<",
                        // equals its path ignoring case, whatever the instance.
                        bRemove = false;
                        path = Path.Combine(restoreFolder, restoreFile);
                        foreach (string removeFile in mRemoveFiles) {
                            string removePath = removeFile.Substring(removeFile.IndexOf(mSplitChar) + 1);
                            if (String.Compare(path, removePath, true) == 0) {
                                bRemove = true;
                                break;
                            }
                        }
                        // filter excluded files/folders
                        if (!bRemove) {
                            // Files that are not excluded add only their latest instance, or every
                            // instance through "*" when all versions are shown.
                            if (!mShowAllVersionsCheckbox.Checked)
                                AddRestoreFilesToRestoreItems(mProvider.GetLatestInstance(path).InstanceID + mSplitChar + path);
                            else
                                AddRestoreFilesToRestoreItems("*" + mSplitChar + path);
                            continue;
                        }
                        // An excluded path is skipped unless all versions are shown. Then each
                        // instance not excluded on its own is still added, so excluding
                        // "48<C:\a.txt" keeps that file's other instances.
                        if (bRemove) {
                            if (!mShowAllVersionsCheckbox.Checked)
                                continue;
                            FileInstance[] instances = mProvider.EnumerateInstances(path, false);
                            foreach (FileInstance fileInstance in instances) {
                                string restoreFile2 = fileInstance.InstanceID + mSplitChar + path;
                                if (!mRemoveFiles.Contains(restoreFile2)) {
                                    AddRestoreFilesToRestoreItems(restoreFile2);
                                }
                            }
                        }
                    }

                    // get folders
                    string[] restoreFolders = mProvider.EnumerateFolders(restoreFolder);
                    string tempRestoreFolder;
                    // Subfolders are visited recursively unless excluded. Each call has its own
                    // try, so an error in one subfolder does not stop its siblings.
                    foreach (string restoreFolder2 in restoreFolders) {
                        tempRestoreFolder = restoreFolder2;
                        if (tempRestoreFolder.EndsWith(":"))
                            tempRestoreFolder = tempRestoreFolder + @"\";
                        path = Path.Combine(restoreFolder, tempRestoreFolder);

                        if (!mRemoveFolders.Contains(path))
                            GetRestoreItems(path);
                    }
                } catch (Exception ex) {
                    // An error here drops the rest of this folder's files and subfolders.
                    DBG.ERROR("GetRestoreItems() - " + restoreFolder + " - " + ex.ToString());
                }
            }
        }

        private void AddFlatFilesToRestoreItems(string ext) {
            // With no extension given, each extension named by an excluded entry leaves
            // mhtExtension for good, and every remaining extension is added.
            if (ext == null || ext == string.Empty) {
                foreach (string restoreFolder in mRemoveFolders) {
                    string tempExt = ExtractExtension(restoreFolder);
                    tempExt = tempExt.ToUpper();
                    if (mhtExtension.Contains(tempExt))
                        mhtExtension.Remove(tempExt);
                }
                foreach (string newExt in mhtExtension.Keys) {
                    AddFileExtensionToRestoreItems(newExt);
                }
            }
            else
                AddFileExtensionToRestoreItems(ext);
        }

        //
        // Function to search files of a certain extension
        //
        private void AddFileExtensionToRestoreItems(string ext) {
            // Null or empty extensions are ignored; enumeration errors are logged and end the
            // scan.
            if (ext == null || ext == string.Empty)
                return;
            try {
                string[] restoreFiles = mProvider.EnumerateFileExtension(ext);
                foreach (string restoreFile in restoreFiles) {
                    FileInstance[] instances = mProvider.EnumerateInstances(restoreFile, false);
                    foreach (FileInstance fileInstance in instances) {
                        string restoreFile2 = fileInstance.InstanceID + mSplitChar + restoreFile;
                        // Skips an instance that is excluded on its own, or whose file sits
                        // directly in an excluded folder; only the immediate directory is
                        // compared.
                        if (!mRemoveFiles.Contains(restoreFile2) && !mRemoveFolders.Contains(Path.GetDirectoryName(restoreFile)))
                            AddRestoreFilesToRestoreItems(restoreFile2);
                    }
                }
            } catch (Exception ex) {
                DBG.ERROR("AddFileExtensionToRestoreItems() - " + ext + " - " + ex.ToString());
            }
        }

        private void AddRestoreFilesToRestoreItems(string restoreFile) {
            // Entries that are null, empty, or have no "<" are ignored.
            if ((restoreFile == null) || (restoreFile == string.Empty))
                return;

            // "48<C:\a.txt" splits into "48" and "C:\a.txt"; the first part is an instance ID or
            // "*".
            string[] filePath = restoreFile.Split(mSplitChar.ToCharArray());
            if (filePath.Length < 2)
                return;
            try {
                FileInstance[] instances = mProvider.EnumerateInstances(filePath[1], false);
                foreach (FileInstance fileInstance in instances) {
                    // Deleted instances are skipped unless deleted files are shown. This also
                    // applies to a specifically requested instance, which is then not added at
                    // all.
                    if (!mShowDeletedFilesCheckbox.Checked && fileInstance.Deleted)
                        continue;
                    bool bSpecificInstance = filePath[0] == fileInstance.InstanceID.ToString();
                    // "*" adds every remaining instance. A specific ID adds only the matching one,
                    // with its Name set to the path.
                    if (filePath[0] == "*" || bSpecificInstance) {
                        fileInstance.Name = filePath[1];
                        RestoreItem restItem = new RestoreItem(mProvider, filePath[1], fileInstance);
                        mRestoreItems.Add(restItem);
                    }
                    // The loop stops after the requested instance, so later instances are not
                    // examined.
                    if (bSpecificInstance) {
                        break;
                    }
                }
            } catch (Exception ex) {
                // Provider errors for one entry are logged and do not stop the other entries.
                DBG.ERROR("AddRestoreFilesToRestoreItems() - " + restoreFile + " - " + ex.ToString());
            }
        }
        #endregion
    }
}
