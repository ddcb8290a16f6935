/*
 * Finds and replaces text inside an ST body element, which is looked up by id through
 * EntityProvider and whose storage exposes a DocumentHolder. Each operation resolves the element,
 * turns symbol-position strings into row/column/length values through the position converter, and
 * then calls Find, FindAll, ReplaceText or ReplaceAll on the DocumentHolder. Outcomes go back
 * through IResultRecord or IResultLocalList: RecordType 0 means found or replaced, 1 means nothing
 * found, and 2 means failure with a localized description. The replace paths switch the document's
 * ReadOnly flag or replacing mode while they work, restore it in finally blocks, and save the
 * storage after a change. A SearchDirection of 2 means searching upward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;


namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    public partial class StSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// Maps an error-kind string to a string-table ID. The kinds come from the document's
        /// failed records, plus "ReadOnly", which this class sets itself for read-only bodies. Any
        /// kind not in the map falls back to a generic replace error in GetErrorDescription.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, GXW3StringID> m_errorKindToDescriptionMap;

        public StSearchEngine()
        {
            m_errorKindToDescriptionMap = new System.Collections.Generic.Dictionary<string, GXW3StringID>{
                {"ReadOnly", StringID.IDS_SYMBOLPOS_ST_ERROR_REPLACE_READONLY},
                {"ExceedLimitCharacters", ( GXW3StringID )Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_REPLACE_LENGTH_OVER_ERROR},
            };
            this.EnginePriority = 19;
        }

        /// <summary>
        /// Uses the range's Begin row and column, and takes its Length as the highlighted length.
        /// </summary>
        public MultilineTextPosition ToMultilineTextPosition( Range range )
        {
            return this.ToMultilineTextPosition( range.Begin, range.Length );
        }

        public MultilineTextPosition ToMultilineTextPosition( Position position, int length )
        {
            return new MultilineTextPosition
            {
                Row = position.Row,
                Column = position.Column,
                Length = length
            };
        }

        /// <summary>
        /// Finds one match of record.SearchFor between startPos and endPos. An empty search text
        /// sets RecordType 1 and returns an empty string. On a hit, the record gets the matched
        /// text, its symbol position and RecordType 0. When next is true, the method returns a
        /// zero-length position where the following search should begin: the match Begin when
        /// searching upward, or its End when searching downward. In every other case it returns an
        /// empty string.
        /// </summary>
        public override string Search( ref IResultRecord record, string startPos, string endPos, bool next )
        {
            var result = string.Empty;

            if ( string.IsNullOrEmpty( record.SearchFor ) )
            {
                record.RecordType = 1;
                return result;
            }

            var elementId = record.SearchForElementId;

            var stBody = GetElement( elementId );
            var positionHolder = GetPositionConverter( stBody );

            var first = positionHolder.ToMultilineTextPosition( startPos );
            var last  = positionHolder.ToMultilineTextPosition( endPos );

            var documentHolder = GetDocumentHolder( stBody );

            // Symbol-position strings become row and column values, which are turned into
            // character offsets so the find condition can work on the flat text.
            var firstOffset = documentHolder.GetOffset( first.Row, first.Column );
            var lastOffset  = documentHolder.GetOffset( last.Row,  last.Column );
            // When searching upward, both offsets move past the length carried by their positions,
            // so the text covered by that span is included. An empty startPos gives -1, the same
            // start offset the two-argument InitializeCondition uses for an upward search of the
            // whole text.
            if ( 2 == this.SearchDirection ) 
            {
                firstOffset += first.Length;
                lastOffset  += last.Length;
                if ( string.IsNullOrEmpty( startPos ) )
                {
                    firstOffset = -1;
                }
            }

            var cond = InitializeCondition( record.SearchFor, string.Empty, firstOffset, lastOffset );

            var opt = documentHolder.Find( cond );
            if ( opt.HasValue )
            {
                var pair = opt.Value;
                record.Target            = pair.Value;
                record.SymbolPosition    = positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( pair.Key ), elementId );
                record.RecordType        = 0;

                if ( next )
                {
                    var pos = ( 2 == this.SearchDirection )
                        ? pair.Key.Begin
                        : pair.Key.End;

                    result = positionHolder.ToSymbolPosition( ToMultilineTextPosition( pos, 0 ), elementId );
                }
            }
            else
            {
                record.RecordType        = 1;
            }
            return result;
        }

        /// <summary>
        /// Records every match in the whole element with type 0. An empty search text, or a result
        /// with no matches, sets the list's RecordType to 1.
        /// </summary>
        public override void SearchAll(ref IResultLocalList results )
        {
            if ( string.IsNullOrEmpty( results.SearchFor ) )
            {
                results.RecordType = 1; // 見つからないので 1
                return;
            }

            var elementId = results.SearchForElementId;

            var stBody = GetElement( elementId );

            var positionHolder = GetPositionConverter( stBody );

            var condition = InitializeCondition( results.SearchFor, string.Empty );

            var pairs = GetDocumentHolder( stBody ).FindAll( condition );
            foreach ( var pair in pairs )
            {
                results.AddRecord( elementId, positionHolder.ToSymbolPosition( ToMultilineTextPosition( pair.Key ), elementId ), 0, pair.Value, string.Empty );
            }

            if ( 0 >= pairs.Count )
            {
                results.RecordType = 1; // 見つからないので 1
            }
        }

        /// <summary>
        /// Replaces the span at record.SymbolPosition with record.ReplaceWith and returns where the
        /// next search should start. A read-only body marks the record as failed and leaves the
        /// text unchanged; the next position then skips the original match length. Otherwise, if
        /// ReplaceText leaves failed records, the first failed range and its error kind are written
        /// into the record. If it does not, the record gets type 0 and a position covering the new
        /// text, and the storage is saved.
        /// </summary>
        public override string Replace( ref IResultRecord record )
        {
            var elementId        = record.SearchForElementId;
            var result           = string.Empty;

            var stBody           = GetElement( elementId );
            var documentHolder   = GetDocumentHolder( stBody );
            var positionHolder   = GetPositionConverter( stBody );
            var isReadOnly       = IsReadOnly( stBody );
            try
            {
                var first        = positionHolder.ToMultilineTextPosition( record.SymbolPosition );
                var position     = new Position( first.Row, first.Column );
                var newStrLen    = record.ReplaceWith.Length;
                if ( isReadOnly )
                {
                    this.UpdateResultRecordForReadOnly( record );
                    newStrLen = first.Length;
                }
                else
                {
                    documentHolder.ReadOnly   = true; // 記録を取るために一時的に読み込み専用に
                    documentHolder.ReplaceText( position, first.Length, record.ReplaceWith ); // 置換。検索しなくてわかっている場所を置換するだけなので Select はしない;
                    var replaceFaieldRecord = documentHolder.GetFailedRecords();
                    if ( 0 < replaceFaieldRecord.Count )
                    {
                        // Only the first failed entry is read, because this call replaces a single
                        // span.
                        var range =     replaceFaieldRecord.Keys.First(); // まぁ一つずつやるはずなので
                        record.SymbolPosition    = positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( range.Begin, range.Length ), elementId );
                        this.UpdateResultRecordForError( record, replaceFaieldRecord.Values.First().Item1 );
                    }
                    else
                    {
                        record.RecordType     = 0;
                        record.SymbolPosition = positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( position, record.ReplaceWith.Length ), elementId );
                        Save( stBody );
                    }
                }

                /// 置換したとによる位置ずれを考慮して次の位置を算出
                var nextPosition = ( 2 == SearchDirection )
                    ? position
                    : documentHolder.SeekPosition( position, newStrLen );


                result = positionHolder.ToSymbolPosition( ToMultilineTextPosition( nextPosition, 0 ), elementId );
            }
            finally
            {
                documentHolder.ReadOnly = isReadOnly; // 読み込み専用の状態を元に戻す
            }

            return result;
        }

        /// <summary>
        /// Replaces the text, then shifts the caller's next position to allow for the change in
        /// length. This happens only when searching downward with a non-empty nextPos. For example,
        /// a match at column 4 of length 2 ends at column 6. A nextPos at column 9 gives a gap
        /// (lfd) of 3. Replacing with "xyz" makes Replace return column 7, so the new next position
        /// is column 10. If the check fails or the replace does not succeed, nextPos is returned as
        /// given.
        /// </summary>
        public override string Replace(ref IResultRecord record, string nextPos )
        {
            var hasTargetSymbol = 2 != this.SearchDirection && !string.IsNullOrEmpty( nextPos );

            var elementId = record.SearchForElementId;

            var stBody = GetElement( elementId );

            var documentHolder = GetDocumentHolder( stBody );

            var positionHolder = GetPositionConverter( stBody );
            
            // 置換前の string 分だけずらした位置
            var first = default( MultilineTextPosition );
            var next  = default( MultilineTextPosition );
            var lfd = 0;

            if ( hasTargetSymbol )
            {
                first        = positionHolder.ToMultilineTextPosition( record.SymbolPosition );
                var shiftPos = new Position( first.Row, first.Column );

                shiftPos     = documentHolder.SeekPosition( shiftPos, first.Length );

                next         = positionHolder.ToMultilineTextPosition( nextPos );
                /// ファイル情報と記録時の位置情報が異なる場合
                /// ファイル情報中の位置が記録時よりも行数が先、もしくは列数が手前の場合には異なっているとみなす
                if ( shiftPos.Row != next.Row || next.Column < shiftPos.Column ) 
                {
                    hasTargetSymbol = false;
                }
                else
                {
                    lfd         = next.Column - shiftPos.Column;
                }
            }

            var result = Replace( ref record );
            if ( hasTargetSymbol && record.RecordType == 0 )
            {
                var endPos = positionHolder.ToMultilineTextPosition( result );

                next.Row    = endPos.Row;
                // The row comes from the end of the replacement, so nextPos follows the text when
                // the new text changes the row.
                next.Column = endPos.Column + lfd;

                nextPos     = positionHolder.ToSymbolPosition( next, elementId );
            }

            return nextPos;
        }

        /// <summary>
        /// The argument lists are ignored; this overload behaves like the two-argument Replace.
        /// </summary>
        public override string Replace(ref IResultRecord record, List<string> searchForArgs, List<string> replacWithArgs, string nextPos)
        {
            return this.Replace(ref record,  nextPos);
        }


        /// <summary>
        /// Replaces every match in one call, or for a read-only body only finds them and marks each
        /// as failed with the read-only message. Successful or found matches are added first, then
        /// each failed replacement with type 2, its text and a description for its error kind.
        /// RecordType 1 is set only when neither list has entries. The storage is saved only for a
        /// writable body with at least one match.
        /// </summary>
        public override void SearchAndReplaceAll(ref IResultLocalList results )
        {
            if ( string.IsNullOrEmpty( results.SearchFor ) )
            {
                results.RecordType = 1; // 見つからないので 1
                return;
            }

            var elementId     = results.SearchForElementId;

            var condition     = InitializeCondition( results.SearchFor, results.ReplaceWith );

            var stBody        = GetElement( elementId );

            var documentHolder = GetDocumentHolder( stBody );

            var isReadOnly    = IsReadOnly( stBody );

            var errorDesc     = string.Empty;
            var tpyeForReadOnly     = 0;
            // ReplaceAll and FindAll share a signature, so the read-only case can switch to
            // finding without replacing while the result-handling code stays the same.
            System.Func< FindReplaceCondition,  SortedDictionary<Range, string> > func = documentHolder.ReplaceAll;
            if ( isReadOnly )
            {
                errorDesc     = this.GetErrorDescription( "ReadOnly" ); // 読みこみ専用に関するメッセージを取得
                tpyeForReadOnly     = 2; // 失敗なので 2 を入れる
                func = documentHolder.FindAll;
            }

            try
            {
                documentHolder.ReadOnly = true; // 記録を取るために一時的に読み込み専用に
                var pairs = func( condition );
                var positionHolder = GetPositionConverter( stBody );

                /// 検索結果を入れる
                foreach ( var pair in pairs )
                {
                    results.AddRecord( elementId, positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( pair.Key ), elementId ), tpyeForReadOnly, pair.Value, errorDesc );
                }

                /// 失敗結果を入れる
                var failedReplaceInfo = documentHolder.GetFailedRecords();
                foreach ( var pair in failedReplaceInfo )
                {
                    var range = pair.Key;
                    results.AddRecord( elementId, positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( range.Begin, range.Length ), elementId ), 2, pair.Value.Item2, this.GetErrorDescription( pair.Value.Item1 ) );
                }

                if ( 0 >= pairs.Count && 0 >= failedReplaceInfo.Count )
                {
                    results.RecordType = 1; // 見つからないので
                }

                if ( !isReadOnly && 0 < pairs.Count )
                {
                    Save( stBody );
                }
            }
            finally
            {
                documentHolder.ReadOnly = isReadOnly; // 読み込み専用の状態を元に戻す
            }
        }

        /// <summary>
        /// Replaces the matches already collected in results.Records. For a read-only body it marks
        /// every record as failed. Otherwise the first pass turns each record into an offset and
        /// length. Any record whose start lies inside the span of the last kept record is linked to
        /// that record instead of being replaced. The second pass replaces the kept records in list
        /// order and copies the outcome to the linked ones. During this work SymbolPosition holds a
        /// raw offset string. After EndReplacing, the last loop turns each one back into a symbol
        /// position whose length is the record's Target length.
        /// </summary>
        public override void ReplaceAll(ref IResultLocalList results )
        {
            var elementId = results.SearchForElementId;

            var stBody    = GetElement( elementId );

            var documentHolder = GetDocumentHolder( stBody );

            var positionHolder = GetPositionConverter( stBody );

            var isReadOnly = IsReadOnly( stBody );


            // 先にまとめて情報を収集する
            documentHolder.StartReplacing();
            try
            {
                if ( isReadOnly ) // 読み込み専用ならば情報収集したのでおしまい
                {
                    foreach ( IResultRecord record in results.Records )
                    {
                        this.UpdateResultRecordForReadOnly( record );
                    }
                }
                else
                {
                    // 本番
                    var useSameValue    = !string.IsNullOrEmpty( results.SearchFor ) && ( !string.IsNullOrEmpty( results.ReplaceWith ) );
                    // Despite its name, this holds the index of the last kept record, not an
                    // offset. Records that overlap a kept record refer to it by this index.
                    var beforeOffset    = -1; // initial( Maybe ) invalid value
                    var beforePair      = default( Tuple< int, int > );
                    var fixDigit        = false;
                    var ptrMap          = new SortedDictionary< int, Tuple< int, int > >();
                    var referenceMap    = new SortedDictionary< int, int >();
                    for ( int i = 0; i < results.Records.Count; ++i )
                    {
                        var record       = results.Records[ i ];
                        var first        = positionHolder.ToMultilineTextPosition( record.SymbolPosition );
                        var offset       = documentHolder.GetOffset( first.Row, first.Column );
                        // Tests whether the offset lies in the half-open span of the previous kept
                        // record. For a kept record at offset 10 with length 3, offsets 10 to 12
                        // are linked to it and offset 13 starts a new kept record.
                        if ( null != beforePair && beforePair.Item1 <= offset && offset < beforePair.Item1 + beforePair.Item2 ) // 置換したリカバリ
                        {
                            referenceMap.Add( i, beforeOffset );
                            continue;
                        }

                        var pair = Tuple.Create( offset, first.Length );
                        ptrMap.Add( i, pair );
                        beforeOffset = i;
                        beforePair   = pair;
                    }

                    {
                        var recordOffset = 0; // 置換の長さの差を記録

                        for ( int i = 0; i < results.Records.Count; ++i )
                        {
                            var record       = results.Records[ i ];

                            var pair = default( Tuple< int, int > );
                            if ( ptrMap.TryGetValue( i, out pair ) ) // 自分が参照される側
                            {
                                // recordOffset is the total length change from earlier successful
                                // replacements. For example, replacing "ab" with "xyz" at offset
                                // 10 adds 1, so a record found at offset 20 is replaced at 21.
                                // This works only because kept records come in ascending offset
                                // order.
                                var targetOffset = pair.Item1 + recordOffset;

                                // When the list has both search text and replacement text, every
                                // record uses the list's ReplaceWith; otherwise each record uses
                                // its own.
                                var replaceWith = ( useSameValue ) ? ( results.ReplaceWith ) : ( record.ReplaceWith );

                                documentHolder.ReplaceText( targetOffset, pair.Item2, replaceWith ); // 置換。検索しなくてわかっている場所を置換するだけなので Select はしない

                                var replaceFaieldRecord = documentHolder.GetFailedRecords();
                                if ( 0 < replaceFaieldRecord.Count )
                                {
                                    // A failed replacement changes no text, so recordOffset is
                                    // left as it is; the shifted offset is still stored so the
                                    // final loop can parse it.
                                    record.SymbolPosition = targetOffset.ToString(); // まぁ一つずつやるはずなので and UI 側で一つずつしか扱わないから
                                    this.UpdateResultRecordForError( record, replaceFaieldRecord.Values.First().Item1 );
                                }
                                else
                                {
                                    recordOffset          += replaceWith.Length - pair.Item2;
                                    fixDigit              = true;
                                    record.Target         = replaceWith;
                                    record.RecordType     = 0; // replace succeeded
                                    record.SymbolPosition = targetOffset.ToString(); // シンボルファイル読み込み時との場所の違いに使うので
                                }

                            }

                            var referenceIndex = 0;
                            // The linked index is always lower than i, so the referenced record
                            // already has its final outcome and offset string by the time it is
                            // copied here.
                            if ( referenceMap.TryGetValue( i, out referenceIndex ) ) // 自分が参照する側
                            {
                                var reference = results.Records[ referenceIndex ];
                                record.Target      = reference.Target;
                                record.RecordType  = reference.RecordType;
                                record.SymbolPosition = reference.SymbolPosition;
                                record.ErrorDescription = reference.ErrorDescription;
                            }
                        }


                        /// UI 側の Undo 処理をなるべく楽にするために置換する検索結果全体が影響を受けない順番となっているので
                        /// file への反映もここで行う
                        if ( fixDigit )
                        {
                            // fixDigit is set only by a successful replacement, so nothing is
                            // saved when every replacement failed.
                            Save( stBody );
                        }
                    }
                }
            }
            finally
            {
                documentHolder.EndReplacing();
            }

            try
            {
                // Read-only records keep their original symbol positions; the finally block still
                // restores the ReadOnly flag.
                if ( isReadOnly )
                {
                    return;
                }

                for ( int i = 0; i < results.Records.Count; ++i )
                {
                    var record       = results.Records[ i ];
                    // Every record in the writable path was given an offset string above, either
                    // directly or copied from the record it is linked to.
                    var position     = documentHolder.GetPosition( int.Parse( record.SymbolPosition ) ); // 整数で表現されているはずなので
                    record.SymbolPosition = positionHolder.ToSymbolPosition( this.ToMultilineTextPosition( position, record.Target.Length ), elementId );
                }
            }
            finally
            {
                documentHolder.ReadOnly = isReadOnly; // 読み込み専用の状態を元に戻す
            }
        }

        public override void ReplaceAll(ref IResultLocalList results, List<string> targetArgs, List<string> replacWithArgs)
        {
            this.ReplaceAll(ref results);
        }

        /// <summary>
        /// Builds the find condition from the engine's case, whole-word and comment options, with
        /// SearchUp set when SearchDirection is 2.
        /// </summary>
        protected FindReplaceCondition InitializeCondition( string target, string replaceWith, int startOffset, int endOffset )
        {
            return new FindReplaceCondition
            {
                FindText = target,
                ReplaceText = replaceWith,
                MatchCase = this.CaseSensitive,
                MatchWholeWord = this.WordSearch,
                SearchComment = !this.IgnoreComment,
                SearchType = ( Mileria.TextEditCtrl.SearchType )0,
                SearchUp = ( 2 == this.SearchDirection ),
                ToEnd = true,
                StartOffset = startOffset
            };
        }

        protected FindReplaceCondition InitializeCondition( string target, string replaceWith )
        {
            // With no range given, an upward search starts at -1 and a downward search starts at
            // offset 0.
            var offset = ( 2 == this.SearchDirection ) ? -1 : 0;

            return this.InitializeCondition( target, replaceWith, offset, 0 );
        }

        protected void UpdateResultRecordForReadOnly( IResultRecord record )
        {
            this.UpdateResultRecordForError( record, "ReadOnly" );
        }

        /// <summary>
        /// Sets type 2, the failure code, and fills in the description for the given error kind.
        /// </summary>
        protected void UpdateResultRecordForError( IResultRecord record, string errorKind )
        {
            record.RecordType       = 2;                                    //----> replace failed
            record.ErrorDescription = this.GetErrorDescription( errorKind     );    //----> record.ErrorCode の説明
        }

        /// <summary>
        /// Opens a string table for each call and disposes of it before returning. Kinds not found
        /// in m_errorKindToDescriptionMap get the generic replace error text.
        /// </summary>
        protected string GetErrorDescription( string errorKind )
        {
            var desc = string.Empty;
            using( StringTable stringTable = StringTable.CreateStringTable( this ) )
            {
                GXW3StringID stringID = default( GXW3StringID );
                if ( m_errorKindToDescriptionMap.TryGetValue( errorKind, out stringID ) )
                {
                    desc = stringTable.GetString( stringID );
                }
                else
                {
                    desc = stringTable.GetString( ( GXW3StringID )Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_REPLACE_ETC_ERROR );
                }
            }

            return desc;
        }

        /// <summary>
        /// Returns null when the found element is not an IStBody. The EntityProvider is disposed as
        /// soon as the lookup finishes.
        /// </summary>
        protected IStBody GetElement( ulong targetId )
        {
            var stBody = default( IStBody );

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                stBody = ((object) entityProvider.FindElement(targetId)) as IStBody;
            }

            return stBody;
        }

        /// <summary>
        /// Returns null for a null body, or when the storage's DataSource is not a DocumentHolder.
        /// </summary>
        protected DocumentHolder GetDocumentHolder( IStBody stBody )
        {
            // We can't directly cast IStBody to StStorage, because they are not in the same DLL.
            return ( null == stBody ) ? ( null ) : ( stBody.GetStStorage().DataSource as DocumentHolder );
        }

        /// <summary>
        /// A null body is skipped without saving.
        /// </summary>
        protected void Save( IStBody stBody )
        {
            if ( null != stBody )
            {
                stBody.GetStStorage().Save();
            }
        }
    }
}
