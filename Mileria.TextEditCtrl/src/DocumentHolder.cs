/*
 * Wraps a single DocumentEx and re-exposes its text, settings, positions and search/replace
 * operations, forwarding the document's events and its language's events with the holder as
 * sender. Edits made through the holder run inside a counted background-edit scope. In that scope
 * parsing is suspended, and line-length overflows are collected in FailedModification instead of
 * being raised; GetFailedRecords returns them later. ReplaceAll and the
 * StartReplacing/EndReplacing pair group replacements in an undo group and commit them with
 * ApplyAllReplacement before ResetAllReplacement. The language type and the SymbolTypes, UsedTypes
 * and AccessTypes values are configured separately through SetConfigFile and the static
 * InitializeSymbolPos.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mileria.TextEditCtrl.SymbolPos;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    ///     C#向けにDocumentExクラスの各メソッド/プロパティ操作をパススルーするクラス
    /// </summary>
    /// <date>2015/08/10</date>
    public class DocumentHolder
    {
        #region "論理ドキュメントオブジェクト"

        /// <summary>
        ///     DocumentExオブジェクトの実体
        /// </summary>
        private DocumentEx m_documentEx;

        /// <summary>
        ///     背景編集宣言のネスト数
        /// </summary>
        protected int m_backgroundEditNest;

        /// <summary>
        ///     DocumentExオブジャクト
        /// </summary>
        /// <date>2015/08/20</date>
        internal DocumentEx DocumentEx
        {
            get
            {
                return m_documentEx;
            }
            private set
            {
                // Every forwarding handler is detached from the outgoing document first, so events
                // from a replaced DocumentEx no longer reach this holder's subscribers.
                if (null != this.DocumentEx)
                {
                    this.DocumentEx.IndexingDataChanged -= this.Intervene_IndexingDataChanged;
                    this.DocumentEx.TextChanged -= this.Intervene_TextChanged;
                    this.DocumentEx.LanguageChanged -= Intervene_SyntaxLanguageLoading;
                    this.DocumentEx.ExceedLimitCharacters -= this.Intervene_ExceedLimitCharacters;
                    this.DocumentEx.UndoRedoStateChanged -= this.Intervene_SavePointChanged;

                }

                m_documentEx = value;

                // The same five handlers are attached to the new value; assigning null leaves the
                // holder subscribed to nothing.
                if (null != this.DocumentEx)
                {
                    this.DocumentEx.IndexingDataChanged += this.Intervene_IndexingDataChanged;
                    this.DocumentEx.TextChanged += this.Intervene_TextChanged;
                    this.DocumentEx.LanguageChanged += Intervene_SyntaxLanguageLoading;
                    this.DocumentEx.ExceedLimitCharacters += this.Intervene_ExceedLimitCharacters;
                    this.DocumentEx.UndoRedoStateChanged += this.Intervene_SavePointChanged;
                }
            }
        }

        /// <summary>
        ///     文書編集に失敗した最終記録
        /// </summary>
        internal List<Tuple<ITextChangeOperation, string>> FailedModification { get; private set; }

        /// <summary>
        ///     文書背景編集の最終記録
        /// </summary>
        internal List<ITextChange> BackgroundEditedResult { get; private set; }

        #endregion

        #region "イベント回収"

        /// <summary>
        ///     IndexingDataの変更された後に発生する
        /// </summary>
        public event IndexingDataChangedEventHandler IndexingDataChanged =
            (object s, IndexingDataChangedEventArgs e) =>
            {
            };


        /// <summary>
        ///     Raises the IndexingDataChanged event.
        /// </summary>
        /// <param name="sender">
        ///     The source of the event.
        /// </param>
        /// <param name="e">
        ///     A System.EventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_IndexingDataChanged(object sender, IndexingDataChangedEventArgs e)
        {
            // Rebroadcasts the event with the holder as sender. The event field starts with an
            // empty handler, so this call needs no null check even when nobody has subscribed.
            this.IndexingDataChanged(this, e);
        }


        /// <summary>
        ///     Occurs after the text has changed.
        /// </summary>
        /// <date>2015/08/20</date>
        public event EventHandler TextChanged =
            (object s, EventArgs e) =>
            {
            };


        /// <summary>
        /// Raises the TextChanged event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A System.EventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_TextChanged(object sender, TextSnapshotChangedEventArgs e)
        {
            // The snapshot-change arguments are passed through unchanged, typed as plain EventArgs
            // for subscribers.
            this.TextChanged(this, e);
        }


        /// <summary>
        ///     セーブポイントの変化する後に発生する
        /// </summary>
        public event EventHandler SavePointChanged =
            (object s, EventArgs e) =>
            {
            };


        /// <summary>
        /// Intervene_SavePointChanged所持した時に
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A System.EventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_SavePointChanged(object sender, UndoRedoStateChangedEventArgs e)
        {

            // AddMerge and Clear undo/redo changes are not forwarded; every other change type
            // raises SavePointChanged with the original arguments.
            if (UndoRedoStateChangeType.AddMerge != e.ChangeType &&
                UndoRedoStateChangeType.Clear != e.ChangeType)
            {
                this.SavePointChanged(this, e);
            }
        }


        /// <summary>
        /// SavePointChanged イベントを発生させる
        /// </summary>
        /// <date>2015/08/20</date>
        internal void Raise_SavePointChanged()
        {
            // Lets internal code raise SavePointChanged directly with empty arguments, independent
            // of undo/redo notifications.
            this.SavePointChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Raises the LanguageChanged event.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A ActiproSoftware.Text.SyntaxLanguageChangedEventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_SyntaxLanguageLoading(object sender, ActiproSoftware.Text.SyntaxLanguageChangedEventArgs e)
        {
            // Handlers are attached to the new language on every language change; a new language
            // that does not implement ILanguage, or no language at all, is skipped.
            ILanguage document = (e.NewLanguage as ILanguage);
            if (null != document)
            {
                // Both language queries are routed through the Intervene handlers below to the
                // holder's public events of the same names.
                document.QueryDeviceOrLabel += this.Intervene_QueryDeviceOrLabel;
                document.QueryArgumentList += this.Intervene_QueryArgumentList;
            }
        }


        /// <summary>
        ///     文書追加時に尋ねられる
        /// </summary>
        public event QueryDeviceOrLabelEventHandler QueryDeviceOrLabel =
            (object s, QueryDeviceOrLabelEventArgs e) =>
            {
            };


        /// <summary>
        /// Intervene_QueryDeviceOrLabelを所持した時に
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A System.EventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_QueryDeviceOrLabel(object sender, QueryDeviceOrLabelEventArgs e)
        {
            // Forwards the language's query with the same argument object, so values a subscriber
            // sets on e reach the language.
            this.QueryDeviceOrLabel(this, e);
        }


        /// <summary>
        ///     行の解析終わった時に発生する
        /// </summary>
        public event QueryArgumentListEventHandler QueryArgumentList =
            (object s, QueryArgumentListEventArgs e) =>
            {
            };


        /// <summary>
        /// Intervene_QueryArgumentList所持した時に
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A System.EventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_QueryArgumentList(object sender, QueryArgumentListEventArgs e)
        {
            // Forwards the language's query with the same argument object, so values a subscriber
            // sets on e reach the language.
            this.QueryArgumentList(this, e);
        }


        /// <summary>
        ///     行の文字制限を超えた場合に発生する
        /// </summary>
        public event ExceedLimitCharactersEventHandler ExceedLimitCharacters =
            (object s, ExceedLimitCharactersEventArgs e) =>
            {
            };


        /// <summary>
        /// When exceeding LimitCharacters
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        ///     A Mileria.TextEditCtrl.ExceedLimitCharactersEventArgs that contains the event data.
        /// </param>
        /// <date>2015/08/20</date>
        protected void Intervene_ExceedLimitCharacters(object sender, ExceedLimitCharactersEventArgs e)
        {
            // While a background edit is open, the overflow is not raised but recorded with the
            // reason tag "ExceedLimitCharacters". Overflows during OnLabelChanged, ReplaceText or
            // ReplaceAll therefore end up in FailedModification, and GetFailedRecords turns them
            // into ranges.
            if (false == this.BackgroundEditing)
            {
                this.ExceedLimitCharacters(this, e);
            }
            else
            {
                this.FailedModification.Add(Tuple.Create<ITextChangeOperation, string>(e.Modification, "ExceedLimitCharacters"));
            }
        }

        #endregion

        #region "サイド構築・持つデータ・セッター/ゲッター"

        /// <summary>
        ///     スーパーコンストラクト関数
        /// </summary>
        /// <param name="elemId">
        ///     コントロールID
        /// </param>
        /// <param name="text">
        ///     編集文書
        /// </param>
        /// <param name="labelSpanIndicator">
        ///     ラベル間隔
        /// </param>
        /// <date>2015/07/27</date>
        public DocumentHolder(ulong elemId, string text, object labelSpanIndicator)
        {
            // ElementId and Text are set in the initializer before the property assignment
            // attaches the handlers, so any events raised while setting the initial text are not
            // forwarded.
            this.DocumentEx = new DocumentEx
            {
                ElementId = elemId,
                Text = text
            };
            // Both lists are created only here; their setters are private and nothing else in this
            // class reassigns them.
            this.FailedModification = new List<Tuple<ITextChangeOperation, string>>();
            this.BackgroundEditedResult = new List<ITextChange>();
            // Only a tuple of the exact shape produced by the LabelSpanIndicator getter is
            // accepted. Any other object, or null, leaves the document's LabelSpanIndicator null,
            // and Item2 is ignored.
            var syncTuple = labelSpanIndicator as Tuple<SortedList<TextRange, Tuple<string, ulong, int>>, object>;
            this.DocumentEx.LabelSpanIndicator = syncTuple == null ? null : syncTuple.Item1;
        }


        /// <summary>
        ///     順序文書の値を得る
        /// </summary>
        /// <date>2015/08/20</date>
        public string Text
        {
            get
            {
                return m_documentEx.Text;
            }
            set
            {
                m_documentEx.Text = value;
            }
        }


        /// <summary>
        ///     行の文字数制限
        /// </summary>
        /// <date>2015/08/20</date>
        public uint LimitCharacters
        {
            get
            {
                return m_documentEx.LimitCharacters;
            }
            set
            {
                m_documentEx.LimitCharacters = value;
            }
        }


        /// <summary>
        ///     編集可能ですか？
        /// </summary>
        /// <date>2015/08/20</date>
        public bool ReadOnly
        {
            get
            {
                return m_documentEx.IsReadOnly;
            }
            set
            {
                m_documentEx.IsReadOnly = value;
            }
        }


        /// <summary>
        ///     単語解析する？
        /// </summary>
        /// <date>2015/08/20</date>
        public bool LexicalParsingEnabled
        {
            get
            {
                return m_documentEx.LexicalParsingEnabled;
            }
            set
            {
                m_documentEx.LexicalParsingEnabled = value;
            }
        }


        /// <summary>
        ///     行文解析する？
        /// </summary>
        /// <date>2015/08/20</date>
        public bool SemanticParsingEnabled
        {
            get
            {
                return m_documentEx.SemanticParsingEnabled;
            }
            set
            {
                m_documentEx.SemanticParsingEnabled = value;
            }
        }


        /// <summary>
        ///     IndexingDataを変化できますか？
        /// </summary>
        /// <date>2015/08/20</date>
        public bool IndexingDataChangeEnabled
        {
            get
            {
                return m_documentEx.IndexingDataChangeEnabled;
            }
            set
            {
                m_documentEx.IndexingDataChangeEnabled = value;
            }
        }


        /// <summary>
        ///     ラベル参照するの間隔
        /// </summary>
        /// <date>2015/08/20</date>
        public object LabelSpanIndicator
        {
            get
            {
                // When AutoSyncWithLabel is true, the span list is paired with the underlying
                // DocumentEx in the same tuple shape the constructor unpacks, so the result can be
                // passed as another holder's labelSpanIndicator; otherwise the result is null.
                return m_documentEx.AutoSyncWithLabel == true ?
                    new Tuple<SortedList<TextRange, Tuple<string, ulong, int>>, object>(m_documentEx.LabelSpanIndicator, m_documentEx) : null;
            }

        }


        /// <summary>
        ///     ラベル参照ありますか？
        /// </summary>
        /// <date>2015/08/20</date>
        public bool AutoSyncWithLabel
        {
            set
            {
                // Write-only; its effect can be observed through LabelSpanIndicator, which is null
                // while this is false.
                m_documentEx.AutoSyncWithLabel = value;
            }
        }


        /// <summary>
        ///     行の変化するは記録して変化色に変更する
        /// </summary>
        /// <date>2015/08/20</date>
        public bool SetLineModificationMarking
        {
            set
            {
                // Write-only despite its name; it forwards to LineModificationMarkingEnabled.
                m_documentEx.LineModificationMarkingEnabled = value;
            }
        }


        /// <summary>
        ///     解析型を設置
        /// </summary>
        /// <date>2015/08/20</date>
        public void SetConfigFile(string langAssemblyName, SetToUpperDelegate toUpper, SetCompareDelegate compare)
        {
            try
            {
                // The assembly is resolved by name; if loading fails, the exception is swallowed
                // below, leaving the language and ResourceSwitcher untouched.
                Assembly assembly = Assembly.Load(langAssemblyName);
                List<string> typeNameList = new List<string>
                {
                    "Mileria.TextEditCtrl.STLanguage.Parser.STDynamicSyntaxLanguage",         // ST拡張子を使う
                    "Mileria.TextEditCtrl.MonitorLanguage.MonitorDynamicSyntaxLanguage"       // monitor拡張子を使う
                };
                Type type = null;
                // Candidate type names are tried in list order and the first one the assembly
                // defines wins; if neither exists, type stays null and the current language is
                // kept.
                foreach (string typeName in typeNameList)
                {
                    type = assembly.GetType(typeName);
                    if (null != type)
                    {
                        break;
                    }
                }

                if (null != type)
                {
                    // The type needs a public parameterless constructor and must implement
                    // ISyntaxLanguage, otherwise this line throws and every later step is skipped.
                    this.DocumentEx.Language = (ISyntaxLanguage)Activator.CreateInstance(type);
                }

                // This also runs when no candidate type was found, so an ILanguage already set on
                // the document still receives the delegates and the document reference.
                ILanguage doc = this.DocumentEx.Language as ILanguage;
                if (null != doc)
                {
                    doc.SetToUpper = toUpper;
                    doc.SetCompare = compare;
                    doc.Document = this.DocumentEx;
                }
                // ResourceSwitcher keeps the same delegates as static state shared by every
                // holder, and is reached only if nothing above threw.
                ResourceSwitcher.SetToUpper = toUpper;
                ResourceSwitcher.SetCompare = compare;
            }
            catch (Exception)
            {
                // 解析を設置できないので、何もすることしない
            }
        }


        /// <summary>
        ///     解析を停止させます
        /// </summary>
        /// <date>2015/08/20</date>
        public void StopSemanticParse()
        {
            this.DocumentEx.StopSemanticParse();
        }


        /// <summary>
        ///     位置情報セット
        /// </summary>
        /// <param name="initData">
        /// パラメータ集合
        /// </param>
        /// <date>2015/08/20</date>
        public static void InitializeSymbolPos(Dictionary<string, int> initData)
        {
            // Each lookup uses the Dictionary indexer, so a missing key throws
            // KeyNotFoundException and the values assigned before it stay in place. The targets
            // are static, so the values are shared by all holders.
            SymbolTypes.Device = initData["SymbolTypes.Device"];          // デバイス
            SymbolTypes.Function = initData["SymbolTypes.Function"];      // 関数
            SymbolTypes.GlobalLabel = initData["SymbolTypes.GlobalLabel"];    // グローバルラベル
            SymbolTypes.LocalLabel = initData["SymbolTypes.LocalLabel"];     // ローカルラベル
            SymbolTypes.NumericConstant = initData["SymbolTypes.NumericConstant"]; // 数値定数
            SymbolTypes.StringConstant = initData["SymbolTypes.StringConstant"];  // 文字列定数
            SymbolTypes.Instruction = initData["SymbolTypes.Instruction"]; // 命令

            UsedTypes.Inapplicable = initData["UsedTypes.Inapplicable"]; // 該当外
            UsedTypes.Coil = initData["UsedTypes.Coil"];         // コイル
            UsedTypes.Contact = initData["UsedTypes.Contact"];      // 接点

            AccessTypes.Unkwoun = initData["AccessTypes.Unkwoun"];   // アクセス型不明
            AccessTypes.Read = initData["AccessTypes.Read"];      // 読み取りのみ
            AccessTypes.Write = initData["AccessTypes.Write"];     // 書き込みのみ
            AccessTypes.ReadWrite = initData["AccessTypes.ReadWrite"]; // 読み取りと書き込み
        }


        #endregion

        #region "語句解析・文書操作"

        /// <summary>
        ///     Return the LexicalAnalysis.ILexicalAnalyzerImplementation().LexicalAnalyzer
        /// </summary>
        /// <date>2015/08/20</date>
        public IAnalyzer GetAnalyzer()
        {
            // The as-cast yields null when no language is set or the language does not implement
            // IAnalyzer.
            return this.DocumentEx.Language as IAnalyzer;
        }


        /// <summary>
        ///     文書の指定した領域を取得する
        /// </summary>
        /// <param name="row">
        ///     行
        /// </param>
        /// <param name="col">
        ///     列
        /// </param>
        /// <param name="length">
        ///     文字列長さ
        /// </param>
        /// <date>2015/08/21</date>
        public Range GetRange(int row, int col, int length)
        {
            // Row and column are passed to Position as given; the Range then spans length
            // characters from there within this document.
            Position position = new Position(row, col);
            return new Range(position, length, this.DocumentEx);
        }


        /// <summary>
        ///     文書の指定した領域範を取得する
        /// </summary>
        /// <param name="begin">
        ///     開始行列
        /// </param>
        /// <param name="end">
        ///     終了行列
        /// </param>
        /// <date>2015/08/21</date>
        public Range GetRange(Position begin, Position end)
        {
            return new Range(begin, end, this.DocumentEx);
        }


        /// <summary>
        ///     文書の行文指定した文字長さ移動して、行文取得する
        /// </summary>
        /// <param name="position">
        ///     基準行文
        /// </param>
        /// <param name="length">
        ///     移動する文字列の長さ
        /// </param>
        /// <date>2015/08/21</date>
        public Position SeekPosition(Position position, int length)
        {
            // The position is flattened to a character offset, moved by length and converted back,
            // so the move can cross line breaks: for a position at offset 10 and length 5, the
            // result is the position of offset 15.
            return new Position(position.ToOffset(this.DocumentEx) + length, this.DocumentEx);
        }


        /// <summary>
        ///     指定文字位置の行文を取得する
        /// </summary>
        /// <param name="offset">
        ///     文字位置
        /// </param>
        /// <date>2015/08/21</date>
        public Position GetPosition(int offset)
        {
            return new Position(offset, this.DocumentEx);
        }


        /// <summary>
        ///     行文の文書の位置を取得する
        /// </summary>
        /// <param name="position">
        ///     行文永遠
        /// </param>
        /// <date>2015/08/21</date>
        public int GetOffset(Position position)
        {
            return position.ToOffset(this.DocumentEx);
        }


        /// <summary>
        ///     行列文書の位置を取得する
        /// </summary>
        /// <param name="row">
        ///     行
        /// </param>
        /// <param name="column">
        ///     列
        /// </param>
        /// <date>2015/08/21</date>
        public int GetOffset(int row, int column)
        {
            // Converts through the current snapshot, so the offset reflects the latest text.
            return this.DocumentEx.CurrentSnapshot.PositionToOffset(new TextPosition(row, column, false));
        }


        /// <summary>
        ///     ラベルが変化した計用コールバック関数
        /// </summary>
        /// <param name="elemId">
        ///     コントロールID
        /// </param>
        /// <param name="before">
        ///     変化前の点灯行辞書
        /// </param>
        /// <param name="after">
        ///     変化後の点灯行辞書
        /// </param>
        /// <param name="autoSyncCheck">
        ///     実コメントリストとの差の行辞書
        /// </param>
        /// <date>2015/08/21</date>
        public void OnLabelChanged(ulong elemId, Dictionary<int, string> before, Dictionary<int, string> after, Dictionary<int, string> autoSyncCheck)
        {
            // Label updates run inside a background edit, so parsing is suspended and line-limit
            // overflows are collected rather than raised. The finally block restores the nest
            // count even if OnLabelChanged throws.
            this.StartBackgroundEdit();
            try
            {
                this.DocumentEx.OnLabelChanged(elemId, before, after, autoSyncCheck);
            }
            finally
            {
                this.EndBackgroundEdit();
            }

            return;
        }


        /// <summary>
        ///     指定した名前リストインジケータを削除する
        /// </summary>
        /// <param name="names">
        ///     インジケータ名称リスト
        /// </param>
        /// <date>2015/08/21</date>
        public void RemoveLineIndicators(HashSet<string> names)
        {
            this.DocumentEx.RemoveLineIndicators(names);
        }


        /// <summary>
        ///     文書手直しできない文字列の情報を取得する
        /// </summary>
        /// <date>2015/08/21</date>
        public SortedDictionary<Range, Tuple<string, string>> GetFailedRecords()
        {
            SortedDictionary<Range, Tuple<string, string>> result = new SortedDictionary<Range, Tuple<string, string>>();
            // Each failure becomes a range from its start offset to its deletion end offset,
            // mapped to the reason tag and the deleted text. Two records whose Range keys compare
            // equal make SortedDictionary.Add throw ArgumentException.
            foreach (var mod in this.FailedModification)
            {
                result.Add(new Range(mod.Item1.StartOffset, mod.Item1.DeletionEndOffset, m_documentEx), new Tuple<string, string>(mod.Item2, mod.Item1.DeletedText));
            }
            return result;
        }


        /// <summary>
        ///     FailedModificationリストのクリア
        /// </summary>
        /// <date>2015/08/21</date>
        public void ClearFailedRecords()
        {
            // Records are also cleared automatically when an outermost background edit begins.
            this.FailedModification.Clear();
        }


        /// <summary>
        ///     Undoスタッククリア
        /// </summary>
        /// <date>2015/08/21</date>
        public void UndoRedoClear()
        {
            this.DocumentEx.UndoHistory.Clear(true);
        }


        /// <summary>
        ///     文書を再解析する
        /// </summary>
        /// <date>2015/08/21</date>
        public void Reparse()
        {
            this.DocumentEx.Reparse();
        }


        /// <summary>
        ///     解析優先度を初期値に戻す
        /// </summary>
        /// <date>2015/08/21</date>
        public void RestSemanticParsePriority()
        {
            this.DocumentEx.SemanticParsePriority = 200;
        }

        #endregion

        #region "編集"

        /// <summary>
        ///     直下文字列を置換して、先頭へ移動する
        /// </summary>
        /// <param name="findCondition">
        ///     直下置換条件
        /// </param>
        /// <returns>
        ///     tuple |- 置換後の場所、
        ///                 |- 置換後の文字列、
        ///     置換文字列がない場合はnull
        /// </returns>
        /// <date>2015/08/21</date>
        public KeyValuePair<Range, string>? Find(FindReplaceCondition findCondition)
        {
            ISearchResultSet resultSet = null;
            try
            {
                // Any exception from the search produces a null result, the same as a search with
                // no hits.
                resultSet = this.FindReplaceCore(findCondition);
            }
            catch
            {
                return null;
            }
            if (resultSet != null && 0 < resultSet.Results.Count)
            {
                // Only the first hit is used, and the value is the search options' FindText, not
                // the replacement text.
                return new KeyValuePair<Range, string>(new Range(resultSet.Results[0].TextRange, this.DocumentEx), resultSet.Options.FindText);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        ///     全て文字列を置換して、置換リストを返す。
        /// </summary>
        /// <param name="findCondition">
        ///     全体置換条件
        /// </param>
        /// <returns>
        ///     置換したリスト
        /// </returns>
        /// <date>2015/08/21</date>
        public SortedDictionary<Range, string> FindAll(FindReplaceCondition findCondition)
        {
            var replacedOffsets = new SortedDictionary<Range, string>();
            // Key ordering follows the search direction: default Range ordering for forward
            // searches, GreaterThanComparer when searching up.
            if (!findCondition.SearchUp)
            {
                replacedOffsets = new SortedDictionary<Range, string>();
            }
            else
            {
                replacedOffsets = new SortedDictionary<Range, string>(new GreaterThanComparer<Range>());
            }

            // One reader positioned at offset 0 is shared by every Filter call.
            var reader = this.DocumentEx.CurrentSnapshot.GetReader(0);
            var results = this.DocumentEx.CurrentSnapshot.FindAll(findCondition.BaseOptions);
            foreach (var result in results.Results)
            {
                // Hits for which Filter returns true are dropped, and each kept hit maps its range
                // to FindText. The document text is not changed here.
                if (!findCondition.Filter(this.DocumentEx, result, reader))
                {
                    replacedOffsets.Add(new Range(result.TextRange, this.DocumentEx), results.Options.FindText);
                }
            }
            return replacedOffsets;
        }

        /// <summary>
        ///     全て文字列を置換して、置換リストを返す。
        /// </summary>
        /// <param name="findCondition">
        ///     全体置換条件
        /// </param>
        /// <returns>
        ///     置換したリスト
        /// </returns>
        /// <date>2015/08/27</date>
        public SortedDictionary<Range, string> ReplaceAll(FindReplaceCondition findCondition)
        {
            var resortOffsets = new SortedDictionary<Range, string>();
            // Result keys are ordered the same way as in FindAll, following SearchUp.
            if (!findCondition.SearchUp)
            {
                resortOffsets = new SortedDictionary<Range, string>();
            }
            else
            {
                resortOffsets = new SortedDictionary<Range, string>(new GreaterThanComparer<Range>());
            }

            // The reader is taken from the snapshot that is current before any replacement, and is
            // reused for every search below.
            var reader = this.DocumentEx.CurrentSnapshot.GetReader(0);
            // The background edit and the ReplaceAll undo group are opened before the try, and the
            // finally block closes them in reverse order, so all replacements fall under one undo
            // group.
            this.StartBackgroundEdit();
            this.DocumentEx.UndoGroup.StartGroup(TextChangeTypes.ReplaceAll);
            try
            {
                var resultSet = this.FindReplaceCore(findCondition, reader);
                // Each pass replaces only the first hit, moves NextStartOffset to the edge of that
                // match and searches again; the loop ends when FindReplaceCore returns null or no
                // results.
                while (resultSet != null && 0 < resultSet.Results.Count)
                {
                    var result = resultSet.Results[0];
                    this.DocumentEx.ReplaceText(result.TextRange, findCondition.ReplaceText, findCondition.SearchUp);
                    if (!findCondition.SearchUp)
                    {
                        findCondition.NextStartOffset = result.TextRange.LastOffset; // 探すときは文書順序で探す
                    }
                    else
                    {
                        findCondition.NextStartOffset = result.TextRange.FirstOffset; // 探すときは逆順序で探す
                    }
                    resultSet = this.FindReplaceCore(findCondition, reader);    // 新しい文書で探す
                }

                // After the loop, the collected replacements are committed together, and
                // ReplaceOperations is then read to report where the inserted text ended up.
                this.DocumentEx.ApplyAllReplacement();  // 全体として置換する

                // オフセットをこの段階で求める
                int restOffset = 0;
                // Operations are walked from last to first; if ReplaceOperations is null the
                // counter starts at -1 and nothing is reported. Forward searches use each start
                // offset as is. When searching up, restOffset adds the net length change of the
                // later-indexed operations already visited: if operation 1 replaced 3 characters
                // with 5, operation 0 at offset 10 is reported from 12.
                for (var i = this.DocumentEx.ReplaceOperations != null ? this.DocumentEx.ReplaceOperations.Count : -1; 0 < i; i--)
                {
                    var operation = this.DocumentEx.ReplaceOperations[i - 1];
                    if (!findCondition.SearchUp)
                    {
                        var startOffset = operation.StartOffset;
                        resortOffsets.Add(new Range(startOffset, startOffset + operation.InsertionLength, this.DocumentEx), operation.InsertedText);
                    }
                    else
                    {
                        var startOffset = operation.StartOffset + restOffset;
                        resortOffsets.Add(new Range(startOffset, startOffset + operation.InsertedText.Length, this.DocumentEx), operation.InsertedText);
                        restOffset += operation.InsertionLength - operation.DeletionLength;
                    }
                }
            }
            finally
            {
                // These run even when a search or a replacement throws, so the replacement marks,
                // the undo group and the nest count are closed on every exit path.
                this.DocumentEx.ResetAllReplacement();  //　全体改変マークを解除
                this.DocumentEx.UndoGroup.EndGroup();
                this.EndBackgroundEdit();
            }

            return resortOffsets;
        }


        /// <summary>
        ///     文書の指定した場所の文字列を置換する
        /// </summary>
        /// <param name="offset">
        ///     置換領域の文字位置
        /// </param>
        /// <param name="length">
        ///     置換領域の文字長さ
        /// </param>
        /// <param name="text">
        ///     置換文字列
        /// </param>
        /// <date>2015/08/21</date>
        public void ReplaceText(int offset, int length, string text)
        {
            this.StartBackgroundEdit();
            try
            {
                // The replaced range runs from offset to offset plus length; the background edit
                // suspends parsing and diverts line-limit overflows into FailedModification.
                this.DocumentEx.ReplaceText(new TextRange(offset, offset + length), text, true);
            }
            finally
            {
                this.EndBackgroundEdit();
            }
        }


        /// <summary>
        ///     文書の指定した箇所の文字列を置換する
        /// </summary>
        /// <param name="position">
        ///     置換領域の行文
        /// </param>
        /// <param name="length">
        ///     置換領域の文字長さ
        /// </param>
        /// <param name="text">
        ///     置換文字列
        /// </param>
        /// <date>2015/08/21</date>
        public void ReplaceText(Position position, int length, string text)
        {
            // The position is first converted to an offset in the current document.
            this.ReplaceText(position.ToOffset(this.DocumentEx), length, text);
        }


        /// <summary>
        ///     文書替える操作を良いと宣言する
        /// </summary>
        /// <date>2015/08/21</date>
        public void StartReplacing()
        {
            // Opens a Replace undo group without a background edit; EndReplacing must follow to
            // commit the collected replacements and close the group.
            this.DocumentEx.UndoGroup.StartGroup(TextChangeTypes.Replace);
        }


        /// <summary>
        ///     文書替える操作全部良いと確立する
        /// </summary>
        /// <date>2015/08/21</date>
        public void EndReplacing()
        {
            // The accumulated replacements are applied before their marks are reset, and the undo
            // group is closed last.
            this.DocumentEx.ApplyAllReplacement();
            this.DocumentEx.ResetAllReplacement();
            this.DocumentEx.UndoGroup.EndGroup();
        }


        /// <summary>
        ///     検索/置換転送先
        /// </summary>
        /// <param name="findCondition">
        ///     前後文書の探す・置換条件
        /// </param>
        /// <param name="reader">
        ///     文書情報
        /// </param>
        /// <date>2015/08/20</date>
        protected ISearchResultSet FindReplaceCore(FindReplaceCondition findCondition, ITextSnapshotReader reader = null)
        {
            // A negative StartOffset is replaced by the snapshot length, which is the offset at
            // the end of the text.
            if (findCondition.StartOffset < 0)
            {
                findCondition.StartOffset = this.DocumentEx.CurrentSnapshot.Length;
            }

            do
            {
                // Each pass searches from NextStartOffset. Done decides whether the result is
                // final and may replace resultSet by reference, so the loop ends only when Done
                // returns true.
                var resultSet = this.DocumentEx.CurrentSnapshot.FindNextForStringSearch(findCondition.BaseOptions,
                    findCondition.NextStartOffset, true);
                if (findCondition.Done(this.DocumentEx, ref resultSet, reader))
                {
                    return resultSet;
                }

            } while (true);
        }


        /// <summary>
        /// 背景でテキストを更新し、サイレント変更文書を組み立てるための宣言行為の開始、
        /// 重複宣言は禁止、ネスト宣言は良い
        /// </summary>
        /// <date>2015/08/21</date>
        protected void StartBackgroundEdit()
        {
            // Parsing is suspended on every call, nested ones included; each call must be matched
            // by one EndBackgroundEdit, which resumes parsing once.
            this.DocumentEx.SuspendParsing();
            // The state before the increment tells whether this is the outermost entry. Only then
            // are old failure records cleared, so nested edits add to one shared list.
            bool backgroundEditing = this.BackgroundEditing;
            this.m_backgroundEditNest++;
            if (false == backgroundEditing)
            {
                this.FailedModification.Clear();
            }

        }


        /// <summary>
        /// 背景でテキストを更新し、サイレント変更文書を組み立てるための宣言行為の終了
        /// 宣言が良い必要、そこの終了で、宣言のネスト数を減少する
        /// </summary>
        protected void EndBackgroundEdit()
        {
            // Called from finally blocks, so the nest count returns to its earlier value even when
            // the edit throws.
            this.DocumentEx.ResumeParsing();
            this.m_backgroundEditNest--;
        }


        /// <summary>
        ///     現在でテキスト背景更新し、サイレント変更文書が構成されているか？
        /// </summary>
        protected bool BackgroundEditing
        {
            get
            {
                // True for any positive nest count, so overflows stay recorded rather than raised
                // until the outermost scope ends.
                return 0 < this.m_backgroundEditNest;
            }
        }


        #endregion
    }
}
