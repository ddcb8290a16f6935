/*
 * Supplies the icon for a program, function-block or function-file comparison summary. The first
 * time Icon is read, it copies the project type from the owning summary control. It then maps that
 * type to one of three embedded icon resources. The result is converted to a bitmap once and
 * cached until Dispose releases it.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Standard.Managed.PAC;
using System.Drawing;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile
{
    public class ProgramFbFunFileSummaryAbstraction : SummaryAbstraction, IDisposable
    {
        #region Data Member
        /// <summary>
        /// Set after the first Dispose call, so the cached image is released at most once.
        /// </summary>
        private bool m_disposed;
        private Image m_icon;

        /// <summary>
        /// The disposing argument is not read. The cached bitmap is freed whenever the object has
        /// not yet been disposed.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (m_icon != null)
                {
                    m_icon.Dispose();
                }
                // Clearing the field means a later Icon read would build a fresh bitmap.
                m_icon = null;
            }
            m_disposed = true;
        }

        #endregion

        /// <summary>
        /// Zero means the type has not yet been copied from the control.
        /// </summary>
        protected uint m_ProjectType = 0;

        public Image Icon
        {
            get
            {
                // If for any reason this has not been initialized, initialize it.
                if (m_ProjectType == 0)
                {
                    // Control is expected to be the generic summary control created by the
                    // creators. Its ProjectType is the value passed to its constructor.
                    ProgramFbFunFileSummaryControl<ProgramFbFunFileSummaryAbstraction> control = Control as ProgramFbFunFileSummaryControl<ProgramFbFunFileSummaryAbstraction>;
                    m_ProjectType = control.ProjectType;
                }

                if (m_icon == null)
                {
                    System.Drawing.Icon icon = null;

                    // Each constant selects one resource: ProgramFile, FBFile or FUNFile.
                    if (ProjectInfo.Project.Types.ProgramFile == m_ProjectType)
                    {
                        icon = Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.Properties.Resources.ProgramFile;
                    }
                    else if (ProjectInfo.Project.Types.FbFile == m_ProjectType)
                    {
                        icon = Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.Properties.Resources.FBFile;
                    }
                    else if (ProjectInfo.Project.Types.FunFile == m_ProjectType)
                    {
                        icon = Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.Properties.Resources.FUNFile;
                    }

                    // Only the bitmap copy is kept, so the Icon resource object is disposed right
                    // after conversion. Later reads return the cached bitmap.
                    m_icon = icon.ToBitmap();
                    icon.Dispose();
                }
                return m_icon;
            }
        }

        /// <summary>
        /// An empty override, so result titles are left unchanged.
        /// </summary>
        public override void ChangeResultTitle(IBaseResult e)
        {
        }
    }
}
