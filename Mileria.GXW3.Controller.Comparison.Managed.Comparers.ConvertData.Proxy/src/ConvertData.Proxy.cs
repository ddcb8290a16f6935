/*
 * Exposes a native comparer through the managed comparer and service-proxy interfaces by
 * forwarding version queries, emptiness checks and comparisons to one NativeComparerService that
 * the proxy creates and owns. A native implementation pointer is handed to that service through
 * SetNativeService. Disposing the proxy disposes the service.
 */
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.ConvertData
{
  public class ConvertDataComparerProxy : IComparer, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable
  {
    /// <summary>
    /// Created with the proxy and owned by it; every forwarding member reads this single instance.
    /// </summary>
    private readonly Mileria.GXW3.ServiceBus.Managed.NativeComparerService _native = new Mileria.GXW3.ServiceBus.Managed.NativeComparerService();

    public virtual void SetNativeService(System.IntPtr impl)
    {
      // Passes the pointer to the owned service; the proxy itself keeps no copy of it.
      _native.Assign(impl);
      return;
    }

    public virtual bool IsEmpty()
    {
      return _native.IsEmpty();
    }

    public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
    {
      get
      {
        return _native.InstanceVersion;
      }
    }

    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
    {
      get
      {
        return _native.MinAppVersion;
      }
    }

    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
    {
      get
      {
        return _native.MaxAppVersion;
      }
    }

    public virtual void PrepareForCompare(ulong id, object context)
    {
      return;
    }

    public virtual bool HasChildPage()
    {
      return false;
    }

    public virtual int CompareSimple(ulong lhs, ulong rhs, object info)
    {
      // The info argument is not passed on; only the two ids reach the native comparer.
      return _native.CompareSimple(lhs, rhs);
    }

    public virtual int CompareDetail(ulong id)
    {
      return _native.CompareDetail(id);
    }

    public void wt()
    {
      return;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Only the true path, which Dispose() takes, releases the native service.
      if(disposing)
      {
        ((System.IDisposable)_native).Dispose();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      return;
    }
  }
}
