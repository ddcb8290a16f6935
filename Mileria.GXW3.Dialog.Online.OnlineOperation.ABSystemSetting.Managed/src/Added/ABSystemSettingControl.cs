using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Managed
{
	/// <summary>
	/// A/B系切替えダイアログ管理クラス: the dialog's strings and font, and its work on the connected
	/// redundant CPU through the redundant controller the service bus provides: reading which system
	/// (A or B) each CPU of the pair is, and making the connected CPU system A or B.
	/// </summary>
	public class ABSystemSettingControl
	{
		private IRedundantController m_RedundantCtrl;
		private StringTable m_StringTable;

		/// <summary>
		/// Takes the redundant controller for the connection (group, connection ID); false when
		/// the service bus has none.
		/// </summary>
		public bool Initialize( int lGroupID, int lCnctID )
		{
			new ServiceProvider().ProvideService<IRedundantController>( out m_RedundantCtrl );
			if( null == m_RedundantCtrl )
			{
				return false;
			}
			m_RedundantCtrl.SetInitialParameter( lGroupID, lCnctID );
			return true;
		}

		/// <summary>
		/// Lets go of the controller; later calls find no connection.
		/// </summary>
		public void Terminate()
		{
			m_RedundantCtrl = null;
		}

		public string GetString( GXW3StringID id )
		{
			return Table.GetString( id );
		}

		public void SetFont( Form form )
		{
			FontSizeAdjustment.ChangeFontInControl( form, Table.GetFontName() );
		}

		private StringTable Table
		{
			get
			{
				if( null == m_StringTable )
				{
					m_StringTable = StringTable.CreateStringTable( this );
				}
				return m_StringTable;
			}
		}

		/// <summary>
		/// True when the connected target is a redundant CPU pair; otherwise the controller shows
		/// why not.
		/// </summary>
		public bool CheckConnect()
		{
			int lRet = 0;
			return null != m_RedundantCtrl && m_RedundantCtrl.IsDuplex( true, ref lRet ) && 0 == lRet;
		}

		/// <summary>
		/// Reads the connected CPU's system (direct) and the other CPU's: the other is the opposite
		/// system while it answers, UNKNOWN when it does not. False (the controller's error shown)
		/// when the read fails.
		/// </summary>
		public bool GetABSystemStatus( ref AB_STATUS eDirect, ref AB_STATUS eOther )
		{
			if( null == m_RedundantCtrl )
			{
				return false;
			}
			int lMode = 0, lSystem = 0, lAffiliate = 0;
			uint uiRet = m_RedundantCtrl.GetDuplexCpuInfo( ref lMode, ref lSystem, ref lAffiliate );
			if( 0 != uiRet )
			{
				m_RedundantCtrl.ShowNaviErrorMessage( uiRet );
				return false;
			}
			eDirect = lSystem == (int)AB_STATUS.SYSTEM_A || lSystem == (int)AB_STATUS.SYSTEM_B ? (AB_STATUS)lSystem : AB_STATUS.UNKNOWN;
			if( eDirect == AB_STATUS.UNKNOWN || !m_RedundantCtrl.ConnectOtherCPU() )
			{
				eOther = AB_STATUS.UNKNOWN;
			}
			else
			{
				eOther = eDirect == AB_STATUS.SYSTEM_A ? AB_STATUS.SYSTEM_B : AB_STATUS.SYSTEM_A;
			}
			return true;
		}

		/// <summary>
		/// Makes the connected CPU the system selected (0: A, 1: B); the controller's error is
		/// shown when the switch fails.
		/// </summary>
		public bool SetABSystemStatus( int iSelectedIndex )
		{
			if( null == m_RedundantCtrl )
			{
				return false;
			}
			uint uiRet = m_RedundantCtrl.SetDuplexCpuSystem( iSelectedIndex );
			if( 0 != uiRet )
			{
				m_RedundantCtrl.ShowNaviErrorMessage( uiRet );
				return false;
			}
			return true;
		}
	}
}
