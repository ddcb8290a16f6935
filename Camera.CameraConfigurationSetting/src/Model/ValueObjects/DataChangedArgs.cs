/*
 * An EventArgs that carries the integer and string parameters involved in a data change, each as a
 * read-only view of the list the caller passed in.
 */
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Camera.CameraConfigurationSetting.Model.ValueObjects
{
    /// <summary>
    /// データ変更情報クラス(EventArgs)。
    /// </summary>
    internal class DataChangedArgs : EventArgs
    {
        #region プロパティ

        /// <summary>
        /// 整数値パラメータ情報一覧。
        /// </summary>
        public ReadOnlyCollection<ParamBase<int>> IntergerParamList
        { get; }

        /// <summary>
        /// 文字列パラメータ情報一覧。
        /// </summary>
        public ReadOnlyCollection<ParamBase<string>> StringParamList
        { get; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="intergerParamList">整数値パラメータ情報一覧。</param>
        /// <param name="stringParamList">文字列パラメータ情報一覧。</param>
        public DataChangedArgs(IList<ParamBase<int>> intergerParamList, IList<ParamBase<string>> stringParamList)
        {
            // Both lists are wrapped, not copied. Callers see later edits to the source lists, and
            // the ParamBase objects are shared with them. A null for either list throws
            // ArgumentNullException from ReadOnlyCollection.
            this.IntergerParamList = new ReadOnlyCollection<ParamBase<int>>(intergerParamList);
            this.StringParamList = new ReadOnlyCollection<ParamBase<string>>(stringParamList);
        }

        #endregion
    }
}
