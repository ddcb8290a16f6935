/*
 * Keeps one shared ICommunication instance in a static field and forwards every communication
 * request to it. Get creates the instance for the chosen target only when none exists, so
 * switching between the CPU and recorder-unit connections needs Release first, which disposes the
 * instance and clears the field. Each forwarding member checks the field first. When nothing was
 * created, boolean operations return false, void operations do nothing, Setting yields null and
 * LastResult reports Success. Out parameters are filled with empty or false values before
 * forwarding, so callers see defined values even when no instance exists.
 */
namespace Recording.BusinessLogicLayer.Function.Online
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Recording.BusinessLogicLayer.Controller.Online;
    using Recording.CallbackIF;
    using Recording.DataAccessLayer.ExternalCommunication;
    using Recording.InterfaceData;

    /// <summary>
    /// 通信機能へのアクセスを提供する静的クラス
    /// </summary>
    internal static class CommunicationAccessor
    {
        /// <summary>
        /// 通信インターフェース
        /// </summary>
        private static ICommunication communication;

        /// <param name="target">通信対象</param>
        /// <param name="callback">プラットフォームコールバック</param>
        internal static void Get(ConnectTarget target, IPlatformCallback callback)
        {
            // Creation happens only when the field is empty, so a later call with a different
            // target keeps the existing instance and its target until Release is called.
            if (communication is null)
            {
                // A target value matched by neither case leaves the field null, so every later
                // forwarding call returns false or does nothing.
                switch (target)
                {
                    case ConnectTarget.CPU:
                    {
                        // Only the CPU connection receives the platform callback; for the
                        // recorder-unit target the callback argument is not used.
                        communication = CommunicationProvider.GetPlatformCommunication(callback);
                        break;
                    }

                    case ConnectTarget.RecorderUnit:
                    {
                        communication = CommunicationProvider.GetFTPCommunication();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 通信インターフェースを解放
        /// </summary>
        internal static void Release()
        {
            if (communication != null)
            {
                communication.Dispose();
                // Clearing the field after Dispose lets the next Get create a fresh instance, and
                // it sends further calls into the null branches instead of to a disposed object.
                communication = null;
            }
        }

        /// <summary>
        /// 通信回線に接続を要求する
        /// </summary>
        /// <param name="setting">接続時の設定</param>
        /// <returns>接続可否</returns>
        internal static bool Connect(ConnectSetting setting)
        {
            // Short-circuit evaluation skips Connect when Get has not created an instance, so the
            // result is simply false; the other boolean members below follow the same pattern.
            return communication != null && communication.Connect(setting);
        }

        /// <summary>
        /// 通信回線から切断する
        /// </summary>
        internal static void Disconnect()
        {
            if (communication is null)
            {
                return;
            }

            communication.Disconnect();
        }

        /// <summary>
        /// 指定されたパス上のファイル一覧を取得する
        /// </summary>
        /// <param name="directoryPath">対象フォルダのパス</param>
        /// <param name="files">対象フォルダ以下に存在するファイル一覧</param>
        /// <returns>取得可否</returns>
        internal static bool GetFileList(string directoryPath, out List<FileInfo> files)
        {
            // An out parameter must be set on every path, so the empty list is assigned first;
            // when an instance exists, its own GetFileList replaces that list.
            files = new List<FileInfo>();
            return communication != null && communication.GetFileList(directoryPath, out files);
        }

        /// <summary>
        /// 指定されたパス上にファイルが存在するか
        /// </summary>
        /// <param name="filePath">判定対象のファイルパス</param>
        /// <param name="exists">ファイルの存在状態</param>
        /// <returns>判定可否</returns>
        internal static bool GetFileExists(string filePath, out bool exists)
        {
            exists = false;
            // This is the null-conditional form of the same pattern: with no instance the
            // expression is null, ?? turns it into false, and exists stays false.
            return communication?.CheckFileExists(filePath, out exists) ?? false;
        }

        /// <summary>
        /// 読み取り対象のファイルを読み込む
        /// </summary>
        /// <param name="path">読み込み対象のパス</param>
        /// <param name="file">読み込みファイルの情報</param>
        /// <param name="callback">読み込んだ値の処理に使用するコールバック</param>
        /// <returns>読み込み可否</returns>
        internal static bool ReadFile(string path, FileInfo file, Func<byte[], Recording.DataAccessLayer.ExternalCommunication.WriteResult> callback)
        {
            return communication != null && communication.ReadFile(path, file, callback);
        }

        /// <summary>
        /// 対象パスのファイルを全て削除する
        /// </summary>
        /// <param name="path">削除対象のディレクトリ</param>
        /// <param name="file">削除対象のファイル</param>
        /// <returns>削除可否</returns>
        internal static bool Delete(string path, FileInfo file)
        {
            return communication != null && communication.Delete(path, file);
        }

        /// <summary>
        /// 対象PLCの指定された記録設定番号の動作設定情報を読み込む
        /// </summary>
        /// <param name="workDeviceNo">記録設定番号</param>
        /// <param name="value">動作設定情報</param>
        /// <returns>読込の成否</returns>
        internal static bool ReadWorkDevice(int workDeviceNo, out ushort[] value)
        {
            // STEP : Initilization
            value = new ushort[0];

            // value starts as a zero-length array, so a missing instance yields an empty result
            // rather than null.
            return communication != null && communication.ReadWorkDevice(workDeviceNo, out value);
        }

        /// <summary>
        /// バッファメモリデータを読み出し要求する
        /// </summary>
        /// <param name="device">端末のデバイス</param>
        /// <param name="size">バッファメモリのサイズ</param>
        /// <param name="buffer">バッファデータ</param>
        /// <returns>読出の成否</returns>
        internal static bool ReadBufferMemory(string device, uint size, out ulong[] buffer)
        {
            // STEP : Initilization
            buffer = new ulong[0];

            return communication != null && communication.ReadBufferMemory(device, size, out buffer);
        }

        /// <summary>
        /// バッファメモリデータを書き込み要求する
        /// </summary>
        /// <param name="device">端末のデバイス</param>
        /// <param name="buffer">バッファデータ</param>
        /// <returns>書込の成否</returns>
        internal static bool WriteBufferMemory(string device, ulong[] buffer)
        {
            return communication != null && communication.WriteBufferMemory(device, buffer);
        }

        /// <summary>
        /// SDメモリーカードをフォーマットする
        /// </summary>
        /// <returns>SDメモリーカードの初期化の成否</returns>
        internal static bool FormatSDMemoryCard()
        {
            return communication != null && communication.FormatSDMemoryCard();
        }

       /// <summary>
       /// レコーディングを開始する
       /// </summary>
       /// <param name="settingNo">記録設定番号</param>
       /// <returns>記録開始の成否</returns>
        internal static bool RunRecording(int settingNo)
        {
            return communication != null && communication.RunRecording(settingNo);
        }

        /// <summary>
        /// レコーディングを停止する
        /// </summary>
        /// <param name="settingNo">記録設定番号</param>
        /// <returns>記録停止の成否</returns>
        internal static bool StopRecording(int settingNo)
        {
            return communication != null && communication.StopRecording(settingNo);
        }

        /// <summary>
        /// メッセージ表示を行う
        /// </summary>
        /// <param name="owner">親フォーム</param>
        /// <param name="failerCount">保存失敗数</param>
        internal static void ShowLastErrorMessage(IWin32Window owner, int failerCount)
        {
            if (communication is null)
            {
                return;
            }

            // failerCount is forwarded as given; with no instance no message is shown.
            communication.ShowLastErrorMessage(owner, failerCount);
        }

        /// <summary>
        /// 接続時の設定
        /// </summary>
        internal static ConnectSetting Setting
        {
            get
            {
                // Returns null when no instance exists, so callers must check for null before
                // reading connection settings.
                return communication?.Setting;
            }
        }

        /// <summary>
        /// 最後の通信結果
        /// </summary>
        internal static CommunicationResult LastResult
        {
            get
            {
                if (communication != null)
                {
                    return communication.LastResult;
                }

                // With no instance the property reports Success, so a failure cannot be detected
                // through this property after Release.
                return CommunicationResult.Success;
            }
        }

        /// <summary>
        /// スレーブユニット情報の取得
        /// </summary>
        /// <param name="ioNumber">入出力番号</param>
        /// <param name="ioNumberList">スレーブのIO番号リスト</param>
        /// <returns>読込の成否</returns>
        public static bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList)
        {
            // STEP : Initilization
            ioNumberList = new ushort[0];

            // ioNumberList stays a zero-length array when no instance exists. This member is
            // public, but its reach is still limited by the internal class.
            return communication != null && communication.GetSlaveUnitInfo(ioNumber, out ioNumberList);
        }
    }
}
