/*
 * Two creators build the comparison summary control for function-block files and for function
 * files. Each creator's Create returns a new ProgramFbFunFileSummaryControl that holds the
 * matching project-type constant. The control's abstraction later reads that constant to pick the
 * icon shown for the summary. Both creators report the same version numbers through their
 * read-only properties, which return the protected fields.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile
{
    /// <summary>
    /// Creator whose controls are tagged with the FbFile project type.
    /// </summary>
    internal class FbFileCreator : IControlCreator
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
        /// <summary>
        /// Each call returns a new control. The FbFile constant passed here is what
        /// ProgramFbFunFileSummaryAbstraction.Icon reads to choose the FBFile resource.
        /// </summary>
        public virtual Mileria.GXW3.Controller.Comparison.Managed.Creators.IBaseControl Create()
        {
            return new ProgramFbFunFileSummaryControl<ProgramFbFunFileSummaryAbstraction>(ProjectInfo.Project.Types.FbFile);
        }
        #endregion

        #region Member variables
        protected Version _instVersion = new Version(1, 0, 100, 0);
        /// <summary>
        /// Both application-version bounds use -1 in every component.
        /// </summary>
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        #endregion
    }

    /// <summary>
    /// Differs from FbFileCreator only in the project-type constant that Create passes to the
    /// control.
    /// </summary>
    internal class FunFileCreator : IControlCreator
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
            // The FunFile constant makes the abstraction pick the FUNFile icon.
            return new ProgramFbFunFileSummaryControl<ProgramFbFunFileSummaryAbstraction>(ProjectInfo.Project.Types.FunFile);
        }
        #endregion

        #region Member variables
        protected Version _instVersion = new Version(1, 0, 100, 0);
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        #endregion
    }
}
