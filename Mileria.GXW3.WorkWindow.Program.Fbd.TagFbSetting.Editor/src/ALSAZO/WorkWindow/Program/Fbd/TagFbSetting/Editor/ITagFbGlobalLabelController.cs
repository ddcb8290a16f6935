/*
 * Declares a read-only view of a global label controller: an existence flag, a ulong id, the
 * IGlobalLabel element, a support flag, and a lookup that takes a name string and returns bool.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface ITagFbGlobalLabelController
    {
        #region TagFbGlobalLabelエレメントに対応するエレメント操作

        bool IsExistTagFbGlobalLabel { get; }

        ulong Id { get; }

        IGlobalLabel LabelElement { get; }

        bool IsExecSupportDeletedTagFbGlobalLabel { get; }

        #region TagFbGlobalLabelエレメント関連

        bool IsExistsLabelInGlobalLabel(string applyName);

        #endregion TagFbGlobalLabelエレメント関連

        #endregion TagFbGlobalLabelエレメントに対応するエレメント操作
    }
}
