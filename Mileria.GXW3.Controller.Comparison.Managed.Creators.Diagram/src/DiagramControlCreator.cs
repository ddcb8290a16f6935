/*
 * Provides the common base for diagram comparison control creators: a subclass supplies Create,
 * which builds the IBaseControl, and inherits the version information that the three get-only
 * properties read. Each property only returns a field initialized here and is not virtual, so a
 * subclass changes a version by assigning that field, for example in its constructor.
 */
using System;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    public abstract class DiagramControlCreator : IControlCreator, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Each concrete creator decides which control it returns; the base class adds no steps
        /// before or after this call.
        /// </summary>
        public abstract IBaseControl Create();

        #region IVersionable メンバ

        // インスタンスバージョン
        public Mileria.GXW3.AppEnvironment.Managed.Version _instVersion
            = new Mileria.GXW3.AppEnvironment.Managed.Version(1,0,100,0);

        /// <summary>
        /// インスタンスバージョン。
        /// 必ず定義し直しすること。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        // この機能が動作し得るための最低限のアプリケーションバージョン
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion
            = new Mileria.GXW3.AppEnvironment.Managed.Version(-1,-1,-1,-1);

        /// <summary>
        /// 最低アプリケーションバージョン。
        /// 制限がある場合は定義し直しすること。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            // Both application limits start as Version(-1,-1,-1,-1) and keep that value unless a
            // subclass assigns the protected field.
            get { return _minAppVersion; }
        }

        // この機能の接続拡張が動作し得るための最高アプリケーションバージョン
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion
            = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// 最高アプリケーションバージョン。
        /// 制限がある場合は定義し直しすること。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        #endregion
    }
}
