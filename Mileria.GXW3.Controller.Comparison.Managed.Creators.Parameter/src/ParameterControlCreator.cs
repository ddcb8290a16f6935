/*
 * Creates the parameter comparison frame: Create builds a new ParameterControl over
 * ListPresentation and ParameterAbstraction, and the version properties return fixed values.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter
{
    /// <summary>
    /// パラメータ比較結果フレームのIControlCreatorの実装
    /// </summary>
    class ParameterControlCreator : IControlCreator
    {
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>
        /// The minimum and maximum application versions both have -1 in every component and are
        /// returned as set.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        #region IVersionableの実装

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        #endregion

        #region IControlCreatorの実装

        public virtual IBaseControl Create()
        {
            // Each call returns a new control, which is not filled until InitialUpdate runs.
            return new ParameterControl<ListPresentation,ParameterAbstraction>();
        }
        #endregion
    }
}
