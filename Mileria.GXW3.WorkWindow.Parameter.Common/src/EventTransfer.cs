/*
 * Stores callbacks per part ID, optionally paired with a child node number, and invokes them on
 * request. Each part ID can hold three kinds of entry: an EventTable with one delegate per
 * EventType, a NotifyNode with lists of callbacks per node ID, and a MenuHandler with menu
 * controls and handlers per MenuType. An Add* call must create an entry before any Set*, Fire*,
 * IsRegist* or Reset* call for that ID can act on it. The parent-ID forms return quietly (or
 * false) when the entry is missing, while the child-node and IO-check forms index the dictionaries
 * directly and throw KeyNotFoundException. Calling an Add* method again replaces the entry and
 * drops everything registered on it. Two separate instances, Instance and InstanceForPrint, each
 * keep their own dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Entity;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	public partial class EventTransfer
	{
		/// <summary>
		/// Part ID to the EventTable created by AddEventLibrary(ulong); used by SetEvent and
		/// FireEvent without a node number.
		/// </summary>
		private Dictionary<ulong, EventTable> m_EventLibrary;
		/// <summary>
		/// Part ID to the NotifyNode used by SetNotify, FireNotify, IsRegistNode and
		/// ClearNotifyNode.
		/// </summary>
		private Dictionary<ulong, NotifyNode> m_NotifyLibrary;
		/// <summary>
		/// Part ID to the MenuHandler used by the parent-ID menu methods (SetControl, SetHandler,
		/// FireHandler, Reset* and so on).
		/// </summary>
		private Dictionary<ulong, MenuHandler> m_HandlerLibrary;

        /// <summary>
        /// The child-node libraries are keyed by the pair of part ID and child node number, so the
        /// same part can carry a separate table for each node.
        /// </summary>
        private Dictionary<EventTransfer.ST_SUB_EVENT_LIBRARY_KEY, EventTable> m_SubEventLibrary;
        private Dictionary<EventTransfer.ST_SUB_EVENT_LIBRARY_KEY, NotifyNode> m_SubNotifyLibrary;
        private Dictionary<EventTransfer.ST_SUB_EVENT_LIBRARY_KEY, MenuHandler> m_SubHandlerLibrary;

        /// <summary>
        /// Notify entries for the IO-check methods; those methods do no existence check, so
        /// AddNotifyNodeForIOCheck must run first for the part ID.
        /// </summary>
        private Dictionary<ulong, NotifyNode> m_CheckItemNotifyLibrary;

        /// <summary>
        /// Notify entries for the "before" path (SetNotifyBefore, FireNotifyBefore); these are kept
        /// apart from m_NotifyLibrary, so a callback registered here is not fired by FireNotify and
        /// the reverse.
        /// </summary>
        private Dictionary<ulong, NotifyNode> m_NotifyBeforeLibrary;

        /// <summary>
        /// Both instances are created when the type is initialized, and they share no dictionaries:
        /// anything registered through Instance is invisible through InstanceForPrint.
        /// </summary>
        static private EventTransfer m_OwnInstance = new EventTransfer();
        static private EventTransfer m_OwnInstanceForPrint = new EventTransfer();

		/// <summary>
		/// The constructor is private, so outside code reaches the registry only through Instance
		/// or InstanceForPrint; every dictionary starts empty.
		/// </summary>
		private EventTransfer()
		{
			m_EventLibrary = new Dictionary<ulong, EventTable>();
            m_NotifyBeforeLibrary = new Dictionary<ulong, NotifyNode>();
			m_NotifyLibrary = new Dictionary<ulong, NotifyNode>();
			m_HandlerLibrary = new Dictionary<ulong, MenuHandler>();

            m_SubEventLibrary = new Dictionary<ST_SUB_EVENT_LIBRARY_KEY, EventTable>();
            m_SubNotifyLibrary = new Dictionary<ST_SUB_EVENT_LIBRARY_KEY, NotifyNode>();
            m_SubHandlerLibrary = new Dictionary<ST_SUB_EVENT_LIBRARY_KEY, MenuHandler>();

            m_CheckItemNotifyLibrary = new Dictionary<ulong, NotifyNode>();

		}

		public static EventTransfer Instance
		{
			get
			{
				return m_OwnInstance;
			}
		}

        public static EventTransfer InstanceForPrint
        {
            get
            {
                return m_OwnInstanceForPrint;
            }
        }

        /// <summary>
        /// Requires entries for ullElementID in all four parent libraries (from AddEventLibrary,
        /// AddNotifyBeforeNode, AddNotifyNode and AddMenuHandler); a missing one makes its indexer
        /// throw KeyNotFoundException after the earlier libraries have already been cleared.
        /// Child-node entries for the same part are left alone; ClearSubEvent removes those.
        /// </summary>
        public void ClearEvent(ulong ullElementID)
        {
            // Each entry is emptied and then removed, so the ID counts as unregistered afterwards
            // and CheckEventLibrary returns false.
            m_EventLibrary[ullElementID].ClearEventTable();
            m_EventLibrary.Remove(ullElementID);

            m_NotifyBeforeLibrary[ullElementID].ClearNotifyNode();
            m_NotifyBeforeLibrary.Remove(ullElementID);

            m_NotifyLibrary[ullElementID].ClearNotifyNode();
            m_NotifyLibrary.Remove(ullElementID);

            m_HandlerLibrary[ullElementID].ClearMenuHandler();
            m_HandlerLibrary.Remove(ullElementID);
        }

        /// <summary>
        /// 子ノード分のイベントを解除する
        /// </summary>
        public void ClearSubEvent(ulong ullElementID, UInt32 dwNodeID)
        {
            // Each of the three child libraries is checked on its own, so a node that has only
            // some of the entries can still be cleared without an exception.
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = ullElementID;
            targetKey.dwNodeID = dwNodeID;

            // イベント
            if (m_SubEventLibrary.ContainsKey(targetKey) == true)
            {
                m_SubEventLibrary[targetKey].ClearEventTable();
                m_SubEventLibrary.Remove(targetKey);
            }

            // ノード
            if (m_SubNotifyLibrary.ContainsKey(targetKey) == true)
            {
                m_SubNotifyLibrary[targetKey].ClearNotifyNode();
                m_SubNotifyLibrary.Remove(targetKey);
            }
            if (m_SubHandlerLibrary.ContainsKey(targetKey) == true)
            {
                m_SubHandlerLibrary[targetKey].ClearMenuHandler();
                m_SubHandlerLibrary.Remove(targetKey);
            }
        }

		/// <summary>
		/// Reports only whether AddEventLibrary(ulong) ran for the ID; the table may still be
		/// empty.
		/// </summary>
		public bool CheckEventLibrary(ulong llElementID)
		{
			if(true == m_EventLibrary.ContainsKey(llElementID))
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// 子ノードのイベントを存在しているかチェックする
        /// </summary>
        public bool CheckSubEventLibrary(ulong llElementID, UInt32 dwNodeID)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            if (m_SubEventLibrary.ContainsKey(targetKey) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 親ノードのイベントを追加する
        /// </summary>
        /// <param name="llElementID">部品ID</param>
		public void AddEventLibrary(ulong llElementID)
		{
			if(null == m_EventLibrary)
			{
				return;
			}
			// Remove on a missing key does nothing, so this pair either inserts a new table or
			// swaps in an empty one, discarding delegates set earlier.
			m_EventLibrary.Remove(llElementID);
			m_EventLibrary.Add(llElementID, new EventTable());
		}

        /// <summary>
        /// 親ノードのイベントを登録する
        /// </summary>
        /// <param name="llElementID">部品ID</param>
        /// <param name="Type">更新でもあり、更新要求(更新前)</param>
        /// <param name="Event">デリゲート（登録関数）</param>
		public void SetEvent(ulong llElementID, EventType Type, Delegate Event)
		{
			if(null == m_EventLibrary)
			{
				return;
			}
			// Registration is silently dropped when AddEventLibrary has not been called for this
			// ID.
			if(false == m_EventLibrary.ContainsKey(llElementID))
			{
				return;
			}
			EventTable table = m_EventLibrary[llElementID];
			if(null == table)
			{
				return;
			}
			// EventTable keeps one delegate per EventType, so a second SetEvent with the same Type
			// replaces the first.
			table.SetEvent(Type, Event);
		}

        /// <summary>
        /// 親ノードのイベントを発動する
        /// </summary>
        /// <typeparam name="T">ParamEventArgs</typeparam>
        /// <param name="llElementID">部品ID</param>
        /// <param name="Type">更新要求(更新後)</param>
        /// <param name="Arg">ノードの更新に渡すEventParamArgsのクラス</param>
		public void FireEvent<T>(ulong llElementID, EventType Type, T Arg)
		{
			if(null == m_EventLibrary)
			{
				return;
			}
			if(false == m_EventLibrary.ContainsKey(llElementID))
			{
				return;
			}
			EventTable table = m_EventLibrary[llElementID];
			if(null == table)
			{
				return;
			}
            // Any failure inside the table (unknown Type, a throwing delegate, wrong argument
            // count) is swallowed there, so the caller cannot tell whether a handler ran.
            table.FireEvent<T>(Type, Arg);
		}

        /// <summary>
        /// 子ノードのイベントを追加する
        /// </summary>
        /// <param name="llElementID">部品ID</param>
        /// <param name="dwNodeID">子ノード番号</param>
        public void AddEventLibrary(ulong llElementID, UInt32 dwNodeID)
        {
            // The key pairs the part ID with the child node number; this overload is independent
            // of the parent-ID AddEventLibrary.
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY newKey;
            newKey.llElementID = llElementID;
            newKey.dwNodeID = dwNodeID;

            // As with the parent form, an existing table for the same pair is replaced by an empty
            // one.
            m_SubEventLibrary.Remove(newKey);
            m_SubEventLibrary.Add(newKey, new EventTable());
        }

        /// <summary>
        /// 子ノードのイベントを追加する
        /// </summary>
        public void AddNotifyNode(ulong llElementID, UInt32 dwNodeID)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY newKey;
            newKey.llElementID = llElementID;
            newKey.dwNodeID = dwNodeID;

            // Replaces any earlier NotifyNode for the pair, dropping its callbacks.
            m_SubNotifyLibrary.Remove(newKey);
            m_SubNotifyLibrary.Add(newKey, new NotifyNode());
        }

        /// <summary>
        /// 子ノードのイベントを追加する
        /// </summary>
        public void AddMenuHandler(ulong llElementID, UInt32 dwNodeID)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY newKey;
            newKey.llElementID = llElementID;
            newKey.dwNodeID = dwNodeID;

            // Replaces any earlier MenuHandler for the pair.
            m_SubHandlerLibrary.Remove(newKey);
            m_SubHandlerLibrary.Add(newKey, new MenuHandler());
        }

        /// <summary>
        /// 子ノードのイベントに処理を登録する
        /// </summary>
        public void SetEvent(ulong llElementID, UInt32 dwNodeID, EventType Type, Delegate Event)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            // No existence check: if AddEventLibrary(llElementID, dwNodeID) has not run, the
            // indexer throws KeyNotFoundException here.
            m_SubEventLibrary[targetKey].SetEvent(Type, Event);
        }

        /// <summary>
        /// 子ノードのイベント処理を発動する
        /// </summary>
        public void FireEvent<T>(ulong llElementID, UInt32 dwNodeID, EventType Type, T Arg)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;
            // Throws KeyNotFoundException when the pair was never added; errors raised after
            // lookup are swallowed by EventTable.FireEvent.
            m_SubEventLibrary[targetKey].FireEvent(Type, Arg);
        }

        /// <summary>
        /// 指定したサブノードに指定したコントロールにセットしているかを調べる
        /// </summary>
        public bool IsRegistHandler(ulong llElementID, UInt32 dwNodeID, MenuType Type, Control Ctrl)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            // Unlike the parent-ID overload, this throws instead of returning false when
            // AddMenuHandler(llElementID, dwNodeID) has not run.
            return m_SubHandlerLibrary[targetKey].IsRegistHandler(Type, Ctrl);
        }

        /// <summary>
        /// 指定したサブノードにノードIDを登録しているかを調べる
        /// </summary>
        public bool IsRegistNode(ulong llElementID, UInt32 dwNodeID, UInt32 NodeID)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            // Throws KeyNotFoundException when AddNotifyNode(llElementID, dwNodeID) has not run
            // for the pair.
            return m_SubNotifyLibrary[targetKey].IsRegistNode(NodeID);
        }

        /// <summary>
        /// 指定のサブノードに指定のコントロールを持つメニューを更新する
        /// </summary>
        public void FireHandlerOnUpdate(ulong llElementID, UInt32 dwNodeID, MenuType Type, ParamEventArgs Arg)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            // Requires the child MenuHandler to exist; otherwise the lookup throws.
            m_SubHandlerLibrary[targetKey].FireHandlerOnUpdate(Type, Arg);
        }

        /// <summary>
        /// サブノードIDに紐付いている指定のメニューが実行契機を受けて実行する
        /// </summary>
        public void FireHandler(ulong llElementID, UInt32 dwNodeID, MenuType Type)
        {
            EventTransfer.ST_SUB_EVENT_LIBRARY_KEY targetKey;
            targetKey.llElementID = llElementID;
            targetKey.dwNodeID = dwNodeID;

            // Requires the child MenuHandler to exist; otherwise the lookup throws.
            m_SubHandlerLibrary[targetKey].FireHandler(Type);
        }

        ////
        //// Node
        ////
        public void AddNotifyBeforeNode(ulong llElementID)
        {
            if(null == m_NotifyBeforeLibrary)
            {
                return;
            }
            // Replaces any existing before-notify entry, dropping its callbacks.
            m_NotifyBeforeLibrary.Remove(llElementID);
            m_NotifyBeforeLibrary.Add(llElementID, new NotifyNode());
        }

        public void ClearNotifyBeforeNode(ulong llElementID)
        {
            if(null == m_NotifyBeforeLibrary)
            {
                return;
            }
            if(false == m_NotifyBeforeLibrary.ContainsKey(llElementID))
            {
                return;
            }
            NotifyNode Node = m_NotifyBeforeLibrary[llElementID];
            if(null == Node)
            {
                return;
            }
            // Empties the callback lists but keeps the entry, so SetNotifyBefore still works
            // afterwards, and IsRegistBeforeNode returns false for every node until new callbacks
            // are set.
            Node.ClearNotifyNode();
        }

        public bool IsRegistBeforeNode(ulong llElementID, UInt32 NodeID)
        {
            if (null == m_NotifyBeforeLibrary)
            {
                return false;
            }
            if (false == m_NotifyBeforeLibrary.ContainsKey(llElementID))
            {
                return false;
            }
            NotifyNode Node = m_NotifyBeforeLibrary[llElementID];
            if (null == Node)
            {
                return false;
            }
            // A node counts as registered once at least one callback was set for it.
            return Node.IsRegistNode(NodeID);
        }

        public void SetNotifyBefore(ulong llElementID, UInt32 NodeID, EventFuncParamArgs Func)
        {
            if(null == m_NotifyBeforeLibrary)
            {
                return;
            }
            if(false == m_NotifyBeforeLibrary.ContainsKey(llElementID))
            {
                return;
            }
            NotifyNode Node = m_NotifyBeforeLibrary[llElementID];
            if(null == Node)
            {
                return;
            }
            // Callbacks accumulate: setting the same function twice for one NodeID makes it run
            // twice per fire.
            Node.SetNotify(NodeID, Func);
        }

        public void FireNotifyBefore(ulong llElementID, UInt32 NodeID, ParamEventArgs Arg)
        {
            if(null == m_NotifyBeforeLibrary)
            {
                return;
            }
            if(false == m_NotifyBeforeLibrary.ContainsKey(llElementID))
            {
                return;
            }
            NotifyNode Node = m_NotifyBeforeLibrary[llElementID];
            if(null == Node)
            {
                return;
            }
            // Unlike FireNotify, this path passes Arg on without writing NodeID into it.
            Node.FireNotify(NodeID, Arg);
        }

		public void AddNotifyNode(ulong llElementID)
		{
			if(null == m_NotifyLibrary)
			{
				return;
			}
			m_NotifyLibrary.Remove(llElementID);
			m_NotifyLibrary.Add(llElementID, new NotifyNode());
		}

		public void ClearNotifyNode(ulong llElementID)
		{
			if(null == m_NotifyLibrary)
			{
				return;
			}
			if(false == m_NotifyLibrary.ContainsKey(llElementID))
			{
				return;
			}
			NotifyNode Node = m_NotifyLibrary[llElementID];
			if(null == Node)
			{
				return;
			}
			// Keeps the entry and drops all node callbacks, in contrast to ClearEvent, which also
			// removes the entry.
			Node.ClearNotifyNode();	
		}

		public bool IsRegistNode(ulong llElementID, UInt32 NodeID)
		{
			if(null == m_NotifyLibrary)
			{
				return false;
			}
			if(false == m_NotifyLibrary.ContainsKey(llElementID))
			{
				return false;
			}
			NotifyNode Node = m_NotifyLibrary[llElementID];
			if(null == Node)
			{
				return false;
			}
			return Node.IsRegistNode(NodeID);
		}

		public void SetNotify(ulong llElementID, UInt32 NodeID, EventFuncParamArgs Func)
		{
			if(null == m_NotifyLibrary)
			{
				return;
			}
			if(false == m_NotifyLibrary.ContainsKey(llElementID))
			{
				return;
			}
			NotifyNode Node = m_NotifyLibrary[llElementID];
			if(null == Node)
			{
				return;
			}
			// Appends to the node's list; nothing removes a single callback, only ClearNotifyNode
			// or a new AddNotifyNode.
			Node.SetNotify(NodeID, Func);
		}

		public void FireNotify(ulong llElementID, UInt32 NodeID, ParamEventArgs Arg)
		{
			if(null == m_NotifyLibrary)
			{
				return;
			}
			if(false == m_NotifyLibrary.ContainsKey(llElementID))
			{
				return;
			}
			NotifyNode Node = m_NotifyLibrary[llElementID];
			if(null == Node)
			{
				return;
			}
            // Arg.NodeID is overwritten before dispatch, so every callback sees the node number it
            // was fired for; Arg must be non-null here.
            Arg.NodeID = NodeID;
			Node.FireNotify(NodeID, Arg);
		}

        public void AddNotifyNodeForIOCheck(ulong llElementID)
        {
            // Replaces any existing IO-check entry for the ID, dropping its callbacks.
            m_CheckItemNotifyLibrary.Remove(llElementID);
            m_CheckItemNotifyLibrary.Add(llElementID, new NotifyNode());
        }

        public bool IsRegistNodeForIOCheck(ulong llElementID, UInt32 NodeID)
        {
            // No guard: throws KeyNotFoundException when AddNotifyNodeForIOCheck was not called
            // for the ID.
            return m_CheckItemNotifyLibrary[llElementID].IsRegistNode(NodeID);
        }

        public void SetNotifyForIOCheck(ulong llElementID, UInt32 NodeID, EventFuncParamArgs Func)
        {
            // Also throws when the ID was never added; otherwise appends Func to the node's list.
            m_CheckItemNotifyLibrary[llElementID].SetNotify(NodeID, Func);
        }

        public void FireNotifyForIOCheck(ulong llElementID, UInt32 NodeID, ParamEventArgs Arg)
        {
            // The part lookup can throw, while a missing NodeID inside the NotifyNode is swallowed
            // by NotifyNode.FireNotify.
            m_CheckItemNotifyLibrary[llElementID].FireNotify(NodeID, Arg);
        }

        ////
        //// Menu
        ////
        public void AddMenuHandler(ulong llElementID)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            m_HandlerLibrary.Remove(llElementID);
            // Replaces any existing MenuHandler for the ID with a fresh one.
            m_HandlerLibrary.Add(llElementID, new MenuHandler());
        }

        public bool IsRegistHandler(ulong llElementID, MenuType Type, Control Ctrl)
        {
            if(null == m_HandlerLibrary)
            {
                return false;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return false;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if(null == Handler)
            {
                return false;
            }
            // Returns false when the ID has no handler entry; otherwise MenuHandler decides.
            return Handler.IsRegistHandler(Type, Ctrl);
        }

        public void SetControl(ulong llElementID, MenuType Type, Control Ctrl)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if(null == Handler)
            {
                return;
            }
            // Ignored when AddMenuHandler(ulong) has not run for the ID.
            Handler.SetControl(Type, Ctrl);
        }

        public void SetHandlerOnUpdate(ulong llElementID, MenuType Type, Delegate Handler)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Menu = m_HandlerLibrary[llElementID];
            if(null == Menu)
            {
                return;
            }
            // Ignored when the ID has no handler entry; otherwise forwards to MenuHandler.
            Menu.SetHandlerOnUpdate(Type, Handler);
        }

        public void SetHandler(ulong llElementID, MenuType Type, Delegate Handler)
        {
            if (null == m_HandlerLibrary)
            {
                return;
            }
            if (false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Menu = m_HandlerLibrary[llElementID];
            if (null == Menu)
            {
                return;
            }
            // Ignored when the ID has no handler entry; otherwise forwards to MenuHandler.
            Menu.SetHandler(Type, Handler);
        }

        public void FireHandlerOnUpdate(ulong llElementID, MenuType Type, ParamEventArgs Arg)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Menu = m_HandlerLibrary[llElementID];
            if(null == Menu)
            {
                return;
            }
            // Does nothing for an unknown ID; otherwise forwards Arg for the given MenuType.
            Menu.FireHandlerOnUpdate(Type, Arg);
        }

        public void FireHandler(ulong llElementID, MenuType Type)
        {
            if (null == m_HandlerLibrary)
            {
                return;
            }
            if (false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if (null == Handler)
            {
                return;
            }
            // Does nothing for an unknown ID; otherwise forwards the MenuType to MenuHandler.
            Handler.FireHandler(Type);
        }

        public void ResetControl(ulong llElementID, MenuType Type)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if(null == Handler)
            {
                return;
            }
            // Does nothing for an unknown ID; the MenuHandler entry itself is kept.
            Handler.ResetControl(Type);
        }

        public void ResetHandlerOnUpdate(ulong llElementID, MenuType Type)
        {
            if(null == m_HandlerLibrary)
            {
                return;
            }
            if(false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if(null == Handler)
            {
                return;
            }
            // Does nothing for an unknown ID; the MenuHandler entry itself is kept.
            Handler.ResetHandlerOnUpdate(Type);
        }

        public void ResetHandler(ulong llElementID, MenuType Type)
        {
            if (null == m_HandlerLibrary)
            {
                return;
            }
            if (false == m_HandlerLibrary.ContainsKey(llElementID))
            {
                return;
            }
            MenuHandler Handler = m_HandlerLibrary[llElementID];
            if (null == Handler)
            {
                return;
            }
            // Does nothing for an unknown ID; the MenuHandler entry itself is kept.
            Handler.ResetHandler(Type);
        }
	}

	/// <summary>
	/// Holds at most one delegate per EventType and invokes it late-bound, so the delegate's
	/// signature is checked only at call time.
	/// </summary>
	public class EventTable
	{
		private Dictionary<EventType, Delegate> m_EventTable;

		public EventTable()
		{
			m_EventTable = new Dictionary<EventType, Delegate>();
		}

		public void ClearEventTable()
		{
			m_EventTable.Clear();
		}

		public void SetEvent(EventType Type, Delegate Event)
		{
			m_EventTable.Remove(Type);
			// Remove followed by Add overwrites the delegate for Type without throwing on a
			// duplicate key.
			m_EventTable.Add(Type, Event);
		}

        public void FireEvent<T>(EventType Type, T Arg)
        {
            try
            {
                // If Arg has the same runtime type as EventParam.None, the delegate is called with
                // no arguments; any other Arg is passed as its single argument. A null Arg throws
                // on GetType, and that is caught below, so nothing runs.
                if (EventParam.None.GetType() == Arg.GetType())
                {
                    // DynamicInvoke throws when Type was never set (KeyNotFoundException) or the
                    // delegate expects parameters.
                    m_EventTable[Type].DynamicInvoke();
                }
                else
                {
                    // Exceptions thrown by the handler come back wrapped in
                    // TargetInvocationException and are caught below like every other failure.
                    m_EventTable[Type].DynamicInvoke(new object[] { Arg });
                }
            }
            catch
            {
                // 何もしない
            }
        }
	}

	/// <summary>
	/// Keeps, per node ID, a list of callbacks that are all run when that node is notified.
	/// </summary>
	public class NotifyNode
	{
		private Dictionary<uint, List<EventFuncParamArgs>> m_NotifyTable;

		public NotifyNode()
		{
			m_NotifyTable = new Dictionary<uint, List<EventFuncParamArgs>>();
		}

		public void ClearNotifyNode()
		{
			m_NotifyTable.Clear();
		}

		public bool IsRegistNode(uint NodeID)
		{
			return m_NotifyTable.ContainsKey(NodeID);
		}

		public void SetNotify(uint NodeID, EventFuncParamArgs Func)
		{
			// The first callback for a node creates its list; later ones are appended in
			// registration order.
			if(false == IsRegistNode(NodeID))
			{
				List<EventFuncParamArgs> DelegateList = new List<EventFuncParamArgs>();
				DelegateList.Add(Func);
				m_NotifyTable.Add(NodeID, DelegateList);
			}
			else
			{
				m_NotifyTable[NodeID].Add(Func);
			}
		}

        public void FireNotify(uint NodeID, ParamEventArgs Arg)
        {
            try
            {
                // Callbacks run in registration order. If one throws, the rest of the list is
                // skipped, because the catch is outside the loop.
                foreach (EventFuncParamArgs Func in m_NotifyTable[NodeID])
                {
                    Func(Arg);
                }
            }
            catch(System.Exception)
            {
                //クリアし忘れの場合、配列外のため、例外を上げてしまう。
                //何かしてもだめなため、黙って何もしないことにした。
            }
        }
	}
}
