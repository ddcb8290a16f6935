using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.TextEditCtrl {
	/// <summary>
	/// テキストエディット相当クラス。
	/// </summary>
	internal partial class TextEditImpl : ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor {
		#region フィールド資産
		/// <summary>
		/// テキストエディッタ操作メソッドを格納するオブジェクト。
		/// </summary>
		private DocumentHolder m_documentHolder;

		/// <summary>
		/// SyntaxEditorが保持するPrintDocumentオブジェクト。
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument;

		/// <summary>
		/// 指定トークン管理クラス。
		/// </summary>
		private Mileria.TextEditCtrl.SelectedTokenManager selectedTokenManager;

		/// <summary>
		/// マウスが最後にダウンした位置。
		/// </summary>
		private System.Drawing.Point lastMouseDownLocation;

		/// <summary>
		/// マウスが最後にダウンした日時。
		/// </summary>
		private System.DateTime lastMouseDownDateTime = DateTime.Today;
		#endregion

		#region QueryDragEnter
		private event DragEventHandler QueryDragEnterEvent = delegate {};

		/// <summary>
		/// データがこのコントロールにドラッグされたときに発生します
		/// </summary>
		internal new event DragEventHandler QueryDragEnter {
			add {
				DragEventHandler handler2;
				DragEventHandler queryDragEnter = this.QueryDragEnterEvent;
				do {
					handler2 = queryDragEnter;
					DragEventHandler handler3 = (DragEventHandler)Delegate.Combine(handler2, value);
					queryDragEnter =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragEnterEvent, handler3, handler2);
				} while (queryDragEnter != handler2);
			}
			remove {
				DragEventHandler handler2;
				DragEventHandler queryDragEnter = this.QueryDragEnterEvent;
				do {
					handler2 = queryDragEnter;
					DragEventHandler handler3 = (DragEventHandler)Delegate.Remove(handler2, value);
					queryDragEnter =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragEnterEvent, handler3, handler2);
				} while (queryDragEnter != handler2);
			}
		}
		#endregion

		#region QueryDragOver
		private event DragEventHandler QueryDragOverEvent = delegate {};

		/// <summary>
		/// データがこのコントロールにドラッグされ、ドラッグ状態がカーソルがこのコントロールの境界内に移動してきたときに発生します
		/// </summary>
		internal new event DragEventHandler QueryDragOver {
			add {
				DragEventHandler handler2;
				DragEventHandler queryDragOver = this.QueryDragOverEvent;
				do {
					handler2 = queryDragOver;
					DragEventHandler handler3 = (DragEventHandler)Delegate.Combine(handler2, value);
					queryDragOver =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragOverEvent, handler3, handler2);
				} while (queryDragOver != handler2);
			}
			remove {
				DragEventHandler handler2;
				DragEventHandler queryDragOver = this.QueryDragOverEvent;
				do {
					handler2 = queryDragOver;
					DragEventHandler handler3 = (DragEventHandler)Delegate.Remove(handler2, value);
					queryDragOver =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragOverEvent, handler3, handler2);
				} while (queryDragOver != handler2);
			}
		}
		#endregion

		#region QueryDragDrop
		private event QueryCustomDragDropEventHandler QueryDragDropEvent = delegate {};

		/// <summary>
		/// ドラッグアンドドロップ操作が完了したときに発生します
		/// </summary>
		internal new event QueryCustomDragDropEventHandler QueryDragDrop {
			add {
				QueryCustomDragDropEventHandler handler2;
				QueryCustomDragDropEventHandler queryDragDrop = this.QueryDragDropEvent;
				do {
					handler2 = queryDragDrop;
					QueryCustomDragDropEventHandler handler3 = (QueryCustomDragDropEventHandler)Delegate.Combine(handler2, value);
					queryDragDrop =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragDropEvent, handler3, handler2);
				} while (queryDragDrop != handler2);
			}
			remove {
				QueryCustomDragDropEventHandler handler2;
				QueryCustomDragDropEventHandler queryDragDrop = this.QueryDragDropEvent;
				do {
					handler2 = queryDragDrop;
					QueryCustomDragDropEventHandler handler3 = (QueryCustomDragDropEventHandler)Delegate.Remove(handler2, value);
					queryDragDrop =
						System.Threading.Interlocked.CompareExchange(
						ref this.QueryDragDropEvent, handler3, handler2);
				} while (queryDragDrop != handler2);
			}
		}
		#endregion

		#region FontSizeChange
		private event FontSizeChangeEventHandler FontSizeChangeEvent = delegate {};

		/// <summary>
		/// コントロール+マウス ホイールを回転時発生するイベントを活性化
		/// </summary>
		internal new event FontSizeChangeEventHandler FontSizeChange {
			add {
				FontSizeChangeEventHandler handler2;
				FontSizeChangeEventHandler fontSizeChange = this.FontSizeChangeEvent;
				do {
					handler2 = fontSizeChange;
					FontSizeChangeEventHandler handler3 = (FontSizeChangeEventHandler)Delegate.Combine(handler2, value);
					fontSizeChange =
						System.Threading.Interlocked.CompareExchange(
						ref this.FontSizeChangeEvent, handler3, handler2);
				} while (fontSizeChange != handler2);
			}
			remove {
				FontSizeChangeEventHandler handler2;
				FontSizeChangeEventHandler fontSizeChange = this.FontSizeChangeEvent;
				do {
					handler2 = fontSizeChange;
					FontSizeChangeEventHandler handler3 = (FontSizeChangeEventHandler)Delegate.Remove(handler2, value);
					fontSizeChange =
						System.Threading.Interlocked.CompareExchange(
						ref this.FontSizeChangeEvent, handler3, handler2);
				} while (fontSizeChange != handler2);
			}
		}
		#endregion

		#region CrossedVariableDelimiter
		/// <summary>
		/// 変数デリミタを横切る操作が行われた場合に発生するイベント。
		/// </summary>
		internal new event CrossedVariableDelimiterEventHandler CrossedVariableDelimiter = delegate { };
		#endregion

		#region ExceedLimitCharacters
		private event ExceedLimitCharactersEventHandler ExceedLimitCharactersEvent = delegate { };

		/// <summary>
		/// テキスト入力制限数を超えるイベント。
		/// </summary>
		internal new event ExceedLimitCharactersEventHandler ExceedLimitCharacters {
			add {
				ExceedLimitCharactersEventHandler handler2;
				ExceedLimitCharactersEventHandler exceedLimitCharacters = ExceedLimitCharactersEvent;
				do {
					handler2 = exceedLimitCharacters;
					ExceedLimitCharactersEventHandler handler3 = (ExceedLimitCharactersEventHandler)Delegate.Combine(handler2, value);
					exceedLimitCharacters = System.Threading.Interlocked.CompareExchange(ref this.ExceedLimitCharactersEvent, handler3, handler2);
				} while (exceedLimitCharacters != handler2);
			}
			remove {
				ExceedLimitCharactersEventHandler handler2;
				ExceedLimitCharactersEventHandler exceedLimitCharacters = ExceedLimitCharactersEvent;
				do {
					handler2 = exceedLimitCharacters;
					ExceedLimitCharactersEventHandler handler3 = (ExceedLimitCharactersEventHandler)Delegate.Remove(handler2, value);
					exceedLimitCharacters = System.Threading.Interlocked.CompareExchange(ref this.ExceedLimitCharactersEvent, handler3, handler2);
				} while (exceedLimitCharacters != handler2);
			}
		}

		/// <summary>
		/// インターベンションイベント実行。
		/// </summary>
		protected void Intervene_ExceedLimitCharacters(object sender, ExceedLimitCharactersEventArgs e) {
			// Invoke the ExceedLimitCharactersEvent event.
			ExceedLimitCharactersEvent(this, e);
		}
		#endregion

		#region CollapsedStateChanged
		private event ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler CollapsedStateChangedEvent = delegate {};

		/// <summary>
		/// アウトライニングの折りたたみ状態が変化したときに発生
		/// </summary>
		internal new event ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler CollapsedStateChanged {
			add {
				ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler handler2;
				ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler collapsedStateChanged = this.CollapsedStateChangedEvent;
				do {
					handler2 = collapsedStateChanged;
					ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler handler3 = (ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler)Delegate.Combine(handler2, value);
					collapsedStateChanged =
						System.Threading.Interlocked.CompareExchange(
						ref this.CollapsedStateChangedEvent, handler3, handler2);
				} while (collapsedStateChanged != handler2);
			}
			remove {
				ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler handler2;
				ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler collapsedStateChanged = this.CollapsedStateChangedEvent;
				do {
					handler2 = collapsedStateChanged;
					ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler handler3 = (ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler)Delegate.Remove(handler2, value);
					collapsedStateChanged =
						System.Threading.Interlocked.CompareExchange(
						ref this.CollapsedStateChangedEvent, handler3, handler2);
				} while (collapsedStateChanged != handler2);
			}
		}
		#endregion

		/// <summary>
		/// アウトライン：ダブルクリックで展開するフラグ
		/// </summary>
		internal bool OutlineExpandWhenDoubleClick {
			get;
			set;
		}

		/// <summary>
		/// 自動解析と表示ドキュメントを同期するフラグ。
		/// </summary>
		internal bool SyncDocumentLines {
			get; set;
		}

		/// <summary>
		/// インクリメンタルサーチ有効性フラグ。
		/// </summary>
		internal bool IsIncrementalSearchEnabled {
			get; set;
		}

		/// <summary>
		/// テキストエディッタ操作メソッドを格納するオブジェクト。
		/// </summary>
		internal DocumentHolder DocumentHolder {
			get {
				return m_documentHolder;
			}

			set {
				if (m_documentHolder != null) {
					//直前のドキュメントハンドラのイベントから登録解除する。
					m_documentHolder.ExceedLimitCharacters -= new ExceedLimitCharactersEventHandler(Intervene_ExceedLimitCharacters);
					m_documentHolder.DocumentEx.LineModificationMarking -= new LineModificationMarkingEnabledEventHandler(Intervene_LineModificationMarkingEnabled);
					m_documentHolder.DocumentEx.QueryActiveView -= new QueryActiveViewEventHandler(Intervene_QueryActiveView);
					m_documentHolder.DocumentEx.OutliningManager.CollapsedStateChanged -= new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler(Intervene_CollapsedStateChanged);
				}

				//ドキュメントホルダを変更する。
				m_documentHolder = value;

				if (m_documentHolder != null) {
					//ドキュメントハンドラのイベントハンドラを登録する。
					m_documentHolder.ExceedLimitCharacters += new ExceedLimitCharactersEventHandler(Intervene_ExceedLimitCharacters);
					m_documentHolder.DocumentEx.LineModificationMarking += new LineModificationMarkingEnabledEventHandler(Intervene_LineModificationMarkingEnabled);
					m_documentHolder.DocumentEx.QueryActiveView += new QueryActiveViewEventHandler(Intervene_QueryActiveView);
					m_documentHolder.DocumentEx.OutliningManager.CollapsedStateChanged += new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler(Intervene_CollapsedStateChanged);
				}

				//初期状態に戻す。
				if (value != null) {
					this.AreLineModificationMarksVisible = value.DocumentEx.LineModificationMarkingEnabled;
					this.Document = value.DocumentEx;
				}
			}
		}

		#region 印刷関係
		/// <summary>
		/// SyntaxEditorが保持するプリントドキュメントオブジェクト
		/// </summary>
		public System.Drawing.Printing.PrintDocument PrintDocument {
			get {
				if (this.printDocument == null) {
					this.printDocument = this.PrintSettings.CreatePrintDocument(this);
					var plainTextDef = this.HighlightingStyleRegistry[(new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.DisplayItemClassificationTypeProvider()).PlainText];
					plainTextDef.Background = Color.Transparent;
				}
				return this.printDocument;
			}
		}
		#endregion

		#region コード支援制御
		/// <summary>
		/// インデントの色付により強調表示するインデントガイドを切り替えるかのフラグ。
		/// </summary>
		public bool IndentType {
			set {
				var indentProvider = ActiproSoftware.Text.SyntaxLanguageExtensions.GetIndentProvider(this.Document.Language) as Mileria.TextEditCtrl.ISTIndentProvider;

				if (indentProvider != null) {
					indentProvider.IndentMode = (value) ? ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IndentMode.Smart : ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IndentMode.None;
				}
			}
		}
		#endregion

		/// <summary>
		/// 行番号フォント取得
		/// </summary>
		public Font LineNumberMarginFont {
			get {
				ActiproSoftware.Text.IClassificationType lineNumberClassificationType = (new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.DisplayItemClassificationTypeProvider()).LineNumbers;
				if (this.ActiveView.HighlightingStyleRegistry.Contains(lineNumberClassificationType) == false) {
					return this.Font;
				}

				ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.IHighlightingStyle style = this.ActiveView.HighlightingStyleRegistry[lineNumberClassificationType];

				string fontFamilyName = style.FontFamilyName;
				if (string.IsNullOrEmpty(fontFamilyName)) {
					fontFamilyName = this.ActiveView.DefaultFontFamilyName;
				}

				float fontSize = style.FontSize;
				if (0 == fontSize) {
					fontSize = this.ActiveView.DefaultFontSize;
				}

				FontStyle fontStyle = (style.Italic == true ? FontStyle.Italic : FontStyle.Regular) | (style.Bold == true ? FontStyle.Bold : FontStyle.Regular);

				return new Font(fontFamilyName, fontSize, fontStyle);
			}
		}

		/// <summary>
		/// 指定トークン管理クラス
		/// </summary>
		internal Mileria.TextEditCtrl.SelectedTokenManager SelectedTokenManager {
			get {
				if (this.selectedTokenManager == null) {
					this.selectedTokenManager = new Mileria.TextEditCtrl.SelectedTokenManager();
				}

				return this.selectedTokenManager;
			}
		}

		/// <summary>
		/// アウトラインマージンの横幅を取得。
		/// 参照元と結合しています。
		/// </summary>
		internal int OutliningMarginWidth {
			get {
				return 11;
			}
		}

		/// <summary>
		/// 選択マージンのデフォルトの横幅を取得。
		/// 参照元と結合しています。
		/// </summary>
		internal int SelectionMarginDefaultWidth {
			get {
				return 3;
			}
		}

		/// <summary>
		/// 選択マージンの最小の横幅を取得。
		/// 参照元と結合しています。
		/// </summary>
		internal int SelectionMarginMinWidth {
			get {
				return 1;
			}
		}
	}
}
