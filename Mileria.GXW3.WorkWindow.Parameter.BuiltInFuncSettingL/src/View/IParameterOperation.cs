/*
 * Contracts between the setting screens and their controllers. IParameterOperation covers one
 * dialog: per-parameter get, set and change requests plus the dialog's button actions.
 * IParameterOperationMain adds bulk initialisation, full listing and function error queries for
 * the main screen. CounterSettingCntr and PosiSettingCntr implement the first and MainCntr the
 * second, all by forwarding to IParam. InitOnShowDialog runs before a dialog is shown, and
 * ProcEndSettingButton follows a successful check.
 */
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// パラメータ設定画面UIからのパラメータ変更を行うコントロール機能を提供するインタフェース
    /// </summary>
    public interface IParameterOperation
    {
        /// <summary>
        /// パラメータ変更通知ハンドラ
        /// </summary>
        event System.EventHandler<ParamChangedArgs> ParamChanged;

        /// <summary>
        /// NoError means no error; the controllers return the model's ErrorID unchanged.
        /// </summary>
        ErrorID ParamChangeRequest(string targetIDName, int value);
        void SetParam(string targetIDName, int value);
        ParamBase GetParam(string targetIDName);

        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;デフォルト値&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        void ProcDefaultButton();

        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;設定完了&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        CheckResultData ProcCheckButton();

        /// <summary>
        /// スペシャルツールダイアログ画面の設定完了ボタンが押下され、チェックも正常終了した場合に呼ばれる
        /// </summary>
        CheckResultData ProcEndSettingButton();

        /// <summary>
        /// スペシャルツールダイアログ画面の&lt;キャンセル&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        void ProcCancelButton();
        
        /// <summary>
        /// スペシャルツールダイアログを表示する直前に呼ばれる
        /// </summary>
        void InitOnShowDialog();
    }

    /// <summary>
    /// パラメータ設定画面UIからのパラメータ変更を行うコントロール機能を提供するインタフェース + 結合シーンについで、全パラメータを参照を行うコントロール機能を提供するインタフェース。
    /// </summary>
    public interface IParameterOperationMain : IParameterOperation
    {
        /// <summary>
        /// WebParameterControlInterfaceで初期化する時用IF
        /// </summary>
        /// <param name="allParamDic">本体全てパラメータ集合dictionary</param>
        /// <returns>本体から受け取ったパラメータ個数オーバの場合変更したパラメータ名称のList, それ以外は空を返す</returns>
        System.Collections.ObjectModel.ReadOnlyCollection<string> SetAllParamInit(System.Collections.Generic.Dictionary<string, int> allParamDic);

        /// <summary>
        /// Returned read-only, so callers cannot add or remove entries through it.
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyCollection<ParamBase> GetAllParam();

        /// <summary>
        /// ファンクションでエラーが出る場合を返す
        /// </summary>
        /// <param name="targetFunc">対象ファンクション</param>
        /// <returns>trueはエラーか、falseはエラーなし</returns>
        bool GetFuncError(string targetFunc);
    }
}
