/*
 * Creates the summary control for program-file comparisons. It passes the ProgramFile project
 * type, which the control's abstraction uses to choose the program-file icon. Its version
 * properties return the same values as the FbFile and FunFile creators.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile
{
    /// <summary>
    /// Creator whose controls are tagged with the ProgramFile project type.
    /// </summary>
    internal class ProgramFileCreator : IControlCreator
    {
        #region IVersionable Member
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }
        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }
        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion

        #region IControlCreator Member
        public virtual Mileria.GXW3.Controller.Comparison.Managed.Creators.IBaseControl Create()
        {
            // Each call builds a new control. The ProgramFile constant leads the abstraction's
            // Icon getter to the ProgramFile resource.
            return new ProgramFbFunFileSummaryControl<ProgramFbFunFileSummaryAbstraction>(ProjectInfo.Project.Types.ProgramFile);
        }
        #endregion

        #region Member variables
        /// <summary>
        /// These version fields match those of the function-block and function-file creators.
        /// </summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        #endregion

    }
}
