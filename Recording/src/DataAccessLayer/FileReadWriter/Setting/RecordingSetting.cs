/*
 * Static helpers move version-info and settings data between disk and their data objects. Each
 * read loads the whole file with File.ReadAllBytes and hands the bytes to the data object to
 * parse. Each write deletes any existing file, then writes the bytes the data object produces. A
 * missing file is handled differently by the two readers: the version-info reader returns a
 * default object, while the settings reader returns null. File-system exceptions are not caught
 * here.
 */
namespace Recording.DataAccessLayer.FileReadWriter.Setting
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Recording.DataAccessLayer.FileData.Setting;
    using Recording.Utility.Checker;

    internal class RecordingSettingVersionInfoFileReadWriter
    {
        public static void ReadFromVersionInfoFile(string versionInfoFilePath, out RecordingSettingVersionInfoFileData recordingSettingVersionInfoFileData)
        {
            recordingSettingVersionInfoFileData = new RecordingSettingVersionInfoFileData();

            // A missing file yields the defaults (version 1, flag false) rather than null, so
            // callers always receive an object.
            if (File.Exists(versionInfoFilePath) == false)
            {
                return;
            }

            byte[] fileData = File.ReadAllBytes(versionInfoFilePath);

            recordingSettingVersionInfoFileData.SetFileDataFromVersionInfoFileData(fileData);
        }

        public static void ReadFromOnlineFile(string onlineSettingFilePath, out RecordingSettingVersionInfoFileData recordingSettingVersionInfoFileData)
        {
            recordingSettingVersionInfoFileData = new RecordingSettingVersionInfoFileData();

            if (File.Exists(onlineSettingFilePath) == false)
            {
                return;
            }

            byte[] fileData = File.ReadAllBytes(onlineSettingFilePath);

            // Only the version at offset 4 is taken from the online file.
            recordingSettingVersionInfoFileData.SetDataFromOnlineData(fileData);
        }

        public static void WriteVersionInfoFile(string versionInfoFilePath, RecordingSettingVersionInfoFileData versionInfoFileData)
        {
            if (File.Exists(versionInfoFilePath))
            {
                DeleteVersionInfoFile(versionInfoFilePath);
            }

            // The data is written in the four-byte form, version first and flag second.
            File.WriteAllBytes(versionInfoFilePath, versionInfoFileData.GetFileData());
        }

        public static void DeleteVersionInfoFile(string versionInfoFilePath)
        {
            File.Delete(versionInfoFilePath);
        }
    }

    internal class RecordingSettingFileReadWriter
    {
        #region コンストラクタ

        public RecordingSettingFileReadWriter()
        {
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// calcCRCDelegate is handed to the RecordingSettingFileData constructor, and isOnlineData
        /// is passed to SetFileData along with the raw bytes.
        /// </summary>
        public static void ReadFile(string filePath, out RecordingSettingFileData recordingSettingFileData, bool isOnlineData, Func<byte[], UInt64> calcCRCDelegate)
        {
            if (File.Exists(filePath) == false)
            {
                // Unlike the version-info reader, a missing file yields null here, so callers must
                // check for null.
                recordingSettingFileData = null;
                return;
            }

            recordingSettingFileData = new RecordingSettingFileData(calcCRCDelegate);

            byte[] fileData = File.ReadAllBytes(filePath);

            recordingSettingFileData.SetFileData(fileData, isOnlineData);
        }

        public static void WriteFile(string filePath, RecordingSettingFileData recordingSettingFileData, bool isOnlineData)
        {
            if (File.Exists(filePath))
            {
                DeleteFile(filePath);
            }

            // isOnlineData is passed to GetFileData to choose which byte form is written.
            File.WriteAllBytes(filePath, recordingSettingFileData.GetFileData(isOnlineData));
        }

        public static void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }

        #endregion
    }
}
