/*
 * A print-only variant of the ladder IST editor control, whose PrintDocument property hands out a
 * fresh proxy document on every get. The proxy's four print events are forwarded by reflection to
 * the protected On* methods of the edit control's own PrintDocument. At BeginPrint the proxy's
 * page, name, origin, controller and printer settings are copied onto that document, and print
 * appearance is set from OptionPrint. EndPrint finishes and disposes the active document.
 * Initialization hides the scroll bars; restoring settings and outline initialization do nothing.
 */
using System;
using System.Reflection;
using System.Drawing.Printing;
using Mileria.TextEditCtrl;
using Mileria.GXW3.WorkWindow.Program.ST.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// LD編集　印刷クラス
	/// </summary>
	public class LDIstEditorControlPrint : LDIstEditorControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LDIstEditorControlPrint() : base( true )
		{
		}
		/// <summary>
		/// Win_TextEditCtrlのInitializeEditor
		/// </summary>
		/// <param name="elementID">選択したプログラム要素ID</param>
		/// <returns>true:成功 false:失敗</returns>
		public override bool InitializeEditor( ulong elementID )
		{
			// Base initialization decides success; the scroll bars are hidden only when it
			// returned true.
			bool ret = base.InitializeEditor( elementID );
			if( ret )
			{
				EditCtrl.HideScrollBar( ViewColumn.MainView  );
			}
			return ret;
		}
		/// <summary>
		/// エディタの終了処理
		/// </summary>
		public override void FinalizeEditor()
		{
			// Outline visibility is applied to the edit control before the base cleanup runs.
			EditCtrl.SetShowOutline( IsShowOutline(), ViewColumn.MainView );
			base.FinalizeEditor();
		}
		/// <summary>
		/// ビューの設定を復元する
		/// </summary>
		protected override void RestoreEditingSettings()
		{
		}
		/// <summary>
		/// アウトライン描画初期化
		/// </summary>
		/// <param name="bShow">false:アウトラインを表示しない</param>
		protected override void  _InitializeViewSub_TextEditCtrl_SetShowOutline(bool bShow)
		{
		}



		/// <summary>
		/// PrintDocument取得
		/// </summary>
		/// <returns>PrintDocumentオブジェクト</returns>
		public PrintDocument PrintDocument
		{
			get
			{
				// Activepd is shared by all four handlers through the closure. It stays null until
				// BeginPrint sets it and is reset to null after EndPrint, so one proxy can run
				// successive print jobs.
				PrintDocument Activepd = null;
				PrintDocument pd = new PrintDocument();
				Type Type = typeof( PrintDocument );
				// OnBeginPrint and its siblings are protected members of PrintDocument, so they
				// are found with NonPublic | Instance. The Type array selects the overload taking
				// the matching event-args type.
				MethodInfo miOnBeginPrint = Type.GetMethod( "OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof( PrintEventArgs )}, null );
				MethodInfo miOnEndPrint = Type.GetMethod( "OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof( PrintEventArgs )}, null );
				MethodInfo miOnPrintPage = Type.GetMethod( "OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof( PrintPageEventArgs )}, null );
				MethodInfo miOnQueryPageSettings = Type.GetMethod( "OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof( QueryPageSettingsEventArgs )}, null );

				// BeginPrint
				pd.BeginPrint +=new PrintEventHandler(delegate(object sender, PrintEventArgs e){
					// The edit control's document is fetched anew at the start of each job, and
					// the user's choices made on the proxy are copied onto it.
					Activepd = EditCtrl.PrintDocument;
					Activepd.DefaultPageSettings = pd.DefaultPageSettings;
					Activepd.DocumentName = pd.DocumentName;
					Activepd.OriginAtMargins = pd.OriginAtMargins;
					Activepd.PrintController = pd.PrintController;
					Activepd.PrinterSettings = pd.PrinterSettings;

					// printOption is dereferenced below without a null check, so Option must be an
					// OptionPrint whenever printing starts.
					OptionPrint printOption = Option as OptionPrint;
					EditCtrl.PrintSettingsSelectionMarginMarksVisible = true;
					EditCtrl.PrintSettingsWhitespaceLineEndsVisible = false;
					EditCtrl.PrintSettingsWhitespaceSpacesVisible = false;
					EditCtrl.PrintSettingsWhitespaceTabsVisible = false;
					EditCtrl.PrintSettingsWordWrap = PrintWordWrapType.None;
					EditCtrl.PrintSettingsWordWrapGlyphVisible = false;
					EditCtrl.PrintSettingsOutliningIndicatorsVisible = false;
					EditCtrl.PrintSettingsExpandOutliningNodes =  false;
					// Line numbers are printed according to the PrintRowNumber option, and the
					// selection-margin width below follows that choice.
					EditCtrl.PrintSettingsLineNumberMarginVisible = printOption.PrintRowNumber;
					// 行番号の表示有無に応じて余白の幅を設定する
					if ( !EditCtrl.PrintSettingsLineNumberMarginVisible )
					{
						// Without line numbers, the narrower indent constant from the ST print
						// control is used; with them, the wider one.
						EditCtrl.SetSelectionMarginWidth( ST.View.StEditorControlPrint.BODY_INDENT_BY_DISABLED_LINENUMBER, ViewColumn.MainView );
					}
					else
					{
						EditCtrl.SetSelectionMarginWidth( ST.View.StEditorControlPrint.BODY_INDENT_BY_ENABLED_LINENUMBER, ViewColumn.MainView );
					}
					// Forwarded only after every setting is in place, so the edit control's
					// document starts the job with them.
					miOnBeginPrint.Invoke( Activepd, new Object[] {e} );
				});
				
				// EndPrint
				pd.EndPrint +=new PrintEventHandler(delegate(object sender, PrintEventArgs e){
					// This guard makes EndPrint a no-op when BeginPrint never set a document or
					// the job has already ended.
					if ( Activepd != null )
					{
						miOnEndPrint.Invoke( Activepd, new Object[] {e} );
						Activepd.Dispose();
						Activepd = null;
					}
				});

				// PrintPage
				pd.PrintPage +=new PrintPageEventHandler(delegate(object sender, PrintPageEventArgs e) {
					// Activepd is used without a check here, so BeginPrint must have run first.
					// The same args object is passed on, so a HasMorePages or Cancel value set by
					// the inner handler reaches the proxy's print loop.
					miOnPrintPage.Invoke( Activepd, new Object[] {e} );
				});

				// QueryPageSettings
				pd.QueryPageSettings +=new QueryPageSettingsEventHandler(delegate(object sender, QueryPageSettingsEventArgs e) {
					// As with PrintPage, per-page settings chosen by the inner document flow back
					// through the shared args object.
					miOnQueryPageSettings.Invoke( Activepd, new Object[] {e} );
				});
				return pd;
			}
		}
	}
}
