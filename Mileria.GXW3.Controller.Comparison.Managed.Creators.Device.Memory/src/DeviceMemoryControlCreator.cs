/*
 * Supplies the device-memory comparison list control through IControlCreator and reports fixed
 * version values for IVersionable. Create builds a DeviceMemoryControl with ListPresentation and
 * DeviceMemoryAbstraction.
 */
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory { 
    using System.Windows.Forms; 
    using Mileria.GXW3.ServiceBus.Managed; 
    using Mileria.GXW3.AppEnvironment.Managed; 
 
    /// <summary>デバイスメモリ比較結果一覧のコントロール生成クラス</summary> 
    class DeviceMemoryControlCreator : IControlCreator { 

        /// <summary>コンストラクタ</summary> 
        public DeviceMemoryControlCreator() { } 

        /// <summary>IVersionableの実装(実装バージョン)</summary> 
        public Version InstanceVersion { get { return _instVersion; } } 

        /// <summary>IVersionableの実装(最小アプリケーションバージョン)</summary> 
        public Version MinAppVersion { get { return _minAppVersion; } } 

        /// <summary>IVersionableの実装(最大アプリケーションバージョン)</summary> 
        public Version MaxAppVersion { get { return _maxAppVersion; } } 

        ///<summary>デバイスメモリ比較結果コントロールを生成する</summary> 
        ///<returns>コントロールの実体</returns>
        public virtual IBaseControl Create() { 
            // Each call returns a new control instance, so callers do not share a control.
            return new DeviceMemoryControl<ListPresentation, DeviceMemoryAbstraction>(); 
        } 

        /// <summary>実装バージョン情報</summary> 
        protected Version _instVersion        = new Version( 1,  0, 100, 0); 

        /// <summary>最小アプリケーションバージョン情報</summary> 
        protected Version _minAppVersion    = new Version(-1, -1,  -1, -1); 

        /// <summary>最大アプリケーションバージョン情報</summary> 
        protected Version _maxAppVersion    = new Version(-1, -1,  -1, -1); 
    } 
} 
