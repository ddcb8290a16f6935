/*
 * Reads and writes a binary support file holding an I/O unit's parameter extension area, and turns
 * it into per-camera recording settings. ReadUnitParamEx walks a chain of 8-byte block headers to
 * find block 0 and the unit ID after it, then block 1 (four cameras, GOT and timer settings, 1408
 * bytes) and block 2 (four camera events, 272 bytes), ending at a 0xFFFFFFFF terminator; it
 * reports NoError, VersionWarning or CreateDefault. UpdateUnitParamEx rebuilds the whole file in
 * that layout, and GetUnitParamEx and CheckUnitParam read through ReadUnitParamEx before
 * validating values. Structs become bytes and back by reflection over their fields in layout
 * order, with little-endian words and fixed-width strings.
 */
namespace Camera.CameraConfigurationSetting.Model.Logic
{
    using Camera.CameraConfigurationSetting.Model.ValueObjects;
    using Camera.CameraConfigurationSetting.Repository;
    using Recording.InterfaceData;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// I/OユニットパラメータのModel用クラス
    /// </summary>
    public partial class UnitParamModel
    {
        /// <summary>
        /// I/OユニットパラメータのサポートファイルのPath
        /// </summary>
        private string m_filePath;

        /// <summary>
        /// I/Oユニットの開始I/O番号
        /// </summary>
        private ushort m_startIO;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">I/OユニットパラメータのサポートファイルのPath</param>
        /// <param name="startIO">I/Oユニットの開始I/O番号</param>
        /// <exception cref="System.ArgumentException">filePath</exception>
        public UnitParamModel(string filePath, ushort startIO)
        {
            // PATHのチェック
            if (string.IsNullOrEmpty(filePath))
            {
                // Null or empty paths are rejected here; the stored path is later handed to a new
                // UnitParamExRepository on every read and every write, so the constructor itself
                // never touches the file.
                throw new ArgumentException("Path is invalid.", nameof(filePath));
            }

            this.m_filePath = filePath; // サポートファイルのPath
            this.m_startIO = startIO; // I/Oユニット開始I/O番号
        }

        /// <summary>
        /// デフォルトのI/OユニットパラメータのサポートファイルにI/Oユニットパラメータを作成する
        /// </summary>
        /// <returns>true: 作成成功, false: 作成失敗</returns>
        public bool CreateDefaultUnitParamEx()
        {
            // 初期値取得
            UnitParamExStruct unitParamExStruct = this.GetDefaultUnitParamExStruct();

            // I/Oユニットパラメータ更新
            UnitParamExResult result = this.UpdateUnitParamEx(unitParamExStruct);

            // ファイル作成失敗時
            if (result.UnitParamExError == UnitParamExError.FileWriteError)
            {
                // UpdateUnitParamEx returns only NoError or FileWriteError, so a failed write is
                // the only way this method returns false; the defaults are written whatever the
                // file currently holds.
                return false;
            }

            return true;
        }

        //// GetUnitParamEx　ここから

        /// <summary>
        /// 全カメラの I/Oユニットパラメータ を取得します。
        /// </summary>
        /// <returns>I/Oユニットパラメータ</returns>
        public CameraRecorderUnitParamEx GetUnitParamEx()
        {
            // Versionワーニングの検知
            bool isWarning = false;

            // 共有のパラメータ拡張領域を取得
            UnitParamExStruct paramExStruct;
            // ReadUnitParamEx always fills paramExStruct, with defaults at least, so the loops
            // below always have data. Only a VersionWarning result sets the flag here; a
            // CreateDefault result neither raises it nor writes anything to the file.
            UnitParamExResult result = this.ReadUnitParamEx(out paramExStruct);
            if (result.UnitParamExError == UnitParamExError.VersionWarning)
            {
                isWarning = true;
            }

            // 記録システムの機能向けにデータを整理し格納する
            Dictionary<int, CameraInfo> cameraInfoList = new Dictionary<int, CameraInfo>();

            // Keys are the CameraChannelNo values, so cameraInfoList ends up keyed by channel
            // number with one entry per camera struct in ParamEx1.
            Dictionary<int, CameraStruct> cameraInfos = new Dictionary<int, CameraStruct>();
            cameraInfos.Add((int)CameraChannelNo.Camera1, paramExStruct.ParamEx1.Camera1);
            cameraInfos.Add((int)CameraChannelNo.Camera2, paramExStruct.ParamEx1.Camera2);
            cameraInfos.Add((int)CameraChannelNo.Camera3, paramExStruct.ParamEx1.Camera3);
            cameraInfos.Add((int)CameraChannelNo.Camera4, paramExStruct.ParamEx1.Camera4);
            foreach (KeyValuePair<int, CameraStruct> cameraInfo in cameraInfos)
            {
                CameraStruct camera = cameraInfo.Value;

                // Enable
                ushort enable = camera.Enable;
                // A value outside the allowed set is not passed through: the camera is treated as
                // disabled and the warning flag is raised.
                if (!ParamDefine.EnableRangeForRecording.Contains(enable))
                {
                    isWarning = true;
                    enable = (ushort)Enable.Disable;
                }

                // Only the exact Enable value counts as on; every fallback below can only switch
                // this off, never on.
                bool enabled = enable == (ushort)Enable.Enable;

                // Type
                ushort type = camera.Type;
                // An unknown type is replaced by U4263, the same value GetDefaultCameraStruct
                // uses, and the camera is switched off even if its Enable word was valid.
                if (!ParamDefine.TypeRangeForRecording.Contains(type))
                {
                    isWarning = true;
                    type = (ushort)Type.U4263;
                    enabled = false;
                }

                int typeInt = type;

                // Comment
                string comment = camera.Comment.UTF16LEStr;

                // IP Address
                string ipAdress = string.Format(CultureInfo.InvariantCulture, "{0:D}.{1:D}.{2:D}.{3:D}", camera.IPAddress.IPAddress1stOctec, camera.IPAddress.IPAddress2ndOctec, camera.IPAddress.IPAddress3rdOctec, camera.IPAddress.IPAddress4thOctec);

                // 解像度
                ushort resolution = camera.Resolution;
                // An out-of-range resolution falls back to 1080, the default value, and disables
                // the camera.
                if (!ParamDefine.ResolutionRangeForRecording.Contains(resolution))
                {
                    isWarning = true;
                    resolution = (ushort)Resolution.Resolution1080;
                    enabled = false;
                }

                int resolutionInt = resolution;

                // FrameRate
                ushort frameRate = camera.FrameRate;
                // The fallback of 30 is the same frame rate GetDefaultCameraStruct writes.
                if (!ParamDefine.FrameRateRangeForRecording.Contains(frameRate))
                {
                    isWarning = true;
                    frameRate = 30;
                    enabled = false;
                }

                int frameRateInt = frameRate;

                // Codec
                ushort codec = camera.Codec;
                // Codec falls back to Mpeg4Asp, matching the default camera struct, and the camera
                // is disabled.
                if (!ParamDefine.CodecRangeForRecording.Contains(codec))
                {
                    isWarning = true;
                    codec = (ushort)Codec.Mpeg4Asp;
                    enabled = false;
                }

                int codecInt = codec;

                // Quality
                ushort quality = camera.Quality;
                // Quality falls back to Std, again matching the default, and the camera is
                // disabled.
                if (!ParamDefine.QualityRangeForRecording.Contains(quality))
                {
                    isWarning = true;
                    quality = (ushort)Quality.Std;
                    enabled = false;
                }

                int qualityInt = quality;

                CameraInfo cameraInfoData = new CameraInfo
                                            {
                                                Enabled = enabled,
                                                Type = typeInt,
                                                CameraComment = comment,
                                                CameraIPAdress = ipAdress,
                                                Resolution = resolutionInt,
                                                FrameRate = frameRateInt,
                                                Codec = codecInt,
                                                Quality = qualityInt
                                            };

                cameraInfoList.Add(cameraInfo.Key, cameraInfoData);
            }

            // EventNotificationの確認
            Dictionary<int, CameraEventStruct> eventInfos = new Dictionary<int, CameraEventStruct>();
            // The event pass uses the same four channel keys, so every cameraInfoList lookup below
            // finds the entry the first pass added.
            eventInfos.Add((int)CameraChannelNo.Camera1, paramExStruct.ParamEx2.CameraEvent1);
            eventInfos.Add((int)CameraChannelNo.Camera2, paramExStruct.ParamEx2.CameraEvent2);
            eventInfos.Add((int)CameraChannelNo.Camera3, paramExStruct.ParamEx2.CameraEvent3);
            eventInfos.Add((int)CameraChannelNo.Camera4, paramExStruct.ParamEx2.CameraEvent4);
            foreach (KeyValuePair<int, CameraEventStruct> eventInfo in eventInfos)
            {
                CameraEventStruct cameraEvent = eventInfo.Value;

                // Starting from the first pass's result means an event fault can only turn a
                // camera off; a camera already disabled stays disabled however valid its event
                // data.
                bool enabled = cameraInfoList[eventInfo.Key].Enabled;

                // EventNotification
                ushort eventNotification = cameraEvent.EventNotification;
                if (!ParamDefine.EventNotificationRangeForRecording.Contains(eventNotification))
                {
                    isWarning = true;
                    // Notification 0 is the same value GetDefaultCameraEventStrcut uses.
                    eventNotification = 0;
                    enabled = false;
                }

                int eventInt = eventNotification;

                // EventComment
                string eventComment = cameraEvent.EventComment.UTF16LEStr;

                // These indexer assignments compile only because CameraInfo is a reference type,
                // so they update the objects already stored in the dictionary.
                cameraInfoList[eventInfo.Key].Enabled = enabled;
                cameraInfoList[eventInfo.Key].EventNotification = eventInt;
                cameraInfoList[eventInfo.Key].EventComment = eventComment;
            }

            // The warning combines a VersionWarning result from the read with any field that had
            // to be replaced above; the values returned after a CreateDefault read are the
            // defaults ReadUnitParamEx filled in.
            return new CameraRecorderUnitParamEx
            {
                VersionWarning = isWarning,
                CameraInfos = cameraInfoList
            };
        }

