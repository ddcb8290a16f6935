// The tab pages' members no file holds: closing the motion setting tools the project's modules
// have open before their data is read over (the user may refuse, which stops the read), and the
// simple motion module's detail button.
using AdvancedDataGridView;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage
    {
        /// <summary>Closes the simple motion setting tools; false at the first module whose tool stays open.</summary>
        protected bool CloseSimpleMotionTool()
        {
            return CloseTools(ProjectTypes.SimpleMotionUnitModule, e => (e as IParameterGenericIoInfo)?.CloseTool())
                && CloseTools(ProjectTypes.SimpleMotionUnitModuleFXV, e => (e as IParameterGenericIoInfo)?.CloseTool());
        }

        /// <summary>Closes the drive/slave management tools; false at the first one that stays open.</summary>
        protected bool CloseDriveSlaveTools()
        {
            return CloseTools(ProjectTypes.DriveSlave, e => (e as IDriveSlave)?.CloseTool());
        }

        /// <summary>Closes the motion unit tools; false at the first one that stays open.</summary>
        protected bool CloseMotionUnitTool()
        {
            return CloseTools(ProjectTypes.MotionUnitModule, e => (e as IMotionUnitModule)?.CloseTool());
        }

        /// <summary>Asks each module of the type to close its tool; a module with no tool has nothing to close.</summary>
        private static bool CloseTools(uint type, System.Func<IElement, bool?> close)
        {
            IElement[] modules = new EntityProvider().FindRoot("Project").FindDescendants(type);
            foreach (IElement module in modules ?? new IElement[0])
            {
                if (false == close(module))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The simple motion module's detail: its data is chosen in the simple motion setting tool,
        /// which the module opens and this suite does not hold (CheckSimpleMotionVersion fails for
        /// it), so there is no detail to choose and result stays 0.
        /// </summary>
        protected void ShowSimpleMotionDetail(TreeGridNode node, out ulong result)
        {
            result = 0;
        }
    }
}
