/*
 * Extends the .NET Installer so that, after setup has copied its files, it backs up and replaces
 * device template and type files under the install root read from the registry. It then adds the
 * new resource file folder to the resource file catalog, registers a plugin by running the
 * installed application with command-line switches, and finally deletes the backups and staging
 * folders. Old files are moved into a backup subfolder named by sBackupFolderName, and new ones
 * are copied in from a Temp subfolder. On rollback, the backups are copied back and the plugin is
 * unregistered, while uninstall only unregisters. Steps share state through sOldResourceFilePath
 * and the backup folders left on disk, so cleanup must come last.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using LCADRF32Lib;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace InstallHelper
{
    /// <summary>
    /// Six named kinds of catalog file, numbered 0 to 5 by default.
    /// </summary>
    public enum CATFILETYPES
    {
        WildCard,
        Catalog,
        Lang,
        Type,
        FPT,
        Format
    }
    /// <summary>
    /// Numeric result codes for the catalog library; calls here cast their results to int and
    /// compare them with these values, and this file tests only LDRF_ERR_NONE and
    /// LDRF_ERR_DUPLICATE.
    /// </summary>
    public enum CATRETURNCODE
    {
        LDRF_ERR_NONE = 0,
        LDRF_ERR_PARAM = 1,
        LDRF_ERR_FILE_TYPE = 2,
        LDRF_ERR_CRC = 3,
        LDRF_ERR_NOT_FOUND = 4,
        LDRF_ERR_FILE_INFO = 5,
        LDRF_ERR_SYS = 6,
        LDRF_ERR_TRUNC = 7,
        LDRF_ERR_STALE = 8,
        LDRF_ERR_VERSION = 9,
        LDRF_ERR_FMT_VERSION = 10,
        LDRF_ERR_NEW = 11,
        LDRF_ERR_WRITE = 12,
        LDRF_ERR_NO_ACCESS = 13,
        LDRF_ERR_FULL = 14,
        LDRF_ERR_DUPLICATE = 15,
        LDRF_ERR_NOT_CATALOG = 16,
        LDRF_ERR_NOT_RESOURCE = 17,
        LDRF_ERR_NOT_TYPE = 18,
        LDRF_ERR_NOT_FPT = 19,
        LDRF_ERR_NOT_FORMAT = 20,
        LDRF_ERR_TYPE_TREE = 21,
        LDRF_ERR_INCOMPLETE = 22,
        LDRF_ERR_SEQUENCE = 23,
        LDRF_ERR_NOT_SELECTED = 24,
        LDRF_ERR_NO_MORE_NODES = 25,
        LDRF_ERR_INTERNAL = 26,
        LDRF_ERR_UNIMPL = 27,
        LDRF_ERR_STRING_SERVICE = 28,
        LDRF_ERR_EMPTY_RECORD = 29
    }

    /// <summary>
    /// RunInstaller(true) lets installer tooling find and run this class; the work happens in the
    /// lifecycle overrides, which call the public methods below in a fixed order.
    /// </summary>
    [RunInstaller(true)]
    public class InstallHelperClass : System.Configuration.Install.Installer
	{
        #region InstallerClass Members
        /// <summary>
        /// Releases the component container when it has been created, then lets the base installer
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Adds no work of its own; the custom steps run in OnAfterInstall, once the base install
        /// has copied the files.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }

        /// <summary>
        /// Passes straight through to the base class; nothing is moved before files are copied.
        /// </summary>
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
        }

        /// <summary>
        /// Steps run in a fixed order: replace files, update the catalog, register, then clean up.
        /// An exception in any step skips the ones after it, so RemoveTemporaryFiles is reached
        /// only on full success and the backups stay on disk for rollback.
        /// </summary>
        protected override void OnAfterInstall(IDictionary savedState)
        {
            // must do this after files have been copied, though must remove files similarly before we transfer the files
            // because the old files copied to the current install directory will prevent certain programs from stopping ie (using the
            // files of the wrong revision) imho
            base.OnAfterInstall(savedState);

            // Moves old templates and types into backup folders and copies in the new ones from
            // their Temp folders; it throws InstallException on I/O errors, which stops the
            // install here.
            MoveOldFilesAndTransferNew();

            // Must run before registration so the catalog already lists the new resource file
            // folder; it also records sOldResourceFilePath for cleanup.
            UpdateResourceFileCatalog();
            // Runs the application's registration switches; see RegisterThePlugin.
            RegisterThePlugin();

            // Deletes backups and Temp folders, so after this point a rollback has nothing left to
            // restore.
            RemoveTemporaryFiles();
        }

        /// <summary>
        /// The finally block makes the base uninstall handler run even when unregistering throws.
        /// </summary>
        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState)
        {
            try
            {
                UnregisterThePlugin();
            }
            finally
            {
                base.OnBeforeUninstall(savedState);
            }
        }

        /// <summary>
        /// Restores files before unregistering, and the finally block passes control to the base
        /// rollback whatever happens.
        /// </summary>
        protected override void OnBeforeRollback(IDictionary savedState)
        {
            try
            {
                // Each part of the restore swallows its own errors, so this call by itself does
                // not stop the unregister step below.
                TryRestoreOldFiles();
                UnregisterThePlugin();
            }
            finally
            {
                base.OnBeforeRollback(savedState);
            }
        }

        /// <summary>
        /// Reads the application path from the installer context parameter AppFilePath and runs the
        /// application twice, with /Register and then /RegPlugin.
        /// </summary>
        public void RegisterThePlugin()
        {
            StringDictionary parameters = Context.Parameters;
            string sAppFilePath = parameters["AppFilePath"];
            // Process.Start does not wait for the program to exit, so /Register is waited for
            // before /RegPlugin starts. The sleep after /RegPlugin gives that call time before
            // control moves on.
            Process.Start(sAppFilePath, "/Register").WaitForExit();
            System.Threading.Thread.Sleep(1000);
            Process.Start(sAppFilePath, "/RegPlugin");
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Mirror of RegisterThePlugin, using /Unregister and /DeregPlugin.
        /// </summary>
        public void UnregisterThePlugin()
        {
            StringDictionary parameters = Context.Parameters;
            string sAppFilePath = parameters["AppFilePath"];
            // As in registration, /Unregister is waited for before /DeregPlugin starts. If
            // AppFilePath is missing from the context parameters, Process.Start throws, but the
            // finally block in the callers still runs the base handler.
            Process.Start(sAppFilePath, "/Unregister").WaitForExit();
            System.Threading.Thread.Sleep(1000);
            Process.Start(sAppFilePath, "/DeregPlugin");
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Backs up the catalog file, then opens the catalog. It searches for an earlier folder
        /// registered under sProgramId and, if that folder differs from the new one, moves its
        /// matching resource files into a backup and may remove the folder from the catalog. It
        /// then adds the new folder. Catalog errors are collected in ourError and thrown only after
        /// the catalog has been refreshed and closed, and IOExceptions become an InstallException
        /// naming rememberFileFolder.
        /// </summary>
        public void UpdateResourceFileCatalog()
        {
            // Holds at most one pending catalog failure; a later failure replaces an earlier one,
            // and the throw waits until the catalog is closed.
            Exception ourError = null;
            LCADRF32Lib.LdrfCatalogClass LDRF32Catalog;
            int catalogHandle;
            int rc;
            int lpiResourceFileScope;
            int lpiResourceFileScopeTag;
            string sResourceFilePath;
            // Updated before each risky file operation, so the IOException message names the file
            // or folder being touched when the error happened.
            string rememberFileFolder = "";

            try
            {
                StringDictionary parameters = Context.Parameters;
                string sNewResourceFileDirectory = parameters["NewResourceFileDirectory"];
                string sFormatCatalogs = (string)Registry.GetValue(
                    @"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks\LCA\Data Server\Defaults", "Format Catalog Path", "");

                // An empty value means the registry value was missing, because GetValue returns
                // the supplied default ""; that case ends in the exception thrown in the else
                // branch.
                if (sFormatCatalogs != "")
                {                    
                    // The backup folder is either created fresh or cleared of an old LDRF.CAT.
                    // File.Copy below does not overwrite, so a leftover copy would make it throw
                    // an IOException.
                    if (!Directory.Exists(sFormatCatalogs + "\\" + sBackupFolderName))
                    {
                        Directory.CreateDirectory(sFormatCatalogs + "\\" + sBackupFolderName);
                    }
                    else if (File.Exists(sFormatCatalogs + "\\" + sBackupFolderName + "\\LDRF.CAT"))
                    {
                        // Set before the delete so a locked backup file is named in the error
                        // message.
                        rememberFileFolder = "file " + sFormatCatalogs + "\\" + sBackupFolderName + "\\LDRF.CAT";
                        File.Delete(sFormatCatalogs + "\\" + sBackupFolderName + "\\LDRF.CAT");
                    }

                    // Saves the catalog file before any change; TryRestoreOldFiles copies it back
                    // from this folder on rollback.
                    File.Copy(sFormatCatalogs + "\\LDRF.CAT", sFormatCatalogs + "\\" + sBackupFolderName + "\\LDRF.CAT");

                    LDRF32Catalog = new LCADRF32Lib.LdrfCatalogClass();
                    // Flag argument 0 is passed as given; the handle returned here is used by
                    // every later catalog call and is closed in the finally block.
                    LDRF32Catalog.OpenCatalog(sFormatCatalogs, 0, out catalogHandle);

                    // Refreshes the opened catalog before it is searched.
                    LDRF32Catalog.CatalogRefresh(catalogHandle);

                    try
                    {
                        
                        // First look for any previous installations of the plugin 
                        rc = (int)LDRF32Catalog.SearchCatalog(catalogHandle, sProgramId,
                            iResourceFileScope, 0, 0, out sResourceFilePath,
                            out lpiResourceFileScope, out lpiResourceFileScopeTag);
                        // A match needs both a success code and a returned path. The folder part
                        // is cut at the last backslash, so "C:\Res\Old\plugin.ls" gives
                        // "C:\Res\Old\".
                        if (sResourceFilePath != null && rc == (int)CATRETURNCODE.LDRF_ERR_NONE)
                        {
                            // Remove the path (don't del the file in case the same for all else restore doesnt work right
                            string sFolderPath = sResourceFilePath.Remove(sResourceFilePath.LastIndexOf(@"\") + 1);
                            // sFolderPath is useful for when we unregister the plugin
                            sFolderPath = sFolderPath.ToLower();
                            // Both sides are lower-cased, so "C:\Res\New\" and "c:\res\new\" count
                            // as the same folder, and nothing is backed up on reinstall.
                            if (sFolderPath.CompareTo(sNewResourceFileDirectory.ToLower()) == 0)
                            {
                                // then we're reinstalling and we don't need to delete the old files.
                            }
                            else
                            {
                                // The old folder is stored, lower-cased, in sOldResourceFilePath
                                // so that RemoveTemporaryFiles can delete its backup subfolder
                                // later.
                                if (Directory.Exists(sFolderPath))
                                {
                                    // remember which folder was an old addin plugin in case an error happens later (for uninstalling)
                                    sOldResourceFilePath = sFolderPath;

                                    // sFolderPath ends in a backslash and sBackupFolderName also
                                    // ends in one, so plain concatenation gives
                                    // "c:\res\old\SEInstallBackup\".
                                    rememberFileFolder = "folder " + sFolderPath + sBackupFolderName;

                                    // A backup left from an earlier run is deleted with its
                                    // contents so it starts empty.
                                    if (Directory.Exists(sFolderPath + sBackupFolderName))
                                        Directory.Delete(sFolderPath + sBackupFolderName, true);
                                    Directory.CreateDirectory(sFolderPath + sBackupFolderName);
                                    // Stays true unless some other resource file is found in the
                                    // folder, in which case the folder is kept in the catalog.
                                    Boolean isAbleToDeleteCatalogPath = true;
                                    // GetFiles lists only the top level of the folder, so the
                                    // backup subfolder itself is never scanned.
                                    string[] files = Directory.GetFiles(sFolderPath);

                                    foreach (string file in files)
                                    {
                                        string fileName = Path.GetFileName(file);
                                        // The extension is the text after the last dot of the full
                                        // path. For "...\Other.TYP" it is "typ", which is
                                        // lower-cased so the checks below ignore case.
                                        string fileExtension = file.Substring(file.LastIndexOf(".") + 1);
                                        fileExtension = fileExtension.ToLower();

                                        // True only for files not named "Energy Meters
                                        // Specific..." whose extension is typ, ls, fpt, fmt or
                                        // enu. Example: "Other.typ" keeps the folder in the
                                        // catalog, "Energy Meters Specific.fmt" is moved to
                                        // backup, and "readme.txt" is ignored.
                                        if (!(   fileName.StartsWith("Energy Meters Specific")
                                            || (fileExtension.CompareTo("typ") != 0 &&
                                                fileExtension.CompareTo("ls") != 0 &&
                                                fileExtension.CompareTo("fpt") != 0 &&
                                                fileExtension.CompareTo("fmt") != 0 &&
                                                fileExtension.CompareTo("enu") != 0)))
                                        {
                                            // Another resource file still needs this folder, so
                                            // the folder must stay registered in the catalog.
                                            isAbleToDeleteCatalogPath = false;
                                        }
                                        else if (fileName.StartsWith("Energy Meters Specific."))
                                        {
                                            // Inserts the backup folder between the directory and
                                            // the file name, so "c:\res\old\Energy Meters
                                            // Specific.fmt" becomes
                                            // "c:\res\old\SEInstallBackup\Energy Meters
                                            // Specific.fmt".
                                            string newPath = file.Remove(file.LastIndexOf(@"\") + 1) + sBackupFolderName + file.Substring(file.LastIndexOf(@"\") + 1);
                                            rememberFileFolder = "file " + file;
                                            File.Move(file, newPath);
                                        } 
                                    }
                                    // don't remove catalog path if any other file in the directory is a .Typ .LS .fpt .fmt or .ENU file....
                                    if (isAbleToDeleteCatalogPath)
                                    {
                                        // The folder leaves the catalog only when nothing else in
                                        // it needs to be listed; a failure is recorded but does
                                        // not stop adding the new folder.
                                        rc = (int)LDRF32Catalog.CatalogRmvDir(catalogHandle, sFolderPath);
                                        if (rc != (int)CATRETURNCODE.LDRF_ERR_NONE)
                                        {
                                            ourError = new Exception("Failed to remove old resource file directory from the LNS Resource File Catalog.");
                                        }
                                    }
                                }
                            }
                        }

                        // Add the new resource file path
                        rc = (int)LDRF32Catalog.CatalogAddDir(catalogHandle, sNewResourceFileDirectory);
                        // LDRF_ERR_DUPLICATE is accepted along with success, so a folder that is
                        // already listed, as on reinstall, does not fail the install.
                        if (!(rc == (int)CATRETURNCODE.LDRF_ERR_NONE ||
                              rc == (int)CATRETURNCODE.LDRF_ERR_DUPLICATE))
                        {
                            ourError = new Exception(
                                "Addition of the resource file path to the LNS Resource File Catalog failed.");
                        }
                    }
                    finally
                    {
                        // Runs whether or not the search or edits threw, so the handle is always
                        // closed once it is open.
                        LDRF32Catalog.CatalogRefresh(catalogHandle);
                        LDRF32Catalog.CloseCatalog(catalogHandle);
                        LDRF32Catalog = null;
                    }

                    // Raised only after the finally block has closed the catalog; as a plain
                    // Exception it is not caught by the IOException handler.
                    if (ourError != null)
                        throw ourError; //from within the try catch finally.                   
                }
                else
                {
                    // Without the registry path neither the catalog nor its backup can be found,
                    // so the install fails here.
                    throw new Exception("The path to the LNS Resource File Catalog could not be determined from the windows registry.");
                }
            }
            catch (IOException)
            {
                // I/O errors are caused when the user has LNS Programs open (only they can close the file thats restricted)
                throw new InstallException("Could not access + " + rememberFileFolder + ".Please close all LonWorks programs and files and restart the install.");
            }     
        }

        /// <summary>
        /// Handles two folders under the install root in turn, the device template folder and the
        /// types folder. For each one it clears and recreates a backup subfolder, moves the files
        /// that match a name prefix into it, then copies every file from the folder's Temp
        /// subfolder up into the folder, overwriting. If the root path is empty in the registry,
        /// nothing is done.
        /// </summary>
        public void MoveOldFilesAndTransferNew()
        {
            // For Devices and Types Folder 
            string currentFile = "";
            try
            {
                // GetValue returns the default "" when the value is missing, which the next check
                // tests for.
                string sLNSRootInstallationPath = (string)Registry.GetValue(
                    @"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks", "LonWorks Path", "");
                if (sLNSRootInstallationPath != "")
                {
                    // Both locations end in a backslash, so sBackupFolderName and "Temp\" can be
                    // appended directly.
                    string sDeviceLocation = sLNSRootInstallationPath + @"\import\Zallanex Electric\";
                    string sTypeLocation = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75"  + @"\";

                    #region Update Templates
                    // The templates step runs only if the device folder already exists; otherwise
                    // it is skipped entirely, including the copy from Temp.
                    if (Directory.Exists(sDeviceLocation))
                    {
                        // Set here so a failure while deleting or creating the backup folder is
                        // reported against that folder.
                        currentFile = "folder" + sDeviceLocation + sBackupFolderName;
                        // A leftover backup from an earlier run is removed with its contents so
                        // only this run's files are in it.
                        if (Directory.Exists(sDeviceLocation + sBackupFolderName))
                        {
                            Directory.Delete(sDeviceLocation + sBackupFolderName, true);
                        }
                        Directory.CreateDirectory(sDeviceLocation + sBackupFolderName);
                        // GetFiles returns only top-level files, so the backup and Temp subfolders
                        // are not touched by this loop.
                        string[] files = Directory.GetFiles(sDeviceLocation);
                        foreach (string file in files)
                        {
                            string shortfile = Path.GetFileName(file);
                            // Only files starting with "EnergyMeter5A" are backed up; the rest
                            // stay and may be overwritten from Temp.
                            if (shortfile.StartsWith("EnergyMeter5A"))
                            {
                                // Example: "...\EnergyMeter5A.xif" moves to
                                // "...\SEInstallBackup\EnergyMeter5A.xif"; File.Move throws an
                                // IOException if the file is locked, which the catch reports.
                                string newPath = file.Remove(file.LastIndexOf(@"\") + 1) + sBackupFolderName + file.Substring(file.LastIndexOf(@"\") + 1);
                                currentFile = "file " + file;
                                File.Move(file, newPath);
                            }
                        }
                        
                        // The Temp subfolder must exist here, since GetFiles throws if it does
                        // not; it holds the new files staged by the installer.
                        files = Directory.GetFiles(sDeviceLocation + @"Temp\");
                        foreach (string file in files)
                        {
                            // Cuts the path at the last "Temp\" and appends the file name, so
                            // "...\Vendor\Temp\a.xif" is copied to "...\Vendor\a.xif", overwriting
                            // any file already there.
                            string newPath = file.Remove(file.LastIndexOf(@"Temp\")) + file.Substring(file.LastIndexOf(@"\") + 1);
                            currentFile = "file " + newPath;
                            File.Copy(file,
                                      newPath,
                                      true);
                        }
                    }
                    #endregion
                    #region Update Types

                    // Same backup-then-copy sequence as for templates, for the type files, with
                    // the prefix "Energy Meters Specific".
                    if (Directory.Exists(sTypeLocation))
                    {
                        if (Directory.Exists(sTypeLocation + sBackupFolderName))
                        {
                            Directory.Delete(sTypeLocation + sBackupFolderName, true);
                        }
                        Directory.CreateDirectory(sTypeLocation + sBackupFolderName);
                        // Again top-level files only, so the backup subfolder just created is not
                        // moved into itself.
                        string[] files = Directory.GetFiles(sTypeLocation);
                        foreach (string file in files)
                        {
                            string shortfile = Path.GetFileName(file);
                            // The same prefix as the resource files backed up in
                            // UpdateResourceFileCatalog.
                            if (shortfile.StartsWith("Energy Meters Specific"))
                            {
                                string newPath = file.Remove(file.LastIndexOf(@"\") + 1) + sBackupFolderName + file.Substring(file.LastIndexOf(@"\") + 1);
                                currentFile = "file " + file;
                                File.Move(file, newPath);
                            }
                        }
                        // New type files are staged in this Temp subfolder and copied one level up
                        // with overwrite.
                        files = Directory.GetFiles(sTypeLocation + @"Temp\");
                        foreach (string file in files)
                        {
                            // Example: "...\iEM3x75\Temp\Energy Meters Specific.typ" is copied to
                            // "...\iEM3x75\Energy Meters Specific.typ".
                            string newPath = file.Remove(file.LastIndexOf(@"Temp\")) + file.Substring(file.LastIndexOf(@"\") + 1);
                            currentFile = "file " + newPath;
                            File.Copy(file,
                                      newPath,
                                      true);
                        }
                    }
                    #endregion
                }
            }
            catch (IOException)
            {
                // I/O errors are caused when the user has LNS Programs open (only they can close the file thats restricted)
                throw new InstallException("Could not access " + currentFile + ". Please close all LonWorks programs and files and restart the install.");
            }
            catch (Exception y)
            {
                // Exceptions other than IOException are shown, then passed on, so the install
                // fails before the catalog update.
                MessageBox.Show("Error: " + y.ToString());
                throw;
            }
        }

        /// <summary>
        /// Deletes every backup and Temp folder this install could have made, each only if it
        /// exists. It reads the shared sOldResourceFilePath to find the old resource folder's
        /// backup, and does nothing when the root path is missing from the registry.
        /// </summary>
        public void RemoveTemporaryFiles()
        {
            // can only be done if the file was successfully installed.

            // For Devices and Types Folder
            string sLNSRootInstallationPath = (string)Registry.GetValue(
               @"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks", "LonWorks Path", "");
            // When the registry value is missing, no paths can be built and nothing is deleted.
            if (sLNSRootInstallationPath != "")
            {
                // sBackupFolderName ends with a backslash, so this is the backup folder path made
                // by MoveOldFilesAndTransferNew.
                string sDeviceTempLocation = sLNSRootInstallationPath + @"\import\Zallanex Electric\" + sBackupFolderName;
                if (Directory.Exists(sDeviceTempLocation))
                    Directory.Delete(sDeviceTempLocation, true);

                string sTypeTempLocation = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75\" + sBackupFolderName;
                if (Directory.Exists(sTypeTempLocation))
                    Directory.Delete(sTypeTempLocation, true);

                // dont forget about the old resource file path resource file
                if (sOldResourceFilePath != "" && Directory.Exists(sOldResourceFilePath + sBackupFolderName))
                    Directory.Delete(sOldResourceFilePath + sBackupFolderName, true);

                // Removed if present; no code in this class creates this folder.
                string sTempTypesPath = sLNSRootInstallationPath + @"\Types\" + sBackupFolderName;
                if (Directory.Exists(sTempTypesPath))
                    Directory.Delete(sTempTypesPath, true);
 
                // The staging folders are deleted last, after their contents were copied during
                // MoveOldFilesAndTransferNew.
                string sDeviceLocation = sLNSRootInstallationPath + @"\import\Zallanex Electric\Temp\";
                string sTypeLocation = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75\Temp\";
                if (Directory.Exists(sDeviceLocation))
                    Directory.Delete(sDeviceLocation,true);
                if (Directory.Exists(sTypeLocation))
                    Directory.Delete(sTypeLocation,true);
            }
        }

        /// <summary>
        /// Rollback helper that copies backed-up files back over the current ones, overwriting
        /// them, without deleting the backups. It works in three guarded parts: device templates,
        /// type files, and the catalog file plus the old resource folder. Each part has its own
        /// empty catch, so a failure in one still lets the later parts run, and the method itself
        /// never throws from them.
        /// </summary>
        public void TryRestoreOldFiles()
        {
            // Both registry paths are read outside the try blocks; each part checks its own value
            // for "" before using it.
            string sLNSRootInstallationPath = (string)Registry.GetValue(
                @"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks", "LonWorks Path", "");
            string sFormatCatalogs = (string)Registry.GetValue(
                @"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks\LCA\Data Server\Defaults", "Format Catalog Path", "");

            // Part 1
            // copy the backed up files back into place
            try
            {
                // Skipped when the root path is empty.
                if (sLNSRootInstallationPath != "")
                {
                    string sDeviceLocation = sLNSRootInstallationPath + @"\import\Zallanex Electric\";
                    string sDeviceLocationBackup = sLNSRootInstallationPath + @"\import\Zallanex Electric\" + sBackupFolderName;
                    if (Directory.Exists(sDeviceLocationBackup))
                    {
                        // Every top-level file in the backup folder is copied back, whatever its
                        // name.
                        string[] files = Directory.GetFiles(sDeviceLocationBackup);
                        foreach (string file in files)
                        {
                            // Drops the backup folder from the path:
                            // "...\Vendor\SEInstallBackup\EnergyMeter5A.xif" is copied to
                            // "...\Vendor\EnergyMeter5A.xif".
                            string path = sDeviceLocation + file.Substring(file.LastIndexOf(@"\") + 1);
                            File.Copy(file, path, true);
                        }
                    }
                }
            }
            catch
            {
                //nothing 
            }

            // In its own try block so a failed template restore does not prevent the types
            // restore.
            try
            {
                if (sLNSRootInstallationPath != "")
                {
                    string sTypeLocation = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75\";
                    string sTypeLocationBackup = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75" + @"\" + sBackupFolderName;
                    if (Directory.Exists(sTypeLocationBackup))
                    {
                        string[] files = Directory.GetFiles(sTypeLocationBackup);
                        foreach (string file in files)
                        {
                            string path = sTypeLocation + file.Substring(file.LastIndexOf(@"\") + 1);
                            File.Copy(file, path, true);
                        }
                    }
                }
            }
            catch
            {
                //nothing   
            }

            #region Old resource file //also catalog restore

            // Part 2
            // Restore the old resource file if one exists
            try
            {
                // Catalog restore depends only on the catalog path; the root path is used only to
                // build sNewPath.
                if (sFormatCatalogs != "")
                {
                    // The folder where UpdateResourceFileCatalog saved LDRF.CAT.
                    string sOurBackup = sFormatCatalogs + @"\" + sBackupFolderName;
                    // Ends in a backslash, matching the form of the folder path taken from the
                    // catalog search below.
                    string sNewPath = sLNSRootInstallationPath + @"\Types\User\Zallanex Electric\iEM3x75" + @"\";
                    string[] files;
                    if (Directory.Exists(sOurBackup))
                    {
                        // Copies the saved catalog file back over the one that was edited.
                        files = Directory.GetFiles(sOurBackup);
                        foreach (string file in files)
                        {
                            // Cuts the path at the last occurrence of the backup folder name:
                            // "...\Catalog\SEInstallBackup\LDRF.CAT" becomes
                            // "...\Catalog\LDRF.CAT".
                            string path = file.Remove(file.LastIndexOf(sBackupFolderName)) + file.Substring(file.LastIndexOf(@"\") + 1);
                            File.Copy(file, path, true);
                        }
                    }

                    // then look up the files in the CAT to see if there is an old resource file we had to save

                    LCADRF32Lib.LdrfCatalogClass LDRF32Catalog;
                    int catalogHandle;
                    int lpiResourceFileScope;
                    int lpiResourceFileScopeTag;
                    string sResourceFilePath;
                    int rc;

                    // Opened after the catalog file is restored, so the search below runs against
                    // the restored contents.
                    LDRF32Catalog = new LCADRF32Lib.LdrfCatalogClass();
                    LDRF32Catalog.OpenCatalog(sFormatCatalogs, 0, out catalogHandle);

                    // The finally block closes the handle even if the search or copies throw.
                    try
                    {
                        // First look for any previous plugin installation revisions. 
                        rc = (int)LDRF32Catalog.SearchCatalog(catalogHandle, sProgramId,
                            iResourceFileScope, 0, 0, out sResourceFilePath,
                            out lpiResourceFileScope, out lpiResourceFileScopeTag);
                        // Same match rule as in UpdateResourceFileCatalog; the folder part is
                        // stored in sOldResourceFilePath without lower-casing.
                        if (sResourceFilePath != null && rc == (int)CATRETURNCODE.LDRF_ERR_NONE)
                        {
                            // Remove the path (don't del the file in case the same for all else restore doesnt work right
                            sOldResourceFilePath = sResourceFilePath.Remove(sResourceFilePath.LastIndexOf(@"\") + 1);
                            // Restores the old resource folder only when it differs from the new
                            // types folder and a backup of it exists; the ordinal-free CompareTo
                            // here is case-sensitive.
                            if (sOldResourceFilePath.CompareTo(sNewPath) != 0 &&
                                Directory.Exists(sOldResourceFilePath + sBackupFolderName))
                            {
                                // Files moved aside during the catalog update are copied back into
                                // the old resource folder, overwriting.
                                files = Directory.GetFiles(sOldResourceFilePath + sBackupFolderName);
                                foreach (string file in files)
                                {
                                    // Example: "c:\res\old\SEInstallBackup\Energy Meters
                                    // Specific.fmt" is copied back to "c:\res\old\Energy Meters
                                    // Specific.fmt".
                                    string path = sOldResourceFilePath + file.Substring(file.LastIndexOf(@"\") + 1);
                                    File.Copy(file, path, true);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The catalog is closed without a refresh.
                        LDRF32Catalog.CloseCatalog(catalogHandle);
                        LDRF32Catalog = null;
                    }
                }
            }
            catch
            {
                // nothing!
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Static, so the one value is shared by every instance.
        /// </summary>
        public static String InstallTitle = "Catalog File Installation";
        
        #region Private Fields
        /// <summary>
        /// Empty until UpdateResourceFileCatalog finds an earlier resource folder that differs from
        /// the new one; RemoveTemporaryFiles checks for "" before using it, and TryRestoreOldFiles
        /// overwrites it from its own catalog search.
        /// </summary>
        private string sOldResourceFilePath = ""; // for restoring the install if it fails. 
        /// <summary>
        /// The trailing backslash lets this name be appended straight after folder paths that end
        /// in a backslash and straight before file names.
        /// </summary>
        private string sBackupFolderName = @"SEInstallBackup\";
        /// <summary>
        /// Search key passed to SearchCatalog, together with iResourceFileScope, in both the update
        /// and the restore.
        /// </summary>
        private string sProgramId = "8000141500000401";
        /// <summary>
        /// Scope argument passed as given to every SearchCatalog call.
        /// </summary>
        private int iResourceFileScope = 4;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Adds nothing beyond the base constructor.
        /// </summary>
        public InstallHelperClass()
            : base()
        {
        }
        #endregion
    }
}