        //// GetUnitParamEx　ここまで

        /// <summary>
        /// I/Oユニットパラメータの値が妥当か確認する
        /// </summary>
        /// <param name="masterSlave">I/Oユニットのmasterとslaveの設定</param>
        /// <param name="checkResult">チェック結果</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool CheckUnitParam(MasterSlaveSetting masterSlave, out bool checkResult)
        {
            // パラメータ拡張領域取得
            UnitParamExStruct unitParamExStruct;
            // On every CreateDefault path ReadUnitParamEx hands back the default structure, so
            // after defaults are written the checks below run on those defaults rather than on
            // file contents.
            UnitParamExResult result = this.ReadUnitParamEx(out unitParamExStruct);

            // 取得失敗、デフォルト状態の場合
            if (result.UnitParamExError == UnitParamExError.CreateDefault)
            {
                // パラメータ拡張領域作成
                UnitParamExStruct paramEx = this.GetDefaultUnitParamExStruct();
                // A missing or unreadable file is replaced with defaults as a side effect of
                // checking; only a failed write makes the method itself return false.
                UnitParamExResult createResult = this.UpdateUnitParamEx(paramEx);
                if (createResult.UnitParamExError == UnitParamExError.FileWriteError)
                {
                    checkResult = false;
                    return false;
                }
            }
            else if (result.UnitParamExError == UnitParamExError.VersionWarning)
            {
                // パラメータエラーではない為、出力を変更しない
                checkResult = true;
                // A file with unknown blocks or attributes is accepted without checking any
                // camera, and it is not rewritten.
                return true;
            }

            // マスタースレーブ設定が9999の場合はチェックしない
            if ((int)masterSlave == 9999)
            {
                checkResult = true;
                return true;
            }

            // スレーブユニットの場合
            if (masterSlave == MasterSlaveSetting.Slave)
            {
                // 映像記録バイパスユニットのチェック
                ushort[] destEnable = new ushort[] { unitParamExStruct.ParamEx1.Camera1.Enable, unitParamExStruct.ParamEx1.Camera2.Enable, unitParamExStruct.ParamEx1.Camera3.Enable, unitParamExStruct.ParamEx1.Camera4.Enable };

                // 値が範囲外の場合
                if (destEnable.Any(e => !ParamDefine.EnableRangeForRecording.Contains(e)))
                {
                    // チェック対象外
                    checkResult = true;
                    // If any of the four Enable words is outside the allowed set, the rule is not
                    // applied and the parameters count as OK.
                    return true;
                }

                // 「使用する」に設定されている値が3個以上
                if (destEnable.Count(e => e == (ushort)Enable.Enable) >= 3)
                {
                    // パラメータNG
                    checkResult = false;
                    // At most two cameras may be enabled on a slave: Enable, Enable, Enable,
                    // Disable gives a count of 3, so checkResult becomes false while the method
                    // still returns true because the check itself ran.
                    return true;
                }
            }

            // パラメータOK
            checkResult = true;
            return true;
        }

