/*
 * Stores application settings as values under one per-user registry key, which is opened or
 * created when the class is first used. The properties read and write string values on that key.
 * The last-check time is kept as the decimal text of DateTime.ToBinary and turned back with
 * FromBinary. InitApplication fills in a default repository folder under the user's application
 * data folder when none is stored, and removes one stored value.
 */
using Microsoft.Win32;
using System;
using System.IO;


namespace Alrolio
{
    /// <summary>
    /// Global registry variables if necessary 
    /// 
    /// Definition: Globale Registry Variablen, wenn notwendig
    /// </summary>
    public static class GlobalSettings
    {

        #region ApplicationVersionManager Registry Variables

        /// <summary>
        /// CreateSubKey opens the key if it already exists and returns it writable, which the
        /// setters need.
        /// </summary>
        static RegistryKey _appVersionMgmtKey = Registry.CurrentUser.CreateSubKey(@"Software\BRINOZA\ALROLIO");


        internal static string AlrolioProjectRepositoryPath
        {
            get { return _appVersionMgmtKey.GetValue("AlrolioProjectRepositoryPath") as string; }
            set { _appVersionMgmtKey.SetValue("AlrolioProjectRepositoryPath", value, RegistryValueKind.String); }
        }
        
        internal static string AlrolioUpdateInterval
        {
            // Gives "Weekly" when the value is absent; the as cast yields null if a non-string
            // value is stored.
            get { return  _appVersionMgmtKey.GetValue("AlrolioUpdateInterval", "Weekly") as string; }
            set { _appVersionMgmtKey.SetValue("AlrolioUpdateInterval", value, RegistryValueKind.String); }
        }

        internal static DateTime AlrolioUpdateLastCheck
        {
            get 
            {
                string resultString = _appVersionMgmtKey.GetValue("AlrolioUpdateLastCheck") as string;
                // A missing or empty value gives default(DateTime), that is DateTime.MinValue;
                // non-numeric text makes Int64.Parse throw.
                if (!string.IsNullOrEmpty(resultString))
                    return DateTime.FromBinary(Int64.Parse(resultString));
                return new DateTime();
            }
            // ToBinary keeps the DateTimeKind, so the getter restores a local or UTC time as it
            // was written.
            set { _appVersionMgmtKey.SetValue("AlrolioUpdateLastCheck", value.ToBinary().ToString()); }
        }



        #endregion

        #region Initial Setup

        internal static void InitApplication()
        {
            //Initial Setup for the ALROLIO-Data Path if its empty, it will be generated in "AppData"
            if (GlobalSettings.AlrolioProjectRepositoryPath == null)
            {
                //Generate Path
                string binSaveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRINOZA", "ALROLIO", "Data");
                //Create Folder
                Directory.CreateDirectory(binSaveFolder);
                //Save Path in Registry
                GlobalSettings.AlrolioProjectRepositoryPath = binSaveFolder;
            }
            //Deletes the ProjectControlAllwaysOpen value
            _appVersionMgmtKey.DeleteValue("ProjectControlAllwaysOpen", false);
        }
        #endregion
    }
}
