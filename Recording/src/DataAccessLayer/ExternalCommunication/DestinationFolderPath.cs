/*
 * Holds one folder path setting and stores it as JSON in ReadSetting.json, under the RFS folder of
 * the unsaved work area. Load and Save do nothing while the entity's WorkAreaPath is null or
 * empty. Load reads the file into a new instance and copies its FolderPath, and Save writes this
 * instance back to the same file.
 */
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.DataAccessLayer.FileReadWriter.Online;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Recording.DataAccessLayer.ExternalCommunication
{
    [DataContract]
    class DestinationFolderPath
    {
        internal DestinationFolderPath()
        {
            this.FolderPath = string.Empty;
        }
        internal void Load()
        {
            if (string.IsNullOrEmpty(EntityDataHolder.Instance.EntityData.WorkAreaPath))
            {
                return;
            }
            string path = Path.Combine(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath, "RFS", SETTING_FILE);
            try
            {
                string Strings;
                JsonFileReadWriter.ReadJsonFile(path, out Strings);
                DestinationFolderPath destinationFolderPath = JsonSerializer.Deserialize<DestinationFolderPath>(Strings);
                this.FolderPath = destinationFolderPath.FolderPath;
            }
            catch (Exception e) when (e != null)
            {   
                // On any read or parse failure, FolderPath keeps its earlier value and an empty
                // settings file is created, along with its RFS folder if that is missing.
                // File.Create also truncates an existing file that failed to parse.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                using (File.Create(path)){ }
            }
        }
        internal void Save()
        {
            if (string.IsNullOrEmpty(EntityDataHolder.Instance.EntityData.WorkAreaPath))
            {
                return;
            }
            try
            {
                // Serialization and write errors are swallowed, so callers get no signal that a
                // save failed.
                string value = JsonSerializer.Serialize(this);
                JsonFileReadWriter.WriteJsonFile(Path.Combine(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath, "RFS", SETTING_FILE), value);
            }
            catch (Exception e) when(e != null)
            {
            }
        }

        private const string SETTING_FILE = "ReadSetting.json";

        [DataMember()]
        internal string FolderPath { get; set; } = string.Empty;
    }
}
