/*
 * Routes parameter requests from callers to one model per setting area, keyed by setting ID, and
 * runs a cross-camera check on how many cameras may be enabled at once. The constructor builds
 * four camera models plus the timer-sync and GOT models over parts of one shared settings data
 * object. It also subscribes to each model's change event so that changes are re-raised from the
 * facade. Each public method looks the ID up in the dictionary and delegates, and an unregistered
 * ID throws ArgumentException. The exceptions are the parameterless ParamDefault, which fans All
 * out to every model, and ParamEndSetting, which answers All with the camera-count check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Common.Utility;
using Recording.InterfaceData;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// CustomSettingのモデルファサードクラス
    /// </summary>
    internal class ModelFacade : IModelFacade
    {
        /// <summary>
        /// データ変化通知ハンドラ
        /// </summary>
        public event EventHandler<DataChangedArgs> DataChanged;

        /// <summary>
        /// モデルディクショナリ
        /// </summary>
        private Dictionary<SettingID, BaseModel> m_modelDic = new Dictionary<SettingID, BaseModel>();

        /// <summary>
        /// Field initializers run before the constructor body, so the four camera data objects and
        /// the unit data already exist when the constructor hands them to the models. Each model is
        /// given a part of this one object.
        /// </summary>
        private CameraSettingData m_data = new CameraSettingData() 
        {
            AdvancedSettingData1 = new AdvancedSettingData(1),
            AdvancedSettingData2 = new AdvancedSettingData(2),
            AdvancedSettingData3 = new AdvancedSettingData(3),
            AdvancedSettingData4 = new AdvancedSettingData(4),
            unitSettingData = new UnitSettingData(),
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModelFacade()
        {
            // カメラ１のモデルを生成
            BaseModel model = new AdvancedSettingModel(m_data.AdvancedSettingData1, SettingID.Camera1);
            // Every model's change event is routed to BaseModel_DataChanged, which re-raises it
            // from the facade. A model registered without this subscription would not notify
            // facade subscribers.
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            m_modelDic.Add(SettingID.Camera1, model);

            // カメラ２のモデルを生成
            model = new AdvancedSettingModel(m_data.AdvancedSettingData2, SettingID.Camera2);
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            m_modelDic.Add(SettingID.Camera2, model);

            // カメラ３のモデルを生成
            model = new AdvancedSettingModel(m_data.AdvancedSettingData3, SettingID.Camera3);
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            m_modelDic.Add(SettingID.Camera3, model);

            // カメラ４のモデルを生成
            model = new AdvancedSettingModel(m_data.AdvancedSettingData4, SettingID.Camera4);
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            m_modelDic.Add(SettingID.Camera4, model);

            // TimerSyncのモデルを生成
            model = new TimerSyncModel(m_data.unitSettingData.timerSyncData);
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            m_modelDic.Add(SettingID.TimerSync, model);

            // GOTのモデルを生成
            model = new GOTModel(m_data.unitSettingData.gotData);
            model.DataChanged += new EventHandler<DataChangedArgs>(BaseModel_DataChanged);
            // After this line the dictionary holds exactly six keys. SettingID.All is never a key,
            // so the All branches below are reached only after ContainsKey fails.
            m_modelDic.Add(SettingID.GOT, model);
        }

        /// <summary>
        /// パラメータ変更要求
        /// </summary>
        /// <typeparam name="T">変更しようとする項目の値の型</typeparam>
        /// <param name="settingID">変更しようとする項目の設定ID</param>
        /// <param name="idName">変更しようとする項目の設定ディクショナリ登録キー名</param>
        /// <param name="targetValue">ターゲットの値</param>
        /// <returns></returns>
        public ErrorID ParamChangedRequest<T>(SettingID settingID, string idName, T targetValue)
        {
            // Checking ContainsKey first turns a bad ID into an ArgumentException that names it.
            // Because All is not registered, passing All here throws.
            if (m_modelDic.ContainsKey(settingID))
            {
                // Returns the model's own verdict. No cross-camera count check happens here; that
                // runs only in ParamEndSetting with All.
                return m_modelDic[settingID].ParamChangedRequest<T>(idName, targetValue);
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        #region IModelFacade メンバ

        /// <summary>
        /// パラメータを取得する
        /// </summary>
        /// <typeparam name="T">変更しようとする項目の値の型</typeparam>
        /// <param name="settingID">変更しようとする項目の設定ID</param>
        /// <param name="idName">変更しようとする項目の設定ディクショナリ登録キー名</param>
        /// <returns></returns>
        public ParamBase<T> GetParam<T>(SettingID settingID, string idName)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                // CheckAllParam reads the returned parameter's CurrentValue for every camera field
                // it checks.
                return m_modelDic[settingID].GetParam<T>(idName);
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// 指定したパラメータをデフォルト値に戻す（ディクショナリ内のみの変更）
        /// </summary>
        /// <param name="settingID">デフォルトに戻したいパラメータの設定ID</param>
        /// <param name="idName">デフォルトに戻したいパラメータのキー名</param>
        public void ParamDefault(SettingID settingID, string idName)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                m_modelDic[settingID].ParamDefault(idName);
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// 指定した設定に属するパラメータをデフォルト値に戻す（ディクショナリ内のみの変更）
        /// </summary>
        /// <param name="settingID">デフォルトに戻したいパラメータの設定ID</param>
        public void ParamDefault(SettingID settingID)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                m_modelDic[settingID].ParamDefault();
            }
            // オールの場合は全てを与える
            else if (settingID == SettingID.All)
            {
                // All resets every registered model: the four cameras, timer sync and GOT alike.
                foreach (BaseModel model in m_modelDic.Values)
                {
                    model.ParamDefault();
                }
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// 画面でEnterされたデータを一時的にためておくプロパティをクリアをクリアして、
        /// 現在値プロパティから画面で編集するためのディクショナリに入力されているデータのコピーをつくる。
        /// </summary>
        /// <param name="settingID">スナップショットを作りたいパラメータの設定ID</param>
        public void DataSnapShotRequest(SettingID settingID)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                m_modelDic[settingID].DataSnapShotRequest();
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// 一時バッファから現在値バッファにロールバックする
        /// </summary>
        /// <param name="settingID">変更を戻したいパラメータの設定ID</param>
        public void ParamRollBack(SettingID settingID)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                m_modelDic[settingID].ParamRollBack();
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// 設定終了
        /// </summary>
        /// <param name="settingID">設定終了時にチェックしたいパラメータの設定ID</param>
        /// <returns>チェックの結果（ディクショナリ編集して正しくない物・相関チェックに引っかかった物そしてその結果）</returns>
        public ReadOnlyCollection<CheckResult> ParamEndSetting(SettingID settingID)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                return m_modelDic[settingID].ParamEndSetting();
            }
            // オールの場合は全てを与える
            else if (settingID == SettingID.All)
            {
                // For All, the individual models' end-of-setting checks are not run. Only the
                // cross-camera count check runs, and its single ErrorID is wrapped in one
                // CheckResult with an empty name list, so All always yields a one-element
                // collection.
                var checkResult = new CheckResult(this.CheckAllParam(), SettingID.All, new List<string>());

                return new ReadOnlyCollection<CheckResult>(new CheckResult[] { checkResult });
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        /// <summary>
        /// データ変更通知指示
        /// </summary>
        /// <param name="settingID">データ変更通知指示を出したい設定ID</param>
        public void OnDataChange(SettingID settingID)
        {
            if (m_modelDic.ContainsKey(settingID))
            {
                // Lets a caller make a model raise its change event, which then reaches facade
                // subscribers through BaseModel_DataChanged.
                m_modelDic[settingID].OnDataChanged();
            }
            else
            {
                throw new ArgumentException(string.Format("settingid : {0} is invalid.", settingID), "settingID");
            }
        }

        #endregion

        /// <summary>
        /// カメラの設置数をチェック
        /// </summary>
        /// <returns></returns>
        private ErrorID CheckAllParam()
        {
            // マスター/スレーブをチェック
            MasterSlaveSetting targetValueMasterSlave = ApplicationDataHolder.GetInstance().UnitParam.MasterSlave;
        
            // 画質コードに対応したパラメータを取得
            List<SettingID> cameraList = new List<SettingID> {
                SettingID.Camera1,
                SettingID.Camera2,
                SettingID.Camera3,
                SettingID.Camera4,
            };
            // Reads each camera's current enable, resolution, frame rate and codec from the basic
            // settings category, and its quality from the advanced settings category, building one
            // CameraInfoForCheck per camera. The master/slave mode comes from the application-wide
            // data holder, not from this facade's models.
            Dictionary<SettingID, CameraInfoForCheck> cameraInfoForCheckDic = new Dictionary<SettingID, CameraInfoForCheck>();

            foreach (var cameraID in cameraList)
            {
                var enable = this.GetParam<int>(cameraID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable)).CurrentValue;
                var resolution = this.GetParam<int>(cameraID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution)).CurrentValue;
                var frameRate = this.GetParam<int>(cameraID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate)).CurrentValue;
                var codec = this.GetParam<int>(cameraID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec)).CurrentValue;
                var quality = this.GetParam<int>(cameraID, IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality)).CurrentValue;
                CameraInfoForCheck cameraInfoForCheck = new CameraInfoForCheck(enable, resolution, frameRate, codec, quality);

                cameraInfoForCheckDic.Add(cameraID, cameraInfoForCheck);
            }

            // 編集中のカメラ数をチェック
            var cameraCount = cameraInfoForCheckDic.Count(pair => pair.Value.Enable == 1);

            // マスターの場合
            // 設置可能ｶﾒﾗ数チェック
            int maxCameraCount;
            // A master rejects three or more enabled cameras outright with its own error code,
            // before any per-camera limit is computed. Only an Enable value of exactly 1 counts as
            // enabled.
            if (targetValueMasterSlave == MasterSlaveSetting.Master && 3 <= cameraCount)
            {
                return ErrorID.CameraConfigurationErrorForMaster;
            }
            else if (targetValueMasterSlave == MasterSlaveSetting.Master)
            {
                // The master limit starts at 2 and each camera can only lower it, so the result is
                // the tightest per-camera limit, capped at 2. Example: cameras 1 and 2 are
                // enabled, camera 1 runs at FrameRate 180 with Resolution 1 and gets 1, and the
                // others get 2 or 4. The limit becomes 1, so two enabled cameras fail.
                maxCameraCount = 2;
                foreach (var camera in cameraInfoForCheckDic)
                {
                    var maxCount = camera.Value.GetMaxCameraCount_Master();
                    if (maxCount < maxCameraCount)
                    {
                        maxCameraCount = maxCount;
                    }
                }
            }
            // スレーブの場合
            // 設置可能ｶﾒﾗ数チェック
            else if (targetValueMasterSlave == MasterSlaveSetting.Slave)
            {
                // A slave starts at 4, the highest value its rule table returns, so again the
                // smallest per-camera limit wins. Disabled cameras return 4 and never lower it.
                maxCameraCount = 4;
                foreach (var camera in cameraInfoForCheckDic)
                {
                    var maxCount = camera.Value.GetMaxCameraCount_Slave();
                    if (maxCount < maxCameraCount)
                    {
                        maxCameraCount = maxCount;
                    }
                }
            }
            else
            {
                // Any mode other than Master or Slave skips the count check entirely.
                return ErrorID.NoError;
            }

            // Equal counts pass: two enabled cameras against a limit of 2 return NoError. A limit
            // of 0 from any camera fails every count above zero.
            if (maxCameraCount < cameraCount)
            {
                return ErrorID.CameraConfigurationError;
            }

            return ErrorID.NoError;
        }

        /// <summary>
        /// ベースモデルのデータ変更通知ハンドラ
        /// </summary>
        /// <param name="sender">通知元</param>
        /// <param name="e">データ変更時引数</param>
        private void BaseModel_DataChanged(object sender, DataChangedArgs e)
        {
            // The null check keeps a change from throwing when the facade has no subscribers. The
            // facade replaces the model as sender, and the event arguments are passed on
            // unchanged.
            if (this.DataChanged != null)
            {
                this.DataChanged(this, e);
            }
        }
    }
}
