/*
 * Declares the platform services the recording collection code calls: CPU identification, work
 * device and buffer memory access, and listing, reading and deleting files on a unit. It also
 * covers SD card formatting, starting and stopping recording, compression, CRC, dialogs, and
 * device reads and writes. Most calls report success as a bool and return data through out
 * parameters, while ReadFile delivers file contents through a byte-array callback. Device reading
 * and device writing are each split into separate Open, Run and Close methods.
 */
using System;
using System.Collections.Generic;
using Recording.InterfaceData;
using System.Windows.Forms;

namespace Recording.CallbackIF
{
    /// <summary>
    /// 記録収集プログラムが使用するコールバック
    /// </summary>
    public interface IPlatformCallback
    {
        // システムモニタ関連
        bool NeoWhoAreYou(out int cpuNumber, out string modelName);
        /// <summary>
        /// Reports only the CPU number, where NeoWhoAreYou also reports the model name.
        /// </summary>
        bool GetMultiSystemInformation(out int cpuNumber);

        /// <summary>
        /// The work device number picks the device, and its values come back as 16-bit words.
        /// </summary>
        bool ReadWorkDevice(int workDeviceNo, out UInt16[] value);

        /// <summary>
        /// The device string names the buffer memory and size gives how much to read; the data
        /// comes back as 64-bit values.
        /// </summary>
        bool ReadBufferMemory(String device, uint size, out UInt64[] buffer);
        /// <summary>
        /// This is the counterpart of ReadBufferMemory; no size is passed, so the amount written
        /// comes from the length of the array.
        /// </summary>
        bool WrtiteBufferMemory(String device, UInt64[] buffer);
        // データ収集機能に必要なcallbackここから
        // ファイル一覧取得
        bool GetFileList(int ioNo, String directoryPath, out List<FileInfo> files);
        // ファイル読込
        bool ReadFile(int ioNo, String filePath, short fileTypeId, Func<byte[], bool> callback);
        // ファイル削除
        bool DeleteFile(int ioNo, String filePath, short fileTypeId);
        // ディレクトリ削除
        bool DeleteDirectory(int ioNo, String directoryPath);
        // SDメモリーカードのフォーマット
        bool FormatSDCard(int ioNo);
        // 記録開始
        bool RunRecording(int settingNo);
        // 記録停止
        bool StopRecording(int settingNo);
        // 最終エラーメッセージを表示
        void ShowLastErrorMessage();
        // 圧縮処理
        uint Compress(byte[] src, out byte[] dst, String fileName = "data");
        // 展開処理
        uint Decompress(byte[] src, out byte[] dst, String fileName = "data");
        // CRC計算処理
        bool CalcCRC(byte[] src, out ulong crc);
        // 接続設定ダイアログ
        bool ShowPLCConnectSetting(IWin32Window window, out DialogResult dialogResult);
        // fileserver書き込みテスト
        bool TestWritingToFileServer(int ioNo, int settingNo, String hostName, String userName, String password, String path, out WritingTestResult testResult);
        // デバイス一覧設定コールバック
        bool ShowDeviceLabelListDesignationForm(IWin32Window window, UInt32 settingNo, out DialogResult dialogResult, out DeviceLabelListDesignationSetting setting);
        // システム情報取得
        bool GetSystemInformationData(UInt32 systemNumber, out int dataSize, out UInt16[] data);
        // デバイス読み込みOpen
        bool DeviceReadOpen();
        // デバイス読み込みRun
        bool DeviceReadRun(UInt64 bitLength, UInt64 wordLength, UInt64 dWordLength, UInt64 qWordLength, String bitDevice, String wordDevice, String dWordDevice, String qWordDevice, out UInt16[] bitValue, out UInt16[] wordValue, out UInt64[] dWordValue, out UInt64[] qWordValue, Int32 errorCheck);
        // デバイス読み込みClose
        bool DeviceReadClose();
        // デバイス書き込みOpen
        bool DeviceWriteOpen();
        // デバイス書き込みRun
        bool DeviceWriteRun(UInt64 bitLength, UInt64 wordLength, UInt64 dWordLength, UInt64 qWordLength, String bitDevice, String wordDevice, String dWordDevice, String qWordDevice, UInt16[] bitValue, UInt16[] wordValue, UInt64[] dWordValue, UInt64[] qWordValue);
        // デバイス書き込みClose
        bool DeviceWriteClose();
        // スレーブユニット情報の取得
        bool GetSlaveUnitInfo(ushort ioNumber, out UInt16[] ioNumberList);
    }
}
