/*
 * Registers as a service that builds the parameter comparison list control, pairing the base list
 * presentation with MotionParameterDataAbstraction. It also reports its own version and the app
 * version range it declares.
 */
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

using Mileria.GXW3.Controller.Comparison.Managed.Creators;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    class MotionParameterDataControlCreator : IControlCreator, IService
    {
        /// <summary>
        /// Returned unchanged by InstanceVersion.
        /// </summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);

        protected Version _minAppVersion = new Version(-1, -1, -1, -1);

        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

        /// <summary>
        /// 自身のバージョン情報
        /// </summary>
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        /// <summary>
        /// バージョン適合範囲の最小バージョン（主要部）
        /// </summary>
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        /// <summary>
        /// バージョン適合範囲の最大バージョン（主要部）
        /// </summary>
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }

        /// <summary>
        /// Each call returns a new control; a derived creator can override this to supply other
        /// type arguments.
        /// </summary>
        public virtual IBaseControl Create()
        {
            return new MotionParameterDataControl<ListPresentation, MotionParameterDataAbstraction>();
        }
    }
}
