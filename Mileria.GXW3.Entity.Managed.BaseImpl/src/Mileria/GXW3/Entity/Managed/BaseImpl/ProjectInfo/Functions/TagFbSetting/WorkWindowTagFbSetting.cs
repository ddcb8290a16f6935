/*
 * Gives the tag and function block work window its own internal type, inheriting everything from
 * WorkWindowPass and adding only a constructor that chains to it.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// ワークウィンドウ・印刷プレビューウィンドウ要素
    /// </summary>
    class WorkWindowTagFbSetting : WorkWindowPass, IWorkWindowTagFbSetting
    {
        #region コンストラクタ
        public WorkWindowTagFbSetting() : base() {}
        #endregion // コンストラクタ
    }

}
