using System;
using s = System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for the StepInfo controller
/// </summary>

namespace Mileria.GXW3.Controller.Converter.Managed.StepInfo
{
/// <summary>
/// Proxy for StepInfoController
/// </summary>
public partial class StepInfoControllerProxy : GXW3.Controller.Converter.Managed.StepInfo.IStepInfoController, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable
{
    private readonly Mileria.GXW3.ServiceBus.Managed.NativeStepInfoService _nativeStepInfo;

    /// <summary>
    /// Assigns the native service implementation
    /// </summary>
    /// <param name="impl">Pointer to the native service</param>
    public virtual void SetNativeService(System.IntPtr impl)
    {
        // Every query below delegates to this native service, so it must be assigned before any of
        // them is called.
        this._nativeStepInfo.Assign(impl);
    }

    #region StepInfo Methods
    
    /// <summary>
    /// Check whether the StepInfo is empty or not
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1) ]
    public virtual System.Boolean IsEmpty(
        )
    {
		return this._nativeStepInfo.IsEmpty(
		);

    }
	
    #endregion StepInfo Methods

    #region Public

    /// <summary>
    /// Gets the StepInfo version
    /// </summary>
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
    {
        get{
			// Read from the native service on every access; the value is not cached.
			Mileria.GXW3.AppEnvironment.Managed.Version result = this._nativeStepInfo.InstanceVersion;
			return result;
        }
    }
    
    #endregion Public
    #region Methods

    /// <summary>
    /// Gets the minimum application version
    /// </summary>
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
    {
        get{
			Mileria.GXW3.AppEnvironment.Managed.Version result = this._nativeStepInfo.MinAppVersion;
			return result;
        }
    }

    /// <summary>
    /// Gets the maximum application version
    /// </summary>
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
    {
        get{
			Mileria.GXW3.AppEnvironment.Managed.Version result = this._nativeStepInfo.MaxAppVersion;
			return result;
        }
    }

    /// <summary>
    /// Get the MIL step size for graphical grid
    /// </summary>
    public virtual void GetMilStepSize(
        System.UInt64 pouId,
        System.UInt64 bodyId,
        GXW3.Domain.Managed.Lang.GuidId guidBlockID,
        GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid,
        GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation gridlocation,
        ref System.Int32 stepSize
        )
    {
        // Passes false for the trailing flag; the result reaches the caller through the ref
        // stepSize.
        GetMilStepSizeEntityNoChange(
            pouId,
            bodyId,
            guidBlockID,
            grid,
            gridlocation,
            ref stepSize,
            false
        );
    }

    /// <summary>
    /// To get source position from Step
    /// </summary>
    /// <param name="pouId">Unique identifier of PoU</param>
    /// <param name="stepNum">StepNum</param>
    /// <param name="sourcePos">SourcePosition calculated</param>
    public virtual void GetSourcePosFromStep(
        System.UInt64 pouId,
        System.Int32 stepNum, 
        ref System.String sourcePos
        )
    {
        // Forwards to the overload with the extra flag, always passing false.
        GetSourcePosFromStep(pouId,stepNum, ref sourcePos, false);
    }

    /// <summary>
    /// The Guid comes back boxed as a ValueType, so callers must unbox it to System.Guid.
    /// </summary>
    private unsafe System.ValueType ToManagedGUID(_GUID *nativeGuid)
    {
        // Rebuilds the GUID from its native layout: a 32-bit field at offset 0, 16-bit fields at
        // offsets 4 and 6, then eight single bytes at offsets 8 to 15. The pointer must reference
        // at least 16 readable bytes.
        System.Guid managedGuid = new s.Guid(*(uint*)nativeGuid,*(ushort*)((byte*)nativeGuid + 4),*(ushort*)((byte*)nativeGuid + 6),((byte*)nativeGuid)[8],((byte*)nativeGuid)[9],((byte*)nativeGuid)[10],((byte*)nativeGuid)[11],((byte*)nativeGuid)[12],((byte*)nativeGuid)[13],((byte*)nativeGuid)[14],((byte*)nativeGuid)[15]);
        return managedGuid;
    }
    #endregion Methods

    #region Protected
    
    /// <summary>
    /// Dispose method for releasing native objects
    /// </summary>
    /// <param name="disposing">Indicates whether stepinfo dispose needs to be executed</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
    {
       // The native service is released only when disposing is true; a call with false frees
       // nothing.
       if (disposing)
       {
           // The release sits in a finally block so that a thread abort cannot interrupt it.
           try
           {
           }
           finally
           {
                ((System.IDisposable)this._nativeStepInfo).Dispose();
           }
           
       }
    }
    #endregion Protected

    /// <summary>
    /// Releases the native objects
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // Finalization is skipped because the native release has already run.
        System.GC.SuppressFinalize(this);
    }
}
}

namespace vc.cppcli.attributes.e{
	using System;
	using System.Runtime.InteropServices;


		/// <summary>
		///	Attribute for specifying base class is inline namespace.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly,AllowMultiple=true)]
		internal class CppInlineNamespaceAttribute : Attribute
		{
			public CppInlineNamespaceAttribute( System.String inlineNamespace)
			{}
		}
}
