/*
 * Searches inside one ladder cell for a search string, one part of the cell at a time: the
 * instruction or variable text, its comment and its note, and for function and function block
 * cells the name, the instance and the variable lists. The current part is held as a target string
 * in the ResultInfo passed by reference, together with a start index. Each method reads both
 * values, searches the part the target names, and calls PostSearchReplace with the target that
 * comes next. If nothing matched and ResultInfo does not yet report not-found, the method calls
 * itself on the same cell and picks up whatever target ResultInfo now holds. For single-element
 * and command cells, the upward methods visit the parts in the reverse of the downward order.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    ///<summary>
    /// ラダー用の文字列検索クラス
    /// <see cref="T:Mileria.GXW3.Controller.SymbolPos.Managed.Search.StringSearchEngine"/>
    ///</summary>
    public partial class LdSearchEngine : Mileria.GXW3.Controller.SymbolPos.Managed.Search.StringSearchEngine
    {
        #region メソッド
        /// <summary>
        /// 指定セルが含んでいる変数内を上方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchVariableCellForUp(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // Start index and target are re-read from resultInfo on every call, including the
            // recursive one at the end, so each pass works on what resultInfo holds after the
            // previous PostSearchReplace.
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            // -1 means no match, and it stays -1 when no target branch below runs.
            int returnValue = -1;

            #region 最初に要素を検索
            // 対象変数
            if (cellBase is VariableCell)
            {
                VariableCell varCell = cellBase as VariableCell;
                // 注釈
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
                {
                    // An upward search starts at the note, so the generic start target is
                    // rewritten as CellForNote and stored back in resultInfo, where later calls
                    // will see it.
                    target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote];
                    resultInfo.SetTarget(target);
                }
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote] == target)
                {
                    // 注釈検索
                    returnValue = SearchNote(varCell.Note, searchString, startIndex, resultInfo);
                    // The upward chain for a variable cell is note, then comment, then the
                    // variable text; the third argument names the target that follows.
                    PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment]);
                }
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment] == target)
                {
                    // ワード取得
                    string name = m_VariableToUserStringTranslator.Translate(varCell.Variable);

                    // The comment is searched using the variable's translated user string, the
                    // same text the VariableCellForCondition step searches.
                    returnValue = SearchComment(name, searchString, startIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.VariableCellForCondition]);
                }
                // 検索位置情報検索
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.VariableCellForCondition] == target)
                {
                    // ワード取得
                    string otherName = m_VariableToUserStringTranslator.Translate(varCell.Variable);

                    // This is the last part of the chain, so string.Empty is passed as the next
                    // target.
                    returnValue = GetNextSearchIndex(otherName, searchString, startIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, returnValue, string.Empty);
                }

                // 見つからない
                if (-1 == returnValue && !resultInfo.IsNotFound())
                {
                    // Retries the same cell on the next part; no further call is made once a match
                    // is found or IsNotFound is true.
                    SearchVariableCellForUp(searchString, cellBase, ref resultInfo);
                }
            }
            #endregion
        }

        /// <summary>
        /// 指定セルが含んでいる変数内を上方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchFbCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            // Same per-call state as the variable search: start index and target from resultInfo,
            // with -1 meaning no match.
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;
            #region 最初に要素を検索
            if (cellBase is FunctionBlockCell)
            {
                FunctionBlockCell blockCell = cellBase as FunctionBlockCell;
                // ブロック名
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
                {
                    // DataName is searched first; after it the chain moves to the block instance.
                    string name = blockCell.DataName;
                    returnValue = GetNextSearchIndex(name, searchString, startIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInstance]);
                }
                // ブロックインスタンス
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInstance] == target)
                {
                    // The name stays empty unless one of the instance branches below fills it.
                    string name = string.Empty;
                    // Within definitions
                    if (blockCell.Instance is Label)
                    {
                        // An instance that is a defined label has its name looked up by id. If the
                        // lookup returns null, the name stays empty, so nothing matches and the
                        // search moves on to the variables.
                        LabelInfo labelInfo = m_LabelDB.LookupById((blockCell.Instance as Label).Id);
                        if (null != labelInfo)
                        {
                            name = labelInfo.Name;
                        }
                        returnValue = GetNextSearchIndex(name, searchString, startIndex, resultInfo);
                        // Every instance branch hands on to FunctionBlockCellForInputVariable,
                        // whatever kind of instance was searched.
                        PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInputVariable]);
                    }
                    else if (m_bIsM2GProject && blockCell.Instance is ArrayMember)
                    {
                        // Array member instances are translated to user text only when
                        // m_bIsM2GProject is set; otherwise an ArrayMember falls through to the
                        // else branch.
                        name = m_VariableToUserStringTranslator.Translate(blockCell.Instance);
                        returnValue = GetNextSearchIndex(name, searchString, startIndex, resultInfo);
                        PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInputVariable]);
                    }
                    // Unknown label
                    else
                    {
                        // Any instance that is neither a Label nor, in this project mode, an
                        // ArrayMember is read by name through an as-cast to UndefinedLabel.
                        name = (blockCell.Instance as UndefinedLabel).Name;
                        returnValue = GetNextSearchIndex(name, searchString, startIndex, resultInfo);
                        PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInputVariable]);
                    }
                }
                // 変数
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForInputVariable] == target ||
                    LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionBlockCellForReturnVariable] == target)
                {
                    // Input and return targets both search PublicVars; returnValue comes back
                    // through the ref argument, and this branch makes no PostSearchReplace call.
                    List<Variable> variables = blockCell.PublicVars;

                    // GetFbFunLabelIndex gives the list position to resume from, read from
                    // resultInfo so that repeated calls continue through the list.
                    int startCount = resultInfo.GetFbFunLabelIndex();

                    SearchLabelList(startCount, resultInfo, variables, searchString, startIndex, ref returnValue, target);
                }
                // 入力変数
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForInput1Variable] == target ||
                    LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForInput2Variable] == target)
                {
                    // Function-cell input targets are also accepted on a block cell and search
                    // InputVars in the same way.
                    List<Variable> variables = blockCell.InputVars;
                    int startCount = resultInfo.GetFbFunLabelIndex();
                    SearchLabelList(startCount, resultInfo, variables, searchString, startIndex, ref returnValue, target);
                }
                // 出力変数
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForOutput1Variable] == target ||
                    LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForOutput2Variable] == target)
                {
                    // Both output targets search OutputVars, starting from the same resume index.
                    List<Variable> variables = blockCell.OutputVars;

                    int startCount = resultInfo.GetFbFunLabelIndex();
                    SearchLabelList(startCount, resultInfo, variables, searchString, startIndex, ref returnValue, target);
                }

                // 見つからない
                if (-1 == returnValue && !resultInfo.IsNotFound())
                {
                    // Recurses on the same block cell until a match is found or resultInfo reports
                    // not-found.
                    SearchFbCell(searchString, cellBase, ref resultInfo);
                }
            }
            #endregion
        }

        /// <summary>
        /// 指定セルが含んでいる変数内を上方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="cellBase">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchFunCell(string searchString, LadderCellBase cellBase, ref ResultInfo resultInfo)
        {
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;

            #region 最初に要素を検索
            if (cellBase is FunctionCell)
            {
                FunctionCell funCell = cellBase as FunctionCell;
                // ブロック名
                if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
                {
                    // The function name is searched first; the chain then moves to the first input
                    // variable.
                    string name = funCell.DataName;
                    returnValue = GetNextSearchIndex(name, searchString, startIndex, resultInfo);
                    PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForInput1Variable]);
                }
                // 入力変数
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForInput1Variable] == target ||
                    LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForInput2Variable] == target)
                {
                    // Both input targets share this branch and search InputVars, starting from the
                    // list index kept in resultInfo.
                    List<Variable> variables = funCell.InputVars;

                    int startCount = resultInfo.GetFbFunLabelIndex();
                    SearchLabelList(startCount, resultInfo, variables, searchString, startIndex, ref returnValue, target);
                }
                // 出力変数
                else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForOutput1Variable] == target ||
                    LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FunctionCellForOutput2Variable] == target)
                {
                    // Both output targets search OutputVars the same way.
                    List<Variable> variables = funCell.OutputVars;

                    int startCount = resultInfo.GetFbFunLabelIndex();
                    SearchLabelList(startCount, resultInfo, variables, searchString, startIndex, ref returnValue, target);
                }

                // 見つからない
                if (-1 == returnValue && !resultInfo.IsNotFound())
                {
                    // Retries the same function cell with the target now in resultInfo.
                    SearchFunCell(searchString, cellBase, ref resultInfo);
                }
            }
            #endregion
        }

        /// <summary>
        /// 指定セルが含んでいる命令内を下方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="singleCell">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchSingleCellForDown(string searchString, SingleCellElementCell singleCell, ref ResultInfo resultInfo)
        {
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;

            // 要素名取得
            string name = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(singleCell.Element.Operator));

            // MILサブ命令デバイス
            string milSubCommandName = resultInfo.GetMilCommandName();
            // MILサブ命令デバイス確認
            if (!string.IsNullOrEmpty(milSubCommandName) && !(singleCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                // A MIL sub instruction name from resultInfo replaces the operator name, except
                // when the operator is a CircuitElementCoilOperatorArg.
                name = milSubCommandName;
            }

            #region 最初に要素を検索
            // 対象変数名を検索
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
            {
                // Only the first argument is used. The searched text is the name, a space, then
                // the argument; for example "LD" and "X0" give "LD X0".
                string cmdString = GetCommandString(singleCell.Element.Args[0]);

                string otherName = name + " " + cmdString;
                returnValue = GetNextSearchIndex(otherName, searchString, startIndex, resultInfo);
                // The downward chain is instruction text, then comment, then note.
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment]);
            }
            // コメント
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment] == target)
            {
                // The comment search is keyed on the operand string alone, not on the instruction
                // name.
                string cmdString = GetCommandString(singleCell.Element.Args[0]);

                returnValue = SearchComment(cmdString, searchString, startIndex, resultInfo);
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote]);
            }
            // 注釈
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote] == target)
            {
                // コイル
                if (true == singleCell.Element.IsCoil)
                {
                    // Only coils have their note searched; for other elements returnValue stays -1
                    // and the chain still closes with string.Empty.
                    returnValue = SearchNote(singleCell.Element.Note, searchString, startIndex, resultInfo);
                }
                PostSearchReplace(ref resultInfo, returnValue, string.Empty);
            }
            #endregion

            // 見つからない
            if (-1 == returnValue && !resultInfo.IsNotFound())
            {
                // Tries the next part of the same cell unless a match was found or the search is
                // already marked not-found.
                SearchSingleCellForDown(searchString, singleCell, ref resultInfo);
            }
        }

        /// <summary>
        /// 指定セルが含んでいる命令内を上方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="singleCell">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchSingleCellForUp(string searchString, SingleCellElementCell singleCell, ref ResultInfo resultInfo)
        {
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;

            // 要素名取得
            string name = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(singleCell.Element.Operator));

            // MILサブ命令デバイス
            string milSubCommandName = resultInfo.GetMilCommandName();
            // MILサブ命令デバイス確認
            if (!string.IsNullOrEmpty(milSubCommandName) && !(singleCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                name = milSubCommandName;
            }

            #region 最初に要素を検索
            // 注釈
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
            {
                // Upward the order is reversed (note, comment, then instruction text), so the
                // start target becomes CellForNote and is written back.
                target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote];
                resultInfo.SetTarget(target);
            }
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote] == target)
            {
                // コイル
                if (true == singleCell.Element.IsCoil)
                {
                    // For non-coil elements the note search is skipped, and the chain moves
                    // straight on to the comment.
                    returnValue = SearchNote(singleCell.Element.Note, searchString, startIndex, resultInfo);
                }
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment]);
            }
            // コメント
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForComment] == target)
            {
                string cmdString = GetCommandString(singleCell.Element.Args[0]);

                returnValue = SearchComment(cmdString, searchString, startIndex, resultInfo);
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForCondition]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForCondition] == target)
            {
                // The final upward step searches the same "name argument" text as the first
                // downward step.
                string cmdString = GetCommandString(singleCell.Element.Args[0]);

                string otherName = name + " " + cmdString;
                returnValue = GetNextSearchIndex(otherName, searchString, startIndex, resultInfo);
                PostSearchReplace(ref resultInfo, returnValue, string.Empty);
            }
            #endregion

            // 見つからない
            if (-1 == returnValue && !resultInfo.IsNotFound())
            {
                // Recurses on the same cell with the updated target.
                SearchSingleCellForUp(searchString, singleCell, ref resultInfo);
            }
        }

        /// <summary>
        /// 指定セルが含んでいる命令内を下方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="commandCell">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchCommandCellForDown(string searchString, CommandCell commandCell, ref ResultInfo resultInfo)
        {
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;

            // 要素名取得
            string name = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(commandCell.Element.Operator));

            // MILサブ命令デバイス
            string milSubCommandName = resultInfo.GetMilCommandName();
            // MILサブ命令デバイス確認
            if (!string.IsNullOrEmpty(milSubCommandName) && !(commandCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                name = milSubCommandName;
            }

            // cmdString joins the name and every argument with single spaces; name "MOV" with
            // arguments "K1" and "D0" gives "MOV K1 D0", and with zero arguments it is just the
            // name.
            string[] args = new string[commandCell.ArgumentCount];
            string cmdString = name;
            for (int index = 0; index < commandCell.ArgumentCount; ++index)
            {
                args[index] = GetCommandString(commandCell.Element.Args[index]);
                cmdString = cmdString + " " + args[index];
            }

            // 対象変数名を検索
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
            {
                // startIndex is clamped to 0..name.Length so that IndexOf below gets a valid
                // start: -1 becomes 0, and 7 on a 3-character name becomes 3.
                int startCount = startIndex;
                if (0 > startCount)
                {
                    startCount = 0;
                }
                else if (name.Length < startCount)
                {
                    startCount = name.Length;
                }

                string src = name;
                string dst = searchString;
                // When matching ignores case, both strings are upper-cased with the application
                // culture before the check.
                if (CaseSensitive == false)
                {
                    src = src.ToUpper(GXW3CultureInfo.CurrentCulture);
                    dst = searchString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                // Only the first space-separated word of the search string is checked against the
                // name, at or after startCount, and cmdString is searched only on a hit, still
                // with the unclamped startIndex. With name "MOV", search "mov D0" and start 0,
                // "MOV" is found at 0; with start 5, clamped to 3, IndexOf returns -1 and
                // returnValue stays -1.
                if (-1 != src.IndexOf(dst.Split(' ')[0], startCount))
                {
                    returnValue = GetNextSearchIndex(cmdString, searchString, startIndex, resultInfo);
                }

                // After the instruction text, the downward chain goes to the note.
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote]);
            }
            // 注釈
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote] == target)
            {
                // The note is searched only for coils, and only when the command has no arguments
                // or resultInfo reports a selection.
                if (0 == commandCell.ArgumentCount || resultInfo.IsSelection())
                {
                    // コイル
                    if (true == commandCell.Element.IsCoil)
                    {
                        returnValue = SearchNote(commandCell.Element.Note, searchString, startIndex, resultInfo);
                    }
                }
                // The note is the last downward step.
                PostSearchReplace(ref resultInfo, returnValue, string.Empty);
            }

            // 見つからない
            if (-1 == returnValue && !resultInfo.IsNotFound())
            {
                // Retries the same command cell on the next target.
                SearchCommandCellForDown(searchString, commandCell, ref resultInfo);
            }
        }

        /// <summary>
        /// 指定セルが含んでいる命令内を上方向に検索する
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="commandCell">検索開始セル</param>
        /// <param name="resultInfo">GUIから受け取った検索情報</param>
        private void SearchCommandCellForUp(string searchString, CommandCell commandCell, ref ResultInfo resultInfo)
        {
            int startIndex = resultInfo.GetStartIndex();
            string target = resultInfo.GetTarget();
            int returnValue = -1;

            // 要素名取得
            string name = UserStringToCircuitElementTranslator.ConvCommandName(m_CircuitElementOperatorToUserStringTranslator.Translate(commandCell.Element.Operator));

            // MILサブ命令デバイス
            string milSubCommandName = resultInfo.GetMilCommandName();
            // MILサブ命令デバイス確認
            if (!string.IsNullOrEmpty(milSubCommandName) && !(commandCell.Element.Operator is CircuitElementCoilOperatorArg))
            {
                name = milSubCommandName;
            }

            // cmdString is built before the target checks because the condition step below
            // searches it in full.
            string[] args = new string[commandCell.ArgumentCount];
            string cmdString = name;
            for (int index = 0; index < commandCell.ArgumentCount; ++index)
            {
                args[index] = GetCommandString(commandCell.Element.Args[index]);
                cmdString = cmdString + " " + args[index];
            }

            // 注釈
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.SingleCellForSearch] == target)
            {
                // Upward, the note is searched before the instruction text.
                target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote];
                resultInfo.SetTarget(target);
            }
            if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForNote] == target)
            {
                // Unlike the downward case, a selection does not enable the note search here; only
                // coils with zero arguments are searched.
                if (0 == commandCell.ArgumentCount)
                {
                    // コイル
                    if (true == commandCell.Element.IsCoil)
                    {
                        returnValue = SearchNote(commandCell.Element.Note, searchString, startIndex, resultInfo);
                    }
                }
                PostSearchReplace(ref resultInfo, returnValue, LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForCondition]);
            }
            else if (LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.CellForCondition] == target)
            {
                // For a backward search, a negative or past-the-end start becomes name.Length and
                // then drops by one, so LastIndexOf begins at the last character. For example,
                // name "MOV" with startIndex -1 gives 3, then 2, and LastIndexOf("MOV", 2) finds
                // the name at 0.
                int startCount = startIndex;
                if (0 > startCount || name.Length < startCount)
                {
                    startCount = name.Length;
                }
                // A start of 0 is left at 0, so the index never goes negative.
                if (0 < startCount)
                {
                    --startCount;
                }
                string src = name;
                string dst = searchString;
                if (CaseSensitive == false)
                {
                    src = src.ToUpper(GXW3CultureInfo.CurrentCulture);
                    dst = searchString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                // As in the downward search, only the first word of the search string is tested
                // against the name, here scanning backward; the full cmdString search runs only on
                // a hit.
                if (-1 != src.LastIndexOf(dst.Split(' ')[0], startCount))
                {
                    returnValue = GetNextSearchIndex(cmdString, searchString, startIndex, resultInfo);
                }

                // The instruction text is the last upward step, so no further target follows.
                PostSearchReplace(ref resultInfo, returnValue, string.Empty);
            }

            // 見つからない
            if (-1 == returnValue && !resultInfo.IsNotFound())
            {
                // Recurses on the same command cell until a match is found or IsNotFound is true.
                SearchCommandCellForUp(searchString, commandCell, ref resultInfo);
            }
        }

        #endregion
    }
}
