/*
 * Attaches callbacks to elements through slots made by a SignalHandler, and records each
 * connection so that all of them can be detached together later. Initialize must run before
 * Connect, because it creates the SignalHandler and the connection list. It also sets the default
 * target: the "Project" root, or the element passed in. Dispose detaches every recorded slot and
 * then disposes the handler, and it does this only once.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
   public class Gxw3EventHandler : IDisposable
   {
      protected SignalHandler SignalHandler;
      protected IElement ConnectTargetDefault;
      protected List<CallbackConnection> CallbackConnections;
      private bool disposedValue;


      // コンストラクタ
      public Gxw3EventHandler()
      {
      }


      // 初期化
      public void Initialize( IElement connectTarget = null )
      {
         SignalHandler = new SignalHandler();
         // Keeping an existing list on re-initialization preserves earlier connections, so
         // DisconnectSlots can still detach them.
         if( CallbackConnections == null ) {
            CallbackConnections = new List<CallbackConnection>();
         }

         // 接続先の指定がない場合はプロジェクトを既定の接続先とする
         if( connectTarget == null ) {
            // The provider is disposed right after the lookup, and only the found root element is
            // kept.
            using( EntityProvider provider = new EntityProvider() ) {
               ConnectTargetDefault = provider.FindRoot( "Project" );
            }
         }
         else {
            ConnectTargetDefault = connectTarget;
         }
      }


      // イベント接続
      public void Connect( CallBack callBack, Events eventType, uint type, IElement connectTarget = null )
      {
         CallbackConnection connection = new CallbackConnection() {
            CallBack = callBack,
            ConnectedElement = connectTarget ?? ConnectTargetDefault
         };
         ISlot slot = SignalHandler.CreateSlot( callBack, eventType, type );
         // The element returns a slot id, which is stored because Disconnect needs it later.
         connection.SlotId = connection.ConnectedElement.Connect( slot );
         CallbackConnections.Add( connection );
      }


      // イベント切断
      public void DisconnectSlots()
      {
         foreach( CallbackConnection connection in CallbackConnections ) {
            if( connection.ConnectedElement != null ) {
               connection.ConnectedElement.Disconnect( connection.SlotId );
            }
         }
         // The list is cleared after the loop, so a second call detaches nothing.
         CallbackConnections.Clear();
      }


      // 破棄
      protected virtual void Dispose( bool disposing )
      {
         if( !disposedValue ) {
            // Slots are disconnected and the handler disposed only on explicit Dispose; the
            // finalizer path touches no managed objects.
            if( disposing ) {
               DisconnectSlots();
               SignalHandler.Dispose();
            }
            disposedValue = true;
         }
      }


      // ファイナライザ
      ~Gxw3EventHandler()
      {
         Dispose( false );
      }


      // IDisposableメンバ
      public void Dispose()
      {
         Dispose( true );
         GC.SuppressFinalize( this );
      }
   }
}
