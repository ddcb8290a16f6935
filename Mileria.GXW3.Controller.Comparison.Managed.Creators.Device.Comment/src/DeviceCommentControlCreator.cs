/*
 * Declares a control creator that reports its own version and the range of application versions it
 * accepts, and whose Create method yields no control unless a derived class overrides it. The
 * three versions sit in protected fields set by initializers, so subclasses can replace them, and
 * the public properties hand back those fields directly.
 */
using System;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Comment
{
    /// <summary>
    /// 名称 : DeviceCommentControlCreator クラス
    /// </summary>
    internal class DeviceCommentControlCreator : IControlCreator, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {

        #region バージョン情報管理

        /// <summary>
        /// インスタンス自身のバージョン情報
        /// </summary>
        /// <remarks>
        /// リリース毎に、最低 Build 番号 ＋１ の更新を行う事
        /// </remarks>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);                               // 1.0.100.0

        /// <summary>
        /// インスタンス自身のバージョン情報を取得
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            // Returns the field's current object, so a subclass that reassigns the field changes
            // what callers see.
            get { return this._instVersion; }
        }


        /// <summary>
        /// 対応する「アプリケーションのバージョン情報（最小値）」を取得
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// 対応する「アプリケーションのバージョン情報（最小値）」を取得
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }


        /// <summary>
        /// 対応する「アプリケーションのバージョン情報（最大値）」を取得
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// 対応する「アプリケーションのバージョン情報（最大値）」を取得
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion

        /// <summary>
        /// Field initializers have already set all three versions before this empty body runs.
        /// </summary>
        public DeviceCommentControlCreator()
        {

        }

        public virtual IBaseControl Create()
        {
            // Callers must check for null before using the result.
            return null;
        }
    }
}