        /// <summary>
        /// I/Oユニットパラメータ拡張サポートファイルから、パラメータ拡張領域を取得する
        /// </summary>
        /// <param name="readData">取得したパラメータ</param>
        /// <returns>取得結果</returns>
        internal UnitParamExResult ReadUnitParamEx(out UnitParamExStruct readData)
        {
            // Filled with defaults first so every early return, and every block that is skipped or
            // missing, hands the caller default values.
            readData = this.GetDefaultUnitParamExStruct();

            // サポートファイルを開く
            byte[] readUnitParamData = null;

            // Progress値の設定
            int progressValue = 0;

            // 処理結果の保持
            UnitParamExError unitParamExError = UnitParamExError.NoError;

            // 初期化リストの保持
            List<ushort> initDatalist = new List<ushort>();

            // モデル呼び出し
            UnitParamExRepository unitParamExRepository = new UnitParamExRepository(this.m_filePath);

            // サポートファイルの読み込み
            if (!unitParamExRepository.FileRead(out readUnitParamData))
            {
                // 初期化 / ファイル開けない
                unitParamExError = UnitParamExError.CreateDefault;
                // An unreadable file yields CreateDefault with an empty block list.
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // 拡張領域の解析 ///////////////////////////////////////////////
            bool headerBlockFind = false;

            // 共通構造体のサイズ
            int commonSize = 8;

            // 共通構造体ではない場合は、対応していない。
            byte[] checkBinaryData;

            CommonParamStruct commonParam = new CommonParamStruct();

            // Walks the chain of 8-byte common headers until one belongs to block 0. Offset is in
            // 2-byte words counted from the header's own start, so Offset 8 advances 16 bytes. The
            // loop ends when fewer than 8 bytes remain, which leaves headerBlockFind false.
            while ((checkBinaryData = readUnitParamData.Skip(progressValue).Take(commonSize).ToArray()).Length == commonSize)
            {
                // 共通構造体を変換
                commonParam = this.ConvertByteArrayToStructData<CommonParamStruct>(checkBinaryData);

                // 拡張領域 **データ開始の条件**
                if (commonParam.BlockNo == (ushort)BlockNumber.Block0)
                {
                    // パラメータ拡張データ 見つかった
                    headerBlockFind = true;
                    break;
                }

                // オフセット値が0の場合
                if (commonParam.Offset == 0)
                {
                    // Offset 0 would leave progressValue unchanged and repeat the same header
                    // forever, so it ends the search.
                    break; // パラメータ拡張データ 見つからず
                }

                // オーバーフローが発生する場合 ※(Int32.MaxValue / 2(ワード)) バイトを超えている
                try
                {
                    // This block only tests whether the next position fits in an int; its result
                    // is discarded and the real advance happens below. Offset 0x40000000 words is
                    // 2^31 bytes, which overflows and stops the search.
                    checked
                    {
                        int nextOffsetValue = progressValue + (int)commonParam.Offset * 2;
                    }
                }
                catch (OverflowException)
                {
                    break;
                }

                // Versionワーニング発生
                unitParamExError = UnitParamExError.VersionWarning;

                // Progress加算値の計算 (オフセット値 * 2)
                progressValue += (int)commonParam.Offset * 2;
            }

            // パラメータ拡張データ 見つからず
            if (!headerBlockFind)
            {
                // 初期化
                unitParamExError = UnitParamExError.CreateDefault;
                // Without block 0 nothing is usable, and the block list stays empty.
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // 拡張領域 **アトリビュートの確認**
            if (commonParam.Attribute != (ushort)Attribute.Header)
            {
                // 初期化　不正なデータ / ヘッダアトリビュートエラー
                unitParamExError = UnitParamExError.CreateDefault;
                // A block 0 with the wrong attribute is reported with Block0 in the list.
                initDatalist.Add((ushort)BlockNumber.Block0);
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // 共通構造体読み込み
            progressValue += commonSize;

            // I/Oユニット属性パラメータ サイズ
            int unitIDSize = 8;

            // 要素数がデータ長の条件 (データが正しいか)
            byte[] checkUnitIDData = readUnitParamData.Skip(progressValue).Take(unitIDSize).ToArray();
            // A file that ends inside the unit ID gives CreateDefault with an empty list.
            if (checkUnitIDData.Length != unitIDSize)
            {
                // 初期化 / ロードエラー
                unitParamExError = UnitParamExError.CreateDefault;
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // I/Oユニット属性パラメータ構造体を変換
            UnitIDStruct readUnitIDStruct = this.ConvertByteArrayToStructData<UnitIDStruct>(checkUnitIDData);

            // 拡張領域 **データ形式の確認**
            if (readUnitIDStruct.PcSeries != (ushort)PCSeries.Q06 || readUnitIDStruct.UnitIDCode != (ushort)UnitIDCode.Source)
            {
                // 初期化 /　データ形式エラー
                unitParamExError = UnitParamExError.CreateDefault;
                // The unit ID must carry Q06 and Source, the same values UpdateUnitParamEx writes;
                // anything else lists Block0.
                initDatalist.Add((ushort)BlockNumber.Block0);
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // UnitIDData Size
            progressValue += unitIDSize;

            // 互換情報のサイズ
            if (readUnitIDStruct.ExIDCodeCount >= 2)
            {
                // The first extension ID code is part of UnitIDStruct, so only ExIDCodeCount - 1
                // further 2-byte codes follow; each is read to confirm it is present and is not
                // kept. A count of 3 reads two codes, 4 bytes.
                int exIDCodeStructSize = 2;
                for (int count = 0; count < readUnitIDStruct.ExIDCodeCount - 1; count++)
                {
                    // 要素固定情報の要素間の構造体(exIDCodeStructSize)は読み捨てはする。
                    byte[] checkExIDCodeDataData = readUnitParamData.Skip(progressValue).Take(exIDCodeStructSize).ToArray();

                    // A code list cut off by the end of the file gives CreateDefault.
                    if (checkExIDCodeDataData.Length != exIDCodeStructSize)
                    {
                        // 初期化　データ形式エラー
                        unitParamExError = UnitParamExError.CreateDefault;
                        return new UnitParamExResult(unitParamExError, initDatalist);
                    }

                    this.ConvertByteArrayToStructData<UnitIDExStruct>(checkExIDCodeDataData);

                    // Progress加算値
                    progressValue += exIDCodeStructSize;
                }
            }

            // 要素固定情報 終端の偶数数判定
            if (readUnitIDStruct.ExIDCodeCount != 0 && readUnitIDStruct.ExIDCodeCount % 2 == 0)
            {
                // Progress加算値
                progressValue += 2;
            }

            // An even, non-zero ExIDCodeCount added 2 filler bytes above, so the extra codes plus
            // filler always end on a 4-byte boundary: count 2 gives 2 + 2 bytes, count 4 gives 6 +
            // 2, count 3 gives 4 with no filler. From here the search is for block 1.
            bool paramBlockFind = false;

            // 共通構造体のサイズ
            int commonParamSize = 8;

            // 共通構造体ではない場合は、対応していない。
            byte[] checkCommonData;

            CommonParamStruct checkCommonParam = new CommonParamStruct();

            // Unlike the block 0 walk, Offset and overflow are checked before the block number, so
            // a block 1 header with Offset 0 is not accepted. Every other block passed over raises
            // VersionWarning.
            while ((checkCommonData = readUnitParamData.Skip(progressValue).Take(commonParamSize).ToArray()).Length == commonParamSize)
            {
                // 共通構造体を変換
                checkCommonParam = this.ConvertByteArrayToStructData<CommonParamStruct>(checkCommonData);

                // オフセット値が0の場合
                if (checkCommonParam.Offset == 0)
                {
                    break; // パラメータ拡張データ 見つからず
                }

                // オーバーフローが発生する場合 ※(Int32.MaxValue / 2(ワード)) バイトを超えている
                try
                {
                    checked
                    {
                        int nextOffsetValue = progressValue + (int)checkCommonParam.Offset * 2;
                    }
                }
                catch (OverflowException)
                {
                    break;
                }

                // 拡張領域 **ブロック定義番号**
                if (checkCommonParam.BlockNo == (ushort)BlockNumber.Block1)
                {
                    paramBlockFind = true;
                    break; // 見つかった
                }
                else
                {
                    // Versionワーニング発生
                    unitParamExError = UnitParamExError.VersionWarning;

                    // Progress加算値の計算 (オフセット値 * 2)
                    progressValue += (int)checkCommonParam.Offset * 2;
                }
            }

            // パラメータ拡張データ 見つからず
            if (!paramBlockFind)
            {
                // 初期化
                unitParamExError = UnitParamExError.CreateDefault;
                // A missing block 1 returns CreateDefault, replacing any warning set so far.
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // 拡張領域 **パラメータ属性 対応バージョン確認(データ長固定)**
            if (ParamDefine.SupportParamExAttributes.Contains(checkCommonParam.Attribute))
            {
                // Progress加算
                progressValue += commonParamSize;
            }
            else
            {
                // Versionワーニング発生
                unitParamExError = UnitParamExError.VersionWarning;

                // Progress加算
                initDatalist.Add((ushort)BlockNumber.Block1);
                // An unsupported block 1 attribute keeps the default ParamEx1, lists Block1, and
                // jumps over the whole block from its header: the writer's Offset of 708 words is
                // 1416 bytes, the 8-byte header plus 1408 data bytes.
                progressValue += (int)checkCommonParam.Offset * 2;
            }

            // The supported case stepped only past the header, so the fixed 1408-byte ParamEx1 is
            // read from the current position.
            if (!initDatalist.Contains((ushort)BlockNumber.Block1))
            {
                int paramExSize = 1408; // パラメータ拡張サイズ
                byte[] readParamExData = readUnitParamData.Skip(progressValue).Take(paramExSize).ToArray();

                // ファイル途中で切れている場合
                if (readParamExData.Length != paramExSize)
                {
                    // 初期化 /　データレングス(不足あり)
                    unitParamExError = UnitParamExError.CreateDefault;
                    // A file cut off inside block 1 gives CreateDefault; readData still holds
                    // defaults because ParamEx1 is assigned only after this check.
                    return new UnitParamExResult(unitParamExError, initDatalist);
                }

                // パラメータブロック変換
                ParamExStruct paramExStruct = this.ConvertByteArrayToStructData<ParamExStruct>(readParamExData);

                // 読み取れたのでそのまま使う
                readData.ParamEx1 = paramExStruct;

                // Progress加算変数
                progressValue += paramExSize;
            }

            // 未使用領域の確認
            int commonPrmSize = 4; // 終端4バイトだけ読み込む
            byte[] commonData;
            CommonParamStruct commonStruct = new CommonParamStruct();
            // Walks the remaining blocks looking for block 2 until the 0xFFFFFFFF terminator. Only
            // 4 bytes are peeked first so a terminator can end the walk with fewer than 8 bytes
            // left; the all-ones test gives the same answer in either byte order. Any block other
            // than block 2 is skipped with VersionWarning and the walk continues.
            while ((commonData = readUnitParamData.Skip(progressValue).Take(commonPrmSize).ToArray()).Length == commonPrmSize)
            {
                if (BitConverter.ToUInt32(commonData, 0) == UInt32.MaxValue)  // 終了条件 = 0xFFFFFFFF
                {
                    break;
                }

                // 共通構造体チェック
                int commonParamSizeOriginal = 8; // オリジナルの共通構造体
                byte[] commonParamDataOriginal = readUnitParamData.Skip(progressValue).Take(commonParamSizeOriginal).ToArray();

                // ファイルが途中で切れている場合
                if (commonParamDataOriginal.Length != commonParamSizeOriginal)
                {
                    // 初期化　データレングス(不足あり)
                    readData = this.GetDefaultUnitParamExStruct();
                    // From here a failure also resets readData, because ParamEx1 may already hold
                    // file data; every CreateDefault return therefore hands back pure defaults.
                    unitParamExError = UnitParamExError.CreateDefault;
                    return new UnitParamExResult(unitParamExError, initDatalist);
                }

                // バイナリファイルをオリジナルの共通構造体に変換
                commonStruct = this.ConvertByteArrayToStructData<CommonParamStruct>(commonParamDataOriginal);

                // オフセット値が0の場合
                if (commonStruct.Offset == 0)
                {
                    // 初期化
                    readData = this.GetDefaultUnitParamExStruct();
                    // Offset 0 and overflow are hard errors in this walk, whereas the earlier
                    // walks only stopped searching.
                    unitParamExError = UnitParamExError.CreateDefault;
                    return new UnitParamExResult(unitParamExError, initDatalist);
                }

                // オーバーフローが発生する場合 ※(Int32.MaxValue / 2(ワード)) バイトを超えている
                try
                {
                    checked
                    {
                        int nextOffsetValue = progressValue + (int)commonStruct.Offset * 2;
                    }
                }
                catch (OverflowException)
                {
                    // 初期化
                    readData = this.GetDefaultUnitParamExStruct();
                    unitParamExError = UnitParamExError.CreateDefault;
                    return new UnitParamExResult(unitParamExError, initDatalist);
                }

                // ブロック番号判定
                if (commonStruct.BlockNo == (ushort)BlockNumber.Block2)
                {
                    // Block 2 is parsed only with an attribute in SupporParamEx2Attributes; its
                    // 272 data bytes start right after the 8-byte header, matching the writer's
                    // Offset of 140 words (280 bytes).
                    if (ParamDefine.SupporParamEx2Attributes.Contains(commonStruct.Attribute))
                    {
                        // Progress加算の計算
                        progressValue += commonParamSizeOriginal;

                        // パラメータ拡張2を解析
                        int paramEx2TotalSize = 272; // パラメータ拡張データ サイズ
                        byte[] paramEx2Data = readUnitParamData.Skip(progressValue).Take(paramEx2TotalSize).ToArray();
                        if (paramEx2Data.Length != paramEx2TotalSize)
                        {
                            // 初期化 /　データレングス(不足あり)
                            readData = this.GetDefaultUnitParamExStruct();
                            // A file cut off inside block 2 resets everything to defaults.
                            unitParamExError = UnitParamExError.CreateDefault;
                            return new UnitParamExResult(unitParamExError, initDatalist);
                        }

                        // バイト配列 = > 構造体
                        ParamEx2Struct paramEx2Struct = this.ConvertByteArrayToStructData<ParamEx2Struct>(paramEx2Data);

                        // 解析結果を格納
                        readData.ParamEx2 = paramEx2Struct;

                        // Progress加算変数
                        progressValue += paramEx2TotalSize;

                        // Reading stops at the first supported block 2; whatever follows it is
                        // judged by the terminator check below.
                        break;
                    }
                    else
                    {
                        // Versionワーニング発生
                        unitParamExError = UnitParamExError.VersionWarning;
                        // An unsupported block 2 keeps the default ParamEx2, is listed, is skipped
                        // whole, and also ends the walk.
                        initDatalist.Add(commonStruct.BlockNo);
                        progressValue += (int)commonStruct.Offset * 2;
                        break;
                    }
                }
                else
                {
                    // Versionワーニング発生
                    unitParamExError = UnitParamExError.VersionWarning;

                    // Progress加算の計算 (オフセット値 * 2byte)
                    progressValue += (int)commonStruct.Offset * 2;
                }
            }

            // サポートファイルに終端があるか
            int endSize = 4;
            // The terminator must start exactly at the final position; if fewer than 4 bytes
            // remain, the file counts as cut off and everything reverts to defaults.
            byte[] endData = readUnitParamData.Skip(progressValue).Take(endSize).ToArray();
            if (endData.Length != endSize)
            {
                // データ不足
                readData = this.GetDefaultUnitParamExStruct();
                unitParamExError = UnitParamExError.CreateDefault;
                return new UnitParamExResult(unitParamExError, initDatalist);
            }

            // HEX値チェック(0xFFFFFFFF)
            if (BitConverter.ToUInt32(endData, 0) != UInt32.MaxValue)
            {
                // Versionワーニング発生
                unitParamExError = UnitParamExError.VersionWarning;
            }

            // Four bytes that are not the terminator only raise VersionWarning and keep the parsed
            // data. A file with blocks 0 and 1 followed directly by the terminator returns NoError
            // with ParamEx2 left at its defaults.
            return new UnitParamExResult(unitParamExError, initDatalist);
        }

        /// <summary>
        /// 指定したパラメータ拡張領域のデータを含めた、サポートファイルの再構築する
        /// </summary>
        /// <param name="updateData">変更するパラメータ拡張領域のデータ</param>
        /// <returns>作成結果</returns>
        internal UnitParamExResult UpdateUnitParamEx(UnitParamExStruct updateData)
        {
            /// ○共通構造体
            byte[] writeBinaryData = new byte[0];

            // The file is rebuilt from scratch in the order ReadUnitParamEx expects: block 0
            // header, unit ID, block 1 header and data, block 2 header and data, terminator. With
            // ParamEx1 and ParamEx2 serialising to 1408 and 272 bytes that is 8 + 8 + 8 + 1408 + 8
            // + 272 + 4 = 1716 bytes. Offsets count 2-byte words from each header's start, so 8
            // here covers this header and the unit ID.
            CommonParamStruct orgParamStr = new CommonParamStruct
            {
                Offset = 8,
                BlockNo = (ushort)BlockNumber.Block0,
                Attribute = (ushort)Attribute.Header
            };

            // バイナリ形式に変換
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<CommonParamStruct>(orgParamStr)).ToArray();

            /// ○メーカ情報
            UnitIDStruct unitIDStruct = new UnitIDStruct
            {
                ExIDCodeCount = 0x0000,
                PcSeries = (ushort)PCSeries.Q06,
                UnitIDCode = (ushort)UnitIDCode.Source,
                ExIDCode1 = 0xFFFF
            };

            // バイナリ形式に変換
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<UnitIDStruct>(unitIDStruct)).ToArray();

            ////// ここからパラメータ拡張領域追加 /////////

            // パラメータ拡張1作成
            CommonParamStruct paramExStr = new CommonParamStruct
            {
                Offset = 708,
                BlockNo = (ushort)BlockNumber.Block1,
                Attribute = (ushort)Attribute.S2Compatible
            };

            // バイナリ形式に変換
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<CommonParamStruct>(paramExStr)).ToArray();

            // Block 1's Offset of 708 words is 1416 bytes, its header plus 1408 data bytes. The
            // unit ID above has ExIDCodeCount 0 with ExIDCode1 0xFFFF, so the reader skips no
            // extra codes and no filler.
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<ParamExStruct>(updateData.ParamEx1)).ToArray();

            // パラメータ拡張2作成
            CommonParamStruct paramEx2Str = new CommonParamStruct
            {
                Offset = 140,
                BlockNo = (ushort)BlockNumber.Block2,
                Attribute = (ushort)Attribute.Header
            };

            // バイナリ形式に変換
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<CommonParamStruct>(paramEx2Str)).ToArray();

            // パラメータ拡張領域データの変換
            // 映像記録機能向けのパラメータ拡張領域にデータを格納する
            writeBinaryData = writeBinaryData.Concat(this.ConvertStructDataToByteArray<ParamEx2Struct>(updateData.ParamEx2)).ToArray();

            // 終端 FFFFFFFF (HEX)
            byte[] endData = BitConverter.GetBytes(0xFFFFFFFF);
            // GetBytes of 0xFFFFFFFF gives four 0xFF bytes in any byte order, which is what the
            // reader's terminator test matches. Block 2's Offset of 140 words above is 280 bytes,
            // 8 + 272.
            writeBinaryData = writeBinaryData.Concat(endData).ToArray();

            // モデル呼び出し
            IUnitParamExRepository unitParamExRepository = new UnitParamExRepository(this.m_filePath);

            // パラメータ拡張サポートファイル作成
            if (!unitParamExRepository.FileWrite(writeBinaryData))
            {
                // A write failure returns FileWriteError with an empty block list; this object
                // keeps no state from the attempt.
                return new UnitParamExResult(UnitParamExError.FileWriteError, new List<ushort>());
            }

            // 正常終了
            return new UnitParamExResult(UnitParamExError.NoError, new List<ushort>());
        }

        /// <summary>
        /// I/Oユニットパラメータ構造体初期化
        /// </summary>
        /// <returns>I/Oユニットパラメータ構造体</returns>
        internal UnitParamExStruct GetDefaultUnitParamExStruct()
        {
            // Both halves come from the per-block default builders; ReadUnitParamEx starts every
            // read from this structure.
            ParamExStruct paramEx1Structinit = this.GetDefaultParamExStruct();
            ParamEx2Struct paramEx2Structinit = this.GetDefaultParamEx2Struct();

            UnitParamExStruct unitParamExStruct = new UnitParamExStruct
            {
                ParamEx1 = paramEx1Structinit,
                ParamEx2 = paramEx2Structinit
            };

            return unitParamExStruct;
        }

        //// Init
        #region

        /// <summary>
        /// Paramex構造体初期化
        /// </summary>
        /// <returns>Paramex構造体</returns>
        internal ParamExStruct GetDefaultParamExStruct()
        {
            // タイマ同期パラメータ 未使用
            TimerSyncStruct timerSyncStructInit = this.GetDefaultTimerSyncStruct();

            // GOTパラメータ
            GOTStruct gotStructInit = this.GetDefaultGOTStruct();

            // カメラパラメータ
            CameraStruct cameraStrcutInit = this.GetDefaultCameraStruct();

            // パラメータ拡張構造体を初期化
            ParamExStruct paramExStructinit = new ParamExStruct
            {
                Camera1 = cameraStrcutInit,
                Camera2 = cameraStrcutInit,
                Camera3 = cameraStrcutInit,
                Camera4 = cameraStrcutInit,
                GOT = gotStructInit,
                TimerSync = timerSyncStructInit
            };

            return paramExStructinit;
        }

        /// <summary>
        /// タイム同期パラメータの初期化
        /// </summary>
        /// <returns>タイムパラメータの初期化</returns>
        internal TimerSyncStruct GetDefaultTimerSyncStruct()
        {
            // Reserved words are zero, the padding word is all ones, and timer synchronisation is
            // set to NotUsed.
            TimerSyncStruct timerSyncStructInit = new TimerSyncStruct
            {
                Padding = 0xFFFF,
                Reserve1 = 0x00,
                Reserve2 = 0x00,
                Reserve3 = 0x00,
                Reserve4 = 0x00,
                Reserve5 = 0x00,
                Reserve6 = 0x00,
                Reserve7 = 0x00,
                Reserve8 = 0x00,
                TimerSyncMethod = (ushort)TimerSynchronizationMethod.NotUsed
            };

            return timerSyncStructInit;
        }

        /// <summary>
        /// GOTパラメータの初期化
        /// </summary>
        /// <returns>GOTパラメータ構造体</returns>
        internal GOTStruct GetDefaultGOTStruct()
        {
            IPAddressStruct ipAdressStruct = new IPAddressStruct
            {
                IPAddress1stOctec = 0x00,
                IPAddress2ndOctec = 0x00,
                IPAddress3rdOctec = 0x00,
                IPAddress4thOctec = 0x00
            };

            GOTPassStruct gotPassStruct = new GOTPassStruct
            {
                Length = 0x00,
                UTF8Str = string.Empty
            };

            GOTUserIDStruct gotUserID = new GOTUserIDStruct
            {
                Length = 0x00,
                UTF16LEStr = string.Empty
            };

            // パラメータ拡張構造体を初期化
            GOTStruct gotStruct = new GOTStruct
            {
                GOTEnable = (ushort)Enable.Disable,
                IPAddress = ipAdressStruct,
                Paddhing = 65535,
                Pass = gotPassStruct,
                UserID = gotUserID
            };

            return gotStruct;
        }

        /// <summary>
        /// カメラパラメータ初期化
        /// </summary>
        /// <returns>カメラパラメータ</returns>
        internal CameraStruct GetDefaultCameraStruct()
        {
            // The values here for Enable, Type, Resolution, FrameRate, Codec and Quality are the
            // same ones GetUnitParamEx substitutes for out-of-range fields; TCP port 80 and a
            // 50000 bit-rate limit that is itself disabled complete the entry.
            IPAddressStruct ipAdressStruct = new IPAddressStruct
            {
                IPAddress1stOctec = 0x00,
                IPAddress2ndOctec = 0x00,
                IPAddress3rdOctec = 0x00,
                IPAddress4thOctec = 0x00
            };

            PassStruct passStruct = new PassStruct
            {
                Length = 0x00,
                UTF8Str = string.Empty
            };

            UserIDStruct userID = new UserIDStruct
            {
                Length = 0x00,
                UTF16LEStr = string.Empty
            };

            CameraCommentStruct cameraComment = new CameraCommentStruct
            {
                UTF16LEStr = string.Empty
            };

            // パラメータ拡張構造体を初期化
            CameraStruct cameraStruct = new CameraStruct
            {
                Codec = (ushort)Codec.Mpeg4Asp,
                Comment = cameraComment,
                DeliveryMethod = (ushort)DeliveryMethod.Multicast,
                Enable = (ushort)Enable.Disable,
                FrameRate = 30,
                IPAddress = ipAdressStruct,
                MaxBitRate = 50000,
                MaxBitRateEnable = (ushort)Enable.Disable,
                Model = (ushort)Model.Series300Ds1F202,
                Pass = passStruct,
                PTZMode = (ushort)PTZMode.NotUse,
                Quality = (ushort)Quality.Std,
                Reserve1 = 0,
                Reserve2 = 0,
                Reserve3 = 0,
                Reserve4 = 0,
                Reserve5 = 0,
                Reserve6 = 0,
                Reserve7 = 0,
                Resolution = (ushort)Resolution.Resolution1080,
                RotationAngle = (ushort)RotationAngle.NotUse,
                TCPPortNo = 80,
                Type = (ushort)Type.U4263,
                UserID = userID
            };

            return cameraStruct;
        }

        /// <summary>
        /// ParamEx2構造体初期化
        /// </summary>
        /// <returns>Paramex構造体</returns>
        internal ParamEx2Struct GetDefaultParamEx2Struct()
        {
            // カメラのイベントパラメータ
            CameraEventStruct cameraEventStruct = this.GetDefaultCameraEventStrcut();

            // パラメータ拡張2構造体を初期化
            ParamEx2Struct paramEx2Struct = new ParamEx2Struct()
            {
                CameraEvent1 = cameraEventStruct,
                CameraEvent2 = cameraEventStruct,
                CameraEvent3 = cameraEventStruct,
                CameraEvent4 = cameraEventStruct
            };

            return paramEx2Struct;
        }

        /// <summary>
        /// CameraEventStruct構造体初期化
        /// </summary>
        /// <returns>CameraEventStruct構造体</returns>
        internal CameraEventStruct GetDefaultCameraEventStrcut()
        {
            // EventNotification 0 matches the fallback GetUnitParamEx uses for an out-of-range
            // notification, and the empty comment is NUL-padded on write.
            var eventComment = new EventCommentStruct()
            {
                UTF16LEStr = string.Empty
            };

            CameraEventStruct cameraEventStruct = new CameraEventStruct()
            {
                Reserve1 = 0,
                EventNotification = 0,
                EventComment = eventComment,
            };

            return cameraEventStruct;
        }

        #endregion //// init

        /// <summary>
        /// Word型の配列をbyte型の配列に変換する
        /// </summary>
        /// <param name="input">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        public static byte[] ConvertWordToByteArray(ushort input)
        {
            // BitConverter follows the CPU's byte order, so the reversal below makes the result
            // little-endian everywhere: 0x1234 becomes 0x34, 0x12.
            byte[] resultBytes = BitConverter.GetBytes(input);

            // CPUのエンディアンがLittleEndianでない場合、配列の順序を逆転
            if (!BitConverter.IsLittleEndian)
            {
                resultBytes = resultBytes.Reverse().ToArray();
            }

            return resultBytes;
        }

        /// <summary>
        /// byte型の配列をWord型に変換する
        /// </summary>
        /// <param name="input">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        public static ushort ConvertByteArrayToWord(byte[] input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            // Exactly two bytes are required; BinaryReader.ReadBytes(2) returns fewer at end of
            // stream, and the resulting ArgumentException is what makes
            // ConvertByteArrayToStructData fall back to a default struct.
            if (input.Length != 2)
            {
                throw new ArgumentException(string.Empty, nameof(input));
            }

            // CPUのエンディアンがLittleEndianでない場合、配列の順序を逆転
            if (!BitConverter.IsLittleEndian)
            {
                // Reverse().ToArray() builds a new array, so the caller's buffer is left as it
                // was.
                input = input.Reverse().ToArray();
            }

            // バイトデータをWordに変換
            return BitConverter.ToUInt16(input, 0);
        }

