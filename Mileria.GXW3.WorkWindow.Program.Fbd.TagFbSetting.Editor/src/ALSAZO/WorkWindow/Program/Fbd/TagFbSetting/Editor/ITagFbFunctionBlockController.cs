/*
 * Declares one read-only bool property that an implementing controller supplies, with no methods
 * or setters.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface ITagFbFunctionBlockController
    {
        #region TagFbFunctionBlockエレメントに対応するエレメント操作

        bool IsExecSupportChangeTagFbFunctionBlock { get; }

        #endregion TagFbFunctionBlockエレメントに対応するエレメント操作
    }
}
