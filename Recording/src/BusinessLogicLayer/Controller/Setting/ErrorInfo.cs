/*
 * Holds an error code together with the setting numbers it concerns; neither property can be
 * reassigned after construction.
 */
using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.Controller.Setting
{
    /// <summary>現在のエラー情報を管理するクラスです。</summary>
    public class ErrorInfo
    {
        /// <summary>エラーコード</summary>
        public int ErrorCode { get; private set; }

        /// <summary>エラーに関する設定の設定No.群</summary>
        public List<int> TargetSettingNoList { get; private set; }

        /// <summary>エラーコードと該当設定番号群を指定して、このクラスのインスタンスを初期化します。</summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="targetSettingNoList">エラーコードに該当する設定番号群</param>
        public ErrorInfo(int errorCode, List<int> targetSettingNoList)
        {
            this.ErrorCode = errorCode;

            // The list is copied, so later changes to the caller's list do not show here; a null
            // argument makes the List constructor throw ArgumentNullException.
            this.TargetSettingNoList = new List<int>(targetSettingNoList);
        }
    }
}
