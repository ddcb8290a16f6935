/*
 * Keeps the timer synchronisation settings of the main-unit settings screen and applies edits,
 * defaults and rollback to them through the BaseModel overrides. Only integer parameters are
 * handled, and requests for other types are ignored or return null. Each edit writes CurrentValue
 * directly on the objects in m_data.IntergerParamList. The touched parameters are collected in a
 * fresh list, which is handed to the two-list OnDataChanged overload. DataSnapShotRequest must run
 * before ParamRollBack, because rollback installs the list taken at snapshot time as the live
 * list.
 */
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Camera.CameraConfigurationSetting.Model.Entity.Data;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// タイマ同期モデル
    /// </summary>
    class TimerSyncModel : BaseModel
    {
        #region fields
        /// <summary>
        /// 環境設定_本体設定画面のタイマ同期說定情報
        /// </summary>
        private Model.Entity.Data.TimerSyncData m_data;

        /// <summary>
        /// 数値型のパラメータリスト
        /// </summary>
        private List<ParamBase<int>> m_integerTimeParamList;
        #endregion


        #region constructors
        /// <summary>
        /// Requires non-null data; the snapshot stays null until DataSnapShotRequest is called.
        /// </summary>
        public TimerSyncModel(Model.Entity.Data.TimerSyncData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            m_data = data; 
            m_integerTimeParamList = null;
        }
        #endregion


        #region override methods
        public override void DataSnapShotRequest()
        {
            // The snapshot holds newly built parameter objects, so later edits to the live
            // parameters do not reach it.
            m_integerTimeParamList = CloneIntData(m_data.IntergerParamList);
        }

        public override ParamBase<T> GetParam<T>(string idName)
        {
            if (idName == null)
            {
                throw new ArgumentNullException("idName");
            }
            if (typeof(T) == typeof(int))
            {
                // The first parameter with a matching IDName is returned, and an unknown name
                // gives null rather than an exception.
                ParamBase<int> result = m_data.IntergerParamList.FirstOrDefault(p => p.IDName == idName);

                if (result == null)
                {
                    return null;
                }
                else
                {
                    // The dynamic cast lets the ParamBase<int> be returned as ParamBase<T>, which
                    // succeeds because T was just checked to be int.
                    return (dynamic)result;
                }
            }
            else
            {
                return null;
            }
        }

        public override void SetParam<T>(ParamBase<T> param, T targerValue,
            List<ParamBase<int>> intergerParamList, List<ParamBase<string>> stringParamList)
        {
            if (param == null) throw new ArgumentNullException("param");
            if (intergerParamList == null) throw new ArgumentNullException("intergerParamList");
            if (stringParamList == null) throw new ArgumentNullException("stringParamList");

            // The value is written into the parameter object itself, so the change is already live
            // in m_data before any notification.
            param.CurrentValue = targerValue;

            if (typeof(T) == typeof(int))
            {
                // Only integer parameters are recorded for notification; stringParamList is
                // checked for null but never filled.
                intergerParamList.Add((dynamic)param);
            }
        }

        public override void OnDataChanged()
        {
            // Re-announces every integer parameter, with an empty string list since the model
            // holds no string parameters.
            this.OnDataChanged(m_data.IntergerParamList, new List<ParamBase<string>>());
        }

        public override void ParamDefault()
        {
            List<ParamBase<int>> intParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> stringParamList = new List<ParamBase<string>>();

            //タイマ同期方式を初期化
            foreach (ParamBase<int> item in m_data.IntergerParamList)
            {
                // Only the timer sync method parameter is reset, and any other integer parameter
                // keeps its current value.
                if (item.IDName == IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod))
                {
                    SetParam(item, item.DefaultValue, intParamList, stringParamList);
                }
            }

            OnDataChanged(intParamList, stringParamList);
        }

        public override void ParamRollBack()
        {
            // After this the snapshot list itself is live, so later edits change it, and a new
            // DataSnapShotRequest is needed before the next rollback point.
            m_data.IntergerParamList = m_integerTimeParamList;
        }

        public override ErrorID ParamChangedRequest<T>(string idName, T targetValue)
        {
            ErrorID result = ErrorID.NoError;
            // 数値型であることを確認
            Type type = typeof(T);

            List<ParamBase<int>> intParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> stringParamList = new List<ParamBase<string>>();

            if (idName == null)
            {
                throw new System.ArgumentNullException("idName");
            }

            if (type == typeof(int))
            {
                // An unknown idName yields null here, which fails the SelectableRangeParam test
                // below and ends in NoError with nothing changed.
                ParamBase<int> param = m_data.IntergerParamList.FirstOrDefault(p => p.IDName == idName);
                dynamic tempTargetValue = targetValue;
                SelectableRangeParam selectableParam = param as SelectableRangeParam;

                if (selectableParam != null)
                {
                    // The value is stored only when the selectable range check passes; otherwise
                    // that check's error is returned and the lists stay empty.
                    result = selectableParam.ParamSelectableRangeCheck(tempTargetValue);
                    if (result == ErrorID.NoError)
                    {
                        this.SetParam<int>(param, tempTargetValue, intParamList, stringParamList);
                    }
                }
                else
                {
                    result = ErrorID.NoError;
                }
            }

            // Notification runs on every path, even with empty lists, including when T is not int.
            this.OnDataChanged(intParamList, stringParamList);
            return result;
        }

        public override void ParamDefault(string idName)
        {
            ParamBase<int> param = this.GetParam<int>(idName);
            List<ParamBase<int>> intParamList = new List<ParamBase<int>>();
            List<ParamBase<string>> stringParamList = new List<ParamBase<string>>();

            if (param != null)
            {
                this.SetParam(param, param.DefaultValue, intParamList, stringParamList);
            }
            else 
            {
                // An unknown idName returns without any notification.
                return; // 処理終了
            }
     
            OnDataChanged(intParamList, stringParamList);
        }

        public override ReadOnlyCollection<CheckResult> ParamEndSetting()
        {
            // Always reports one NoError result for the timer sync setting with an empty message
            // list, so ending the setting never fails here.
            CheckResult result = new CheckResult(ErrorID.NoError, SettingID.TimerSync, new List<string>());

            return new ReadOnlyCollection<CheckResult>(new[] { result });
        }

        #endregion

        #region private methods
        private List<ParamBase<int>> CloneIntData(List<ParamBase<int>> originalData)
        {
            //Modelで持っているデータを複製
            if (originalData == null)
            {
                throw new System.ArgumentNullException("originalData");
            }
            List<ParamBase<int>> result = new List<ParamBase<int>>();

            foreach (ParamBase<int> item in originalData)
            {
                // Only the timer sync method parameter is copied, so other integer parameters are
                // left out of the snapshot and are absent after ParamRollBack.
                if (item.IDName == IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod))
                {
                    var temp = item as SelectableRangeParam;
                    // A new SelectableRangeParam is built and CurrentValue, Enabled and IsError
                    // are copied, so the snapshot keeps the state as it was at snapshot time.
                    var temp1 = new SelectableRangeParam(temp.SettingID, temp.IDName, temp.DefaultValue, temp.SelectableTable);
                    temp1.CurrentValue = temp.CurrentValue;
                    temp1.Enabled = temp.Enabled;
                    temp1.IsError = temp.IsError;
                    result.Add(temp1);
                }
            }

            return result;
        }
        #endregion
    }
}
