/*
 * Wraps a native ISim3IOSysExecutor pointer and hands its cleanup to resetNative, both on reset
 * and on dispose.
 */
using System;

namespace sim3.iosys.executor
{
    public partial class Sim3IOSysExecutorAdapter : IDisposable {
    /// <summary>
    /// 本地对象
    /// </summary>
   private unsafe ISim3IOSysExecutor* _native;

   private void reset()
   {
      resetNative();
   }
#region IDisposable成员实现
/// <summary>
/// Marks the method as able to handle corrupted-state exceptions, which native calls can raise.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
   protected virtual void Dispose(bool isDisposing)
   {
      // Explicit disposal and finalization both call resetNative.
      if (isDisposing) {
         resetNative();
      }
      else {
         resetNative();
       }
   }
   /// <summary>
   /// 关闭该对象
   /// </summary>
   public void Dispose()
   {
      this.Dispose(true);
      // Cleanup has already run, so the finalizer is skipped.
      System.GC.SuppressFinalize(this);
   }
      #endregion
    }
}
