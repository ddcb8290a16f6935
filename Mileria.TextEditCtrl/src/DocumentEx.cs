/*
 * Extends the editor document with a character limit, batched replacements, label syncing and
 * parse control. Edits that would push the text past LimitCharacters are cancelled in the
 * TextChanging handler, or rejected in ReplaceText, and reported through ExceedLimitCharacters.
 * While UndoGroup is grouping, ReplaceText only queues operations into one shared text change.
 * ApplyAllReplacement then applies that change, and ResetAllReplacement must follow so the next
 * group starts a fresh change; OnLabelChanged runs this sequence inside StartGroup/EndGroup. Parse
 * requests are only built for a language with a parser and a nonzero ElementId, and finished parse
 * data is forwarded as IndexingDataChanged.
 */
namespace Mileria.TextEditCtrl
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Tagging;
	using ActiproSoftware.Text.Implementation;
	using ActiproSoftware.Text.Parsing;
	using ActiproSoftware.Text.Searching;
	using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

	/// <summary>
	/// SyntaxEditorのDocument拡張クラスです。
	/// </summary>
	public class DocumentEx : EditorDocument
	{
		/// <summary>
		/// 一括置き換え Change
		/// </summary>
		private ITextChange ReplaceAllTextChanger;
		/// <summary>
		/// Net length change of the queued replacements made before the current one; exposed
		/// through PositonOffset.
		/// </summary>
		private int positionOffset;
		/// <summary>
		/// Running net length change (inserted minus removed) of all queued replacements; reset to
		/// 0 whenever a new batched change is created.
		/// </summary>
		private int InsertedLength;

		/// <summary>
		/// When IsGrouping is true, ReplaceText queues into ReplaceAllTextChanger instead of
		/// editing the document immediately.
		/// </summary>
		internal UndoGroup UndoGroup { get; private set; }

		/// <summary>
		/// 元に戻すものをスタックに追加したとき、もしくはスタックからものを削除したときに発生します
		/// </summary>
		public event UndoRedoStateChangedEventHandler UndoRedoStateChanged = (s, e) => { };

		/// <summary>
		/// UndoRedoStateChangedイベントを発生させます
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected internal void OnUndoRedoStateChanged(UndoRedoStateChangedEventArgs e)
		{
			// Every event here starts with an empty handler, so raising it normally never meets
			// null.
			if (this.UndoRedoStateChanged != null) this.UndoRedoStateChanged(this, e);
		}

		/// <summary>
		/// 一括置き換え Operation
		/// </summary>
		public IList<ITextChangeOperation> ReplaceOperations
		{
			get
			{
				// Null while no batched change is open.
				return (this.ReplaceAllTextChanger == null) ? null : this.ReplaceAllTextChanger.Operations;
			}
		}

		/// <summary>
		/// 一括置き換えのための OffsetDelta を返します
		/// </summary>
		public int PositonOffset
		{
			// Reads 0 outside a batch, even if positionOffset still holds a value from an earlier
			// batch.
			get { return (this.ReplaceAllTextChanger == null) ? 0 : this.positionOffset; }
		}

		/// <summary>
		/// テキストを置換します。
		/// </summary>
		/// <param name="textRange">削除する範囲</param>
		/// <param name="insertText">挿入する文字列</param>
		/// <param name="replaceUp">「次を検索」での置換で置換後に前へ移動するときに true</param>
		/// <returns>成功したとき true、失敗したとき false</returns>
		/// <remarks>
		/// 他の一括テキスト操作から発行された場合使用されます。
		/// その他の場合 <see cref="ActiproSoftware.Text.Implementation.EditorDocument.ReplaceText" />
		/// </remarks>
		public bool ReplaceText(TextRange textRange, string insertText, bool replaceUp = false)
		{
			// Outside a group the replacement goes straight to the base document, and the
			// character limit is then checked by the TextChanging handler.
			if (!this.UndoGroup.IsGrouping)
			{
				QueryActiveViewEventArgs ev = new QueryActiveViewEventArgs();
				// Handlers fill ev.activeView, which becomes the Source of the change.
				this.QueryActiveView(this, ev);
				TextChangeOptions options = new TextChangeOptions() { Source = ev.activeView };

				return base.ReplaceText(
					TextChangeTypes.Replace,
					textRange,
					insertText,
					options);
			}

			// The first call in a group creates the batched change from the current snapshot;
			// later calls in the same group add to it.
			if (this.ReplaceAllTextChanger == null)
			{
				this.positionOffset = 0;
				this.InsertedLength = 0;
				QueryActiveViewEventArgs ev = new QueryActiveViewEventArgs();
				this.QueryActiveView(this, ev);
				TextChangeOptions options = new TextChangeOptions();
				// Replacing while moving upward uses SequentialOnly offset adjustment; otherwise
				// all queued offsets are adjusted.
				options.OffsetDelta = (replaceUp) ? TextChangeOffsetDelta.SequentialOnly : TextChangeOffsetDelta.All;
				// Whether the batch merges into the previous undo entry is decided by the group.
				options.CanMergeIntoPreviousChange = this.UndoGroup.CanMergeIntoPreviousChange;
				options.Source = ev.activeView;
				this.ReplaceAllTextChanger =
					base.CurrentSnapshot.CreateTextChange(this.UndoGroup.ChangeType, options);
			}

			// Example: replacing 2 characters with "xyz" gives positionOffset 0 and InsertedLength
			// 1; a following replacement of 5 characters with "" gives positionOffset 1 and
			// InsertedLength -4.
			this.positionOffset = InsertedLength;
			InsertedLength += insertText.Length - textRange.Length;

			// The limit counts snapshot length plus one per line break plus the batch's net
			// change; with a limit of 11, 10 characters on 3 lines gives 12 and is rejected. A
			// limit of 0 means no limit.
			if (this.CheckOverLimitCharacters(base.CurrentSnapshot, this.InsertedLength))
			{
				// The rejected operation is reported with its own offset, length and text; nothing
				// from it is queued.
				this.ExceedLimitCharacters(this, new ExceedLimitCharactersEventArgs()
				{
					LimitCharacters = this.LimitCharacters,
					Modification = new TextChangeOperation(textRange.StartOffset, textRange.Length, insertText)
				});

				return false;
			}
			// Only queued; the text is unchanged until ApplyAllReplacement.
			this.ReplaceAllTextChanger.ReplaceText(textRange, insertText);

			return true;
		}

		/// <summary>
		/// 一括置き換えを適用します。
		/// </summary>
		/// <returns>成功したとき true、失敗したとき false</returns>
		public bool ApplyAllReplacement()
        {
			// No batch, or a batch with no operations, counts as success.
			if(this.ReplaceAllTextChanger == null) return true;
			else if(this.ReplaceAllTextChanger.Operations.Count <= 0) return true;

			// Applies every queued operation as one change; the batch stays referenced until
			// ResetAllReplacement.
			return this.ReplaceAllTextChanger.Apply();
        }

		/// <summary>
		/// 一括置き換えを取り消します。
		/// </summary>
		public void ResetAllReplacement() {
			// After this, the next grouped ReplaceText opens a new change with both offsets reset.
			this.ReplaceAllTextChanger = null;
		}

        /// <summary>
        /// 構文解析の状態変化を感知する。
        /// </summary>
		public event EventHandler LexicalParsingEnabledChanged = (s, e) => { };

		/// <summary>
		/// アクティブビュー（アクティブ検索バー）決定するイベントハンドラー
		/// </summary>
		public event QueryActiveViewEventHandler QueryActiveView = (s, e) => { };

		/// <summary>
		/// 要素IDを取得/設定します
		/// </summary>
		public ulong ElementId { get; set; }

		/// <summary>
		/// 最大文字数
		/// </summary>
		internal UInt32 LimitCharacters { get; set; }

		#region ラベル変換用ハイライトクラスの集合
		/// <summary>
		/// Keyed by text range; the tuple holds a string, an element id (Item2) and a label id
		/// (Item3), as matched in OnLabelChanged.
		/// </summary>
		SortedList<TextRange, Tuple<string, UInt64, int >> labelSpanIndicator = null;

		/// <summary>
		/// ラベル連動用イレギュラーインジケータ
		/// </summary>
		public SortedList<TextRange, Tuple<string, UInt64, int >> LabelSpanIndicator {
			get {
				// Created lazily, so the getter never returns null, even after null is assigned.
				if(this.labelSpanIndicator == null)
					this.labelSpanIndicator = new SortedList<TextRange, Tuple<string, UInt64, int >>();

				return this.labelSpanIndicator;
			}
			set { this.labelSpanIndicator = value; }
		}
		#endregion

		/// <summary>
		/// ラベル変更に追従して文字列を変換するか取得/設定します
		/// </summary>
		public bool AutoSyncWithLabel
		{
			get
			{
				return m_autoSyncWithLabel;
			}
			set
			{
				//trueだったら一回リパース（インジケータを最新にする）
				//falseだったら連動箇所のインジケータを削除する
				m_autoSyncWithLabel = value;

				// Enabling queues a reparse, which rebuilds the indicators (CreateParseRequest
				// clears them first); disabling just empties them.
				if (value == true)
					this.Reparse();
				else
					this.LabelSpanIndicator.Clear();
			}
		}

		bool m_autoSyncWithLabel = true;

        /// <summary>
        /// 構文解析をする優先度。
        /// </summary>
		public int SemanticParsePriority { get; set; }

		/// <summary>
		/// ドキュメント内容を Indexing データとして利用するタイミングフラグ。
		/// </summary>
		public bool IndexingDataChangeEnabled
		{
			get { return mainIndexingDataChangeEnabled; }
			set
			{
				// Only the setter locks; the getter reads the volatile field directly.
				lock(lock_obj) {
					mainIndexingDataChangeEnabled = value;
				}
			}
		}

		/// <summary>
		/// ドキュメント内容を Indexing データとして利用するタイミングフラグ。
		/// 一度使うと reset される。
		/// </summary>
		public bool WorkerIndexingDataChangeEnabled {
			get { return workerIndexingDataChangeEnabled; }
			set
			{
				// Consumed once: the parse-data handler passes it into
				// IndexingDataChangedEventArgs and then sets it back to false.
				workerIndexingDataChangeEnabled = value;
			}
		}

		/// <summary>
		/// Indexingデータが変換されたときのイベントハンドラー
		/// </summary>
		public event IndexingDataChangedEventHandler IndexingDataChanged = (s, e) => { };

		/// <summary>
		/// 最大文字数超過時のイベント
		/// </summary>
		internal event ExceedLimitCharactersEventHandler ExceedLimitCharacters = (s, e) => { };

		/// <summary>
		/// 行変更マーク表示のオン／オフ
		/// </summary>
		internal event LineModificationMarkingEnabledEventHandler LineModificationMarking = (s, e) => { };
				
		bool areLineModificationMarksVisibleValue = false;
		internal bool LineModificationMarkingEnabled {
			set {
				areLineModificationMarksVisibleValue = value;
				// The event fires on every assignment, even when the value is unchanged.
				this.LineModificationMarking(this, new BooleanEventArgs(value));
			}
			get { return areLineModificationMarksVisibleValue; }
		}

		private volatile bool mainIndexingDataChangeEnabled; 
		private bool workerIndexingDataChangeEnabled;

		/// <summary>
		/// Guards writes to IndexingDataChangeEnabled.
		/// </summary>
		public object lock_obj = new object();

		/// <summary>
		/// ドキュメントの構文解析の状態変化を感知する。
		/// </summary>
		public bool LexicalParsingEnabled
		{
			get { return this.lexicalParsingEnabled; }
			set
			{
				// The event fires only on an actual change; its handler here reinitializes
				// outlining.
				if (this.lexicalParsingEnabled != value)
				{
					this.lexicalParsingEnabled = value;
					LexicalParsingEnabledChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// 構文解析の状態変化を感知する。
		/// </summary>
		bool lexicalParsingEnabled;

		/// <summary>
		/// オブジェクトの初期化をします。
		/// </summary>
		public DocumentEx()
		{
			// 文字数の上限を取り除く
			LimitCharacters = UInt32.MaxValue; 

			// 「構文解析をする優先度」初期値設定
			SemanticParsePriority = 200;

			// 「ドキュメント内容を Indexing データとして利用するタイミングフラグ。」指定
			IndexingDataChangeEnabled = false;
			
			// 全体解析の実行要求が無い場合は実行させない
			SemanticParsingEnabled = false;

			// 自動解析モード
			this.OutliningMode = OutliningMode.Automatic;

			// PreTextChanging
			this.TextChanging += DocumentEx_PreTextChanging;

			// SemanticParseDataChanged
			this.ParseDataChanged += DocumentEx_SemanticParseDataChanged;

			// LexicalParsingEnabledChanged
			this.LexicalParsingEnabledChanged += DocumentEx_LexicalParsingEnabledChanged;

			// Created last, after all handlers are attached.
			this.UndoGroup = new UndoGroup(this);
		}

		#region create parse request
		/// <summary>
		/// <see cref="CreateParseRequest" /> をオーバライドし、意味解析を実装します。
		/// </summary>
		/// <returns>解析要求を返す。解析要求を生成できない場合は、 null。</returns>
		protected override IParseRequest CreateParseRequest()
		{
			// No request (and no parse) when the language is not an ILanguage, offers no IParser
			// service, or ElementId is 0.
			ILanguage language = this.Language as ILanguage;
			if ((language == null) || (((ActiproSoftware.Text.Utility.IServiceLocator)this.Language).GetService<IParser>() == null))
				return null;

            if (0 == this.ElementId)
                return null;

			// Label indicators are emptied before every parse request.
			this.LabelSpanIndicator.Clear();

			// 語彙解析、構文解析前の前処理
			language.PrepareParse(this);

            // snapshot を取得
			ITextBufferReader text = this.CurrentSnapshot.GetMergedBufferReader();

			// リクエスト作成
            return new SemanticParserServiceRequestEx(this.SemanticParsePriority, this, text) { Snapshot = this.CurrentSnapshot, Tag = this.LanguageData };
		}
		#endregion

		/// <summary>
		/// テキスト変更を感知する。
		/// </summary>
		/// <remarks>パーサーに渡している CurrentSnapshot はメモリに保持され、TextBuffer を直接編集しない限り更新されない。 編集の度に QueueParseRequest() を投げるわけにもいかないので、解析処理開始前は、 ChangeText()は制限する。
		/// メモ: Snapshot の取得前にも起き得るので、 TextChanged では CurrentSnapshot を使用しない方が良いかもしれない。</remarks>
		private void DocumentEx_SemanticParseDataChanged(object sender, ParseDataPropertyChangedEventArgs e)
		{
			// リセットではないときは、インデックス更新
			if (e.NewValue != null)
			{
				// Parse data is converted to indexing, relation and dataflow data only when the
				// language is an ILanguage.
				ILanguage language = this.Language as ILanguage;
				if (language != null)
				{
					IndexingDataChangedEventArgs eIndexingData = new IndexingDataChangedEventArgs(
						language.GetIndexingData(e.NewValue),
						language.GetRelationData(e.NewValue),
						language.GetDataflowRelationData(e.NewValue),
						language.HasErrors(e.NewValue),
						this.WorkerIndexingDataChangeEnabled);

					// IndexingDataChanged イベントハンドラーを起動させる
					IndexingDataChanged(this, eIndexingData);

					// Resets the one-shot worker flag after the handlers have seen it.
					this.WorkerIndexingDataChangeEnabled = false;
				}
			}
		}

		protected void DocumentEx_PreTextChanging(object sender, TextSnapshotChangingEventArgs e)
		{
			// A change already cancelled by another handler is left alone.
			if (e.Cancel)
				return;

			// 文字数をチェックします。
			if (this.CheckOverLimitCharacters(e.NewSnapshot))
			{
				// Cancelling stops the whole change; the last operation of that change is reported
				// as the offending modification.
				e.Cancel = true;

				this.ExceedLimitCharacters(
					this,
					new ExceedLimitCharactersEventArgs()
					{
						LimitCharacters = LimitCharacters,
						Modification = e.TextChange.Operations[e.TextChange.Operations.Count - 1]
					});

				// A cancelled change does not stop parsing or mark indexing for update.
				return;
			}

			// 置換のときは変更を産めない
			if (TextChangeTypes.AutoCorrect != e.TextChange.Type)
			{
				// 実行中の構文解析を中断
				this.StopSemanticParse();

				// 置換の時は解析しない
				if (TextChangeTypes.TextReplacement != e.TextChange.Type)
				{
					// 保持インデックスの更新
					this.IndexingDataChangeEnabled = true;
				}
			}

		}

		/// <summary>
		/// 実行中の構文解析を中断させます。
		/// </summary>
		public void StopSemanticParse()
		{
			// Delegates to the parser service, passing this document.
			TextEditParserService.StopSemanticParse(this);
		}

		/// <summary>
		/// ラベル変更の通知がきたときに発行されるイベント
		/// <param name="elemId">要素ID</param>
		/// <param name="before">ラベル変更前のDictionary(ラベルIDがKey)</param>
		/// <param name="after">ラベル変更後のDictionary(ラベルIDがKey)</param>
		/// <param name="autoSyncCheck">置き換え可能かどうかのDictionary(ラベルIDがKey)</param>
		/// </summary>
		public void OnLabelChanged(UInt64 elemId, Dictionary<int, string> before, Dictionary<int, string> after, Dictionary<int, string> autoSyncCheck){

			// ラベル変更の通知がきたら构文解析を止める
            this.SemanticParsingEnabled = false;

			// Syncing runs only when indicators exist and old labels were given; all replacements
			// share one SpellingChange undo group, so ReplaceText batches them.
			if (this.labelSpanIndicator != null && before != null) {
				this.UndoGroup.StartGroup(TextChangeTypes.SpellingChange);
				try {
					// Label ids whose new text is non-empty and whose sync check is exactly "1".
					List<int> canSyncIds = new List<int>();

					foreach (KeyValuePair<int, string> b in before) {
						string syncStatus = null;
						string afterText;
						// A label id in before that is missing from after is skipped. Only labels
						// whose check value is exactly "1" and whose new text is not empty are synced.
						if (after != null && after.TryGetValue(b.Key, out afterText) && !String.IsNullOrEmpty(afterText) &&
							autoSyncCheck != null &&
							autoSyncCheck.TryGetValue(b.Key, out syncStatus) && "1" == syncStatus)
						{
							//同期対象と判断
							canSyncIds.Add(b.Key);
						}
					}

					// Each indicator whose element id is elemId and whose label id is syncable
					// gets the new label text; the break stops after the first matching id.
					foreach (var l in this.LabelSpanIndicator)
					{
						foreach(int id in canSyncIds)
						{
							//対象要素Id && 対象ラベルIdだったら置き換え
							if (l.Value.Item2 == elemId && l.Value.Item3 == id)
							{
								// Only queued; the indicator list itself is not modified during
								// the loop.
								this.ReplaceText(l.Key, after[id]);
								break;
							}
						}
					}
					// The result of applying the batch is not checked.
					this.ApplyAllReplacement();
				}
				finally {
					// The finally block discards the batch and closes the group even if a
					// replacement throws.
					this.ResetAllReplacement();
					this.UndoGroup.EndGroup();
				}
			}

			// インデックスのアップデートを有効にする（最初から全体を解析するため）
			this.IndexingDataChangeEnabled = true;

			//最後にラベル変更が完了したら再解析をしたいのでtrueに戻しておく
			this.SemanticParsingEnabled = true;
        }

		/// <summary>
		/// 指定した名前の行インジケータを削除する
		/// </summary>
		/// <param name="names">削除する名前</param>
		public void RemoveLineIndicators(HashSet<String> names) {
			// Scans every document property and clears each LineIndicatorTagger whose Key is in
			// names.
			foreach (var key in this.Properties.Keys) {
				object value;
				this.Properties.TryGetValue(key, out value);
				if (value != null) {
					var lineIndicatorTagger = value as Mileria.TextEditCtrl.LineIndicator.LineIndicatorTagger;
					if (lineIndicatorTagger != null) {
						if (names.Contains(lineIndicatorTagger.Key)) {
							lineIndicatorTagger.Clear();
						}
					}
				}
			}
		}

		/// <summary>
		/// 指定した名前のSpanHighlighterのtaggerを返す
		/// </summary>
		/// <param name="name">taggerの名前</param>
		/// <returns>指定した名前のSpanHighlighterのtagger</returns>
		public Mileria.TextEditCtrl.SpanHighlight.SpanHighlightTagger GetSpanHighlightTagger(string name) {
			// Returns the first enabled SpanHighlightTagger with a matching Key, or null if there
			// is none.
			foreach (var key in this.Properties.Keys) {
				object value;
				this.Properties.TryGetValue(key, out value);
				if (value != null) {
					var spanHighlightTagger = value as Mileria.TextEditCtrl.SpanHighlight.SpanHighlightTagger;
					if (spanHighlightTagger != null && spanHighlightTagger.Key == name && spanHighlightTagger.Enabled) {
						return spanHighlightTagger;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 文字数をチェックします。
		/// </summary>
		/// <param name="text">文字列</param>
		/// <param name="addLength">書込文字数の長さ</param>
		/// <returns>制限値を超過したとき true</returns>
		protected bool CheckOverLimitCharacters(ITextSnapshot text, int addLength = (int)0)
		{
			// 制限有りかつ制限値を超過
			return (LimitCharacters != 0)
			    && ((long)LimitCharacters < (text.Length + text.Lines.Count - 1 + addLength));
		}

		/// <summary>
		/// 現在行っている構文解析を一時停止して、再び構文解析を行います。
		/// このメソッドでは構文解析の開始時に静的解析を停止するという点で <see cref="SemanticParsingEnabled"/> よりも追加の処理を行います。
		/// </summary>
		public void Reparse()
		{
			// Semantic highlighting is cleared before the parse is queued.
			ILanguage language = this.Language as ILanguage;
			if (language != null)
				language.ClearSemanticHighlight(this); // 静的意味解析を停止

			this.QueueParseRequest(); // 構文解析
		}

		/// <summary>
		/// 構文解析状態を変更します。
		/// </summary>
		public new bool SemanticParsingEnabled
		{
			get { return base.SemanticParsingEnabled; }
			set
			{
				// Nothing happens when the value is unchanged; enabling clears semantic
				// highlighting before the base property is set.
				if (base.SemanticParsingEnabled != value)
				{
					// 静的意味解析中止
					if (value == true)
					{
						ILanguage language = this.Language as ILanguage;
						if (language != null)
							language.ClearSemanticHighlight(this);
					}

					base.SemanticParsingEnabled = value;
				}
			}
		}

		private void DocumentEx_LexicalParsingEnabledChanged(object sender, EventArgs args) {
			// Runs whenever LexicalParsingEnabled actually changes value.
			this.OutliningManager.InitializeOutlining();
		}
	}
}
