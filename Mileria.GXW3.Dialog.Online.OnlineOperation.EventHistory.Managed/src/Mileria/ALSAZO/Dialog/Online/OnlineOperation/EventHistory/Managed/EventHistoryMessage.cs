/*
 * Holds one lazily created, shared instance that looks up localized strings and shows message
 * boxes titled with the application-name string. The string table is built on the first GetString
 * call, so SetFont has no effect until some string has been fetched. Exceptions are turned into
 * text by matching their exact type against a mapping list, falling back to a generic exception
 * message.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using R = Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
	internal class EventHistoryMessage
	{
		private static EventHistoryMessage m_me;

		public static EventHistoryMessage Instance
		{
			get
			{
				if(m_me == null)
				{
					m_me = new EventHistoryMessage();
				}
				return m_me;
			}
		}

		private EventHistoryMessage()
		{
			// Pairs exact exception types with message IDs; only OutOfMemoryException is mapped
			// here.
			m_listMessage = new List<MessageMap>()
			{
				new MessageMap( typeof(OutOfMemoryException), (GXW3StringID)R.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH )
			};
		}

		private readonly List<MessageMap> m_listMessage;
		private struct MessageMap
		{
			public Type exception;
			public GXW3StringID id;

			public MessageMap( Type type, GXW3StringID id )
			{
				exception = type;
				this.id = id;
			}
		}

		private StringTable m_stringTable;
		public String GetString( GXW3StringID id )
		{
			if(m_stringTable == null)
			{
				// The table is created on first lookup and then reused for every later call.
				m_stringTable = StringTable.CreateStringTable<EventHistoryMessage>( this );
			}
			return m_stringTable.GetString( id );
		}

		public void SetFont( Form cFormControl )
		{
			// Skipped until GetString has run at least once, because that is where the table is
			// created.
			if( m_stringTable != null )
			{
				FontSizeAdjustment.ChangeFontInControl( cFormControl, m_stringTable.GetFontName() );
			}
		}

		public void ShowMessage( GXW3StringID id )
		{
			this.ShowMessage( this.GetString( id ) );
		}

		public void ShowMessage( String messageStr )
		{
			MessageBoxButtons btns   = MessageBoxButtons.OK;
			MessageBoxIcon    icon   = MessageBoxIcon.Information;
			MessageBoxDefaultButton btn = MessageBoxDefaultButton.Button1;
			MessageBox.Show( messageStr, this.GetString( (GXW3StringID)R.StringID.IDS_COMMON_APPNAME ), btns, icon, btn );
		}

		public System.Windows.Forms.DialogResult ShowOKCancelDialog( GXW3StringID id )
		{
			return this.ShowOKCancelDialog( this.GetString( id ) );
		}
		public System.Windows.Forms.DialogResult ShowOKCancelDialog( String messageStr )
		{
			MessageBoxButtons btns = MessageBoxButtons.OKCancel;
			MessageBoxIcon icon = MessageBoxIcon.Information;
			// With OKCancel, Button2 is Cancel, so pressing Enter cancels.
			MessageBoxDefaultButton btn = MessageBoxDefaultButton.Button2;
			return MessageBox.Show( messageStr, this.GetString( (GXW3StringID)R.StringID.IDS_COMMON_APPNAME ), btns, icon, btn );
		}

		public void ShowMessage( System.Exception ex )
		{
			MessageBoxButtons btns = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Error;
			MessageBoxDefaultButton btn = MessageBoxDefaultButton.Button1;
			String text = "";
			foreach(MessageMap map in m_listMessage)
			{
				// Exact type comparison, so a subclass of a mapped type does not match; if several
				// entries matched, the last one would win.
				if( ex.GetType().Equals( map.exception ) )
				{
					text = this.GetString( map.id );
				}
			}
			// An empty text means no mapping matched (or the mapped string was empty), so the
			// generic exception message is shown.
			if( text.Length == 0 )
			{
				text = this.GetString( (GXW3StringID)R.StringID.IDS_COMMON_MSG_EXCEPTION );
			}
			MessageBox.Show( text, this.GetString( (GXW3StringID)R.StringID.IDS_COMMON_APPNAME ), btns, icon, btn );
		}
	}
}
