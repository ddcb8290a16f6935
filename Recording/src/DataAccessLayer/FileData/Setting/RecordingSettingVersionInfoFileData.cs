/*
 * Holds a version record of two fields, a file version number and a reset-block flag, and converts
 * it to and from bytes. The version-info form is two little-endian UInt16 values, version first
 * and flag second: SetFileDataFromVersionInfoFileData reads this form and GetFileData writes it.
 * SetDataFromOnlineData instead takes only the version, from offset 4 of an online settings
 * buffer. Each load first calls RestoreDefualt, so any field the load does not read keeps its
 * default.
 */
namespace Recording.DataAccessLayer.FileData.Setting
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    internal class RecordingSettingVersionInfoFileData
    {
        #region 定数

        private const ushort FileVersionDefault = 1;
        private const bool ExistsResetBlockDefault = false;
        #endregion

        #region プロパティ

        public ushort FileVersion { get; set; }

        public bool ExistsResetBlock { get; set; }

        #endregion

        #region コンストラクタ

        public RecordingSettingVersionInfoFileData()
        {
            RestoreDefualt();
        }

        #endregion


        #region パブリックメソッド

        public void RestoreDefualt()
        {
            FileVersion = FileVersionDefault;
            ExistsResetBlock = ExistsResetBlockDefault;
        }

        public void SetFileDataFromVersionInfoFileData(byte[] versionInfoFileData)
        {
            // データ初期化
            RestoreDefualt();

            // 取得データを元に各プロパティ設定
            using (var memoryStream = new MemoryStream(versionInfoFileData))
            {
                using (var binaryReader = new BinaryReader(memoryStream))
                {
                    // A buffer shorter than four bytes makes one of these reads throw. For the
                    // bytes 02 00 01 00 this gives version 2 and a flag of true, because any
                    // non-zero value counts as true.
                    FileVersion = binaryReader.ReadUInt16();
                    ExistsResetBlock = (binaryReader.ReadUInt16() != 0);
                }
            }
        }

        public void SetDataFromOnlineData(byte[] onlineSettingFileData)
        {
            // データ初期化
            RestoreDefualt();

            // 取得データを元に各プロパティ設定
            FileVersion = BitConverter.ToUInt16(onlineSettingFileData, 4);
        }

        public byte[] GetFileData()
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    binaryWriter.Write(FileVersion);
                    if (ExistsResetBlock)
                    {
                        binaryWriter.Write((ushort)(1));
                    }
                    else
                    {
                        binaryWriter.Write((ushort)(0));
                    }

                    // Flushing before ToArray puts all written bytes into the stream, so the
                    // result is always four bytes.
                    binaryWriter.Flush();

                    return memoryStream.ToArray();
                }
            }
        }

        #endregion
    }
}
