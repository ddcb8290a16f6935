/*
 * Moves camera, GOT, TimerSync and camera-event settings between a settings file and an in-memory
 * parameter model. The constructor checks its arguments and stores the file path, start IO number,
 * callbacks and entity data (caption, culture, unit parameters) in the ApplicationDataHolder and
 * CallbackHolder instances. InitAllParam reads the file through UnitParamModel and pushes each
 * field into the IModelFacade with ParamChangedRequest. Any field the facade rejects is reset to
 * its default, and its id is reported per SettingID. UpdateAllParam goes the other way: it reads
 * current values from the facade into default-initialised structs and writes them back through
 * UnitParamModel, and Dispose releases the two holder instances.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Recording.CallbackIF;
using Recording.InterfaceData;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Repository;
using Camera.CameraConfigurationSetting.Common;
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// CameraSettingモデルクラス
    /// </summary>
    internal class CameraSettingModel : IDisposable
    {
        #region Member Fields
        /// <summary>
        /// Set by Dispose(bool) once the holders have been disposed, so a second Dispose call
        /// releases nothing.
        /// </summary>
        private bool m_disposedValue;
        /// <summary>
        /// Parameter model that receives loaded values on InitAllParam and supplies current values
        /// on UpdateAllParam; assigned once in the constructor.
        /// </summary>
        private IModelFacade m_facade;
        /// <summary>
        /// Reads and writes the settings file for the given path and start IO number, and supplies
        /// the default structs that the Update methods fill in.
        /// </summary>
        private UnitParamModel m_paramModel;
        #endregion

        #region Constructor & Finalizer
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">システムデータを格納したモデルクラス</param>
        /// <param name="ec">登録ファイルのエンティティ取得Callback</param>
        /// <param name="pc">登録ファイルのパラメータ情報取得Callback</param>
        /// <param name="filePath">設定ファイルへのフルパス</param>
        /// <param name="startIO">並行IO番号</param>
        /// <exception cref="System.ArgumentNullException">引数modelがnullの場合</exception>
        /// <exception cref="System.ArgumentNullException">引数ecがnullの場合</exception>
        /// <exception cref="System.ArgumentNullException">引数pcがnullの場合</exception>
        /// <exception cref="System.ArgumentException">引数filePathが空文字またはnullの場合</exception>
        /// <exception cref="System.InvalidOperationException">登録ファイルのエンティティ情報が取得できなかった場合</exception>
        public CameraSettingModel(IModelFacade model, IEntityCallback ec, IPlatformCallback pc, string filePath, UInt16 startIO)
        {
            // コンストラクタの引数チェック
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            if (ec == null)
            {
                throw new ArgumentNullException("ec");
            }
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // Only null and the empty string are rejected; a path made only of spaces passes this
            // check.
            if (String.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("FilePath is invalid.", "filePath");
            }

            // ApplicationDataHolderにFilePath、StartIOを設定
            ApplicationDataHolder.GetInstance().FilePath = filePath;
            // Path and start IO are stored before the entity data is fetched, so they remain in
            // the holder even if the constructor later throws at the entity check.
            ApplicationDataHolder.GetInstance().StartIO = startIO;

            m_facade = model;
            // UnitParamModel receives filePath and startIO directly as arguments rather than
            // reading them from ApplicationDataHolder.
            m_paramModel = new UnitParamModel(filePath, startIO);

            // Entityを取得して、ApplicationDataHolder，CallbackHolderに格納
            CallbackHolder.GetInstance().EntityCallback = ec;
            // Both callbacks are stored in CallbackHolder before the repository below is created
            // and queried, so the holder is already filled when GetGXW3EntityData runs.
            CallbackHolder.GetInstance().PlatformCallback = pc;
            // The repository is used through its interface for this single call and is not kept in
            // a field.
            EntityDataForCamera rData = ((IGXW3EntityRepository)new GXW3EntityRepository()).GetGXW3EntityData();

            // A null result aborts construction; by this point the path, start IO and callbacks
            // are already stored in the holders.
            if (rData == null)
            {
                throw new InvalidOperationException("Getting Entity Data is failed.");
            }

            ApplicationDataHolder.GetInstance().Caption = rData.Caption;

            // CultureをロードできないCultureがあった場合はデフォルトをen-USを格納する
            string culture = rData.Culture;
            // A culture not listed in VersionDefine.SUPPORTED_CULTURES is replaced by en-US before
            // being stored, so the holder only ever receives a listed culture or en-US.
            if (!VersionDefine.SUPPORTED_CULTURES.Contains(culture))
            {
                culture = "en-US";
            }
            ApplicationDataHolder.GetInstance().Culture = culture;
            // UnitParam is taken from the entity as it is, without any check here.
            ApplicationDataHolder.GetInstance().UnitParam = rData.UnitParam;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 全パラメータ（モデルクラス）に設定ファイルのデータを格納する
        /// </summary>
        /// <returns>変換結果と各パラメータ（文字列型）への変換チェック結果</returns>
        public ParamConvertCheckResult InitAllParam()
        {
            // Starts as NoError and can only be raised to OutOfRangWarning, either by the version
            // check or by any rejected parameter.
            CameraSettingErrorID errID = CameraSettingErrorID.NoError;
            Dictionary<SettingID, ReadOnlyCollection<String>> convertResult
                = new Dictionary<SettingID, ReadOnlyCollection<String>>();

            // 拡張パラメータの読み込み
            UnitParamExStruct upExStruct = new UnitParamExStruct();
            // Only a VersionWarning is mapped to a result code; any other UnitParamExError leaves
            // errID unchanged, and the struct returned through out replaces the new
            // UnitParamExStruct created above.
            if (m_paramModel.ReadUnitParamEx(out upExStruct).UnitParamExError == UnitParamExError.VersionWarning)
            {
                errID = CameraSettingErrorID.OutOfRangWarning;
            }

            // Pairs each camera SettingID with its slot in ParamEx1, so all four cameras go
            // through the same loop.
            Dictionary<SettingID, CameraStruct> cameraData = new Dictionary<SettingID, CameraStruct>();
            cameraData.Add(SettingID.Camera1, upExStruct.ParamEx1.Camera1);
            cameraData.Add(SettingID.Camera2, upExStruct.ParamEx1.Camera2);
            cameraData.Add(SettingID.Camera3, upExStruct.ParamEx1.Camera3);
            cameraData.Add(SettingID.Camera4, upExStruct.ParamEx1.Camera4);

            foreach (KeyValuePair<SettingID, CameraStruct> pair in cameraData)
            {
                // Each camera gets its own list of rejected ids under its SettingID; the event
                // loop below extends these entries.
                List<String> errorList = InitCameraData(pair.Key, pair.Value);
                convertResult.Add(pair.Key, new ReadOnlyCollection<String>(errorList));
            }

            // GOT and TimerSync are unit-wide settings, so each is loaded once rather than per
            // camera.
            List<String> gotErrorList = InitGOTData(upExStruct.ParamEx1.GOT);
            convertResult.Add(SettingID.GOT, new ReadOnlyCollection<String>(gotErrorList));

            List<String> timerSyncErrorList = InitTimerSyncData(upExStruct.ParamEx1.TimerSync);
            convertResult.Add(SettingID.TimerSync,
                new ReadOnlyCollection<String>(timerSyncErrorList));

            String TimerSyncMethod = IdNameUtility.GetIDName(
                UnitSettingCategory.TimerSync,
                UnitSettingParam.TimerSyncMethod);
            // Requests 0 for the TimerSync method after the file value was applied by
            // InitTimerSyncData; the returned ErrorID is not checked, so a rejection here is not
            // reported in convertResult.
            m_facade.ParamChangedRequest(SettingID.TimerSync, TimerSyncMethod, 0);

            // Event settings come from ParamEx2 but use the same camera SettingIDs, so their
            // results merge into the camera entries.
            Dictionary<SettingID, CameraEventStruct> cameraEventData = new Dictionary<SettingID, CameraEventStruct>();
            cameraEventData.Add(SettingID.Camera1, upExStruct.ParamEx2.CameraEvent1);
            cameraEventData.Add(SettingID.Camera2, upExStruct.ParamEx2.CameraEvent2);
            cameraEventData.Add(SettingID.Camera3, upExStruct.ParamEx2.CameraEvent3);
            cameraEventData.Add(SettingID.Camera4, upExStruct.ParamEx2.CameraEvent4);

            foreach (KeyValuePair<SettingID, CameraEventStruct> pair in cameraEventData)
            {
                List<String> cameraEventErrorList = InitCameraEventData(pair.Key, pair.Value);
                // Indexing needs the camera entries added by the first loop; running this loop
                // before it would throw KeyNotFoundException.
                List<string> errorList = convertResult[pair.Key].ToList();
                // Camera field ids come first, then event ids; e.g. a rejected Model and a
                // rejected EventComment on Camera2 give the list [Model id, EventComment id].
                errorList = errorList.Concat(cameraEventErrorList).ToList();
                // A ReadOnlyCollection cannot be appended to, so the entry is replaced by a new
                // wrapper over the merged list.
                convertResult[pair.Key] = new ReadOnlyCollection<String>(errorList);
            }

            // エラーがあった場合は設定ファイルで異常な値が格納されていることを通知　注意喚起
            if (convertResult.Any((pair) => pair.Value.Any()))
            {
                // Reached when at least one list is non-empty; the same code is used for a version
                // warning, so errID alone does not tell the two causes apart.
                errID = CameraSettingErrorID.OutOfRangWarning;
            }

            // The dictionary holds exactly six entries (Camera1 to Camera4, GOT and TimerSync),
            // each of which may be empty.
            return new ParamConvertCheckResult(errID, convertResult);
        }

        /// <summary>
        /// 全パラメータ（モデルクラス）を各SettingIDループ数分の構造体に書き込む（Setボタン用）
        /// </summary>
        /// <returns>変換結果と各パラメータ（文字列型）への変換チェック結果</returns>
        public ParamConvertCheckResult UpdateAllParam()
        {
            // On this save path errID changes only when the file write fails.
            CameraSettingErrorID errID = CameraSettingErrorID.NoError;
            Dictionary<SettingID, ReadOnlyCollection<String>> convertResult
                = new Dictionary<SettingID, ReadOnlyCollection<String>>();
            // Each Update call starts from a default struct from UnitParamModel and overwrites
            // only the fields it maps, so unmapped fields keep their default values.
            ParamExStruct paramEx = new ParamExStruct();
            paramEx.Camera1 = UpdateCameraData(SettingID.Camera1);
            paramEx.Camera2 = UpdateCameraData(SettingID.Camera2);
            paramEx.Camera3 = UpdateCameraData(SettingID.Camera3);
            paramEx.Camera4 = UpdateCameraData(SettingID.Camera4);
            paramEx.GOT = UpdateGOTData();
            paramEx.TimerSync = UpdateTimerSyncData();

            // Event data goes into ParamEx2 in the same camera order that ParamEx1 uses.
            ParamEx2Struct paramEx2 = new ParamEx2Struct();
            paramEx2.CameraEvent1 = UpdateCameraEventData(SettingID.Camera1);
            paramEx2.CameraEvent2 = UpdateCameraEventData(SettingID.Camera2);
            paramEx2.CameraEvent3 = UpdateCameraEventData(SettingID.Camera3);
            paramEx2.CameraEvent4 = UpdateCameraEventData(SettingID.Camera4);

            // Both halves are written together in a single UpdateUnitParamEx call.
            UnitParamExStruct upExStruct = new UnitParamExStruct() { ParamEx1 = paramEx, ParamEx2 = paramEx2 };
            // Only FileWriteError is mapped; any other UnitParamExError leaves errID as NoError.
            if (m_paramModel.UpdateUnitParamEx(upExStruct).UnitParamExError == UnitParamExError.FileWriteError)
            {
                errID = CameraSettingErrorID.FileWriteError;
            }

            // convertResult is not filled on this path, so the returned dictionary is empty and
            // errID carries the outcome.
            return new ParamConvertCheckResult(errID, convertResult);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            // Passes true so that the holder instances are disposed along with this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// IPAddressをstring型に変換
        /// </summary>
        /// <param name="ipAddressData">IPAddress</param>
        /// <returns>IPAddressの文字列</returns>
        private static String GetIPAddressString(IPAddressStruct ipAddressData)
        {
            string strIPAddress;

            // An address whose four octets are all zero is treated as no address and shown as a
            // blank template.
            if ((ipAddressData.IPAddress1stOctec == 0) &&
                (ipAddressData.IPAddress2ndOctec == 0) &&
                (ipAddressData.IPAddress3rdOctec == 0) &&
                (ipAddressData.IPAddress4thOctec == 0))
            {
                // Blank template with the same length and dot positions as the formatted output:
                // four characters before the first dot, five between dots and four after the last.
                strIPAddress = "    .     .     .    ";
            }
            else
            {
                // IPアドレスの形式に該当するよう、3桁区切りを合わせる
                String format = "{0,3:D} . {1,3:D} . {2,3:D} . {3,3:D}";

                // Each octet is right-aligned in three characters, e.g. octets 192, 168, 0, 1 give
                // "192 . 168 .   0 .   1"; InvariantCulture keeps the digits culture-neutral.
                strIPAddress =
                    String.Format(
                        CultureInfo.InvariantCulture,
                        format,
                        ipAddressData.IPAddress1stOctec,
                        ipAddressData.IPAddress2ndOctec,
                        ipAddressData.IPAddress3rdOctec,
                        ipAddressData.IPAddress4thOctec);
            }

            return strIPAddress;
        }

        /// <summary>
        /// IPAddress文字列をIPAddressに変換
        /// </summary>
        /// <param name="ipAddress">IPAddress文字列</param>
        /// <returns>IPAddress</returns>
        private static IPAddressStruct GetIPAddressStruct(String ipAddress)
        {
            IPAddressStruct ipAddressData = new IPAddressStruct();

            // Splits on dots only, so padded parts such as " 168 " from GetIPAddressString keep
            // their spaces; a null string throws NullReferenceException here.
            String[] strIPAddressParts = ipAddress.Split('.');
            // Any count other than four parts returns an all-zero address; e.g. "10.0.0" has three
            // parts and gives 0.0.0.0.
            if (strIPAddressParts.Length != 4)
            {
                return ipAddressData;
            }
            Byte[] bytIPAddress = new Byte[4];
            for (int i = 0; i < 4; i++)
            {
                // NumberStyles.Integer allows leading and trailing spaces, so " 168 " parses to
                // 168, while blank parts and values outside 0..255 fail.
                if (!(Byte.TryParse(strIPAddressParts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out bytIPAddress[i])))
                {
                    bytIPAddress[i] = 0;
                }
            }

            ipAddressData.IPAddress1stOctec = bytIPAddress[0];
            ipAddressData.IPAddress2ndOctec = bytIPAddress[1];
            ipAddressData.IPAddress3rdOctec = bytIPAddress[2];
            ipAddressData.IPAddress4thOctec = bytIPAddress[3];

            return ipAddressData;
        }

        /// <summary>
        /// ユニット設定のGOT（モデルクラス）に読み込んだデータを格納
        /// </summary>
        /// <param name="readData">ユニット設定のGOTデータ構造体</param>
        /// <returns>各GOTパラメータ（文字列型）への変換チェック結果のリスト</returns>
        private List<String> InitGOTData(GOTStruct readData)
        {
            // Collects the id names of the GOT fields that the model rejected.
            List<String> invalidParamList = new List<String>();

            // Values are keyed by id name, so a duplicate id name would make Add throw
            // ArgumentException.
            Dictionary<String, int> intData = new Dictionary<String, int>();
            intData.Add(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.GOTEnable),
                readData.GOTEnable);

            foreach (KeyValuePair<String, int> pair in intData)
            {
                String paramId = pair.Key;
                int value = pair.Value;

                // On OutOfRangeError the id is recorded and the model field is reset to its
                // default; other ErrorID results are not recorded.
                if (m_facade.ParamChangedRequest(SettingID.GOT, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(SettingID.GOT, paramId);
                }
            }

            Dictionary<String, String> stringData = new Dictionary<String, String>();
            // An all-zero address becomes the blank template, which GetIPAddressStruct turns back
            // into zeros on save.
            String strIPAddress = GetIPAddressString(readData.IPAddress);
            stringData.Add(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress),
                strIPAddress);
            // Trailing NUL characters are trimmed before the user id reaches the model.
            String strUserID = readData.UserID.UTF16LEStr.TrimEnd('\0');
            stringData.Add(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName),
                strUserID);
            // The stored password is decrypted with AESEncrypt.DeEncrypt after trailing NULs are
            // removed; UpdateGOTData encrypts it again on save.
            String strPass = AESEncrypt.DeEncrypt(readData.Pass.UTF8Str.TrimEnd('\0'));
            stringData.Add(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword),
                strPass);

            foreach (KeyValuePair<String, String> pair in stringData)
            {
                String paramId = pair.Key;
                String value = pair.Value;
                // String values follow the same reject-and-default rule as the int values above.
                if (m_facade.ParamChangedRequest(SettingID.GOT, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(SettingID.GOT, paramId);
                }
            }

            return invalidParamList;
        }

        /// <summary>
        /// ユニット設定のGOT（モデルクラス）を構造体に書き込む（Setボタン用）
        /// </summary>
        /// <returns>ユニット設定のGOTデータ構造体</returns>
        private GOTStruct UpdateGOTData()
        {
            // Starts from the default GOT struct, so any field not set below keeps its default
            // value.
            GOTStruct gotData = m_paramModel.GetDefaultGOTStruct();
            String gotEnableID = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.GOTEnable);
            // The (UInt16) cast keeps only the low 16 bits in an unchecked context, e.g. 65536
            // would become 0; the same holds for each such cast below.
            gotData.GOTEnable = (UInt16)m_facade.GetParam<int>(SettingID.GOT, gotEnableID).CurrentValue;
            String ipAddressID = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress);
            String ipAddress = m_facade.GetParam<string>(SettingID.GOT, ipAddressID).CurrentValue;
            // The model holds the padded display form, and GetIPAddressStruct turns it back into
            // four bytes.
            gotData.IPAddress = GetIPAddressStruct(ipAddress);
            String localIDName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName);
            String localID = m_facade.GetParam<string>(SettingID.GOT, localIDName).CurrentValue;
            UInt16 localIdLen = (UInt16)localID.Length;
            // Length is the character count of the user id, e.g. "admin" gives 5.
            gotData.UserID.Length = localIdLen;
            gotData.UserID.UTF16LEStr = localID;
            String passwordIDName = IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword);
            // The password is encrypted before it is stored, and Pass.Length holds the length of
            // the encrypted string, not of the entered password.
            String password = AESEncrypt.Encrypt(m_facade.GetParam<string>(SettingID.GOT, passwordIDName).CurrentValue);
            UInt16 passwordLen = (UInt16)password.Length;
            gotData.Pass.Length = passwordLen;
            gotData.Pass.UTF8Str = password;

            return gotData;
        }

        /// <summary>
        /// カメラ設定（モデルクラス）に読み込んだカメラ設定（カメラ別）を格納
        /// </summary>
        /// <param name="cameraID">カメラ設定（各IDループ数分）の構造体への格納位置</param>
        /// <param name="readData">カメラ設定（各IDループ数分）の構造体</param>
        /// <returns>各カメラ設定パラメータ（文字列型）への変換チェック結果のリスト</returns>
        private List<String> InitCameraData(SettingID cameraID, CameraStruct readData)
        {
            List<String> invalidParamList = new List<String>();

            // Only Camera1 through Camera4 pass; the check compares the enum values with < and >,
            // so it depends on those four lying in one range.
            if (cameraID < SettingID.Camera1 || cameraID > SettingID.Camera4)
            {
                throw new ArgumentException("CameraID is Invalid.", "cameraID");
            }

            Dictionary<String, int> intData = new Dictionary<String, int>();
            // The file's single Type value is split into the model's Type and SimpleMode
            // parameters; e.g. a stored 2 gives Type 0 and SimpleMode 1.
            int type = GetCameraTypeFromParamEx(readData.Type);
            int simpleMode = GetSimpleModeFromParamEx(readData.Type);
            // Enable, Type, Model and SimpleMode form the first batch, which is applied before the
            // string fields.
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable), readData.Enable);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type), type);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model), readData.Model);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode), simpleMode);

            foreach (KeyValuePair<String, int> pair in intData)
            {
                String paramId = pair.Key;
                int value = pair.Value;

                // Same reject-and-default rule as for GOT: on OutOfRangeError the id is recorded
                // and the field is reset to its default.
                if (m_facade.ParamChangedRequest(cameraID, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(cameraID, paramId);
                }
            }

            Dictionary<String, String> stringData = new Dictionary<String, String>();
            // Trailing NUL characters are trimmed so that the model receives only the comment
            // text.
            String strComment = readData.Comment.UTF16LEStr.TrimEnd('\0');
            stringData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment), strComment);
            String strIPAddress = GetIPAddressString(readData.IPAddress);
            stringData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress), strIPAddress);
            String strUserID = readData.UserID.UTF16LEStr.TrimEnd('\0');
            stringData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID), strUserID);
            // Decrypted after trimming NULs; UpdateCameraData encrypts the model value again on
            // save.
            String strPass = AESEncrypt.DeEncrypt(readData.Pass.UTF8Str.TrimEnd('\0'));
            stringData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password), strPass);

            foreach (KeyValuePair<String, String> pair in stringData)
            {
                String paramId = pair.Key;
                String value = pair.Value;

                if (m_facade.ParamChangedRequest(cameraID, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(cameraID, paramId);
                }
            }

            // A fresh dictionary holds the next batch; the earlier int entries have already been
            // applied.
            intData = new Dictionary<String, int>();
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo),
                    readData.TCPPortNo);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec),
                    readData.Codec);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution),
                    readData.Resolution);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate),
                    readData.FrameRate);

            foreach (KeyValuePair<String, int> pair in intData)
            {
                String paramId = pair.Key;
                int value = pair.Value;

                if (m_facade.ParamChangedRequest(cameraID, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(cameraID, paramId);
                }
            }

            intData = new Dictionary<String, int>();
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle),
                    readData.RotationAngle);
            // DeliveryMethod is always requested as 0 rather than taken from readData;
            // UpdateCameraData still writes back whatever value the model holds.
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.DeliveryMethod), 0);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality),
                    readData.Quality);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable),
                    readData.MaxBitRateEnable);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate),
                    readData.MaxBitRate);
            intData.Add(
                IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode),
                    readData.PTZMode);

            foreach (KeyValuePair<String, int> pair in intData)
            {
                String paramId = pair.Key;
                int value = pair.Value;

                if (m_facade.ParamChangedRequest(cameraID, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(cameraID, paramId);
                }
            }

            // Rejections appear batch by batch: basic ints, strings, stream ints, then advanced
            // ints.
            return invalidParamList;
        }

        /// <summary>
        /// カメライベント設定（モデルクラス）に読み込んだカメライベント設定（カメラ別）を格納
        /// </summary>
        /// <param name="cameraID">カメラ設定（各IDループ数分）の構造体への格納位置</param>
        /// <param name="readData">カメラ設定（各IDループ数分）の構造体</param>
        /// <returns>各カメラ設定パラメータ（文字列型）への変換チェック結果のリスト</returns>
        private List<String> InitCameraEventData(SettingID cameraID, CameraEventStruct readData)
        {
            List<String> invalidParamList = new List<String>();

            if (cameraID < SettingID.Camera1 || cameraID > SettingID.Camera4)
            {
                throw new ArgumentException("CameraID is Invalid.", "cameraID");
            }

            String strEventNotification = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
            int intEventNotification = readData.EventNotification;
            // EventNotification and EventComment are applied one at a time with the same
            // reject-and-default rule used for the camera fields.
            if (m_facade.ParamChangedRequest(cameraID, strEventNotification, intEventNotification)
                == ErrorID.OutOfRangeError)
            {
                invalidParamList.Add(strEventNotification);
                m_facade.ParamDefault(cameraID, strEventNotification);
            }

            String eventCommentID = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment);
            // Trailing NUL characters are trimmed before the event comment is applied.
            String eventComment = readData.EventComment.UTF16LEStr.TrimEnd('\0');
            if (m_facade.ParamChangedRequest(cameraID, eventCommentID, eventComment)
                == ErrorID.OutOfRangeError)
            {
                invalidParamList.Add(eventCommentID);
                m_facade.ParamDefault(cameraID, eventCommentID);
            }

            // InitAllParam appends this list after the camera's own list of rejected ids.
            return invalidParamList;
        }

        /// <summary>
        /// カメラ設定（モデルクラス）を構造体に書き込む（Setボタン用）
        /// </summary>
        /// <param name="cameraID">カメラ設定（各IDループ数分）の構造体への格納位置</param>
        /// <returns>カメラ設定（各IDループ数分）の構造体</returns>
        private CameraStruct UpdateCameraData(SettingID cameraID)
        {
            if (cameraID < SettingID.Camera1 || cameraID > SettingID.Camera4)
            {
                throw new ArgumentException("CameraID is Invalid. ", "cameraID");
            }

            // Starts from the default camera struct, so any field not read from the model keeps
            // its default value.
            CameraStruct cameraData = m_paramModel.GetDefaultCameraStruct();
            String enableID, typeID, modelID, commentID, ipAddressID, userIDID,
                passwordID, portID, codecID, resolutionID, frameRateID, rotateAngleID,
                methodID, qualityID, maxBitEnableID, maxBitID, ptzModeID, simpleModeID;
            enableID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable);
            cameraData.Enable = (UInt16)m_facade.GetParam<int>(cameraID, enableID).CurrentValue;
            typeID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type);
            // Type and SimpleMode are both read before packing, because the file stores them as
            // one value.
            int cameraType = m_facade.GetParam<int>(cameraID, typeID).CurrentValue;
            simpleModeID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode);
            int simpleMode = m_facade.GetParam<int>(cameraID, simpleModeID).CurrentValue;
            // E.g. model Type 0 with SimpleMode 1 is stored as 2, and Type 1 is stored as 1
            // whatever SimpleMode holds.
            cameraData.Type = GetCameraTypeToParamEx(cameraType, simpleMode);
            modelID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model);
            cameraData.Model = (UInt16)m_facade.GetParam<int>(cameraID, modelID).CurrentValue;
            commentID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment);
            cameraData.Comment.UTF16LEStr = m_facade.GetParam<string>(cameraID, commentID).CurrentValue;
            ipAddressID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress);
            String ipAddress = m_facade.GetParam<string>(cameraID, ipAddressID).CurrentValue;
            // Converts the padded display string back into four octets; a malformed string yields
            // zeros as described in GetIPAddressStruct.
            cameraData.IPAddress = GetIPAddressStruct(ipAddress);
            userIDID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID);
            String userID = m_facade.GetParam<string>(cameraID, userIDID).CurrentValue;
            // UserID.Length is the character count of the plain user id.
            UInt16 userIdLen = (UInt16)userID.Length;
            cameraData.UserID.Length = userIdLen;
            cameraData.UserID.UTF16LEStr = userID;
            passwordID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password);
            // Pass.Length is the length of the encrypted string, as in UpdateGOTData.
            String password = AESEncrypt.Encrypt(m_facade.GetParam<string>(cameraID, passwordID).CurrentValue);
            UInt16 passwordLen = (UInt16)password.Length;
            cameraData.Pass.Length = passwordLen;
            cameraData.Pass.UTF8Str = password;
            portID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo);
            cameraData.TCPPortNo = (UInt16)m_facade.GetParam<int>(cameraID, portID).CurrentValue;
            codecID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec);
            cameraData.Codec = (UInt16)m_facade.GetParam<int>(cameraID, codecID).CurrentValue;
            resolutionID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution);
            cameraData.Resolution = (UInt16)m_facade.GetParam<int>(cameraID, resolutionID).CurrentValue;
            frameRateID = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate);
            cameraData.FrameRate = (UInt16)m_facade.GetParam<int>(cameraID, frameRateID).CurrentValue;
            rotateAngleID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle);
            cameraData.RotationAngle = (UInt16)m_facade.GetParam<int>(cameraID, rotateAngleID).CurrentValue;
            methodID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.DeliveryMethod);
            // Written from the model's current value, even though InitCameraData always loads this
            // field as 0.
            cameraData.DeliveryMethod = (UInt16)m_facade.GetParam<int>(cameraID, methodID).CurrentValue;
            qualityID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality);
            cameraData.Quality = (UInt16)m_facade.GetParam<int>(cameraID, qualityID).CurrentValue;
            maxBitEnableID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable);
            cameraData.MaxBitRateEnable = (UInt16)m_facade.GetParam<int>(cameraID, maxBitEnableID).CurrentValue;
            maxBitID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate);
            cameraData.MaxBitRate = (UInt16)m_facade.GetParam<int>(cameraID, maxBitID).CurrentValue;
            ptzModeID = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode);
            cameraData.PTZMode = (UInt16)m_facade.GetParam<int>(cameraID, ptzModeID).CurrentValue;

            return cameraData;
        }

        /// <summary>
        /// カメライベント設定（モデルクラス）を構造体に書き込む（Setボタン用）
        /// </summary>
        /// <param name="cameraID">カメライベント設定（各IDループ数分）の構造体への格納位置</param>
        /// <returns>カメライベント設定（各IDループ数分）の構造体</returns>
        private CameraEventStruct UpdateCameraEventData(SettingID cameraID)
        {
            if (cameraID < SettingID.Camera1 || cameraID > SettingID.Camera4)
            {
                throw new ArgumentException("CameraID is Invalid. ", "cameraID");
            }

            // Starts from the default event struct, so fields not set here keep their defaults.
            CameraEventStruct cameraEventData = m_paramModel.GetDefaultCameraEventStrcut();
            String eventNotificationID, eventCommentID;
            eventNotificationID = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
            cameraEventData.EventNotification = (UInt16)m_facade.GetParam<int>(cameraID, eventNotificationID).CurrentValue;
            eventCommentID = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment);
            cameraEventData.EventComment.UTF16LEStr = m_facade.GetParam<string>(cameraID, eventCommentID).CurrentValue;

            return cameraEventData;
        }

        /// <summary>
        /// ユニット設定のTimerSync（モデルクラス）に読み込んだTimerSyncを格納
        /// </summary>
        /// <param name="readData">ユニット設定のTimerSyncデータ構造体</param>
        /// <returns>各TimerSyncパラメータ（文字列型）への変換チェック結果のリスト</returns>
        private List<String> InitTimerSyncData(TimerSyncStruct readData)
        {
            // Collects the TimerSync ids that the model rejected; the result has at most one
            // entry, since only one field is loaded.
            List<String> invalidParamList = new List<String>();

            Dictionary<String, int> intData = new Dictionary<String, int>();
            intData.Add(
                IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod),
                readData.TimerSyncMethod);

            foreach (KeyValuePair<String, int> pair in intData)
            {
                String paramId = pair.Key;
                int value = pair.Value;

                // On OutOfRangeError the id is recorded and the field is reset to its default.
                if (m_facade.ParamChangedRequest(SettingID.TimerSync, paramId, value)
                    == ErrorID.OutOfRangeError)
                {
                    invalidParamList.Add(paramId);
                    m_facade.ParamDefault(SettingID.TimerSync, paramId);
                }
            }

            return invalidParamList;
        }

        /// <summary>
        /// ユニット設定のTimerSync（モデルクラス）を構造体に書き込む（Setボタン用）
        /// </summary>
        /// <returns>ユニット設定のTimerSyncデータ構造体</returns>
        private TimerSyncStruct UpdateTimerSyncData()
        {
            TimerSyncStruct timerSyncData = m_paramModel.GetDefaultTimerSyncStruct();
            String timerSyncMethodID = IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod);
            // Reads the model's current TimerSync method, which after InitAllParam is the 0
            // requested there unless it has been changed since.
            timerSyncData.TimerSyncMethod = (UInt16)m_facade.GetParam<int>(SettingID.TimerSync, timerSyncMethodID).CurrentValue;

            return timerSyncData;
        }

        /// <summary>
        /// CameraType変換（'0':Advanced以下、'1':PT以上 X[3]構造体より）
        /// </summary>
        /// <param name="value">カメラ設定・カメラ種類　X[3]構造体の値</param>
        /// <returns>カメラ設定・カメラ種類の値</returns>
        private int GetCameraTypeFromParamEx(UInt16 value)
        {
            // Maps the file's Type to the model's camera type: 0 and 2 give 0, 1 gives 1, and
            // anything else gives 65535, which is passed to ParamChangedRequest like any other
            // value.
            switch (value)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 0;
                default: return 65535;
            }
        }

        /// <summary>
        /// SimpleMode変換（'0':Advanced、'1':PT、'2':Simple X[3]構造体より）
        /// </summary>
        /// <param name="value">カメラ設定・カメラ種類　X[3]構造体の値</param>
        /// <returns>カメラ設定・SimpleModeの値</returns>
        private int GetSimpleModeFromParamEx(UInt16 value)
        {
            // Values 0 and 1 give SimpleMode 0 and 2 gives 1; together with
            // GetCameraTypeFromParamEx, each of 0, 1 and 2 maps to a distinct (type, simpleMode)
            // pair.
            switch (value)
            {
                case 0: return 0;
                case 1: return 0;
                case 2: return 1;
                default: return 65535;
            }
        }

        /// <summary>
        /// CameraType変換（'0':Advanced、'1':PT、'2':Simple X[3]構造体への格納用）
        /// </summary>
        /// <param name="cameraType">カメラ設定・カメラ種類　X[3]構造体の値</param>
        /// <param name="simpleMode">カメラ設定・SimpleModeの値</param>
        /// <returns>カメラ設定・カメラ種類の値</returns>
        private UInt16 GetCameraTypeToParamEx(int cameraType, int simpleMode)
        {
            // Inverse of the two From methods: (0,0) gives 0, (0,1) gives 2, and (1, any) gives 1.
            if (cameraType == 0)
            {
                if (simpleMode == 0)
                {
                    return 0;
                }
                else if (simpleMode == 1)
                {
                    return 2;
                }
                else
                {
                    // Type 0 with any SimpleMode other than 0 or 1 is stored as 0.
                    return 0;
                }
            }
            else if (cameraType == 1)
            {
                return 1;
            }
            else
            {
                // Any cameraType other than 0 or 1 is stored as 0, so e.g. 65535 held in the model
                // is saved as 0.
                return 0;
            }
        }

        /// <summary>
        /// リソースを解放する実処理
        /// </summary>
        /// <param name="disposing">管理リソースを破棄する場合はtrue。それ以外でfalse。</param>
        protected virtual void Dispose(bool disposing)
        {
            // m_disposedValue makes repeated Dispose calls do nothing.
            if (!m_disposedValue)
            {
                // With disposing false only the flag is set; the holder instances are left
                // untouched.
                if (disposing)
                {
                    // 管理しているリソースを破棄
                    if (ApplicationDataHolder.GetInstance() != null)
                    {
                        // Disposes the instance returned by GetInstance, the one the constructor
                        // filled; any other code that obtains it through GetInstance sees it
                        // disposed as well.
                        ApplicationDataHolder.GetInstance().Dispose();
                    }
                    if (CallbackHolder.GetInstance() != null)
                    {
                        // Releases the CallbackHolder instance that received both callbacks in the
                        // constructor.
                        CallbackHolder.GetInstance().Dispose();
                    }
                }
                // Set whether or not disposing was true, so a later Dispose(true) will not release
                // the holders.
                m_disposedValue = true;
            }
        }
        #endregion

    }
}
