using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    /// <summary>
    /// The step run on each ladder body that uses a renamed or updated POU, before its blocks are
    /// re-serialized (FbRenameEventPreSerialize, FunRenamingEventPreSerialize, ...).
    /// </summary>
    internal delegate void PrePouBlockProc(IElement element, SignalArgs args, ILdBody ldBody, PlatformAdapter adapter, PouCompositeGrid grid);
}
