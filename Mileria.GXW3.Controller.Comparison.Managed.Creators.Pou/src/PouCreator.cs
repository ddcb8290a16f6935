/*
 * Two service-bus creators that each build a fresh POU comparison control, one for FBD and one for
 * ST programs. They differ only in the language type passed to the PouControl constructor, and
 * that type decides which icon the control's abstraction shows. Both report the same instance
 * version and identical minimum and maximum application versions.
 */
using System;

using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou
{
    internal class PouCreatorFbd : Mileria.GXW3.Controller.Comparison.Managed.Creators.IControlCreator, ServiceBus.Managed.IService, AppEnvironment.Managed.IVersionable
    {
        protected AppEnvironment.Managed.Version _instVersion = new AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected AppEnvironment.Managed.Version _minAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected AppEnvironment.Managed.Version _maxAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        public AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// Returns a new control on each call, and FBD here maps to the function-block icon in
        /// PouAbstraction.
        /// </summary>
        public virtual IBaseControl Create()
        {
            return new PouControl<PouAbstraction>(Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.FBD);
        }
    }

    internal class PouCreatorST : Mileria.GXW3.Controller.Comparison.Managed.Creators.IControlCreator, ServiceBus.Managed.IService, AppEnvironment.Managed.IVersionable
    {
        protected AppEnvironment.Managed.Version _instVersion = new AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected AppEnvironment.Managed.Version _minAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected AppEnvironment.Managed.Version _maxAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        public AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// Same as the FBD creator except for the ST language type, the only value that selects the
        /// structured-text icon.
        /// </summary>
        public virtual IBaseControl Create()
        {
            return new PouControl<PouAbstraction>(Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.ST);
        }
    }
}
