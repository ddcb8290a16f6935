/*
 * Print form of the link-transfer item: printing goes to the editor's GetSubEditorPrintDocument,
 * and "Print" is appended to the parts editor class name.
 */
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// リンクパラメータ項目（通渡し用、サブエディタ共有） （印刷用）
	/// </summary>
	public class ParameterItemInfoLinkTransferPrint : ParameterItemInfoLinkTransfer
	{
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoLinkTransferPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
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
			// Null stays null through the cast and is caught by PreCheckShowLinkEditor.
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( false == PreCheckShowLinkEditor() )
			{
				// The flag is cleared so the caller knows no document was produced.
				stDispPatternInfo.bGetSubPrintDocument = false;
				return null;
			}
			// Only the null check applies here; IsAvailablePartsControlInterface is not consulted.
			return PartsEditorCtrl.GetSubEditorPrintDocument( ref stDispPatternInfo, ParentControl );
		}

		/// <summary>
		/// パーツエディタClass名変更
		/// </summary>
		/// <param name="stPartsEditorInfo">パーツエディタ情報</param>
		protected override void ChangeToPartsEditorClassName( ref ST_PARTSEDITOR_INFO stPartsEditorInfo )
		{
			// For example, "X" becomes "XPrint".
			stPartsEditorInfo.szClassName += "Print";
			
		}
	}
}
