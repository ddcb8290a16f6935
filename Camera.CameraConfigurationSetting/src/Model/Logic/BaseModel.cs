/*
 * Declares the abstract contract for a named-parameter model that derived classes implement:
 * reading, changing, resetting, snapshotting and rolling back parameters, plus a two-step change
 * flow of SetParam then ParamEndSetting. The class's only concrete behaviour is change
 * notification. The protected OnDataChanged overload wraps lists of changed integer and string
 * parameters in DataChangedArgs and raises DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.ValueObjects;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// Holds no parameter state itself, so derived classes own all storage, snapshot data and
    /// validation.
    /// </summary>
    internal abstract class BaseModel
    {
        /// <summary>
        /// Raised only from the protected OnDataChanged overload below, so derived classes must
        /// call it for subscribers to hear of changes.
        /// </summary>
        public event EventHandler<DataChangedArgs> DataChanged;

        /// <summary>
        /// 指定したパラメータを有効な値に変更します
        /// </summary>
        public abstract ErrorID ParamChangedRequest<T>(string idName, T targetValue);

        /// <summary>
        /// 指定したパラメータを返します
        /// </summary>
        public abstract ParamBase<T> GetParam<T>(string idName);

        /// <summary>
        /// 指定したパラメータを初期化します。
        /// </summary>
        public abstract void ParamDefault(string idName);

        /// <summary>
        /// 全てのパラメータを初期化します。
        /// </summary>
        public abstract void ParamDefault();

        /// <summary>
        /// 各パラメータを取得して記録する
        /// </summary>
        public abstract void DataSnapShotRequest();

        /// <summary>
        /// 記録したデータでパラメータを記録時の状態に復元します。
        /// </summary>
        public abstract void ParamRollBack();

        /// <summary>
        /// 指定パラメータ値を設定する
        /// </summary>
        /// <remarks>
        /// 一部のパラメータは設定値の確認作業が必要となるため、設定可能なパラメータ一覧を引数で
        /// 受け入れる (変更パラメータリストのみ受け入れ、設定処理の呼び出しは ParamEndSetting() で行う)
        /// </remarks>
        public abstract void SetParam<T>(ParamBase<T> param,
                              T targerValue,
                              List<ParamBase<int>> changedIntergerParamList,
                              List<ParamBase<string>> changedStringParamList);

        /// <summary>
        /// パラメータの一覧確認を要求し、設定可能な値を返します。
        /// </summary>
        public abstract ReadOnlyCollection<CheckResult> ParamEndSetting();

        /// <summary>
        /// 基本ロジックが参照する値を変更します
        /// </summary>
        public abstract void OnDataChanged();

        /// <summary>
        /// データの変更を通知
        /// </summary>
        protected virtual void OnDataChanged(List<ParamBase<int>> intergerParamList,
                                             List<ParamBase<string>> stringParamList)
        {
            DataChangedArgs e = new DataChangedArgs(intergerParamList, stringParamList);
            // The null-conditional call skips raising when no handler is attached, so derived
            // classes need no subscriber check.
            DataChanged?.Invoke(this, e);
        }
    }
}