        /// <summary>
        /// uint (DoubleWord)型の配列をbyte型の配列に変換する
        /// </summary>
        /// <param name="input">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        public static byte[] ConvertDWordToByteArray(uint input)
        {
            // 各byte
            byte[] resultBytes = BitConverter.GetBytes(input);

            // CPUのエンディアンがLittleEndianでない場合、配列の順序を逆転
            if (!BitConverter.IsLittleEndian)
            {
                // On any CPU 0x12345678 becomes 0x78, 0x56, 0x34, 0x12.
                resultBytes = resultBytes.Reverse().ToArray();
            }

            return resultBytes;
        }

        /// <summary>
        /// byte型(4byte)の配列をuint (DoubleWord)型に変換する
        /// </summary>
        /// <param name="input">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        public static uint ConvertByteArrayToDWord(byte[] input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            // As with words, a short read from BinaryReader lands here and throws.
            if (input.Length != 4)
            {
                throw new ArgumentException(string.Empty, nameof(input));
            }

            // CPUのエンディアンがLittleEndianでない場合、配列の順序を逆転
            if (!BitConverter.IsLittleEndian)
            {
                input = input.Reverse().ToArray();
            }

            // バイトデータをDoubleWordに変換
            return BitConverter.ToUInt32(input, 0);
        }

