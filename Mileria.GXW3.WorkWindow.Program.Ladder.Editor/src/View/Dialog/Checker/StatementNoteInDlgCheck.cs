/*
 * Validates the text typed into a one-line comment dialog and reports the outcome as a
 * StatementNoteInDlgCheckResult code, or as a bool for the two prefix tests. The checks cover
 * character limits, a section prefix, forbidden substrings, duplicate section names and per-POU
 * and per-project section counts. Limits, counts, the section list and the section flag are
 * captured once by a constructor, and each check reads them without changing them. The caller runs
 * whichever checks it needs and stops at the first non-Success code. Resource strings used as
 * prefixes and forbidden substrings are fetched from the string table on every call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>
    ///     １行コメントソース表示画面専用の入力チェッククラス
    /// </summary>
    internal class StatementNoteInDlgCheck
    {
        /// <summary>
        ///     BaseDialogから引き渡された文言表示情報を保持
        /// </summary>
        protected internal Resource.StringTable.Managed.StringTable m_StatementNoteInDlgResouceManager
            = Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// Upper limit on the length of an ordinary comment; it is set by every constructor, so
        /// CheckStringCount works whichever one was used.
        /// </summary>
        readonly int m_MaxStringCount;
        readonly int m_MaxSectionStringCount;
        /// <summary>
        /// Existing section names; only the first constructor sets this, so
        /// CheckSameSectionStatement needs that constructor.
        /// </summary>
        readonly List<string> m_SectionStatementList;
        /// <summary>
        /// Replaced with a new list by OrderReserveStringChecktoFrontEnd and exposed through
        /// ReserveStringListInTextBox; it stays null until that method runs.
        /// </summary>
        List<string> m_ReserveStringListInTextBox;
        readonly ulong m_MaxSectionStatementCountInPou;
        /// <summary>
        /// Section counts already present before this edit; the count checks copy them into locals,
        /// so repeated calls give the same answer.
        /// </summary>
        ulong m_SectionStatementCountInPou;
        readonly ulong m_MaxSectionStatementCountInProject;
        ulong m_SectionStatementCountInProject;

        /// <summary>
        ///   セクションが登録されている行かどうかの判定
        /// </summary>
        protected bool m_SectionViewFlag;

        /// <summary>
        /// Write-only: changing it switches CheckStringCount to the section limit and makes the two
        /// count checks stop adding one for a newly checked box, so set it before running those
        /// checks.
        /// </summary>
        internal bool SectionViewFlag
        {
            set
            {
                m_SectionViewFlag = value;
            }
        }
        /// <summary>
        ///     文言チェッククラスの結果コード
        /// </summary>
        internal enum StatementNoteInDlgCheckResult : int
        {
            /// <summary> 成功 </summary>
            Success,
            /// <summary> 最大文字数を超えているとき </summary>
            OverStringCounts,
            /// <summary> セクション文言の文字数超過している場合 </summary>
            OverSectionStringCounts,
            /// <summary> 予約文字列の文字が含まれている場合</summary>
            StatementStringContainsReserveString,
            /// <summary> せクション文言が上限を超えている場合</summary>
            OverSectionStatementInPOU,
            /// <summary> せクション文言が全体の上限を超えている場合</summary>
            OverSectionStatementInProject,
            /// <summary> セクション文言のけっかがすべてスペースだった場合</summary>
            SectionStatementStringIsAllSpaceString,
            /// <summary>セクション文言に改行文字が含まれている場合</summary>
            SectionStatementKaigyoContainsErrorCharacter,
            /// <summary>セクション文言にG:が含まれている場合</summary>
            SectionStatementGColonContainsErrorCharacter,
            /// <summary>イッタイ行が;から始まったか</summary>
            StatementIttaiStartWithSemicolon,
            /// <summary>同名のセクション文言が存在しないか</summary>
            SameSectionStatement,
            /// <summary>SFC用のセクション文言か</summary>
            SectionStatementInSFC,
            /// <summary>メモリ確保が失敗したか</summary>
            MemorySecurementError
        }

        /************************************************************************/
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="statementNoteInDlgResourceManager">文言表示情報</param>
        /// <param name="initSectionViewFlag">編集前のセクションの登録状態</param>
        /// <param name="maxStringCount">設定可能な文字数の上限</param>
        /// <param name="maxSectionStringCount">設定可能なセクション文言の文字数の上限</param>
        /// <param name="sectionStatementList">セクション文言リスト</param>
        /// <param name="maxSectionStatementCountInPou">設定可能なセクション文言の上限</param>
        /// <param name="sectionStatementCountInPou">現在設定されているセクション文言</param>
        /// <param name="maxSectionStatementCountInProject">設定可能なセクション文言の上限</param>
        /// <param name="sectionStatementCountInProject">現在設定されているセクション文言</param>
        internal StatementNoteInDlgCheck(
            Resource.StringTable.Managed.StringTable statementNoteInDlgResourceManager,
            bool initSectionViewFlag,
            int maxStringCount, int maxSectionStringCount, List<string> sectionStatementList,
            ulong maxSectionStatementCountInPou, ulong sectionStatementCountInPou,
            ulong maxSectionStatementCountInProject, ulong sectionStatementCountInProject
        )
        {
            // Overwrites the table the field initializer obtained from the singleton factory, so
            // the caller's table is the one used for every prefix lookup.
            m_StatementNoteInDlgResouceManager = statementNoteInDlgResourceManager;
            m_SectionViewFlag = initSectionViewFlag;

            m_MaxStringCount = maxStringCount;
            m_MaxSectionStringCount = maxSectionStringCount;

            // The list is stored by reference, so names the caller adds later are seen by
            // CheckSameSectionStatement.
            m_SectionStatementList = sectionStatementList;
            
            m_MaxSectionStatementCountInPou = maxSectionStatementCountInPou;
            m_SectionStatementCountInPou = sectionStatementCountInPou;
            m_MaxSectionStatementCountInProject = maxSectionStatementCountInProject;
            m_SectionStatementCountInProject = sectionStatementCountInProject;
        }


        /// <summary>
        ///     コメント削除チェック用
        /// </summary>
        /// <param name="statementNoteInDlgResourceManager">文言表示情報</param>
        /// <param name="dammy">コンストラクタ上書き用</param>
        internal StatementNoteInDlgCheck(
            Resource.StringTable.Managed.StringTable statementNoteInDlgResourceManager,
            int maxStringCount, ulong dammy
        )
        {
            // Only the table and the length limit are set here; the section limits, counts, list
            // and flag keep their default values (0, null, false), so only CheckStringCount and
            // the prefix checks are meaningful with this constructor.
            m_StatementNoteInDlgResouceManager = statementNoteInDlgResourceManager;
            m_MaxStringCount = maxStringCount;

        }

        /// <summary>
        /// Same state as the three-argument constructor.
        /// </summary>
        internal StatementNoteInDlgCheck(Resource.StringTable.Managed.StringTable statementNoteInDlgResourceManager, int maxStringCount)
        {
            m_StatementNoteInDlgResouceManager = statementNoteInDlgResourceManager;
            m_MaxStringCount = maxStringCount;
        }

        internal StatementNoteInDlgCheckResult OrderReserveStringChecktoFrontEnd(string statementNoteString)
        {
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.StatementStringContainsReserveString;
            // A fresh empty list is created on each call, so the count test below sees zero and
            // the method returns Success; the string argument is not read.
            m_ReserveStringListInTextBox = new List<string>();
            if (m_ReserveStringListInTextBox.Count == 0)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        ///     文言がそもそも設定可能な文言の文字数になっているか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckStringCount(string statementNoteString)
        {
            // Starts from a failure code and switches to Success only if the length fits, so any
            // path that skips the comparison reports an error.
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.OverStringCounts;

            int StatementCharsCountMax = m_MaxStringCount;
            // A section row swaps in the section limit and the section-specific error code; e.g.
            // limit 32, section limit 10, flag true and a 12-character string gives
            // OverSectionStringCounts.
            if (m_SectionViewFlag == true)
            {
                StatementCharsCountMax = m_MaxSectionStringCount;
                //セクション文言チェック
                retValue = StatementNoteInDlgCheckResult.OverSectionStringCounts;
            }

            // Length counts UTF-16 code units, and equality with the limit still passes; a null
            // string throws here.
            if (statementNoteString.Length <= StatementCharsCountMax)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        ///     セクション文言が頭文字;：になっているか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal bool CheckInitialOfString(string statementNoteString)
        {
            // 戻り値を仮初期化
            bool retValue = false;
            // True when the text begins with the resource string ED0000521202; the other section
            // checks remove that many leading characters, so they should run only after this
            // returns true.
            if (statementNoteString.StartsWith(m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521202)) == true)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        ///     セクション文言の中に，存在する文言と同一の文言があるか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckSameSectionStatement(string statementNoteString)
        {
            // 戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.SameSectionStatement;
            // Contains uses an exact, case-sensitive string comparison, so names differing only in
            // case or trailing spaces are not treated as duplicates.
            if (m_SectionStatementList.Contains(statementNoteString) == false)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        ///     セクション文言が，スペースのみの文字になっているか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckContainWithoutSpaceCharactors(string statementNoteString)
        {
            // 戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.SectionStatementStringIsAllSpaceString;
            // Remove drops as many leading characters as the prefix resource has, and throws if
            // the text is shorter than that; an empty remainder also counts as all-space and
            // yields the error code.
            if (string.IsNullOrWhiteSpace(statementNoteString.Remove(0, m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521202).Length)) == false)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        ///     セクション文言に改行が含まれているか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckSectionStatementKaigyoContainsErrorCharactor(string statementNoteString)
        {
            //戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.SectionStatementKaigyoContainsErrorCharacter;
            //改行文字が含まれていないチェック
            if (statementNoteString.Remove(0, m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521202).Length)
                .Contains(m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521212)) == false)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        ///     セクション文言にG:が含まれていないか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckSectionStatementGColonContainsErrorCharactor(string statementNoteString)
        {
            //戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.SectionStatementGColonContainsErrorCharacter;
            //G:が含まれていないチェック
            if (statementNoteString.Remove(0, m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521202).Length)
                .Contains(m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000521207)) == false)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }

        /// <summary>
        /// 区間文があふれる場合は、入力チェックNO
        /// </summary>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckSectionStatementCountsWithinMaxSectionStatementCountInPou(bool checkBoxSectionViewChecked)
        {
            //戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue =
                    StatementNoteInDlgCheckResult.OverSectionStatementInPOU;
            //すでに編集対象のセクションNOが設定されていないか調査
            ulong currentSectionStatementCountInPou = m_SectionStatementCountInPou;

            //チェックボックスで入力ボックスのセクションの設定を確認
            if (m_SectionViewFlag == false)
            {
                // One is added only when the row was not a section before and the box is now
                // checked; a row that already was a section is already in the stored count, and
                // unchecking never subtracts.
                if (checkBoxSectionViewChecked == true)
                {
                    currentSectionStatementCountInPou++;
                }
            }

            //上限以下の場合は入力チェックYES
            if (m_MaxSectionStatementCountInPou >= currentSectionStatementCountInPou)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }

            return retValue;
        }

        /// <summary>
        /// 区間文があふれる場合は、入力チェックNO
        /// </summary>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckSectionStatementCountsWithinMaxSectionStatementCountInProject(bool checkBoxSectionViewChecked)
        {
            //戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue =
                    StatementNoteInDlgCheckResult.OverSectionStatementInProject;
            //すでに編集対象のセクションNOが設定されていないか調査
            ulong currentSectionStatementCountInProject = m_SectionStatementCountInProject;

            //チェックボックスで入力ボックスのセクションの設定を確認
            if (m_SectionViewFlag == false)
            {
                if (checkBoxSectionViewChecked == true)
                {
                    currentSectionStatementCountInProject++;
                }
            }

            //上限以下の場合は入力チェックYES
            if (m_MaxSectionStatementCountInProject >= currentSectionStatementCountInProject)
            {
                retValue = StatementNoteInDlgCheckResult.Success;
            }
            return retValue;
        }


        /// <summary>
        ///     予約語句のテキストボックスに入力している場合のエラーメッセージ取得項目
        /// </summary>
        internal List<string> ReserveStringListInTextBox
        {
            get
            {
                // Returns whatever list OrderReserveStringChecktoFrontEnd last created, or null
                // before its first call.
                return m_ReserveStringListInTextBox;
            }
        }

        /// <summary>
        ///     イッタイ行が;から始まっていないか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <param name="commentType">コメントの格納形式</param>
        /// <returns>チェックの結果</returns>
        internal StatementNoteInDlgCheckResult CheckStatementIttaiStartWithSemicolon(
                 string statementNoteString, CommentStorageType commentType)
        {
            //戻り値を仮初期化
            StatementNoteInDlgCheckResult retValue = StatementNoteInDlgCheckResult.Success;
            //コメントの種別が秒タイプの場合は　１行コメントで';'でスタートした文章を

            if (commentType == CommentStorageType.Ittai
                && statementNoteString.StartsWith(m_StatementNoteInDlgResouceManager.GetString(Resource.StringTable.Managed.GXW3StringID.ED0000522009)) == true)
            {
                //エラーとする
                retValue = StatementNoteInDlgCheckResult.StatementIttaiStartWithSemicolon;
            }

            return retValue;
        }

        /// <summary>
        ///     イッタイ行が*から始まっているか
        /// </summary>
        /// <param name="statementNoteString">文言</param>
        /// <param name="ittaiCheck">イッタイ扱いかどうか</param>
        /// <returns>チェックの結果</returns>
        internal bool CheckInitialOfAster(string statementNoteString, bool ittaiCheck)
        {
            // The asterisk is a literal here rather than a resource string, and the text is tested
            // only when ittaiCheck is true; an empty string returns false.
            if ((ittaiCheck == true) && (statementNoteString.StartsWith("*") == true))
            {
                return true;
            }
            return false;
        }

    }
}
