// Missing from this assembly's files: the per-element context-menu table EventTransfer keeps
// (one control, one on-update handler and one click handler per MenuType), written from
// EventTransfer's calls in the manner of its EventTable.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class MenuHandler
    {
        private Dictionary<MenuType, Control> m_ControlTable = new Dictionary<MenuType, Control>();
        private Dictionary<MenuType, Delegate> m_OnUpdateTable = new Dictionary<MenuType, Delegate>();
        private Dictionary<MenuType, Delegate> m_HandlerTable = new Dictionary<MenuType, Delegate>();

        public void ClearMenuHandler()
        {
            m_ControlTable.Clear();
            m_OnUpdateTable.Clear();
            m_HandlerTable.Clear();
        }

        /// <summary>
        /// True when the menu kind is bound to this control and has an on-update handler.
        /// </summary>
        public bool IsRegistHandler(MenuType Type, Control Ctrl)
        {
            Control registered;
            return m_ControlTable.TryGetValue(Type, out registered) && registered == Ctrl
                && m_OnUpdateTable.ContainsKey(Type);
        }

        public void SetControl(MenuType Type, Control Ctrl)
        {
            m_ControlTable[Type] = Ctrl;
        }

        public void SetHandlerOnUpdate(MenuType Type, Delegate Handler)
        {
            m_OnUpdateTable[Type] = Handler;
        }

        public void SetHandler(MenuType Type, Delegate Handler)
        {
            m_HandlerTable[Type] = Handler;
        }

        public void FireHandlerOnUpdate(MenuType Type, ParamEventArgs Arg)
        {
            Delegate handler;
            if (m_OnUpdateTable.TryGetValue(Type, out handler))
            {
                handler.DynamicInvoke(new object[] { Arg });
            }
        }

        public void FireHandler(MenuType Type)
        {
            Delegate handler;
            if (m_HandlerTable.TryGetValue(Type, out handler))
            {
                handler.DynamicInvoke();
            }
        }

        public void ResetControl(MenuType Type)
        {
            m_ControlTable.Remove(Type);
        }

        public void ResetHandlerOnUpdate(MenuType Type)
        {
            m_OnUpdateTable.Remove(Type);
        }

        public void ResetHandler(MenuType Type)
        {
            m_HandlerTable.Remove(Type);
        }
    }
}
