/*
 * Declares one read-only bool property, and implementers provide only its getter.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface ITagFbStructureController
    {
        #region TagFbStructureエレメントに対応するエレメント操作

        bool IsExecSupportDeletedTagFbStructure { get; }

        #endregion TagFbStructureエレメントに対応するエレメント操作
    }
}
