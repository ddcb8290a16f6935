/*
 * Extends the SyntaxEditor control with the editor's default settings and input handling that lets
 * the hosting code step in. Drag and drop, Ctrl+wheel and caret moves that cross delimiters are
 * turned into the class's own events, such as QueryDragDrop, FontSizeChange and
 * CrossedVariableDelimiter. A handled QueryDragDrop suppresses the standard drop. The
 * DocumentHolder property subscribes to the holder's and document's events, and Dispose removes
 * those same subscriptions. The Intervene_ handlers relay the document-level events to this editor
 * or answer queries from the document.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.TextEditCtrl {
	/// <summary>
	/// テキストエディット相当クラス。
	/// </summary>
	internal partial class TextEditImpl : ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor {
		/// <summary>
		/// Initializes a new instance of the TextEditImpl class.
		/// </summary>
		internal TextEditImpl()
			: base() {

			//ドラッグ機能をオン
			this.AllowDrag = true;

			// Lets the control receive drops, so the OnDragEnter, OnDragOver and OnDragDrop
			// overrides below run.
			this.AllowDrop = true;

			//デフォルトのコンテキストメニューは使わない
			this.IsDefaultContextMenuEnabled = false;

			//行番号表示用のマージンは2桁有れば充分であり実際には行数が表示桁に収まらなくては表示されないので
			//足りなくなったら増やしてもらうことにして10程度確保
			this.LineNumberMarginMinWidth = 10;

			//指定トークン画像マージンを表示
			this.IsIndicatorMarginVisible = true;

			//指定トークン画像マージンの横幅を設定（10だと影が欠けるのでちゃんとした値を設定）
			this.IndicatorMarginWidth = 22;

			//同一文書内の指定文字列表示のために選択マージンを表示しておく
			this.SelectionMarginWidth = SelectionMarginDefaultWidth;          // 選択マージン表示幅を設定
			this.IsSelectionMarginVisible = true;					// 選択マージン表示
			// While this is true, OnMouseDown skips its custom double-click selection of collapsed
			// ranges and leaves double clicks to the base control.
			this.OutlineExpandWhenDoubleClick = true;

			//インクリメンタルサーチを使用する。
			this.IsIncrementalSearchEnabled = true;


			//複数選択を無効にする
			this.AreMultipleSelectionRangesEnabled = false;

			// スクロール範囲の下限を調整
			// ドキュメントの下方向の拡張実行判定で拡張が発生しなくなるので、
			// 既存のスクロール位置にある行の下にスクロールバー幅分の空間が開いてしまう。
			// FalseをTrueにすると解消されるが、挙動が微妙に変わってしまい、
			// 最下行以下に余分なスペースが同じくあく事になる
			this.CanScrollPastDocumentEnd = false;

			//見やすさを考慮してインデントガイドは表示にする。
			this.AreIndentationGuidesVisible = true;

			//IMEが有効時に見やすいキャレッツ形状を表示する。
			this.UseInvertedCaret = true;

			// 変更行の表示は初期状態ではオフにする
			this.AreLineModificationMarksVisible = false;

			// スクロールを行単位で行う。
			this.LineScrollMode = true;

			// 標準のハイライトを抑制する。開閉リージョン、対応する括弧、関連ワードが対象。
			this.IsDelimiterHighlightingEnabled = false;

			//スクロールバー加速度の最大値
			//スクロールバーによるスクロール加速を抑制する。
			this.ScrollBarAccelerationMaximum = 1;

			// 標準の検索オーバーレイのキーバインディングは使わない事にする。
			this.HasSearchOverlayPaneKeyBindings = false;
		}

		/// <summary>
		///  リソースを破棄するために .NET によって呼び出せれます。
		/// </summary>
		/// <param name="disposing">マネージドリソースを破棄する場合は True、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			// These removals mirror the subscriptions made in the DocumentHolder setter. Removing
			// a new delegate for the same method and target detaches the earlier one, so the
			// document no longer holds a reference to this control.
			if (disposing) {
				//ドキュメントハンドラの登録イベントハンドラをクリアする。
				if (m_documentHolder != null) {
					m_documentHolder.ExceedLimitCharacters -= new ExceedLimitCharactersEventHandler(Intervene_ExceedLimitCharacters);
					m_documentHolder.DocumentEx.LineModificationMarking -= new LineModificationMarkingEnabledEventHandler(Intervene_LineModificationMarkingEnabled);
					m_documentHolder.DocumentEx.QueryActiveView -= new QueryActiveViewEventHandler(Intervene_QueryActiveView);
					m_documentHolder.DocumentEx.OutliningManager.CollapsedStateChanged -= new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventHandler(Intervene_CollapsedStateChanged);
				}

				// Writes the field directly rather than the property, so the setter does not run
				// again and does not assign a Document.
				m_documentHolder = null;

				//PrintDocumentオブジェクトが確保されている場合は破棄させる。
				if (this.printDocument != null) {
					// When a print document was created, only it is disposed; the undo history and
					// the property entry are cleared only in the other branch.
					this.printDocument.Dispose();
					this.printDocument = null;
				} else if (this.Document != null) {
					//アンドゥのリストを破棄する。
					this.Document.UndoHistory.Clear(true);

					//参照の保持状態が続かないように辞書の要素を破棄する。
					this.Document.Properties.Remove("AutoCorrectRequired");
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// 上下エディタの表示番号からEditorViewへの変換メソッド
		/// </summary>
		/// <param name="bUpper">上段ならtrue,下段ならfalse</param>
		internal ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView GetEditorView(bool bUpper) {
			// With a horizontal split, the upper view is TopRight and the lower view is
			// BottomRight. Without a split, the single view sits at BottomRight and is returned
			// for the upper request, while a lower request yields null, which callers must handle.
			ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView reterm = null;
			if (this.HasHorizontalSplit) {
				reterm = bUpper
				? base.GetView(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorViewPlacement.TopRight)
				: base.GetView(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorViewPlacement.BottomRight);
			} else {
				reterm = bUpper
				? base.GetView(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorViewPlacement.BottomRight)
				: null;
			}

			return reterm;
		}

		#region ドラッグドロップ
		/// <summary>
		/// データがコントロールにドラッグされたとき、ドロップ先を判定するために
		/// ドラッグアンドドロップ操作の途中の一定間隔で呼び出されます。
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e) {
			//ドラッグオーバー時点で「禁止」を指示すればカーソルが切り替わるので分かりやすい
			if (this.Document.IsReadOnly) {
				// Returning before the base call shows the no-drop cursor and keeps QueryDragEnter
				// from being raised for read-only documents.
				e.Effect = DragDropEffects.None;
				return;
			}

			base.OnDragEnter(e);

			// Raised after the base call, so handlers see, and can change, the Effect the base
			// chose.
			this.QueryDragEnterEvent(this, e);
		}

		/// <summary>
		/// ドラッグドロップ操作を受け入れる状態でドラッグされていたデータがこのコントロールにドロップされたときに発生します
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e) {
			//読み取り専用ならドロップを受け付けない
			if (this.Document.IsReadOnly) {
				e.Effect = DragDropEffects.None;
				// The base OnDragDrop is skipped here, so the drop caret drawn during drag-over
				// has to be removed explicitly.
				this.HideDropCaret(true);
				return;
			}

			ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IHitTestResult hitTestResult;
			QueryCustomDragDropEventArgs customArgs = null;

			// ドロップ先がエディット エリア内の場合
			hitTestResult = this.HitTest(this.PointToClient(new Point(e.X, e.Y)));

			// A null View means the drop point lies outside any editing area; customArgs then
			// stays null and the standard drop runs.
			if (hitTestResult.View != null) {
				//特殊動作をするためにドラッグドロップイベントを利用側に通知する。
				customArgs = new QueryCustomDragDropEventArgs(e, hitTestResult.Offset, hitTestResult.View.Selection.FirstOffset, hitTestResult.View.Selection.LastOffset);
				// Handlers receive the drop offset and the current selection's first and last
				// offsets; setting Handled to true replaces the standard drop.
				this.QueryDragDropEvent(this, customArgs);
			}

			if ((customArgs == null) || (customArgs.Handled == false)) {
				//標準処理を実行
				base.OnDragDrop(e);
			} else {
				//非標準処理を実行した場合はドロップキャレットの非表示
				this.HideDropCaret(true);
			}

			// A non-None Effect means either the standard or the custom handling accepted the
			// drop.
			if (e.Effect != DragDropEffects.None) {
				// 移動によってコピーが発生した可能性があるためテキスト編集ビューのダーティ属性を立てる
				if (this.DocumentHolder != null) {
					// DocumentHolder can be null if no holder was assigned, in which case no save
					// point notification is sent.
					this.DocumentHolder.Raise_SavePointChanged();
				}
			}
		}

		/// <summary>
		/// ドロップ先を判定するために呼び出されます。
		/// </summary>
		protected override void OnDragOver(DragEventArgs e) {
			//ドラッグオーバー時点で「禁止」を指示すればカーソルが切り替わるので分かりやすい
			if (this.Document.IsReadOnly) {
				e.Effect = DragDropEffects.None;
				return;
			}

			base.OnDragOver(e);

			// As in OnDragEnter, QueryDragOver is raised only for writable documents and only
			// after the base has set the Effect.
			this.QueryDragOverEvent(this, e);
		}
		#endregion

		/// <summary>
		///  マウスホイールがコントロールが焦点が合った時に回転することを通知します
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e) {
			// コントロール+マウス ホイールを回転時文字を拡大、縮小
			Keys key = Control.ModifierKeys;
			// Reads the modifier state from Control.ModifierKeys, because MouseEventArgs carries
			// no key information.
			if (Keys.Control == (key & Keys.Control)) {
				// One wheel notch is 120, so a Delta of -240 gives Increments -2. With integer
				// division, a Delta of 60 gives 0. Returning afterwards keeps Ctrl+wheel from also
				// scrolling.
				this.FontSizeChangeEvent(this, new FontSizeChangeEventArgs { Increments = (e.Delta / 120) });

				return;
			}

			base.OnMouseWheel(e);
		}

		/// <summary>
		/// 該当コントロールがマウスを捕らえたときに呼び出されます
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			//直前のマウスイベント距離を取得するため、直前のマウスの操作情報を取得し、後で保管を行うため変数に保存しておく。
			DateTime lastDateTime = this.lastMouseDownDateTime;
			// Keeps the previous press, because the fields are overwritten next and IsDoubleTap
			// must compare the previous press with this one.
			Point lastPoint = this.lastMouseDownLocation;

			//現在のマウス情報を更新
			this.lastMouseDownDateTime = DateTime.Now;
			this.lastMouseDownLocation = e.Location;

			ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IHitTestResult hitTestResult = HitTest(e.Location);

			// ダブルクリックで展開しない場合、折りたたまれた位置のダブルクリックでは折りたたみ範囲を選択する
			var outliningState = this.Document.OutliningManager.GetOutliningState(new ActiproSoftware.Text.TextSnapshotRange(hitTestResult.Snapshot, hitTestResult.Offset, hitTestResult.Offset + 1));
			// The constructor sets the flag to true, so this branch runs only after a caller turns
			// double-click expansion off.
			if (!this.OutlineExpandWhenDoubleClick) {
				if ((hitTestResult.Type == ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.HitTestResultType.Text) ||
					(hitTestResult.Type == ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.HitTestResultType.Ellipsis) ||
					(hitTestResult.Type == ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.HitTestResultType.Whitespace)) {
					// Tests the Collapsed bit with a mask. It requires a left-button double tap,
					// judged from the previous and current press positions and times.
					if (ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningState.Collapsed == (outliningState & ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningState.Collapsed) &&
						MouseButtons.Left == e.Button && ActiproSoftware.Compatibility.CompatibilityHelper.IsDoubleTap(lastPoint, this.lastMouseDownLocation, lastDateTime, this.lastMouseDownDateTime, false)) {
						// Selects the outlining node containing the click offset, then returns
						// before the base handler, so the base double-click expand does not
						// happen.
						var node = this.Document.OutliningManager.RootNode.FindNodeRecursive(hitTestResult.Offset);
						this.ActiveView.Selection.SelectRange(node.SnapshotRange.TextRange);
						return;
					}
				}
			}

			base.OnMouseDown(e);
		}

		/// <summary>
		/// 指定したコントロールがフォーカスを失った時に発生する
		/// </summary>
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);

			// フォーカス消失時に開いているIntelliPromptのセッションを閉じる
			if (this.IntelliPrompt.Sessions.Count() != 0) {
				// Closes any open completion or info sessions so that they do not stay on screen
				// after focus moves away.
				this.IntelliPrompt.CloseAllSessions();
			}
		}

		/// <summary>
		/// キーボードから入力が行われた場合に発生するイベント。
		/// </summary>
		/// <param name="e">入力キーのキーデータ</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			// Taken before base.OnKeyDown moves the caret, so it can be compared with the offset
			// afterwards.
			int oldOffset = this.ActiveView.Selection.CaretOffset; // キー入力前のカーソル位置
			string oldString = "";
			// KeyData must equal Back exactly, so Backspace with a modifier such as Ctrl does not
			// match. The oldOffset > 0 guard avoids a negative substring start at the beginning of
			// the document.
			if (Keys.Back == e.KeyData) {
				// バックスペースキーが押された場合はカーソルの左側にある文字を記憶しておく
				if (oldOffset > 0) {
					oldString = this.Document.CurrentSnapshot.GetSubstring(oldOffset - 1, 1);
				}
			}

			// イベント実行の元となったキー入力によって実行される動作を実行させる
			base.OnKeyDown(e);

			// カーソル移動キー（カーソル左、カーソル右、ホーム、エンド）が押された場合に、区切り文字をまたいで移動したかを判定する
			if (Keys.Left == e.KeyData || Keys.Right == e.KeyData ||
				Keys.Home == e.KeyData || Keys.End == e.KeyData) {
				var delimiterCharacters = new char[] { '.', ':', '[', ']', '\t', '\n', '\v', '\f', '\r', ' ', '\xA0', '\u3000', '"', '&', '\'', '(', ')', '*', '+', '-', '/', ';', '<', '=', '>' };
				int currentOffset = this.ActiveView.Selection.CaretOffset; // 現在のカーソル位置
				// Takes the text between the old and new caret offsets; for example, old 5 and new
				// 8 gives GetSubstring(5, 3). If the caret did not move, the string is empty and
				// no event is raised.
				string crossed = this.Document.CurrentSnapshot.GetSubstring(Math.Min(currentOffset, oldOffset), Math.Abs(currentOffset - oldOffset));
				if (-1 != crossed.LastIndexOfAny(delimiterCharacters)) {
					this.CrossedVariableDelimiter(this, new EventArgs());
				}
			}

			// 特定の文字記号の左にカーソルがある状態でバックスペースキーが押された場合
			if ("." == oldString || ":" == oldString || "[" == oldString || "]" == oldString) {
				this.CrossedVariableDelimiter(this, new EventArgs());
			}
		}

		/// <summary>
		/// 制御対象外オブジェクトのプロパティ値を変更して感知する為に使用します
		/// </summary>
		/// <param name="e">変更情報を格納したPropertyChangedEventArgs</param>
		protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e) {
			switch (e.PropertyName) {
				case "AreLineModificationMarksVisible":
					// Clearing the undo history when marks are turned on means that undo cannot go
					// back past the point where marking began.
					if (this.AreLineModificationMarksVisible) {
						// 変更行の表示が有効になった場合はアンドゥ履歴をリセットする
						this.Document.UndoHistory.Clear(true);
					}
					break;
				default:
					break;
			}

			base.OnPropertyChanged(e);
		}

		/// <summary>
		/// Subscribed in the DocumentHolder setter, so the document's LineModificationMarking
		/// request switches the marks on this editor.
		/// </summary>
		protected void Intervene_LineModificationMarkingEnabled(object sender, BooleanEventArgs e) {
			this.AreLineModificationMarksVisible = e.Value;
		}

		/// <summary>
		/// クリップボードにペースト可能かどうかを取得する
		/// </summary>
		/// <returns>ペースト可能ならtrue,不可ならfalse。</returns>
		public bool CanPaste() {
			//オブジェクトが編集不可なら貼り付けは出来ない
			if (this.ActiveView.Selection.IsReadOnly) {
				// A read-only selection returns false without touching the clipboard.
				return false;
			}

			//ペースト貼り付けイベントテスト用IDataObject
			IDataObject test = null;
			// Clipboard access can throw while another process holds the clipboard. One retry is
			// made, and a second failure reports not pasteable.
			try {
				//クリップボードからIDataObject を取得
				test = Clipboard.GetDataObject();
			} catch (System.Exception) {
				//一回やってみて失敗しても再度取得できる場合があるので再試行する
				try {
					//クリップボードからIDataObject を取得
					test = Clipboard.GetDataObject();
				} catch (System.Exception) {
					return false;
				}
			}

			//中身の確認
			if (test == null) {
				return false;
			}

			//ペーストテストデータ
			string testString = null;
			try {
				// Unicode text is preferred over ANSI text. testString stays null if neither
				// format is present.
				if (test.GetDataPresent(DataFormats.UnicodeText)) {
					testString = (test.GetData(DataFormats.UnicodeText) as string);
				} else if (test.GetDataPresent(DataFormats.Text)) {
					testString = (test.GetData(DataFormats.Text) as string);
				}
			} catch {
				//例外が発生するなら張り付けは出来ない
				return false;
			}
			//貼り付け処理を試行して、貼り付け可能なテキストが得られるかを確認する
			ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.PasteDragDropEventArgs testEvent = new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.PasteDragDropEventArgs(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.PasteDragDropAction.Paste, new DragEventArgs(test, 0, 0, 0, DragDropEffects.All, DragDropEffects.All), testString);

			// Runs the paste pipeline on a synthetic Paste event; the result is true only if Text
			// is still non-null afterwards.
			OnPasteDragDrop(testEvent);
			return (testEvent.Text != null);
		}

		/// <summary>
		/// OnDocumentChanged拡張
		/// ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentChangedEventArgs e
		/// </summary>
		protected override void OnDocumentChanged(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentChangedEventArgs e) {
			// Only languages implementing ILanguage register their highlighting styles, and they
			// do so before base processing shows the new document.
			var language = e.NewValue.Language as ILanguage;
			if (language != null) {
				language.RegisterHighlightingStyle(this.HighlightingStyleRegistry);
			}

			base.OnDocumentChanged(e);
		}

		/// <summary>
		/// OnDocumentLanguageChanged拡張
		/// ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentLanguageChangedEventArgs e
		/// </summary>
		protected override void OnDocumentLanguageChanged(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentLanguageChangedEventArgs e) {
			// Same registration as in OnDocumentChanged, but for a language swapped within the
			// current document.
			var language = e.NewValue as ILanguage;

			if (language != null) {
				language.RegisterHighlightingStyle(this.HighlightingStyleRegistry);
			}

			base.OnDocumentLanguageChanged(e);
		}

		/// <summary>
		/// アクティブなビューを注入する処理を発生させるメソッド
		/// </summary>
		protected void Intervene_QueryActiveView(object sender, QueryActiveViewEventArgs e) {
			// Answers the document's QueryActiveView request by filling in e.activeView with this
			// editor's active view.
			e.activeView = this.ActiveView;
		}

		/// <summary>
		/// 座標を変換するメソッド
		/// </summary>
		/// <param name="location">画面の座標</param>
		/// <returns>ローカルのアクティブビューの座標</returns>
		internal Point LocationToActiveViewLocation(Point location) {
			var localLocation = location;
			// Only Y is shifted by the active view's top. For example, a lower split view starting
			// at Y 200 turns (30, 250) into (30, 50).
			localLocation.Y -= this.ActiveView.VisualElement.Bounds.Location.Y;

			return localLocation;
		}

		/// <summary>
		/// キャレット矩形の取得
		/// </summary>
		internal Rectangle GetCarretRect() {
			// The caret bounds' Y is combined below with the character bounds' Y.
			Rectangle rect = this.CaretManager.GetCaretBounds(ActiveView.CurrentViewLine, ActiveView.Selection.CaretPosition);

			ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.TextBounds characterBounds = this.ActiveView.GetCharacterBounds(ActiveView.Selection.CaretPosition);
			// int.MaxValue is passed through unchanged, and a zero caret Y takes the character Y.
			if (characterBounds.Y == int.MaxValue) {
				// characterBounds.Yが最大値の場合
				rect.Y = characterBounds.Y;
			} else if (rect.Y == 0) {
				// rect.Yが0の場合は文字位置のYを使用する
				rect.Y = characterBounds.Y;
			} else {
				// 桁あふれを避けるためlongで加算する
				long lRet = (long)rect.Y + (long)characterBounds.Y;
				// The sum is clamped to int.MaxValue; for example, 2,000,000,000 + 500,000,000
				// yields int.MaxValue.
				if (lRet > int.MaxValue) {
					// 最大値を超える場合
					rect.Y = int.MaxValue;
				} else {
					rect.Y = (int)lRet;
				}
			}

			return rect;
		}

		/// <summary>
		/// アクティブビューが変更されたときに呼び出されます。
		/// </summary>
		/// <param name="e">ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorViewChangedEventArgs</param>
		protected override void OnActiveViewChanged(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorViewChangedEventArgs e) {
			// Sessions opened in the previous view are closed after the base switches views.
			base.OnActiveViewChanged(e);
			//開いているIntelliPromptのセッションがあれば閉じる
			if (this.IntelliPrompt.Sessions.Count() != 0) {
				this.IntelliPrompt.CloseAllSessions();
			}
		}

		/// <summary>
		/// フォルディングマネージャの実際にコールされるイベントが、
		/// エディタのものではなくドキュメント単位のものであるため
		/// 中継してやる。
		/// </summary>
		private void Intervene_CollapsedStateChanged(object sender, ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.CollapsedStateChangedEventArgs e) {
			// Invoke the CollapsedStateChangedEvent event.
			CollapsedStateChangedEvent(this, e);
		}
	}
}
