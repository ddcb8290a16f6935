/*
 * Wraps a native checker service behind managed interfaces and forwards version queries, the
 * emptiness check and an IntelliOne unit check to it. The native handle is attached through
 * SetNativeService. The check call is serialized on the proxy, traced, and turns framework-module
 * service errors with codes 0 to 5 into plain exceptions with a short message.
 */
namespace Mileria.GXW3.Controller.Checker.Managed 
{ 
    using Mileria.GXW3.ServiceBus.Managed; 
    using System; 
    using System.Collections.Generic; 
    using System.Data; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.ExceptionServices; 
    using System.Runtime.InteropServices; 
 
    
    public partial class CheckerControllerProxy : ICheckerController, IServiceProxy, System.IDisposable 
    { 
        
        /// <summary>
        /// The public members delegate to this wrapper, and Dispose disposes it.
        /// </summary>
        private readonly NativeCheckerService _native; 
 
        
        private void BeforeInvoke() 
        { 
        } 
 
        
        public virtual void SetNativeService(nint impl) 
        { 
			// The members below rely on the handle the wrapper receives through Assign.
			this._native.Assign(impl); 
        } 
 
        
        [return: MarshalAs(UnmanagedType.U1)] 
        public virtual bool IsEmpty() 
        { 
			return this._native.IsEmpty(); 
        } 
 
        
        /// <summary>
        /// Version reads go straight to the wrapper without taking the lock used by the check call.
        /// </summary>
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion 
        { 
			get 
			{ 
				return this._native.InstanceVersion; 
			} 
        } 
 
        
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion 
        { 
			get 
			{ 
				return this._native.MinAppVersion; 
			} 
        } 
 
        
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion 
        { 
			get 
			{ 
				return this._native.MaxAppVersion; 
			} 
        } 
 
        
        public virtual void CheckIntelliOneUnitForIQ(ulong ullElementId, string szProfilePath, List<ST_INTELLIPARAM_CHECK> stTargetParam, out Mileria.GXW3.Controller.Checker.Managed.CheckResults resOut) 
        { 
			string className = "Mileria.GXW3.Controller.Checker.Managed.Managed.CheckerController"; 
			string methodName = "CheckIntelliOneUnitForIQ(System.UInt64 , System.String , System.Collections.Generic.List`1[[Mileria.GXW3.Controller.Checker.Managed.ST_INTELLIPARAM_CHECK, Mileria.GXW3.Controller.Checker.Managed.Managed, Version=1.0.8831.17173, Culture=neutral, PublicKeyToken=null]] , Mileria.GXW3.Controller.Checker.Managed.CheckResults&)"; 
			object @lock = this; 
			// Concurrent checks through one proxy run one at a time; the finally releases the lock
			// even when the call or error mapping throws.
			global::System.Threading.Monitor.Enter((object)@lock); 
			try 
			{ 
				CallTrace.Begin(this, className, methodName).AddStackPoint(className + ".cpp", 53); 
				try 
				{ 
					this.BeforeInvoke(); 
					this._native.CheckIntelliOneUnitForIQ(ullElementId, ByteUtil.StringToByteArray(szProfilePath), stTargetParam, out resOut); 
				} 
				catch (ServiceException value) 
				{ 
					// ServiceExceptions from other modules skip the remapping and are rethrown
					// unchanged.
					if (value.ErrorModuleID == App.GetFrameworkErrorModuleID()) 
					{ 
						switch (value.ErrorCode) 
						{ 
						case 0u: 
							throw new global::System.Exception(this.GetExceptionErrorMessage((int)value.ErrorCode)); 
						case 1u: 
							throw new global::System.Exception(this.GetExceptionErrorMessage((int)value.ErrorCode)); 
						// For example, code 4 becomes an Exception with message "EntityException",
						// and code 0 gets "UnknownException". Code 6 has no case here, so it is
						// rethrown below with its own type.
						case 2u: 
						case 3u: 
						case 4u: 
						case 5u: 
							throw new global::System.Exception(this.GetExceptionErrorMessage((int)value.ErrorCode)); 
						} 
					} 
					throw; 
				} 
			} 
			finally 
			{ 
				global::System.Threading.Monitor.Exit((object)@lock); 
			} 
        } 
 
        
        protected string GetExceptionErrorMessage(int code) 
        { 
			// Any code outside 1 to 6 yields "UnknownException".
			switch (code) 
			{ 
			default: 
				return "UnknownException"; 
			case 1: 
				return "Failed Process"; 
			case 2: 
				return "std::bad_alloc"; 
			case 3: 
				return "StructuredException"; 
			case 4: 
				return "EntityException"; 
			case 5: 
				return "StdException"; 
			case 6: 
				return "ArgumentError"; 
			} 
        } 
 
        
        [HandleProcessCorruptedStateExceptions] 
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
        { 
			// With disposing false nothing is released.
			if (disposing) 
			{ 
				try 
				{ 
				} 
				finally 
				{ 
					((System.IDisposable)this._native).Dispose(); 
				} 
			} 
        } 
 
        
        public void Dispose() 
        { 
			this.Dispose(true); 
			System.GC.SuppressFinalize((object)this); 
        } 
    } 
} 
