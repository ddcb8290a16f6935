/*
 * Registers as a service that creates the SFC summary comparison control, pairing
 * SfcSummaryControl with SfcSummaryAbstraction. It also reports its own version and application
 * version bounds through IVersionable.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary
{
    class SfcSummaryCreator :
        IControlCreator,
        IService,
        IVersionable
    {
        protected Version _instVersion    = new Version( 1, 0, 100, 0 );  // このClassのバージョン
        /// <summary>
        /// Both application bounds are set to all -1 components and are returned unchanged by the
        /// properties below.
        /// </summary>
        protected Version _minAppVersion  = new Version( -1, -1, -1, -1); // 必要最低限のアプリケーションバージョン
        protected Version _maxAppVersion  = new Version( -1, -1, -1, -1); // 必要最高位のアプリケーションバージョン

        #region implements IVersionable

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion

        #region implements IControlCreator

        public virtual IBaseControl Create()
        {
            // Each call returns a new control instance typed with SfcSummaryAbstraction, which
            // meets the control's new() constraint.
            return new SfcSummaryControl<SfcSummaryAbstraction>();
        }
        #endregion
    }
}
