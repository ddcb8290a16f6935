/*
 * Print form of the service link item: it uses the inherited PreCheckShowLinkEditor, gets a sub
 * print document from the editor, and appends "Print" to the parts editor class name.
 */
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// サービスリンクパラメータ項目（印刷用）
	/// </summary>
	public class ParameterItemInfoServiceLinkPrint : ParameterItemInfoServiceLink
    {
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoServiceLinkPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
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
            // Null stays null and is caught by PreCheckShowLinkEditor.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( false == PreCheckShowLinkEditor() )
			{
				// The cleared flag tells the caller no document was produced.
				stDispPatternInfo.bGetSubPrintDocument = false;
				// Null is returned together with the cleared flag.
				return null;
			}
			// The parts editor builds the document through GetSubEditorPrintDocument.
			return PartsEditorCtrl.GetSubEditorPrintDocument( ref stDispPatternInfo, ParentControl );
		}
		
        /// <summary>
        /// パーツエディタClass名変更
        /// </summary>
        /// <param name="stPartsEditorInfo">パーツエディタ情報</param>
        protected override void ChangeToPartsEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
		{
			// For example, "X" becomes "XPrint".
			stPartsEditorInfo.szClassName += "Print";
			
		}
	}
}
