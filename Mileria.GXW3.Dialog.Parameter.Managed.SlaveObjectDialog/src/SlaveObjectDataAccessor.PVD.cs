using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.Product.PVD;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public partial class SlaveObjectDataAccessor
    {
        /// <summary>
        /// Prepares the parameter definition parser of the plug-in that owns the dialog's tree item
        /// (m_ulElementId), for the project's PC type and the user's culture, and keeps its accessor.
        /// </summary>
        /// <returns>true when the accessor is ready</returns>
        public bool CreatePVDAccessor()
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ITreeViewItem item = entityProvider.FindElement(m_ulElementId) as ITreeViewItem;
                if (item == null)
                {
                    return false;
                }
                m_szPluginName = item.GetPluginName();

                IRoot root = entityProvider.FindRoot(RootName.Product);
                IPVDHelper pvdHelper = root == null ? null : root.FindFirstDescendant(Entity.Managed.Base.Product.Types.PVDHelper) as IPVDHelper;
                if (pvdHelper == null)
                {
                    return false;
                }
                IRoot rootProj = entityProvider.FindRoot(Entity.Managed.Base.ProjectInfo.Project.RootName.Project);
                var project = rootProj == null ? null : rootProj.FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Entity.Managed.Base.ProjectInfo.Project.IProject;
                if (project == null)
                {
                    return false;
                }
                IRoot rootUser = entityProvider.FindRoot(Entity.Managed.Base.User.RootName.User);
                var culture = rootUser == null ? null : rootUser.FindFirstDescendant(Entity.Managed.Base.User.Types.CultureInfo) as Entity.Managed.Base.User.ICultureInfo;
                if (culture == null)
                {
                    return false;
                }

                IPVDAccessor accessor;
                Result result = pvdHelper.PrepareParserMustRelease(m_szPluginName, project.PCType, Window_Type.TREE_WINDOW, culture.GetCultureName(), out accessor, rootProj.RootName);
                if (result != Result.Result_Error_Success || accessor == null)
                {
                    return false;
                }
                m_pvdAccessor = accessor;
                return true;
            }
        }
    }
}
