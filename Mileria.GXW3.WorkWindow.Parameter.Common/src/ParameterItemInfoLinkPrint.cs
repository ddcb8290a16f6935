/*
 * Print form of the link parameter item: it hands printing to the parts editor and appends "Print"
 * to the parts editor class name that ChangeToPartsEditorClassName receives.
 */
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// リンクパラメータ項目 （印刷用）
	/// </summary>
	public class ParameterItemInfoLinkPrint : ParameterItemInfoLink
	{
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoLinkPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
		}

		/// <summary>
		/// 編集画面印刷情報の取得
		/// </summary>
		/// <param name="pStDispPatternInfo">真値は印刷できるかどうか、False印刷できない時、情報格納しないから元のまま</param>
		/// <param name="ParentControl">親フォームウインドウ親子</param>
		/// <returns>戻り印刷情報値</returns>
		public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl )
		{
            // A null LinkEditor casts to null, and the checks below reject it before any call is
            // made.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
            // When a check fails, bGetSubPrintDocument is cleared and null is returned, so callers
            // must test that flag.
            if (false == PreCheckShowLinkEditor())
			{
				// Clearing the flag tells the caller no sub print document was produced.
				stDispPatternInfo.bGetSubPrintDocument = false;
				return null;
			}
			// Unlike the other print variants, this one also requires
			// IsAvailablePartsControlInterface.
			if ( !IsAvailablePartsControlInterface() )
			{
				stDispPatternInfo.bGetSubPrintDocument = false;
				return null;
			}
			// Uses the editor's GetLinkEditorPrintDocument, while the other print variants call
			// GetSubEditorPrintDocument.
			return PartsEditorCtrl.GetLinkEditorPrintDocument( ref stDispPatternInfo, ParentControl );
		}

		/// <summary>
		/// パーツエディタClass名変更
		/// </summary>
		/// <param name="stPartsEditorInfo">パーツエディタ情報</param>
		/// <returns></returns>
		protected override void ChangeToPartsEditorClassName( ref ST_PARTSEDITOR_INFO stPartsEditorInfo )
		{
			// For example, a class name "X" becomes "XPrint".
			stPartsEditorInfo.szClassName += "Print";
		}
	}
}
