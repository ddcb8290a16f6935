/*
 * Declares what a controller can ask a form view to do: close and activation requests, paired menu
 * queries and actions, message and progress display, row data exchange, option and grid property
 * updates, button state flags and cross-controller update hooks. Menu operations come in pairs, a
 * bool Can query and a void action, so a caller can test the query before it runs the matching
 * action. Several requests share their parameters with Proc methods on IGridAccessor, among them
 * pre-close, activation, both option updates and the type-select dialog.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface IFormViewAccessor
    {
        void RequestPreCloseWindow();

        void RequestActive(bool bActive);

        /// <summary>
        /// Both dictionaries map a string key to a pair of strings, the same type as TagDataType
        /// and UserTagDataType on ITagFbInfoController.
        /// </summary>
        void RequestShowTypeSelectDialog(Dictionary<string, System.Tuple<string, string>> tagDataTypeDic, Dictionary<string, System.Tuple<string, string>> userTagDataTypeDic);

        void RequestHideApplicationSettingButton();

        #region Menu

        bool RequestCanUndo();

        void RequestUndo();

        bool RequestCanRedo();

        void RequestRedo();

        bool RequestCanCut();

        void RequestCut();

        bool RequestCanCopy();

        void RequestCopy();

        bool RequestCanPaste();

        void RequestPaste();

        bool RequestCanClear();

        void RequestClear();

        bool RequestCanSelectAllLine();

        void RequestSelectAllLine();

        bool RequestCanAddBeforeLine();

        void RequestAddBeforeLine();

        bool RequestCanAddAfterLine();

        void RequestAddAfterLine();

        bool RequestCanDeleteLine();

        void RequestDeleteLine();

        /// <summary>
        /// Returns a MessageBoxStatus, and RequestShowCheckResult returns the same enum type for a
        /// check result model.
        /// </summary>
        TagFbResultModel.MessageBoxStatus RequestShowMessage(TagFbResultModel result);

        TagFbResultModel.MessageBoxStatus RequestShowCheckResult(TagFbCheckResultModel result);

        void RequestBeginProgress(string message);

        void RequestEndProgress();

        void RequestUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList);

        void RequestTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// Returns bool and pairs with RequestGetCurrentRowData, which returns the current row as a
        /// TagFbExtendRowModel.
        /// </summary>
        bool RequestIsValidCurrentRow();

        TagFbExtendRowModel RequestGetCurrentRowData();

        void RequestUpdateMaxTagFB(int optionValue);

        void RequestUpdateHeadPointFileRegisterZR(int optionValue);

        /// <summary>
        /// FB定義一覧の領域表示情報を更新する
        /// </summary>
        /// <param name="gridPropertyModel">FB定義一覧の領域表示情報</param>
        void RequestUpdateTagFbGridProperty(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel gridPropertyModel);

        void RequestApplySuccess();

        void RequestUpdateRowsAndButton();

        /// <summary>
        /// Each button status call takes one bool, and no getter is declared, so the interface only
        /// pushes state.
        /// </summary>
        void RequestMaxTagButtonStatus(bool status);

        void RequestCheckButtonStatus(bool status);

        void RequestApplyButtonStatus(bool status);

        void RequestApplicationSettingButtonStatus(bool status);

        #region コントローラ間の調整処理

        /// <summary>
        /// コントローラ間の調整処理 (TagFbGlobalLabelの更新)
        /// </summary>
        void RequestUpdateTagFbGlobalLabel();

        /// <summary>
        /// コントローラ間の調整処理 (TagFbStructureの更新)
        /// </summary>
        void RequestUpdateTagFbStructure();

        /// <summary>
        /// コントローラ間の調整処理 (TagFbFunctionBlockの更新)
        /// </summary>
        void RequestUpdateTagFbFunctionBlock();

        #endregion

        #endregion Menu
    }
}
