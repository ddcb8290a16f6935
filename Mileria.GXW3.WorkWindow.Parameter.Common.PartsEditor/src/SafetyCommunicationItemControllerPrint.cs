/*
 * Supplies a print-only variant of the safety communication controller that lazily builds one
 * print dialog per instance and keeps it in a field. Dialog creation, print document requests and
 * cleanup all go through that field, so a dialog built by either path is reused until it is
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Checker.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 印刷用の安全通信設定のコントローラ
	/// </summary>
	public class SafetyCommunicationItemControllerPrint : SafetyCommunicationItemController
	{
		///=============================================================
		///印刷用の安全通信設定ダイアログ
		private SafetyCommunicationDialog		m_SafetyCommunicationDialogPrint;
		
		
		///=============================================================
		///イベントの通信トランスファ
		///--------------------------------
		///コンストラクタ
		public SafetyCommunicationItemControllerPrint( EventTransfer EventTransferInstance ) :
			base( EventTransferInstance )
		{
		}
		
#region ■印刷用の安全通信設定ダイアログの生成
		///■■■■■■■■■■■■■■■■■■■■■■■■■■☆
		///ダイアログの生成
		///--------------------------------
		protected override SafetyCommunicationDialog
		CreateSafetyCommunicationDialog()
		{
			// Once the field is set, later calls skip the read and return the same dialog.
			if( m_SafetyCommunicationDialogPrint == null )
			{
				List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> arrSCSettingData =
					new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
				
				List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING	> arrRIOSlaveData =
					new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING	>();
				/// 読込
				uint relSC			=
					EntityAccessor.GetEditingValue_SafetyCommunicationSetting( NodeID , ref arrSCSettingData , ref arrRIOSlaveData );
				// A nonzero read result or an empty setting list yields null and leaves the field
				// null, so the next call repeats the read.
				if( relSC != 0 ) { return	null ;	}
				if( 0 == arrSCSettingData.Count )
				{
					return null ;
				}
				m_SafetyCommunicationDialogPrint = new SafetyCommunicationDialogPrint();
				if( null == m_SafetyCommunicationDialogPrint )
				{
					return	null ;
				}
			}
			return m_SafetyCommunicationDialogPrint;
		}
#endregion
		///=============================================================
		///印刷要求対応関数
		///--------------------------------
		///表の印刷情報の取得
		///（プレ表示に失敗している場合は bGetSubPrintDocument = false とし、null を返却する。）
		public override System.Drawing.Printing.PrintDocument
			GetSafetyCommunicationDialogPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo )
		{
			// The pre-show runs only when nothing is cached; its out argument writes straight into
			// the field, so a success caches the dialog.
			if( (m_SafetyCommunicationDialogPrint == null)
			&&  (false == PreShowSafetyCommunicationDialog( out m_SafetyCommunicationDialogPrint )) )
			{
				// Signals to the caller that no sub print document was obtained.
				stDispPatternInfo.bGetSubPrintDocument = false ;
				return	null ;
			}
			// The cached dialog is cast to the print dialog type to reach GetPrintDocument,
			// passing the pattern info on by ref.
			return ((SafetyCommunicationDialogPrint)m_SafetyCommunicationDialogPrint).GetPrintDocument( ref stDispPatternInfo );
		}
        ///=============================================================
        ///ダイアログの片付け
        ///--------------------------------
        public override void DeleteSafetyCommunicationDialog()
        {
            if( m_SafetyCommunicationDialogPrint != null )
            {
                // Clearing the field after disposal makes the next create or print request build a
                // new dialog.
                m_SafetyCommunicationDialogPrint.Dispose();
                m_SafetyCommunicationDialogPrint = null;
            }
        }
    }
}