        /// <summary>
        /// 構造体のデータをbinary形式のデータに変換する
        /// </summary>
        /// <typeparam name="TStruct">構造体の型</typeparam>
        /// <param name="stData">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        private byte[] ConvertStructDataToByteArray<TStruct>(TStruct stData)
               where TStruct : struct
        {
            // Any exception from WriteTo, including NotSupportedException for an unhandled field
            // type, is swallowed and yields an empty array, which UpdateUnitParamEx concatenates
            // as zero bytes.
            byte[] resultBytes = null;
            MemoryStream memoryStream = null;

            // データ変換
            try
            {
                // メモリストリーム作成
                memoryStream = new MemoryStream();

                // バイナリライター作成
                using (BinaryWriter writer = new BinaryWriter(memoryStream))
                {
                    // ストリーム破棄用変数初期化
                    memoryStream = null;

                    // 変換処理
                    this.WriteTo(writer, stData);

                    // MemoryStreamをbyte配列に変換
                    resultBytes = (writer.BaseStream as MemoryStream).ToArray();
                }
            }
            catch
            {
                // 変換失敗したとき
                resultBytes = new byte[0];
            }
            finally
            {
                // ストリーム破棄できなかったとき
                if (memoryStream != null)
                {
                    // memoryStream is set to null once the BinaryWriter owns it, since disposing
                    // the writer also disposes the stream; this Dispose runs only if the writer
                    // was never created.
                    memoryStream.Dispose();
                }
            }

            return resultBytes;
        }

