// The event hub of the motion (PVD) parameter windows: no part holds it. It is the PVD
// counterpart of the parameter windows' EventTransfer (part 266), over this namespace's
// EventType and MenuType, with the members the PVD editors call.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class PVDEventTransfer
    {
        private readonly Dictionary<ulong, Dictionary<EventType, Delegate>> m_EventLibrary = new Dictionary<ulong, Dictionary<EventType, Delegate>>();
        private readonly HashSet<ulong> m_NotifyBeforeLibrary = new HashSet<ulong>();
        private readonly HashSet<ulong> m_NotifyLibrary = new HashSet<ulong>();
        private readonly Dictionary<ulong, Dictionary<MenuType, Delegate>> m_HandlerLibrary = new Dictionary<ulong, Dictionary<MenuType, Delegate>>();

        /// <summary>
        /// Two independent hubs: the editors on screen register on Instance, the ones printing on
        /// InstanceForPrint.
        /// </summary>
        public static PVDEventTransfer Instance { get; } = new PVDEventTransfer();
        public static PVDEventTransfer InstanceForPrint { get; } = new PVDEventTransfer();

        private PVDEventTransfer()
        {
        }

        /// <summary>Starts an empty event table for the element, dropping what was set before.</summary>
        public void AddEventLibrary(ulong llElementID)
        {
            m_EventLibrary[llElementID] = new Dictionary<EventType, Delegate>();
        }

        public void AddNotifyBeforeNode(ulong llElementID)
        {
            m_NotifyBeforeLibrary.Add(llElementID);
        }

        public void AddNotifyNode(ulong llElementID)
        {
            m_NotifyLibrary.Add(llElementID);
        }

        public void AddMenuHandler(ulong llElementID)
        {
            m_HandlerLibrary[llElementID] = new Dictionary<MenuType, Delegate>();
        }

        /// <summary>One delegate per event type; an element not added first is ignored.</summary>
        public void SetEvent(ulong llElementID, EventType Type, Delegate Event)
        {
            Dictionary<EventType, Delegate> table;
            if (m_EventLibrary.TryGetValue(llElementID, out table))
            {
                table[Type] = Event;
            }
        }

        /// <summary>Drops everything registered for the element.</summary>
        public void ClearEvent(ulong llElementID)
        {
            m_EventLibrary.Remove(llElementID);
            m_NotifyBeforeLibrary.Remove(llElementID);
            m_NotifyLibrary.Remove(llElementID);
            m_HandlerLibrary.Remove(llElementID);
        }

        /// <summary>Runs the element's handler for the event, when one is registered (the parts editor's
        /// notices to its window).</summary>
        public void FireEvent(ulong llElementID, EventType Type, params object[] Args)
        {
            Dictionary<EventType, Delegate> table;
            Delegate handler;
            if (m_EventLibrary.TryGetValue(llElementID, out table) && table.TryGetValue(Type, out handler))
            {
                handler.DynamicInvoke(Args);
            }
        }

        /// <summary>Runs the element's handler for the menu item, when one is registered.</summary>
        public void FireHandler(ulong llElementID, MenuType Type)
        {
            Dictionary<MenuType, Delegate> handlers;
            Delegate handler;
            if (m_HandlerLibrary.TryGetValue(llElementID, out handlers) && handlers.TryGetValue(Type, out handler))
            {
                handler.DynamicInvoke();
            }
        }
    }
}
