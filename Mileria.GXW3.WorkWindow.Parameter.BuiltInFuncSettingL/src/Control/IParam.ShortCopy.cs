/*
 * Contract the controllers forward to. Each controller subscribes to ParamChanged when it is
 * constructed. For the dialog-level methods, the controllers pass as target either a name built by
 * ParamIDUtil.GetFunc or the literal "ALL".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control
{
    /// <summary>
    /// Listコントローラとパラメータコントローラの内部インタフェース
    /// </summary>
    public interface IParam
    {
        /// <summary>
        /// パラメータが変更された場合に呼ばれるイベント
        /// </summary>
        event EventHandler<ParamChangedArgs> ParamChanged;

        /// <summary>
        /// Its ErrorID reaches the view unchanged through each controller's ParamChangeRequest.
        /// </summary>
        ErrorID ParamChangeRequest(string targetIDName, int value);

        void SetParam(string targetIDName, int value);

        /// <summary>
        /// MainCntr.SetAllParamInit hands this collection to its caller as is.
        /// </summary>
        ReadOnlyCollection<string> SetAllParamInit(Dictionary<string, int> allParamDic);

        ParamBase GetParam(string targetIDName);

        /// <summary>
        /// MainCntr.GetAllParam calls this with no catch around it.
        /// </summary>
        ReadOnlyCollection<ParamBase> GetAllParam();

        /// <summary>
        /// The target is whatever the caller passes to MainCntr.GetFuncError; no controller builds
        /// it.
        /// </summary>
        bool GetFuncError(string targetFunc);
        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;デフォルト値&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        /// <param name="target">スペシャルツールダイアログ画面の名称</param>
        void ParamDefault(string target);

        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;設定完了&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        /// <param name="target">スペシャルツールダイアログ画面の名称</param>
        CheckResultData ParamCheck(string target);

        /// <summary>
        /// スペシャルツールダイアログ画面の設定完了ボタンが押下され、チェックも正常終了した場合に呼ばれる
        /// </summary>
        /// <param name="target">スペシャルツールダイアログ画面の名称</param>
        void ParamEndSetting(string target);

        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;キャンセル&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        /// <param name="target">スペシャルツールダイアログ画面の名称</param>
        void ParamCancel(string target);
        /// <summary>
        /// スペシャルツールダイアログを表示する直前に呼ばれる
        /// </summary>
        /// <param name="target">スペシャルツールダイアログ画面の名称</param>
        void DataSnapShotRequest(string target);
    }
}