        /// <summary>
        /// バイナリファイルの配列を構造体変数に変換する
        /// </summary>
        /// <typeparam name="TStruct">構造体の型</typeparam>
        /// <param name="byteArray">変換対象のデータ</param>
        /// <returns>変換後のデータ</returns>
        private TStruct ConvertByteArrayToStructData<TStruct>(byte[] byteArray)
                where TStruct : struct
        {
            // データ格納用構造体宣言
            TStruct structData = new TStruct();

            // Empty input never enters the loop and returns new TStruct(); null input, or input
            // ending inside a byte, ushort or uint field, throws and the catch returns new
            // TStruct() as well.
            MemoryStream memoryStream = null;

            // データ変換
            try
            {
                // メモリストリーム作成
                memoryStream = new MemoryStream(byteArray);

                // バイナリリーダー作成
                using (BinaryReader reader = new BinaryReader(memoryStream))
                {
                    // ストリーム破棄用変数初期化
                    memoryStream = null;

                    // 変換処理
                    while (reader.BaseStream.Length > reader.BaseStream.Position)
                    {
                        // ReadFrom is repeated while bytes remain: input of exactly one struct's
                        // size runs once, while longer input keeps overwriting structData with
                        // later chunks. Every caller here passes an array cut to the exact size.
                        structData = this.ReadFrom<TStruct>(reader);
                    }
                }
            }
            catch
            {
                // 変換に失敗
                structData = new TStruct();
            }
            finally
            {
                // ストリーム破棄できなかったとき
                if (memoryStream != null)
                {
                    memoryStream.Dispose();
                }
            }

            return structData;
        }

