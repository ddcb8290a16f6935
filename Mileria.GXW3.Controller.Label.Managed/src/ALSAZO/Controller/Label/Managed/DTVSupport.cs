/*
 * Decides whether DTV is supported by reading the SystemEnvironment entity under the Product
 * configuration root on first access, then caches the answer.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;

namespace Mileria.ALSAZO.Controller.Label.Managed
{


   public static class DtvSupport
   {
      /// <summary>
      /// Null means not yet computed; once set, later reads reuse it without querying again.
      /// </summary>
      private static bool? _isDtvSupported;

      public static bool IsDtvSupported
      {
         get
         {
            if ( !_isDtvSupported.HasValue )
            {
               // False is stored first, so a missing root, a missing entity or a failed call
               // caches false and is not retried.
               _isDtvSupported = false;
               var productConfigurationRoot = new EntityProvider().FindRoot( @"Product" );
               if ( productConfigurationRoot != null )
               {
                  if ( productConfigurationRoot.FindFirstDescendant( Types.SystemEnvironment ) is ISystemEnvironment configEntity )
                  {
                     if ( configEntity.GetDtvSupport( out var maxCount ) == Results.Success )
                     {
                        // A reported maximum of 0 counts as unsupported; 1 or more counts as
                        // supported.
                        if ( maxCount > 0 )
                        {
                           _isDtvSupported = true;
                        }
                     }
                  }
               }
            }
            return (bool)_isDtvSupported;
         }
      }
   }
}
