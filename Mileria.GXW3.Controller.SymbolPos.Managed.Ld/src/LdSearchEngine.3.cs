/*
 * Searches and replaces text in ladder cells one search unit at a time, keeping its progress in a
 * ResultInfo passed by reference: the target tag says which part of a cell is being searched
 * (instruction text, comment, note, IST title or inner IST data), and the start index says where
 * in it. Each search method reads the tag and index, searches that part, and hands the position to
 * PostSearchReplace together with the tag that follows in the current direction; the argument-cell
 * searchers call themselves again on a miss until there is a hit or a not-found state. For
 * argument cells the downward order is statement, message, note, and the upward order is note,
 * message, statement-last. A SearchDirection of 2 selects the upward variants and any other value
 * the downward ones. IST cells delegate to a separate search engine created for each cell, and the
 * statement replacer keeps the per-POU section title list and the project-wide title count
 * consistent, rolling both back on any rejected title.
 */
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// このクラスは、ラダー言語の検索・置き換えを行います。
    /// </summary>
    public partial class LdSearchEngine : StringSearchEngine
    {
        #region protected

        /// <summary>
        /// 実行している一つの検索単位分の文字列検索を行う。
        /// </summary>
        /// <param name="searchString">検索ストリング</param>
        /// <param name="argumentCell">セル情報</param>
        /// <param name="resultInfo">検索結果</param>
        private void SearchArgumentCellForDown(string searchString, ArgumentCell argumentCell, ref ResultInfo resultInfo)
        {
            // The start index and target tag come from the previous step; the tag picks which part
            // of the cell is searched below, and the recursive call at the end depends on
            // PostSearchReplace moving it on.
            int resInde = resultInfo.GetStartIndex();
            string resTag = resultInfo.GetTarget();
            int resPoint = -1;
            // The operator is translated to a string and passed through ConvCommandName; this is
            // the default first word of the rebuilt instruction text.
            string operatorString = m_CircuitElementOperatorToUserStringTranslator.Translate(argumentCell.Element.Operator);
            operatorString = UserStringToCircuitElementTranslator.ConvCommandName(operatorString);
            string results = resultInfo.GetMilCommandName();
            // A non-empty command name stored in resultInfo replaces the translated one, except
            // for coil operators, which keep their translated name.
            if (results != null && results != string.Empty)
            {
                if (!(argumentCell.Element.Operator is CircuitElementCoilOperatorArg))
                {
                    operatorString = results;
                }
            }

            // 命令文を取得するため、オペレータまで含める
            string[] args = new string[argumentCell.Element.Args.Count];
            // newArg collects the operator and every argument, each separated by a single space;
            // for example, operator OP with arguments D0, D1 and D2 gives "OP D0 D1 D2". It
            // becomes the reported search target string after a statement search.
            string newArg = operatorString;
            
            for (int i = 0; i < argumentCell.Element.Args.Count; ++i)
            {
                args[i] = GetCommandString(argumentCell.Element.Args[i]);
                newArg += " " + args[i];
            }

            // 最後まで検索しているときの比較文字列
            string retArg = args[argumentCell.Offset];
            // A search string containing a space may span several arguments, so retArg is extended
            // with every argument after this cell's offset; with offset 1 in D0, D1 and D2 it
            // becomes "D1 D2". A search string without spaces is compared to this cell's argument
            // alone.
            if (-1 != searchString.IndexOf(' '))
            {
                // セルをまたいでの検索
                for (int i = argumentCell.Offset + 1; i < argumentCell.Element.Args.Count; ++i)
                {
                    retArg += " " + args[i];
                }
            }

            // Statement tag: the instruction text is searched, and a miss moves on to the message
            // tag.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatement] == resTag)
            {
                string statementArg = GetCommandString(argumentCell.Arg);
                int index = resInde;
                if (0 > index)
                {
                    index = 0;
                }
                else if (statementArg.Length < index)
                {
                    index = statementArg.Length;
                }
                string searchValue = statementArg;
                // When case is ignored, both the cell text and the search string are upper-cased
                // with the same culture; the upper-cased search string is also what the recursive
                // call at the end receives.
                if (!CaseSensitive)
                {
                    searchValue = searchValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                    searchString = searchString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }

                // A single-word search starts at the stored index through GetNextSearchIndex,
                // which also receives resultInfo.
                if (-1 == searchString.IndexOf(' '))
                {
                    resPoint = GetNextSearchIndex(retArg, searchString, resInde, resultInfo);
                }
                else
                {
                    // A multi-word search is tried only when the stored index is -1, that is, at
                    // the start of this cell; any other index leaves resPoint at -1, so the tag
                    // moves on.
                    if (-1 == resInde)
                    {
                        resultInfo.SetSearchTargetString(retArg);
                        // retArg is upper-cased only in case-insensitive mode, matching
                        // searchString, which was upper-cased above.
                        resPoint = (CaseSensitive ? retArg : retArg.ToUpper(GXW3CultureInfo.CurrentCulture)).IndexOf(searchString);
                        // A hit that starts beyond this cell's own text is dropped, because it
                        // begins in a later argument; if the cell text has length 2 and retArg is
                        // "D1 D2", a hit at index 3 becomes -1.
                        if (resPoint >= searchValue.Length)
                        {
                            resPoint = -1;
                        }
                        // In whole-word mode the hit must be preceded by the string start or a
                        // delimiter in m_delimter, and followed by the string end or a delimiter;
                        // otherwise it is discarded.
                        if ((-1 != resPoint) && WordSearch)
                        {
                            if ((0 == resPoint || m_delimter.Contains(retArg[resPoint - 1].ToString())) &&
                               (retArg.Length == resPoint + searchString.Length || m_delimter.Contains(retArg[resPoint + searchString.Length].ToString())))
                            {
                                resPoint = resPoint;
                            }
                            else
                            {
                                resPoint = -1;
                            }
                        }
                    }
                }
                
                // The target string is set to the full instruction text after the search,
                // overwriting the retArg stored above, so the reported string is the whole
                // instruction.
                resultInfo.SetSearchTargetString(newArg);
                PostSearchReplace(ref resultInfo, resPoint, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetMessage]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetMessage] == resTag)
            {
                // コメントのチェック。
                string commentArg = GetCommandString(argumentCell.Arg);
                // Message tag: the cell's argument text is searched as a comment, and a miss moves
                // on to the note tag.
                resPoint = SearchComment(commentArg, searchString, resInde, resultInfo);
                PostSearchReplace(ref resultInfo, resPoint, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetNote]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetNote] == resTag)
            {
                // Note tag: the element's note is searched once per element, from its last
                // argument cell only, and only for coil elements outside a selection search; other
                // cells leave resPoint at -1.
                if ((argumentCell.Element.Args.Count() - 1 == argumentCell.Offset)
                            && !(resultInfo.IsSelection())
                            && (argumentCell.Element.IsCoil)
                    )
                {
                    resPoint = SearchNote(argumentCell.Element.Note, searchString, resInde, resultInfo);
                }
                // The note is the last part in downward order, so no following tag is passed.
                PostSearchReplace(ref resultInfo, resPoint, string.Empty);
            }
            
            // On a miss the method calls itself to search the next part of the same cell. This
            // ends only on a hit or when resultInfo is marked not found, so each PostSearchReplace
            // call on a miss must change the tag or set not-found.
            if (-1 == resPoint
                && !resultInfo.IsNotFound())
            {
                SearchArgumentCellForDown(searchString, argumentCell, ref resultInfo);
            }
        }

        /// <summary>
        /// 実行している１単位分の文字列検索を行う。
        /// </summary>
        /// <param name="searchString">検索ストリング</param>
        /// <param name="argumentCell">セル情報</param>
        /// <param name="resultInfo">検索結果</param>
        private void SearchArgumentCellForUp(string searchString, ArgumentCell argumentCell, ref ResultInfo resultInfo)
        {
            // Mirrors SearchArgumentCellForDown in reverse order: first the note, then the
            // message, then the statement text under the statement-last tag.
            int resInde = resultInfo.GetStartIndex();
            string resTag = resultInfo.GetTarget();
            int resPoint = -1;
            string operatorString = m_CircuitElementOperatorToUserStringTranslator.Translate(argumentCell.Element.Operator);
            operatorString = UserStringToCircuitElementTranslator.ConvCommandName(operatorString);
            // Same command-name override as in the downward search: coil operators keep their
            // translated name.
            string results = resultInfo.GetMilCommandName();
            if (results != null && results != string.Empty)
            {
                if (!(argumentCell.Element.Operator is CircuitElementCoilOperatorArg))
                {
                    operatorString = results;
                }
            }

            // 命令文を取得するため、オペレータまで含める
            string[] args = new string[argumentCell.Element.Args.Count];
            string newArg = operatorString;

            for (int i = 0; i < argumentCell.Element.Args.Count; ++i)
            {
                args[i] = GetCommandString(argumentCell.Element.Args[i]);
                newArg += " " + args[i];
            }
            
            // 最後まで検索しているときの比較文字列
            string retArg = args[argumentCell.Offset];
            // Multi-word searches extend retArg with the following arguments, as in the downward
            // search.
            if (-1 != searchString.IndexOf(' '))
            {
                // セルをまたいでの検索
                for (int i = argumentCell.Offset + 1; i < argumentCell.Element.Args.Count; ++i)
                {
                    retArg += " " + args[i];
                }
            }

            // Upward searching starts with the note, so an incoming statement tag is rewritten to
            // the note tag and stored before dispatch.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatement] == resTag)
            {
                // "命令"=>"命令の戻り値"へタグを設定を切り替える。
                resTag = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetNote];
                resultInfo.SetTarget(resTag);
            }

            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetNote] == resTag)
            {
                // Unlike the downward search, the note is searched here even during a selection
                // search, but still only from the last argument cell of a coil element.
                if ((argumentCell.Element.Args.Count() - 1 == argumentCell.Offset) && (argumentCell.Element.IsCoil))
                {
                    resPoint = SearchNote(argumentCell.Element.Note, searchString, resInde, resultInfo);
                }
                // A miss on the note moves on to the message tag.
                PostSearchReplace(ref resultInfo, resPoint, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetMessage]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetMessage] == resTag)
            {
                // コメントのチェック。
                string commentArg = GetCommandString(argumentCell.Arg);
                resPoint = SearchComment(commentArg, searchString, resInde, resultInfo);
                // A miss on the comment moves on to the statement-last tag.
                PostSearchReplace(ref resultInfo, resPoint, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatementLast]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatementLast] == resTag)
            {
                string statementArg = GetCommandString(argumentCell.Arg);
                int index = resInde;
                if (0 > index || statementArg.Length < index)
                {
                    index = statementArg.Length;
                }
                if (0 < index)
                {
                    index--;
                }

                // 大文字／小文字区分に応じた文字列をセットしておく
                string searchValue = statementArg;
                if (!CaseSensitive)
                {
                    searchValue = searchValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                    searchString = searchString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                // Single-word searches go through GetNextSearchIndex from the stored index;
                // multi-word searches run only from index -1, keep only hits that start inside
                // this cell's text, and apply the same whole-word check as the downward search.
                if (-1 == searchString.IndexOf(' '))
                {
                    resPoint = GetNextSearchIndex(retArg, searchString, resInde, resultInfo);
                }
                else
                {
                    if (-1 == resInde)
                    {
                        resultInfo.SetSearchTargetString(retArg);
                        resPoint = (CaseSensitive ? retArg : retArg.ToUpper(GXW3CultureInfo.CurrentCulture)).IndexOf(searchString);
                        if (resPoint >= searchValue.Length)
                        {
                            resPoint = -1;
                        }
                        if ((-1 != resPoint) && WordSearch)
                        {
                            if ((0 == resPoint || m_delimter.Contains(retArg[resPoint - 1].ToString())) &&
                               (retArg.Length == resPoint + searchString.Length || m_delimter.Contains(retArg[resPoint + searchString.Length].ToString())))
                            {
                                resPoint = resPoint;
                            }
                            else
                            {
                                resPoint = -1;
                            }
                        }
                    }
                }
                // Statement-last is the final part in upward order, so no following tag is passed.
                PostSearchReplace(ref resultInfo, resPoint, string.Empty);
            }
            
            // Same recursion as in the downward search: the search repeats on a miss until there
            // is a hit or resultInfo is not found.
            if (-1 == resPoint
                && !resultInfo.IsNotFound())
            {
                SearchArgumentCellForUp(searchString, argumentCell, ref resultInfo);
            }
        }

        /// <summary>
        /// 実行している一つの検索単位分の文字列検索を行う。
        /// </summary>
        /// <param name="searchString">検索ストリング</param>
        /// <param name="cellBase">セル情報</param>
        /// <param name="resultInfo">検索結果</param>
        private void SearchEndCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            int resInde = resultInfo.GetStartIndex();
            int resPoint = -1;
            // Only EndCell cells are searched; their fixed text EndCell.end is upper-cased and
            // searched from the stored index, and nothing follows it, so the next tag is empty.
            if (cellBase is EndCell)
            {
                string endString = EndCell.end;
                endString = endString.ToUpper(GXW3CultureInfo.CurrentCulture);
                resPoint = GetNextSearchIndex(endString, searchString, resInde, resultInfo);
                PostSearchReplace(ref resultInfo, resPoint, string.Empty);
            }
        }
        /// <summary>
        /// 実行している一つの検索単位分の文字列検索を行う。
        /// </summary>
        /// <param name="searchString">検索ストリング</param>
        /// <param name="cellBase">セル情報</param>
        /// <param name="resultInfo">検索結果</param>
        private void SearchIstCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // Non-IST cells are ignored. With a result record, the directional searcher handles
            // one step; with only a result list, every hit is collected by SearchAllIstCell unless
            // SearchIstBox reports a hit first.
            if (cellBase is IstCell)
            {
                IstCell istCell = cellBase as IstCell;
                IResultRecord istResultRecord = resultInfo.GetIstResultRecord();
                IResultLocalList istResultLocalList = resultInfo.GetIstResultLocalList();

                // With neither a record nor a list there is nowhere to store hits, so nothing is
                // searched.
                if ((null == istResultRecord) && (null == istResultLocalList))
                {
                    return;
                }
                if (null != istResultRecord)
                {
                    // A SearchDirection of 2 selects the upward order, and any other value
                    // searches downward.
                    if (2 != this.SearchDirection)
                    {
                        SearchOneIstCellForDown(searchString, istCell, ref resultInfo, istResultRecord);
                    }
                    else
                    {
                        SearchOneIstCellForUp(searchString, istCell, ref resultInfo, istResultRecord);
                    }
                }
                else
                {
                    if (SearchIstBox(searchString, istCell, ref resultInfo))
                    {
                        return;
                    }
                    SearchAllIstCell(searchString, istCell, ref resultInfo, istResultLocalList);
                }
            }
        }
        private bool SearchIstBox(string searchString, IstCell istCell, ref ResultInfo resultInfo)
        {
            if (0 != resultInfo.GetStartIndex())
            {
                if ((searchString.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("@STB")) || (searchString.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("@IST")))
                {
                    if (!JumpInfoTransrator.CheckIstJumpInfo(CreateJumpInfoDictionary(resultInfo.GetIstStartPos())))
                    {
                        resultInfo.SetStartIndex(0);
                        resultInfo.SetSearchTargetString(istCell.Ist.Title);
                        resultInfo.SetNotFound(false);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Downward IST search runs in two stages: under the statement tag the IST's inner data is
        /// searched through a separate engine, and under the IST-title tag the title text is
        /// searched. A miss on the title marks resultInfo not found and clears the stored start
        /// position.
        /// </summary>
        private void SearchOneIstCellForDown(string searchString, IstCell istCell, ref ResultInfo resultInfo, IResultRecord istResultRecord)
        {
            string resTag = resultInfo.GetTarget();
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatement] == resTag)
            {
                // キー検索を行っているときは、キー検索のヒットを優先する。
                ulong saveSearchForElementId = istResultRecord.SearchForElementId;
                ulong istDataId = (ulong)0;
                // CreateIstSearchEngine returns the engine and, through istDataId, the element it
                // searches; the record's SearchForElementId points at that element only for the
                // inner call and is then restored from the value saved from istResultRecord.
                IStringSearchEngine istDataSearchEngine = CreateIstSearchEngine(istCell, out istDataId);
                IResultRecord myIstResultRecord = resultInfo.GetIstResultRecord();
                myIstResultRecord.SearchForElementId = istDataId;
                string istStartPos = string.Empty;

                // 検索先は、デフォルトは移動先のラベルのパターン指定からはじめる。
                Dictionary<string, string> jump = CreateJumpInfoDictionary(resultInfo.GetIstStartPos());
                // The saved start position is passed on only if it passes CheckIstJumpInfo;
                // otherwise the inner search starts from an empty position.
                string retString = resultInfo.GetIstStartPos();
                if (!JumpInfoTransrator.CheckIstJumpInfo(jump))
                {
                    retString = string.Empty;
                }
                // The inner engine updates the record by reference and returns a position string,
                // which becomes the new target tag when the record type is 0.
                istStartPos = istDataSearchEngine.Search(
                    ref myIstResultRecord,
                    retString,
                    resultInfo.GetIstEndPos(),
                    resultInfo.GetIstNext());

                // The record and its type are written back before the element id is restored, so
                // resultInfo holds the inner engine's result.
                resultInfo.SetIstResultRecord(myIstResultRecord);
                resultInfo.SetIstRecordType(myIstResultRecord.RecordType);
                myIstResultRecord.SearchForElementId = saveSearchForElementId;
                // A non-zero record type first gives SearchIstBox a chance to report a hit;
                // failing that, resultInfo is reset and the method recurses under the title tag to
                // search the IST title.
                if (0 != myIstResultRecord.RecordType)
                {
                    if (SearchIstBox(searchString, istCell, ref resultInfo))
                    {
                        return;
                    }

                    InitResultInfo(ref resultInfo);
                    resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitle]);
                    SearchOneIstCellForDown(searchString, istCell, ref resultInfo, istResultRecord);
                }
                else
                {
                    resultInfo.SetTarget(istStartPos);
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitle] == resTag)
            {
                int diffPoint = -1;
                int resInde = resultInfo.GetStartIndex();

                // コメントのチェック。
                diffPoint = SearchIstTitle(istCell.Ist.Title, searchString, resInde, resultInfo);
                // A title miss ends the downward search for this IST cell: the tag and start
                // position are cleared and resultInfo is marked not found. A hit stores its
                // position as the next start index.
                if (-1 == diffPoint)
                {
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetTarget(String.Empty);
                    resultInfo.SetIstStartPos(string.Empty);
                    resultInfo.SetNotFound(true);
                }
                else
                {
                    resultInfo.SetStartIndex(diffPoint);
                }
            }
        }
        /// <summary>
        /// Upward IST search reverses the downward order: first the title, then the inner data
        /// under the IST-last tag; a miss on the inner data marks resultInfo not found.
        /// </summary>
        private void SearchOneIstCellForUp(string searchString, IstCell istCell, ref ResultInfo resultInfo, IResultRecord istResultRecord)
        {
            // 検索先は、デフォルトは移動先のラベルのパターン指定からはじめる。
            Dictionary<string, string> jumpInfo = CreateJumpInfoDictionary(resultInfo.GetIstStartPos());
            // As in the downward search, a stored start position is kept only if it passes
            // CheckIstJumpInfo.
            string retString = resultInfo.GetIstStartPos();
            if (!JumpInfoTransrator.CheckIstJumpInfo(jumpInfo))
            {
                retString = string.Empty;
            }

            string resTag = resultInfo.GetTarget();
            // A statement tag with no usable start position switches to the title tag and
            // recurses. With a usable position, the statement tag falls through to the last
            // branch, which resumes the inner search from that position.
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetStatement] == resTag
                && string.IsNullOrEmpty(retString))
            {
                // "命令"=>"命令の戻り値"へタグを設定を切り替える。
                resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitle]);
                SearchOneIstCellForUp(searchString, istCell, ref resultInfo, istResultRecord);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitle] == resTag)
            {
                int diffPoint = -1;
                int resInde = resultInfo.GetStartIndex();

                // コメントのチェック。
                diffPoint = SearchIstTitle(istCell.Ist.Title, searchString, resInde, resultInfo);
                // A title miss resets resultInfo and recurses under the IST-last tag to search the
                // inner data.
                if (-1 == diffPoint)
                {
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstLast]);
                    SearchOneIstCellForUp(searchString, istCell, ref resultInfo, istResultRecord);
                }
                else
                {
                    resultInfo.SetStartIndex(diffPoint);
                }
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstLast] == resTag
                || !string.IsNullOrEmpty(retString))
            {
                // キー検索を行っているときは、キー検索のヒットを優先する。
                ulong saveSearchForElementId = istResultRecord.SearchForElementId;
                // Reached under the IST-last tag, or under any tag other than the title tag when a
                // valid start position is stored; the element id is swapped in and restored around
                // the inner search as in the downward search.
                ulong istDataId = (ulong)0;
                IStringSearchEngine istDataSearchEngine = CreateIstSearchEngine(istCell, out istDataId);
                IResultRecord myIstResultRecord = resultInfo.GetIstResultRecord();
                myIstResultRecord.SearchForElementId = istDataId;
                string istStartPos = string.Empty;

                istStartPos = istDataSearchEngine.Search(
                    ref myIstResultRecord,
                    retString,
                    resultInfo.GetIstEndPos(),
                    resultInfo.GetIstNext());

                resultInfo.SetIstResultRecord(myIstResultRecord);
                resultInfo.SetIstRecordType(myIstResultRecord.RecordType);
                myIstResultRecord.SearchForElementId = saveSearchForElementId;
                // A non-zero record type gives SearchIstBox a chance; failing that, the inner data
                // is the last part in upward order, so resultInfo is reset, its start position
                // cleared and it is marked not found. A zero record type stores the returned
                // position as the target.
                if (0 != myIstResultRecord.RecordType)
                {
                    if (SearchIstBox(searchString, istCell, ref resultInfo))
                    {
                        return;
                    }
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetIstStartPos(string.Empty);
                    resultInfo.SetNotFound(true);
                }
                else
                {
                    resultInfo.SetTarget(istStartPos);
                }
            }
        }
        /// <summary>
        /// Collects every hit in one IST cell: the inner data is searched through SearchAll into
        /// the result list, and then the title is searched repeatedly, adding one record for each
        /// hit.
        /// </summary>
        private void SearchAllIstCell(string searchString, IstCell istCell, ref ResultInfo resultInfo, IResultLocalList istResultLocalList)
        {
            // The list's SearchForElementId is set to the IST data element only for the SearchAll
            // call and is restored right after it.
            ulong saveSearchForElementId = resultInfo.GetIstResultLocalList().SearchForElementId;
            ulong istDataId = (ulong)0;
            IStringSearchEngine istDataSearchEngine = CreateIstSearchEngine(istCell, out istDataId);
            // The istResultLocalList parameter is replaced by the list held in resultInfo, so the
            // title records below go into that list.
            istResultLocalList = resultInfo.GetIstResultLocalList();
            istResultLocalList.SearchForElementId = istDataId;
            istDataSearchEngine.SearchAll(ref istResultLocalList);
            istResultLocalList.SearchForElementId = saveSearchForElementId;

            // The title loop starts from a reset resultInfo under the title tag and runs until
            // SearchIstTitle returns -1; each hit stores its position as the next start index.
            InitResultInfo(ref resultInfo);
            resultInfo.SetTarget(LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.TargetIstTitle]);
            resultInfo.SetNotFound(false);
            while (!resultInfo.IsNotFound())
            {
                int diffPoint = -1;
                int resInde = resultInfo.GetStartIndex();

                // 移動先ラベルで検索を行う。
                diffPoint = SearchIstTitle(istCell.Ist.Title, searchString, resInde, resultInfo);
                if (-1 == diffPoint)
                {
                    InitResultInfo(ref resultInfo);
                    resultInfo.SetTarget(string.Empty);
                    resultInfo.SetNotFound(true);
                }
                else
                {
                    resultInfo.SetStartIndex(diffPoint);

                    // The record's origin string is built from the IST block found by istDataId:
                    // "ID=", the parent id, a tab, "PI=" and the parent position, then a comma,
                    // the current target tag, another comma, LadderSearchDefine.FbFunIndex and the
                    // label index from resultInfo.
                    IIstBlock istBlock = null;
                    // The provider is used only for the lookup and is disposed by the using block
                    // before the block's properties are read.
                    using (EntityProvider provider = new EntityProvider())
                    {
                        IElement element = provider.FindElement(istDataId);
                        istBlock = element as IIstBlock;                        
                    }
                    string posId = istBlock.ParentPosition;
                    StringBuilder orgBuilder = new StringBuilder();
                    orgBuilder.Append(string.Format("ID={0}\t", istBlock.Parent.Id) + string.Format("PI={0}", posId));
                    orgBuilder.Append(",");
                    orgBuilder.Append(resultInfo.GetTarget());
                    orgBuilder.Append(",");
                    orgBuilder.Append(LadderSearchDefine.FbFunIndex);
                    orgBuilder.Append(resultInfo.GetFbFunLabelIndex().ToString());
                    string orgString = orgBuilder.ToString();

                    // Each title hit adds one record under the block's parent id, carrying the
                    // origin string and resultInfo's search target.
                    istResultLocalList.AddRecord(istBlock.Parent.Id, orgString, 0, resultInfo.GetSearchTarget(), string.Empty);
                }
            }
        }

        /// <summary>
        /// 指定されたセル（空欄）に置換文字列を設定する。
        /// </summary>
        /// <param name="oldString">置換前文字列</param>
        /// <param name="newString">置換後文字列</param>
        /// <param name="cellBase">セル</param>
        /// <param name="argGridLabel">セル属性(置換では未使用)</param>
        /// <param name="result">検索結果</param>
        private void ReplaceBlankCell(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo result)
        {
        }

        /// <summary>
        /// 指定されたセル（命令）に置換文字列を設定する。
        /// </summary>
        /// <param name="oldString">置換前文字列</param>
        /// <param name="newString">置換後文字列</param>
        /// <param name="cellBase">セル</param>
        /// <param name="argGridLabel">セル属性</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceStatementCell(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo resultInfo)
        {
            int resInde = resultInfo.GetStartIndex();
            int replacePoint = -1;
            // Only StatementCell cells are replaced. The replaced text is validated before it is
            // written back to myCell.Text, and any rejection leaves the cell text unchanged.
            if (cellBase is StatementCell)
            {
                StatementCell myCell = cellBase as StatementCell;
                string statementArg = myCell.Text;
                // errStIndex is where the start index goes after a rejection: the last character
                // in downward order (-1 for empty text), or 0 when SearchDirection is 2.
                int errStIndex = 0;
                if (2 != this.SearchDirection)
                {
                    errStIndex = statementArg.Length - 1;
                }


                // ReplaceString edits statementArg by reference from the stored index and returns
                // the replaced position; -1 leaves the cell untouched.
                replacePoint = ReplaceString(ref statementArg, oldString, newString, resInde, resultInfo);
                PostSearchReplace(ref resultInfo, replacePoint, string.Empty);
                if (-1 != replacePoint)
                {
                    // Text starting with ";" is rejected for cells whose StorageType is None.
                    if (statementArg.StartsWith(";") && (myCell.StorageType == CommentStorageType.None))
                    {
                        // ;から始まる場合に、1行目であっても再表示時にコメントとして認識されません。
                        InitResultInfo(ref resultInfo);
                        resultInfo.SetErrorDescription(string.Format(this.m_errMsg_Replace_Impossibility));
                        resultInfo.SetNotFound(true);
                        resultInfo.SetStartIndex(errStIndex);
                        return;
                    }
                
                    // Any new text equal to an entry already in m_sectionstatementList is rejected
                    // as a duplicate. This check and the one above return before the section
                    // bookkeeping, so nothing needs restoring.
                    if (m_sectionstatementList.Contains(statementArg))
                    {
                        InitResultInfo(ref resultInfo);
                        resultInfo.SetErrorDescription(this.m_erroMsg_Same_Statement);
                        resultInfo.SetNotFound(true);
                        return;
                    }

                    // The project-wide title count is fetched lazily; -1 means it has not been
                    // read yet.
                    if (-1 == m_currentSectionStatementNumInProject)
                    {
                        m_currentSectionStatementNumInProject = this.GetSectionStatementNumInProject();
                    }

                    // The old title is taken out of the list and the count before the new text is
                    // checked, so replacing one title with another is not counted twice. With
                    // MaxSectionStatementInPou titles already present, one of them the old title,
                    // the list drops to one below the limit and the POU check passes.
                    bool oldTitleRemoved = false;
                    int savedStatementNum = m_currentSectionStatementNumInProject;
                    // セクション名称の検査(既存セクション名称リストを調査)
                    if (myCell.Text.StartsWith("[Title]"))
                    {
                        
                        // oldTitleRemoved records whether the old text was actually in the list,
                        // so RestoreOldSectionTitle re-adds it only in that case.
                        oldTitleRemoved = m_sectionstatementList.Contains(myCell.Text);
                        m_sectionstatementList.Remove(myCell.Text);
                        // デクリメント前にチェックしておく
                        if (-1 != m_currentSectionStatementNumInProject)
                        {
                            m_currentSectionStatementNumInProject--;
                        }
                    }
                    if (statementArg.StartsWith("[Title]"))
                    {
                        // New titles are rejected for the function-mode values 384 and 640.
                        int FunctionMode = resultInfo.GetFunctionMode();
                        if ((384 == FunctionMode) ||
                            (640 == FunctionMode))
                        {
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetErrorDescription(this.m_erroMsg_SectionStatement_in_SFC);
                            resultInfo.SetNotFound(true);
                            resultInfo.SetStartIndex(errStIndex);
                            // Every rejection of a new title resets resultInfo with an error,
                            // marks it not found, moves the start index to errStIndex, and puts
                            // back the old title and the saved count.
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }

                        // 許容数を超える場合はエラー
                        if (MaxSectionStatementInPou <= m_sectionstatementList.Count)
                        {
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetErrorDescription(string.Format(this.m_errMsg_Over_Max_Statement_In_Pou, MaxSectionStatementInPou));
                            resultInfo.SetNotFound(true);
                            resultInfo.SetStartIndex(errStIndex);
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }
                        // セクション名称無しの場合はエラー
                        if (string.IsNullOrWhiteSpace(statementArg.Remove(0, "[Title]".Length)))
                        {
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetErrorDescription(this.m_errMsg_None_SectionStatement_Name);
                            resultInfo.SetNotFound(true);
                            resultInfo.SetStartIndex(errStIndex);
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }
                        // セクション名称に改行が含まれる場合はエラー
                        if (statementArg.Contains("\r\n"))
                        {
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetErrorDescription(this.m_errMsg_None_SectionStatement_in_CRLF);
                            resultInfo.SetNotFound(true);
                            resultInfo.SetStartIndex(errStIndex);
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }
                        // プロジェクトの累計を超る場合はエラー
                        if (MaxSectionStatementInProject <= m_currentSectionStatementNumInProject)
                        {
                            // The project count here already excludes the old title, so replacing
                            // a title in a project at its maximum passes: the decrement above
                            // leaves the count one below the limit.
                            InitResultInfo(ref resultInfo);
                            resultInfo.SetErrorDescription(string.Format(this.m_errMsg_Over_Max_Statement_In_Project, MaxSectionStatementInProject));
                            resultInfo.SetNotFound(true);
                            resultInfo.SetStartIndex(errStIndex);
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }
                        // セクション名称が最大文字数を超える場合はエラー
                        if (!CheckSectionStatementMaxLength(statementArg, resultInfo))
                        {
                            // Unlike the checks above, resultInfo is not reset here; only the
                            // start index is moved and the old section state restored.
                            resultInfo.SetStartIndex(errStIndex);
                            RestoreOldSectionTitle(myCell.Text, oldTitleRemoved, savedStatementNum);
                            return;
                        }
                        // An accepted title is added to the list and counted before the general
                        // length check below.
                        m_sectionstatementList.Add(statementArg);
                        m_currentSectionStatementNumInProject++;
                    }

                    // The general length check decides whether the text is written; on failure
                    // only the start index is moved.
                    if (CheckstatementMaxLength(statementArg, resultInfo))
                    {
                        myCell.Text = statementArg;
                    }
                    else
                    {
                        resultInfo.SetStartIndex(errStIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the old-title removal in ReplaceStatementCell: the old title is re-added only if
        /// it had been in the list, and the project count is set back to the value saved before the
        /// decrement.
        /// </summary>
        private void RestoreOldSectionTitle(string oldTitle, bool removed, int savedNum)
        {
            if (removed)
            {
                m_sectionstatementList.Add(oldTitle);
            }
            m_currentSectionStatementNumInProject = savedNum;
        }

        /// <summary>
        /// 指定されたセル（ポインタ）に置換文字列を設定する。
        /// </summary>
        /// <param name="oldString">置換前文字列</param>
        /// <param name="newString">置換後文字列</param>
        /// <param name="cellBase">セル</param>
        /// <param name="argGridLabel">セル属性</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplacePointerCell(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Pointer cells are replaced by the directional helper, with a SearchDirection of 2
            // selecting the upward one; any other cell type is ignored.
            if (cellBase is PointerCell)
            {
                PointerCell myCell = cellBase as PointerCell;
                if (2 != this.SearchDirection)
                {
                    ReplacePointerCellForDown(oldString, newString, myCell, ref resultInfo);
                }
                else
                {
                    ReplacePointerCellForUp(oldString, newString, myCell, ref resultInfo);
                }
            }
        }

        /// <summary>
        /// 指定されたセル（単一セル）に置換文字列を設定する。
        /// </summary>
        /// <param name="oldString">置換前文字列</param>
        /// <param name="newString">置換後文字列</param>
        /// <param name="cellBase">セル</param>
        /// <param name="argGridLabel">セル属性</param>
        /// <param name="resultInfo">検索結果</param>
        private void ReplaceSingleCell(string oldString, string newString, LadderCellBase cellBase, Mileria.GXW3.Domain.Managed.Lang.Variable argGridLabel, ref ResultInfo resultInfo)
        {
            // Single-cell elements are replaced by the directional helper, with a SearchDirection
            // of 2 selecting the upward one; any other cell type is ignored.
            if (cellBase is SingleCellElementCell)
            {
                SingleCellElementCell myCell = cellBase as SingleCellElementCell;
                if (2 != this.SearchDirection)
                {
                    ReplaceSingleCellForDown(oldString, newString, myCell, ref resultInfo);
                }
                else
                {
                    ReplaceSingleCellForUp(oldString, newString, myCell, ref resultInfo);
                }
            }
        }
        #endregion
    }
}