        /// <summary>
        /// 構造体のデータを配列に直す
        /// </summary>
        /// <typeparam name="TStruct">構造体の型</typeparam>
        /// <param name="writer">BinaryWriter</param>
        /// <param name="stData">変換対象の構造体格納データ</param>
        private void WriteTo<TStruct>(BinaryWriter writer, TStruct stData)
           where TStruct : struct
        {
            // 構造体のメンバを順に取り出す
            System.Type type = stData.GetType();

            // Public instance fields are ordered by Marshal.OffsetOf, their marshalled layout,
            // rather than by the order reflection returns them, so the byte stream follows the
            // same layout ReadFrom reads.
            var fields =
                   from f in type.GetFields(BindingFlags.Instance | BindingFlags.Public)
                   orderby Marshal.OffsetOf(type, f.Name).ToInt64()
                   select f;

            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(byte))
                {
                    // A byte field is written as one raw byte.
                    writer.Write((byte)field.GetValue(stData));
                }
                else if (field.FieldType == typeof(ushort)) // 2バイトの場合
                {
                    // ※ little endian にする
                    byte[] ushortByte = ConvertWordToByteArray((ushort)field.GetValue(stData));
                    // Words go out low byte first whatever the CPU.
                    writer.Write(ushortByte);
                }
                else if (field.FieldType == typeof(uint)) // 4バイトの場合
                {
                    // ※ little endian にする
                    byte[] uintByte = ConvertDWordToByteArray((uint)field.GetValue(stData));
                    // Double words likewise go out low byte first.
                    writer.Write(uintByte);
                }
                else if (field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum && !field.FieldType.IsGenericType) // 構造体型の場合
                {
                    // 各構造体ごとの処理
                    if (field.FieldType == typeof(PassStruct))
                    {
                        // 文字列の扱いは要注意!
                        PassStruct passStruct = (PassStruct)field.GetValue(stData);

                        // Length
                        byte[] lengthByte = ConvertWordToByteArray(passStruct.Length);
                        // Length is written as stored, not derived from the text.
                        writer.Write(lengthByte);

                        // String
                        // 要素数が128に収まるように、捨て
                        string str = passStruct.UTF8Str.PadRight(128, '\0');
                        // The text is padded with NUL or cut to 128 characters; for ASCII text
                        // UTF-8 then yields the 128 bytes ReadFrom reads back. A null string
                        // throws, and ConvertStructDataToByteArray turns that into an empty
                        // result.
                        if (str.Length > 128)
                        {
                            str = str.Substring(0, 128);
                        }

                        byte[] data = Encoding.UTF8.GetBytes(str);
                        writer.Write(data);
                    }
                    else if (field.FieldType == typeof(UserIDStruct))
                    {
                        // 文字列の扱いは要注意!
                        UserIDStruct userIDStruct = (UserIDStruct)field.GetValue(stData);

                        // Length
                        byte[] lengthByte = ConvertWordToByteArray(userIDStruct.Length);
                        writer.Write(lengthByte);

                        // String
                        // 要素数が32に収まるように、捨て
                        string str = userIDStruct.UTF16LEStr.PadRight(32, '\0');
                        // 32 UTF-16LE characters give 64 bytes, the width ReadFrom reads for a
                        // user ID.
                        if (str.Length > 32)
                        {
                            str = str.Substring(0, 32);
                        }

                        byte[] data = Encoding.Unicode.GetBytes(str);
                        writer.Write(data);
                    }
                    else if (field.FieldType == typeof(GOTPassStruct))
                    {
                        // 文字列の扱いは要注意!
                        GOTPassStruct gotPassStruct = (GOTPassStruct)field.GetValue(stData);

                        // Length
                        byte[] lengthByte = ConvertWordToByteArray(gotPassStruct.Length);
                        writer.Write(lengthByte);

                        // String
                        // 要素数が128に収まるように、捨て
                        string str = gotPassStruct.UTF8Str.PadRight(128, '\0');
                        // Same 128-character rule as the camera password.
                        if (str.Length > 128)
                        {
                            str = str.Substring(0, 128);
                        }

                        byte[] data = Encoding.UTF8.GetBytes(str);
                        writer.Write(data);
                    }
                    else if (field.FieldType == typeof(GOTUserIDStruct))
                    {
                        // 文字列の扱いは要注意!
                        GOTUserIDStruct gotUserIDStruct = (GOTUserIDStruct)field.GetValue(stData);

                        // Length
                        byte[] lengthByte = ConvertWordToByteArray(gotUserIDStruct.Length);
                        writer.Write(lengthByte);

                        // String
                        // 要素数が16(32byte)に収まるように、捨て
                        string str = gotUserIDStruct.UTF16LEStr.PadRight(16, '\0');
                        // 16 characters give 32 bytes in UTF-16LE.
                        if (str.Length > 16)
                        {
                            str = str.Substring(0, 16);
                        }

                        byte[] data = Encoding.Unicode.GetBytes(str);
                        writer.Write(data);
                    }
                    else if (field.FieldType == typeof(CameraCommentStruct))
                    {
                        // 要素数が32に収まるように、捨て
                        string str = ((CameraCommentStruct)field.GetValue(stData)).UTF16LEStr.PadRight(32, '\0');
                        // Comments carry no length word; only 32 characters, 64 bytes of UTF-16LE
                        // text, are written.
                        if (str.Length > 32)
                        {
                            str = str.Substring(0, 32);
                        }

                        // 文字列(32 * 2byte)
                        byte[] data = Encoding.Unicode.GetBytes(str);

                        // データ書き込み
                        writer.Write(data);
                    }
                    else if (field.FieldType == typeof(EventCommentStruct))
                    {
                        // 要素数が32に収まるように、捨て
                        string str = ((EventCommentStruct)field.GetValue(stData)).UTF16LEStr.PadRight(32, '\0');
                        // Event comments use the same 64-byte layout as camera comments.
                        if (str.Length > 32)
                        {
                            str = str.Substring(0, 32);
                        }

                        // 文字列(32 * 2byte)
                        byte[] data = Encoding.Unicode.GetBytes(str);

                        // データ書き込み
                        writer.Write(data);
                    }
                    else
                    {
                        // Any other nested struct is written by calling this same generic method
                        // for the field's type through reflection, so nested structs are flattened
                        // in their own layout order.
                        var method = typeof(UnitParamModel)
                           .GetMethod("WriteTo", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                           ?.MakeGenericMethod(field.FieldType);

                        if (method == null)
                        {
                            throw new NotSupportedException("unsupported field type: " + field.FieldType.FullName);
                        }

                        // GetValue boxes the nested value and Invoke passes it on as the struct
                        // argument.
                        method.Invoke(this, new object[] { writer, field.GetValue(stData) });
                    }
                }
                else
                {
                    // Enums, primitives other than byte, ushort and uint, reference types and
                    // generic structs are rejected; the exception is caught in
                    // ConvertStructDataToByteArray.
                    throw new NotSupportedException("unsupported field type: " + field.FieldType.FullName);
                }
            }
        }

        /// <summary>
        /// 配列(バイナリファイル)のデータを構造体へ移し変える
        /// </summary>
        /// <typeparam name="TStruct">構造体の型 参照</typeparam>
        /// <param name="reader">BinaryReader</param>
        /// <returns>構造体</returns>
        private TStruct ReadFrom<TStruct>(BinaryReader reader)
                where TStruct : struct
        {
            // 構造体のメンバを順にパースして行く
            System.Type type = typeof(TStruct);

            // Same ordering as WriteTo, so reading mirrors writing field for field.
            var fields = from f in type.GetFields(BindingFlags.Instance | BindingFlags.Public)
                         orderby Marshal.OffsetOf(type, f.Name).ToInt64()
                         select f;

            // The struct is boxed once so each field.SetValue changes this one boxed copy;
            // SetValue on an unboxed TStruct would box a fresh copy each time and lose every
            // assignment.
            object result = default(TStruct);

            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(byte))
                {
                    // ReadByte throws at end of stream, which ConvertByteArrayToStructData turns
                    // into a default struct.
                    field.SetValue(result, reader.ReadByte());
                }
                else if (field.FieldType == typeof(ushort)) // 2バイトの場合
                {
                    // ※ little endian にする
                    ushort input = ConvertByteArrayToWord(reader.ReadBytes(2));
                    field.SetValue(result, input);
                }
                else if (field.FieldType == typeof(uint)) // 4バイトの場合
                {
                    // ※ little endian にする
                    uint input = ConvertByteArrayToDWord(reader.ReadBytes(4));
                    field.SetValue(result, input);
                }
                else if (field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum && !field.FieldType.IsGenericType) // 構造体型の場合
                {
                    // 各構造体ごとの処理
                    if (field.FieldType == typeof(PassStruct))
                    {
                        PassStruct passStruct = new PassStruct();

                        // Length (Byte Order)
                        byte[] lengthData = reader.ReadBytes(2);
                        // Reads 2 + 128 bytes, the widths WriteTo produces; the text is not cut to
                        // Length, so it keeps any trailing NUL characters.
                        passStruct.Length = ConvertByteArrayToWord(lengthData);

                        // String(128 * 1byte)
                        byte[] data = reader.ReadBytes(128);
                        string dataStr = Encoding.UTF8.GetString(data);
                        passStruct.UTF8Str = dataStr;

                        // セット
                        field.SetValue(result, passStruct);
                    }
                    else if (field.FieldType == typeof(UserIDStruct))
                    {
                        UserIDStruct userIDStruct = new UserIDStruct();

                        // Length
                        byte[] lengthData = reader.ReadBytes(2);
                        // Reads 2 + 64 bytes, 32 UTF-16LE characters.
                        userIDStruct.Length = ConvertByteArrayToWord(lengthData);

                        // String(32 * 2byte)
                        byte[] data = reader.ReadBytes(64);
                        string dataStr = Encoding.Unicode.GetString(data);
                        userIDStruct.UTF16LEStr = dataStr;

                        // セット
                        field.SetValue(result, userIDStruct);
                    }
                    else if (field.FieldType == typeof(GOTPassStruct))
                    {
                        GOTPassStruct gotPassStruct = new GOTPassStruct();

                        // Length (Byte Order)
                        byte[] lengthData = reader.ReadBytes(2);
                        // Same 2 + 128 byte layout as the camera password.
                        gotPassStruct.Length = ConvertByteArrayToWord(lengthData);

                        // String(128 * 1byte)
                        byte[] data = reader.ReadBytes(128);
                        string dataStr = Encoding.UTF8.GetString(data);
                        gotPassStruct.UTF8Str = dataStr;

                        // セット
                        field.SetValue(result, gotPassStruct);
                    }
                    else if (field.FieldType == typeof(GOTUserIDStruct))
                    {
                        GOTUserIDStruct gotUserIDStruc = new GOTUserIDStruct();

                        // Length
                        byte[] lengthData = reader.ReadBytes(2);
                        // Reads 2 + 32 bytes, 16 UTF-16LE characters.
                        gotUserIDStruc.Length = ConvertByteArrayToWord(lengthData);

                        // String(16 * 2byte)
                        byte[] data = reader.ReadBytes(32);
                        string dataStr = Encoding.Unicode.GetString(data);
                        gotUserIDStruc.UTF16LEStr = dataStr;

                        // セット
                        field.SetValue(result, gotUserIDStruc);
                    }
                    else if (field.FieldType == typeof(CameraCommentStruct))
                    {
                        CameraCommentStruct cameraComment = new CameraCommentStruct();

                        // String(32 * 2byte)
                        byte[] data = reader.ReadBytes(64);
                        // No length word precedes a comment; exactly 64 bytes are decoded.
                        string dataStr = Encoding.Unicode.GetString(data);
                        cameraComment.UTF16LEStr = dataStr;

                        // セット
                        field.SetValue(result, cameraComment);
                    }
                    else if (field.FieldType == typeof(EventCommentStruct))
                    {
                        EventCommentStruct eventComment = new EventCommentStruct();

                        // String(32 * 2byte)
                        byte[] data = reader.ReadBytes(64);
                        string dataStr = Encoding.Unicode.GetString(data);
                        eventComment.UTF16LEStr = dataStr;

                        // セット
                        field.SetValue(result, eventComment);
                    }
                    else
                    {
                        // Nested structs other than the string types are read by calling this
                        // generic method for the field's type through reflection.
                        var method = typeof(UnitParamModel)
                           .GetMethod("ReadFrom", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                           ?.MakeGenericMethod(field.FieldType);

                        if (method == null)
                        {
                            throw new NotSupportedException("unsupported field type: " + field.FieldType.FullName);
                        }

                        // The invoked method returns the nested struct boxed, and SetValue stores
                        // it into the boxed result.
                        dynamic value = method.Invoke(this, new object[] { reader });
                        field.SetValue(result, value);
                    }
                }
                else
                {
                    // Same rejected field kinds as WriteTo; the exception becomes a default struct
                    // in ConvertByteArrayToStructData.
                    throw new NotSupportedException("unsupported field type: " + field.FieldType.FullName);
                }
            }

            // Unboxes the filled copy back to TStruct.
            return (TStruct)result;
        }
    }
}
