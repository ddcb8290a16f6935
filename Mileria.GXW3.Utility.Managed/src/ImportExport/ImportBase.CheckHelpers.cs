/*
 * Helpers the import code uses while it brings ladder text into a body. They classify the target
 * body as action, transition, FB or function ladder, check statement, note, pointer-index and
 * instruction text, and return an ImportErrorCode for each check. Inline ST block numbers are kept
 * in m_StbNoList: SetStbNumber registers them, and CheckStbText and FillEmptyStbData later match
 * text to them. Instruction text is compiled through ChangePCodeEx or ChangePCode and the numeric
 * result is mapped to an error code, with m_bGXW3CodeList choosing between character limits and
 * code-page byte limits. Ladder storage writes run PrepareLadderStorage, then CommitLadderStorage
 * or RollbackLadderStorage, and the device range table that InitializePrgConverter passes to the
 * program converter is built from hardware records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// インポート処理の共通処理クラス
    /// </summary>
    public partial class ImportBase : IDisposable
    {
        /// <summary>
        /// ラダーボデーのインポート後にキャッシュ更新処理の工程を追加するために
        /// 仮想関数化
        /// </summary>
        public virtual void UpdateDataAfterLadderImport()
        {
            // Only ladder bodies hold the indexer, navigation and step caches refreshed below, so
            // any other body type in m_body ends the method with nothing changed.
            ILdBody ldBody = m_body as ILdBody;
            if (ldBody == null)
            {
                return; // ここに来るのはルーチンのラダーをインポートした時や@を変更せずにFBのラダーをインポートした
            }
            // Steps run in a fixed order: the indexer is rebuilt first, then navigation, then the
            // cached conversion and step data are cleared so they are regenerated from the newly
            // imported ladder.
            UpdateIndexer(ldBody);
            // Action and transition ladders are zoom ladders, and navigation is only registered
            // for ladders that are not zoom ladders.
            if (!IsZoomLadder(ldBody))
            {
                UpdateNavigation(ldBody);    // ズームインではIndexerとナビゲーションが登録できないためできない
            }
            ClearConvertData(ldBody);
            ClearStepInfo(ldBody);
            // Clearing the compiled flag marks the body as needing a fresh compile, because the
            // imported rungs no longer match any earlier compiled output.
            ldBody.CompiledFlag = false;
        }

        /// <summary>
        /// ズームラダーかを判定するメソッド。
        /// </summary>
        /// <param name="body">これから処理を行うボデー</param>
        /// <returns>ズームラダーの時はtrueをそうでない時はfalseを返す</returns>
        public bool IsZoomLadder(IBody body)
        {
            // A body counts as a zoom ladder when it is either an SFC action ladder or an SFC
            // transition ladder, so a null or non-ladder body gives false through both helpers.
            if (IsActionLadder(body) || IsTransitionLadder(body))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// アクションラダーかを判定するメソッド。
        /// </summary>
        /// <param name="body">これから処理を行うボデー</param>
        /// <returns>アクションラダーの時はtrueをそうでない時はfalseを返す</returns>
        public bool IsActionLadder(IBody body)
        {
            // Null and non-ladder bodies are rejected before FunctionMode is read, so a non-ladder
            // body with the action bit set still gives false.
            if (body == null || !(body is ILdBody))
            {
                return false;
            }

            // Masking with SfcAction and comparing to SfcAction tests only that flag bit, so other
            // FunctionMode bits set alongside it do not change the result.
            if (FunctionMode.SfcAction == (body.FunctionMode & FunctionMode.SfcAction))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 遷移ラダーかを判定するメソッド。
        /// </summary>
        /// <param name="body">これから処理を行うボデー</param>
        /// <returns>遷移ラダーの時はtrueをそうでない時はfalseを返す</returns>
        public bool IsTransitionLadder(IBody body)
        {
            // Same guard as IsActionLadder: only ladder bodies are considered.
            if (body == null || !(body is ILdBody))
            {
                return false;
            }

            // Bit test on the SfcTransition flag, independent of any other FunctionMode bits, so a
            // body with both SFC bits set is reported as both action and transition.
            if (FunctionMode.SfcTransition == (body.FunctionMode & FunctionMode.SfcTransition))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FBラダーかを判定するメソッド。
        /// </summary>
        /// <param name="body">これから処理を行うボデー</param>
        /// <returns>FBラダーの時はtrueをそうでない時はfalseを返す</returns>
        public bool IsFbLadder(IBody body)
        {
            // Non-ladder bodies and ladder bodies without a parent both give false before the
            // entity provider is consulted.
            if (body == null || !(body is ILdBody))
            {
                return false;
            }

            if (body.Parent == null)
            {
                return false;
            }

            // The parent's type is checked for derivation from the FB POU type, so subtypes of an
            // FB POU also count as FB ladders.
            if (entityProvider.IsDerived(body.Parent.Type, Types.FbPou))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Functionラダーかを判定するメソッド。
        /// </summary>
        /// <param name="body">これから処理を行うボデー</param>
        /// <returns>Functionラダーの時はtrueをそうでない時はfalseを返す</returns>
        public bool IsFunLadder(IBody body)
        {
            // Same guards as IsFbLadder; only the POU type tested differs.
            if (body == null || !(body is ILdBody))
            {
                return false;
            }

            if (body.Parent == null)
            {
                return false;
            }

            // True when the parent's type derives from the function POU type.
            if (entityProvider.IsDerived(body.Parent.Type, Types.FunPou))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// インラインSTテキストをSTB管理リストでチェック
        /// </summary>
        /// <param name="stbDataNo">インラインST番号</param>
        /// <param name="stbDataText">インラインSTテキスト</param>
        /// <param name="errList">エラーリスト</param>
        /// <returns>成否</returns>
        public bool CheckStbText(long stbDataNo, ref string stbDataText, List<ImportErrorCode> errList )
        {
            // ret turns false only when the block number was never registered; a text that is too
            // long is cut but still reported as success, with a warning code added to errList.
            bool ret = true;
            // STB命令の存在確認
            if (!m_StbNoList.Contains(stbDataNo))
            {
                // ERROR:STB{0}に対応する命令がありません。STB命令を削除しました
                errList.Add(ImportErrorCode.Error_InlineST_No_Instruction);
                // An unregistered number skips the length check, so its text is left unchanged for
                // the caller to drop.
                ret = false;
            }
            // STBデータ文字列長チェック
            else if (stbDataText.Length > MaxSTBDataLength)
            {
                // ERROR:インラインSTの最大文字数を超えたため、オーバーした文字列を削除しました
                errList.Add(ImportErrorCode.Error_InlineST_Length_Over);
                // The text is cut in place through the ref parameter, keeping exactly the first
                // MaxSTBDataLength characters; a text of exactly that length passes unchanged.
                stbDataText = stbDataText.Substring(0, MaxSTBDataLength);
            }
            return ret;
        }

        /// <summary>
        /// STB命令リストにインラインストラクチャードテキストが存在しないSTB命令を設定する
        /// </summary>
        /// <param name="StbDataList">出力先</param>
        /// <returns>処理結果リスト</returns>
        public List<ImportErrorCode> FillEmptyStbData(Dictionary<long, string> StbDataList)
        {
            // Fills gaps in the caller's dictionary in place: each registered STB number with no
            // text entry gets an empty string, and one Error_InlineST_No_Data is reported per gap.
            List<ImportErrorCode> errList = new List<ImportErrorCode>();
            // STB命令番号リストのループ
            foreach( long stbNo in m_StbNoList)
            {
                // インラインストラクチャードテキストリストに存在しないものだけ設定する
                if (!StbDataList.ContainsKey(stbNo))
                {
                    // STB{0}に対応するインラインSTがありません。STB命令を削除しました
                    errList.Add(ImportErrorCode.Error_InlineST_No_Data);
                    // Adding here is safe from duplicate keys because ContainsKey was checked just
                    // above and m_StbNoList holds each number once, as SetStbNumber rejects
                    // repeats.
                    StbDataList.Add(stbNo, string.Empty);
                }
            }

            // An empty list means every registered STB number already had text.
            return errList;
        }

        /// <summary>
        /// インラインストラクチャードテキストのみ単独でインポートした場合に備えて
        /// インラインストラクチャードテキストが存在しないの場合にSTB命令を補完
        /// </summary>
        /// <param name="szListCode">ラダーコード(処理結果)</param>
        /// <returns>処理結果リスト</returns>
        public List<ImportErrorCode> CheckStbInstructionExistsWhenStbDataEmpty(List<string> szListCode)
        {
            // With no registered STB numbers nothing is appended and an empty error list is
            // returned.
            List<ImportErrorCode> errListInlineST = new List<ImportErrorCode>();

            // インラインストラクチャードテキストが1件もない場合はチェックしない
            if (m_StbNoList.Count != 0)
            {
                // A fresh empty dictionary is passed, so FillEmptyStbData reports every registered
                // number as missing and gives each one empty text; for numbers 3 and 7 this yields
                // two errors and six appended lines.
                Dictionary<long, string> StbDataList = new Dictionary<long, string>();
                errListInlineST.AddRange(FillEmptyStbData(StbDataList));

                // 挿入地点が末尾しかないので、取出して挿入する。
                foreach (KeyValuePair<long, string> Data in StbDataList)
                {
                    // Each entry becomes three lines, an opening tag, the text and a closing tag,
                    // for example "<STB3>", "" and "</STB3>", appended in the dictionary's
                    // enumeration order at the end of szListCode.
                    szListCode.Add("<STB" + Data.Key.ToString() + ">");
                    szListCode.Add(Data.Value);
                    szListCode.Add("</STB" + Data.Key.ToString() + ">");
                }
            }

            return errListInlineST;
        }

        /// <summary>
        /// ボデーの要素を取得する
        /// </summary>
        /// <param name="bodyId">ボデーのID</param>
        /// <returns>指定IDのIBodyオブジェクト。取得できなかった場合nullを返す</returns>
        protected IBody GetBodyElement(ulong bodyId)
        {
            // The as cast makes an element that exists but is not a body come back as null, just
            // like an ID that is not found.
            return (entityProvider.FindElement(bodyId)) as IBody;
        }

        /// <summary>
        /// ステートメント文字列をチェックする
        /// </summary>
        /// <param name="szStatement">ステートメント文字列</param>
        /// <param name="szRegisteredListCode">インポート済みコードリスト（ラダーのデータが入っている）</param>
        /// <returns>処理結果</returns>
        protected ImportErrorCode CheckStatement(string szStatement, List<string> szRegisteredListCode)
        {
            // &lt;ERR No.263M&gt;テキストファイルインポート時、<Statement>タグを処理していなかった不具合を修正
            // 設計書_Q_02447_GX Works3 不具合未対策一覧_20150311.xlsxより
            if (!szStatement.StartsWith(";"))
            {
                // Statement text must start with a semicolon; anything else is reported as Unknown
                // before any other rule is applied.
                return ImportErrorCode.Unknown;
            }
            // A double semicolon is rejected outright, before the prefix is stripped.
            if (szStatement.StartsWith(";;"))
            {
                return ImportErrorCode.Error_Statement_Startwith_Semicolon;
            }
            // The prefix ";*" is two characters and a bare ";" is one; for example ";*[Title]Main"
            // becomes "[Title]Main" and ";abc" becomes "abc".
            if (szStatement.StartsWith(";*"))
            {
                szStatement = szStatement.Substring(2);
            }
            else
            {
                szStatement = szStatement.Substring(1);
            }

            // &lt;ERR No.264M&gt;GXW3 バージョン102J以前にて、ハードウェア設計で<Statement>タグに空白を挿入すると
            // 　　　　　　　　　　GXW3がエラー停止あるいはGXW2では例外発生する不具合を修正
            // 設計書_Q_02447_GX Works3 不具合未対策一覧_20150311.xlsxより
            if (szStatement.Equals("[Title]"))
            {
                // A section marker with nothing after it is reported as a blank section statement.
                return ImportErrorCode.Error_Statement_Section_Blank;
            }

            // A statement that begins with "[Title]" followed by text is a section statement,
            // which has its own length limit and must not appear twice.
            bool bSectionStatement = false;
            // &lt;ERR No.265M&gt;KW2のラダーをテキストインポートすると、[Title]が先頭でない文に空欄ができる事がある不具合を修正
            // 設計書_Q_04766_GX Works3 不具合未対策一覧_20161220.xlsxより
            if (szStatement.StartsWith("[Title]"))
            {
                bSectionStatement = true;
            }

            // &lt;ERR No.266M&gt;ズームラダーで<Statement>タグにセクションステートメントを記述すると
            // 　　　　　　　　　エラー停止する不具合を修正
            // 設計書_Q_04508_GX Works3 不具合未対策一覧_20161006.xlsxより
            if (bSectionStatement && IsZoomLadder(m_body))
            {
                // Section statements are refused in action and transition ladders, before any
                // length check runs.
                return ImportErrorCode.Error_Statement_Section_In_Zoom;
            }


            // The limit depends on the statement kind, and CheckStringLength decides whether it is
            // measured in characters or in code-page bytes.
            int iMaxLength = bSectionStatement ? MaxSectionStatemengLength : MaxStatementLength;
            if (!CheckStringLength(szStatement, iMaxLength))
            {
                // A text that is too long returns a warning at once, so the duplicate-section
                // check below is not reached for it.
                if (!m_bGXW3CodeList)
                {
                    // WARNING:コメント[ステートメント]が{0}バイトを超えたため、{1}バイト目以降を削除しました。
                    return ImportErrorCode.Warning_Statement_Length_Over_GXW2;
                }
                else
                {
                    if (!bSectionStatement)
                    {
                        // WARNING:ステートメントが{0}バイトを超えたため、{1}バイト目以降を削除しました。
                        return ImportErrorCode.Warning_Statement_Length_Over;
                    }
                    // Section statements that are too long have their own warning code in GXW3
                    // mode; in the other mode one warning covers both kinds.
                    return ImportErrorCode.Warning_Statement_Section_Length_Over;
                }
            }

            // &lt;ERR No.198M&gt;FB/FunLADを「セクションステートメント」が含まれるLADに変更すると
            // 　　　　　　　　　「セクションステートメント」が無いはずの位置に存在している
            // 　　　　　　　　　不具合修正
            //Section の場合
            if (bSectionStatement)
            {
                // The already imported code is searched for the stripped text under both prefixes,
                // so ";[Title]X" and ";*[Title]X" count as the same section.
                if (szRegisteredListCode.Contains(";" + szStatement) ||
                    szRegisteredListCode.Contains(";*" + szStatement))
                {
                    return ImportErrorCode.Error_Statement_Section_Used;
                }
            }

            // Success means every rule passed; the caller uses szStatement as it was given,
            // because only the local copy was stripped.
            return ImportErrorCode.Success;
        }

        /// <summary>
        /// ポインタをチェックする
        /// </summary>
        /// <param name="szPointer">ポインター文</param>
        /// <param name="szPIStatement">ポインターインデックス文</param>
        /// <returns>処理結果</returns>
        protected ImportErrorCode CheckPointer(string szPointer, string szPIStatement)
        {
            // &lt;ERR No.245M&gt;ポインタインデックスで、文字が{0}バイトを超えたのに、
            // 　　　　　　　　{0}バイト分のみがラダーにインポートされる(FB/FunLAD限定)現象を修正しました
            // 設計書_Q_04541_GX Works3 バグ報告回答書_20160412_Rev.A.xlsxより
            if(!string.IsNullOrEmpty(szPIStatement))
            {
                // Only the pointer-index text is checked; a null or empty index returns Success
                // without any check.
                return CheckPIStatement(szPIStatement);
            }
            return ImportErrorCode.Success;
        }
        /// <summary>
        /// ポインタインデックスをチェックする
        /// </summary>
        /// <param name="szPIStatement">ポインターインデックス文</param>
        /// <returns>処理結果</returns>
        protected ImportErrorCode CheckPIStatement(string szPIStatement)
        {
            // Uses the same prefix rules as CheckStatement, except that ";;" is not treated
            // specially and there is no section handling.
            if (!szPIStatement.StartsWith(";"))
            {
                return ImportErrorCode.Unknown;
            }
            if (szPIStatement.StartsWith(";*"))
            {
                szPIStatement = szPIStatement.Substring(2);
            }
            else
            {
                szPIStatement = szPIStatement.Substring(1);
            }

            // Pointer-index text shares MaxStatementLength with ordinary statements.
            if (!CheckStringLength(szPIStatement, MaxStatementLength))
            {
                if (!m_bGXW3CodeList)
                {
                    return ImportErrorCode.Warning_Statement_Length_Over_GXW2;
                }
                else
                {
                    return ImportErrorCode.Warning_Statement_Length_Over;
                }
            }

            return ImportErrorCode.Success;
        }

        /// <summary>
        /// 命令とデバイスの文字列をチェックする
        /// </summary>
        /// <param name="szInstructionAndDevice">命令とデバイスの文</param>
        /// <param name="szNote"> ノート文</param>
        /// <returns>処理結果</returns>
        protected ImportErrorCode CheckInstructionAndNote(string szInstructionAndDevice, string szNote)
        {
            // 命令とデバイスチェック
            if (!string.IsNullOrEmpty(szInstructionAndDevice))
            {
                // &lt;ERR No.277M&gt;DEVGETによるファイル出力で、<Command>に"GET,~"の形式の命令を記述して出力すると、
                // 　　　　　　　　　命令ファイルのインポート時にエラー停止する不具合を修正
                // 設計書_Q_04515_GX Works3 バグ報告回答書_20160513_Rev.A.xlsxより
                byte[] MidCode = null;
                // ucKind and MidCode are filled by the compile call and read in the return-code
                // switch below.
                byte ucKind = 0;
                int iRet;

                if (m_bGXW3CodeList)
                {
                    // Mode bits are built up for the compile call: 0x0080 is always set and
                    // m_uiSafetyProgram is shifted into bit 5, so a value of 1 gives 0x00A0.
                    uint uiActionMode = 0x0080u | (m_uiSafetyProgram << 5);

                    // &lt;ERR No.215M&gt;ネストが深いラダーを命令インポートすると工程数を超えている
                    // 　　　　　　　　　エラーが発生する現象を修正
                    // 設計書_Q_14344_GX Works3 バグ報告回答書_20130703_revB.xlsxより
                    if (IsActionLadder(m_body))
                    {
                        // An action ladder adds 0x0100; with the value above this gives 0x01A0.
                        uiActionMode |= 0x0100u;
                    }
                    else if (IsTransitionLadder(m_body))
                    {
                        // A transition ladder adds 0x0200, and bit 0x0004 only when the whole
                        // instruction text equals "TRAN", ignoring case; text such as "TRAN X1"
                        // does not match.
                        uiActionMode |= 0x0200u;
                        List<string> instruction = new List<string>();
                        instruction.Add("TRAN");
                        if (instruction.Any(x => x.Equals(szInstructionAndDevice, StringComparison.OrdinalIgnoreCase)))
                        {
                            uiActionMode |= 0x0004u;
                        }
                    }
                    // GXW3 code lists compile through ChangePCodeEx with the mode built above; the
                    // other path calls ChangePCode, whose base version returns 0x04FFFFFF and so
                    // reaches the default case below unless overridden.
                    iRet = ChangePCodeEx(szInstructionAndDevice, uiActionMode, ref MidCode, ref ucKind);
                }
                else
                {
                    iRet = ChangePCode(szInstructionAndDevice, 0, ref MidCode, ref ucKind);
                }

                // Every non-zero code not listed is reported as an invalid instruction or device;
                // the listed codes each map to a more specific error.
                switch (iRet)
                {
                    case 0x04020003:
                        {
                            return ImportErrorCode.Error_Command_Invalid_Instruction;
                        }
                    case 0x04020005:
                        {
                            return ImportErrorCode.Error_Command_Device_Out_Of_Range;
                        }
                    case 0x04020006:
                        {
                            return ImportErrorCode.Error_Command_Invalid_Instruction_Or_Device;
                        }
                    case 0x04020007:
                        {
                            // In non-GXW3 mode this code is not an error; it breaks out of the
                            // switch so the note is still checked.
                            if (m_bGXW3CodeList)
                            {
                                return ImportErrorCode.Warning_Command_Invalid;
                            }
                            break;
                        }
                    // Zero is a successful compile, but the result is still screened: a kind of 10
                    // gives a warning in non-GXW3 mode, and the SFC checks below run only for
                    // ladders that are not zoom ladders.
                    case 0:
                        {
                            // <warning No.445M>CPU種別が異なる場合に、命令入力に入力したトランズィション命令が判定されない不具合対応</warning>
                            // 設計書_102J残件不具合対策一覧_20130305.xlsxより
                            if (!m_bGXW3CodeList && 10 == ucKind)
                            {
                                return ImportErrorCode.Warning_Command_Invalid;
                            }

                            // ラダー内ならSFC制御命令チェックしない
                            if (IsZoomLadder(m_body))
                            {
                                break;
                            }

                            // ズームの場合にTRANを編集すると、TRANのポインタに空白が含まれましたメッセージを出し編集されてしまう。
                            // 設計書_Q_thlk_20180215_GXW3不具合対応チェック票_改定1.xlsxより
                            if (2 == ucKind)
                            {
                                // In a program that is not a zoom ladder, a kind-2 instruction is
                                // accepted only in GXW3 mode with a MID code at least four bytes
                                // long, byte 1 equal to 0x03 and byte 3 equal to 0x00; any other
                                // shape is an SFC error.
                                if (!m_bGXW3CodeList || 4 > MidCode.Length || 0x03 != MidCode[1] || 0x00 != MidCode[3])
                                {
                                    return ImportErrorCode.Error_Command_Sfc;
                                }
                            }

                            // Two sets of MID code bytes are kept, one per code-list mode, and the
                            // dictionary key picks the set from m_bGXW3CodeList.
                            Dictionary<bool, List<byte>> dicSfc
                                = new Dictionary<bool, List<byte>>() {
                            { true, new List<byte>(){ 0x12, 0x3A, 0x54 }},
                            { false, new List<byte>(){ 0x42, 0x62, 0x6C }} };
                            // &lt;ERR No.247M&gt;ラダーコードをコード変換すると命令が削除されたり、
                            // 　　　　　　　　　ラダーロジックが壊れたりする不具合実機確認情報
                            // &lt;ERR No.1211M&gt;シーケンスプログラムにタッチパネル用デバイス指定の
                            // 　　　　　　　　　「M1500 S SET M1」をインポートした場合に、SETが定型文認識されエラーとなる
                            // 設計書_Q_05311_GX Works3 バグ報告回答書_20170427.xlsx
                            // 設計書_不具合対策一覧_20230831_リリース前_v1.5.6.xlsxより
                            if (!m_bFxCPU && 2 <= MidCode.Length && dicSfc[m_bGXW3CodeList].Contains(MidCode[1]))
                            {
                                // Outside FX CPUs, a MID code whose second byte is in the current
                                // mode's set is rejected as an SFC instruction; a code shorter
                                // than two bytes skips this check.
                                return ImportErrorCode.Error_Command_Sfc;
                            }
                            break;
                        }
                    // Three return codes share one error that covers several device causes.
                    case 0x04020004:
                    case 0x04020014:
                    case 0x04020015:
                        {
                            return ImportErrorCode.Error_Command_Device_Several_Causes;
                        }
                    default:
                        {
                            return ImportErrorCode.Error_Command_Invalid_Instruction_Or_Device;
                        }
                }
            }

            // 記述部ノートチェック
            if (!string.IsNullOrEmpty(szNote))
            {
                // The note is checked only when the instruction check falls through the switch, so
                // a failing instruction returns its error and the note is never looked at.
                return CheckNote(szNote);
            }
            return ImportErrorCode.Success;
        }

        /// <summary>
        /// ノートをチェックする
        /// </summary>
        /// <param name="szNote">ノート文</param>
        /// <returns>処理結果</returns>
        protected ImportErrorCode CheckNote(string szNote)
        {
            // Note text follows the same ";" and ";*" prefix rules as statements, with its own
            // MaxNoteLength limit.
            if (!szNote.StartsWith(";"))
            {
                return ImportErrorCode.Unknown;
            }

            if (szNote.StartsWith(";*"))
            {
                szNote = szNote.Substring(2);
            }
            else
            {
                szNote = szNote.Substring(1);
            }


            // In GXW3 mode the length is counted in characters, otherwise in bytes of the
            // culture's code page; see CheckStringLength.
            if (!CheckStringLength(szNote, MaxNoteLength))
            {
                if (!m_bGXW3CodeList)
                {
                    return ImportErrorCode.Warning_Note_Length_Over_GXW2;
                }
                else
                {
                    return ImportErrorCode.Warning_Note_Length_Over;
                }
            }
            // 記述部
            return ImportErrorCode.Success;
        }

        /// <summary>
        /// STB命令番号チェック及び管理リストに記録
        /// </summary>
        /// <param name="StbNo">STB命令番号</param>
        /// <returns>処理結果</returns>
        internal ImportErrorCode SetStbNumber(long StbNo)
        {
            // STB命令番号の範囲チェック
            if (StbNo < MinSTBNumber || StbNo > MaxSTBNumber)
            {
                // The range check runs before the duplicate check, so an out-of-range number is
                // never added to m_StbNoList.
                return ImportErrorCode.Error_InlineST_Number_Over;
            }
            // 使用済みチェック
            if (m_StbNoList.Contains(StbNo))
            {
                // A second use of the same number is refused, which keeps m_StbNoList free of
                // duplicates for FillEmptyStbData and CheckStbText.
                return ImportErrorCode.Error_InlineST_Number_Used;
            }
            // STBリストに追加
            m_StbNoList.Add(StbNo);

            // Only numbers that are in range and not yet used reach the list.
            return ImportErrorCode.Success;
        }

        /// <summary>
        /// 文字列長チェック
        /// </summary>
        /// <param name="szText">対象文字列</param>
        /// <param name="iMaxLength">最大文字数バイト数</param>
        /// <returns>文字数制限超えチェック</returns>
        protected bool CheckStringLength(string szText, int iMaxLength)
        {
            // In GXW3 mode the limit is in UTF-16 characters, so a full-width character counts as
            // one.
            if (m_bGXW3CodeList)
            {
                return szText.Length <= iMaxLength;
            }
            else
            {
                // In the other mode the text is encoded with the code page for m_szCultureName and
                // its byte count is compared, so text with multibyte characters can fit as
                // characters yet exceed the same limit in bytes.
                int srcMaxLength = Encoding.GetEncoding(CodePage.GetCodePageForMS(m_szCultureName)).GetBytes(szText).Length;
                return srcMaxLength <= iMaxLength;
            }
        }

        /// <summary>
        /// テキストがポインターかを判定する
        /// </summary>
        /// <param name="szText">"P#"部分</param>
        /// <returns>処理結果</returns>
        public bool IsPointer(string szText)
        {
            // 入力されたポインター文が不正の終了時の時の表示する
            if (string.IsNullOrWhiteSpace(szText))
            {
                // Empty or whitespace-only text is never a pointer.
                return false;
            }
            // スペースはデバイスのみ使用可能
            if (szText.Contains(' ') || szText.Contains('　'))
            {
                // Both the ASCII space and the full-width space rule the text out, before any
                // parsing is attempted.
                return false;
            }
            // Device syntax is tried first; only when the text does not parse as a device does
            // label checking decide the result.
            if (IsDevice(szText))
            {
                using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
                {
                    try
                    {
                        // The analyzer's device kind must equal the pointer kind; an exception
                        // from the analyzer is treated as not a pointer.
                        short deviceKind = deviceAnalyzer.GetDeviceKind(szText);
                        return DeviceKind.DeviceKindPointer == deviceKind;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            // Any text that IsLabel accepts is taken as a pointer, since a label can stand in for
            // one.
            if (IsLabel(szText))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// テキストがデバイスかを判定する
        /// </summary>
        /// <param name="szText">デバイスになりうるテキスト</param>
        /// <returns>処理結果</returns>
        public bool IsDevice(string szText)
        {
            // Blank input is rejected before parsing, so GetVariable is never called with it.
            if (string.IsNullOrWhiteSpace(szText))
            {
                return false;
            }

            bool ret = false;
            try
            {
                // Any exception from parsing is caught below and yields false, so malformed text
                // counts as not a device.
                Variable variable = GetVariable(szText);
                // ラベルも変数化され、文字列定数の場合もあり得るが、文字列定数の場合はデバイスではないということになるため、
                // 文字列定数の場合は間にスペースが挿入されていないかチェックする
                if (!(variable is Const<string>))
                {
                    // スペースもしくは空白を含んでいる時点でデバイスではない
                    if (szText.Contains(' ') || szText.Contains('　'))
                    {
                        return false;
                    }
                }
                // Parsed text is classified by its variable type in the Variable overload.
                return IsDevice(variable);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Concrete devices and block variables count as devices; a modified variable is unwrapped
        /// through Base recursively until a non-modified variable decides, and null gives false.
        /// </summary>
        protected bool IsDevice(Variable variable)
        {
            // &lt;ERR No.290M >ラダーインポート時のメモリ使用量を改善する
            // 　　　　　　&lt;FIX No.290M-1>不要な一時クラスを生成しないように修正
            // 設計書_GX Works3 設計検討書_ラダー入力メモリ不足改善_20180309_Rev.B.xlsxより
            bool ret = false;
            if (variable != null)
            {
                if (variable is AbstractDevice || variable is BlockVariable)
                {
                    ret = true;
                }
                else if (variable is ModifiedVariable)
                {
                    // Recursion ends at the first Base that is not a ModifiedVariable.
                    return IsDevice(((ModifiedVariable)variable).Base);
                }
            }
            return ret;
        }

        /// <summary>
        /// 文字列がラベルであるかどうかを判断する
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>ラベルであったらtrue、ラベルでなければfalse</returns>
        public bool IsLabel(string szText)    // [org.3.8m] .net標準
        {
            // GXW3ニーモニックじゃないならラベルではない
            if (!GXW3CodeList)
            {
                // Labels are only recognised for GXW3 code lists, so in the other mode no text is
                // a label.
                return false;
            }

            // デバイスの場合はラベルではない
            if (IsDevice(szText))
            {
                // Each test below rules text out as a label, and text that passes every test is
                // accepted as a label.
                return false;
            }

            // Text the device analyzer recognises as a device string is excluded even when
            // IsDevice failed to parse it.
            using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
            {
                if (deviceAnalyzer.IsDeviceString(szText))
                {
                    return false;
                }
            }

            // &lt;ERR No.221M&gt;Dummy出力指定がある場合の入力処理で
            // 　　　　　　　　　システムラベルのOUT/RSTを入力できない現象を修正
            // 設計書_Q_14509_GX　Works3 不具合対策一覧_20131204_C.xlsxより
            if (IsOutOrResetCommand(szText))
            {
                // Text that IsOutOrResetCommand accepts is not taken as a label.
                return false;
            }

            // STBはラベルに変換されないようになっている &lt;ERR No.156M />&lt;ERR No.192M />
            if (szText.StartsWith("STB", StringComparison.OrdinalIgnoreCase))
            {
                // "STB" followed by a number is kept away from labels; a comment after ";" and
                // trailing spaces are removed first, so "STB12 ;x" reduces to "12" and is
                // rejected, while "STBX" goes on to the next test.
                string szStbNo = szText.Substring("STB".Length);
                int iCommentIndex = szStbNo.IndexOf(';');
                if (-1 != iCommentIndex)
                {
                    szStbNo = szStbNo.Substring(0, iCommentIndex);
                }
                szStbNo = szStbNo.TrimEnd();

                long stbNo = -1;
                if (long.TryParse(szStbNo, out stbNo))
                {
                    return false;
                }
            }

            // Any known mnemonic, compared in upper case under the current culture, is not a
            // label.
            if (Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.IsExistMnemonic(szText.ToUpper(GXW3CultureInfo.CurrentCulture)))
            {
                return false;
            }

            //インポートしたデータの宣言済みラベルが存在する場合、それがラベルであるかを判断する
            return true;
        }

        /// <summary>
        /// 型の間の空白記号を取り除く
        /// </summary>
        /// <param name="szLabelType">変換前型</param>
        /// <returns>変換後型</returns>
        protected string FormatLabelType(string szLabelType)
        {
            // The text is returned unchanged apart from ConvertDataType unless it matches the Z or
            // TZ forms handled below.
            string szDataType = szLabelType;
            if (szLabelType.StartsWith(VariableType.Z.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // For "Z (4)" the text after "Z" is "(4)", the parentheses are removed, "4"
                // parses, and the type becomes plain "Z"; a count that does not parse leaves the
                // original text.
                string szCountStr = szLabelType.Substring(VariableType.Z.ToString().Length).Trim();
                if (szCountStr.StartsWith('('.ToString()))
                {
                    if (szCountStr.EndsWith(')'.ToString()))
                    {
                        szCountStr = szCountStr.Substring(1, szCountStr.Length - 2).Trim();
                        long count = 0;
                        if (long.TryParse(szCountStr, out count))
                        {
                            szDataType = VariableType.Z.ToString();
                        }
                    }
                }
            }
            else if (szLabelType.StartsWith(VariableType.TZ.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // The TZ form works the same way but also needs a count above zero, so "TZ(0)"
                // keeps its original text.
                string szCountStr = szLabelType.Substring(VariableType.TZ.ToString().Length).Trim();
                if (szCountStr.StartsWith('('.ToString()))
                {
                    if (szCountStr.EndsWith(')'.ToString()))
                    {
                        szCountStr = szCountStr.Substring(1, szCountStr.Length - 2).Trim();
                        long count = 0;
                        if (long.TryParse(szCountStr, out count))
                        {
                            if (0 < count)
                            {
                                szDataType = VariableType.TZ.ToString();
                            }
                        }
                    }
                }
            }
            // The conversion runs on every path, whether or not a Z or TZ count was removed.
            szDataType = ConvertDataType(szDataType);
            return szDataType;
        }

        /// <summary>
        /// K整定数をH整定数に変換する
        /// </summary>
        /// <param name="variable">変換する変数クラスのオブジェクト</param>
        /// <returns>変換された文字列</returns>
        protected string ConvertKConstToHConstString(Variable variable)
        {
            // Only positive values are converted, in uppercase hexadecimal with an "H" prefix, so
            // K255 gives "HFF"; zero, negative values and any other variable type give an empty
            // string.
            if (variable is KConst16S)
            {
                KConst16S kconst = variable as KConst16S;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            else if (variable is KConst16U)
            {
                KConst16U kconst = variable as KConst16U;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            else if (variable is KConst32S)
            {
                KConst32S kconst = variable as KConst32S;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            else if (variable is KConst32U)
            {
                KConst32U kconst = variable as KConst32U;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            else if (variable is KConst64S)
            {
                KConst64S kconst = variable as KConst64S;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            else if (variable is KConst64U)
            {
                KConst64U kconst = variable as KConst64U;
                if (0 < kconst.Value)
                {
                    return "H" + kconst.Value.ToString("X");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 命令をMID命令に変換する(ラダー用)
        /// </summary>
        /// <param name="szInstruction">命令</param>
        /// <param name="uiActionMode">アクションモード</param>
        /// <param name="MidCode">MID命令</param>
        /// <param name="ucKind">命令の種類</param>
        /// <returns>エラーがあるかの判断</returns>
        protected virtual int ChangePCodeEx(string szInstruction, uint uiActionMode, ref byte[] MidCode, ref byte ucKind)
        {
            // iKind is passed only because the converter signature needs it; its output is
            // discarded and only ucKind goes back to the caller.
            int iKind = 0;
            // The instruction goes to the current program code object as a character array with
            // its length; the return value is the code mapped in CheckInstructionAndNote.
            char[] Instruction = szInstruction.ToCharArray();

            //各検査を行い、コンパイルを行なう
            return platForm.GetCurrentESProgramCode().ChangePCodeEx((char[])Instruction, Instruction.Length, uiActionMode, ref MidCode, ref iKind, ref ucKind);
        }

        /// <summary>
        /// 命令をMID命令に変換する
        /// </summary>
        /// <param name="szInstruction">命令</param>
        /// <param name="ucSfcMode">オリジナルラダーに変換するかどうかの判断</param>
        /// <param name="MidCode">MID命令</param>
        /// <param name="ucKind">命令の種類</param>
        /// <returns>エラーがあるかの判断</returns>
        protected virtual int ChangePCode(string szInstruction, byte ucSfcMode, ref byte[] MidCode, ref byte ucKind)
        {
            // The base version performs no conversion and returns 0x04FFFFFF, which
            // CheckInstructionAndNote reports as an invalid instruction or device; a derived class
            // must override this to support non-GXW3 code lists.
            return 0x04FFFFFF;
        }

        /// <summary>
        /// ストレージから情報を書き込むための準備（トランザクション開始）
        /// </summary>
        /// <param name="ldBody">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool PrepareLadderStorage(ILdBody ldBody)
        {
            // A true result means the body is open and an event transaction has begun; the caller
            // must then call CommitLadderStorage or RollbackLadderStorage, as both of them end the
            // transaction and close the body.
            try
            {
                ldBody.Open();
                try
                {
                    ldBody.GetLadderStorage().BeginEventTransaction();
                }
                catch
                {
                    // If beginning the transaction fails the body is closed again before
                    // rethrowing, so a false result never leaves the body open; if Open itself
                    // fails, Close is not called.
                    ldBody.Close();
                    throw;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ストレージへの情報の書き込み中止（トランザクションのロールバック）
        /// </summary>
        /// <param name="ldBody">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool RollbackLadderStorage(ILdBody ldBody)
        {
            // The transaction is ended and the modified date updated; Close runs in the finally
            // block whether or not these steps throw, and false is returned on any exception.
            try
            {
                ldBody.GetLadderStorage().EndEventTransaction();
                ldBody.UpdateModifiedDate();
            }
            catch
            {
                return false;
            }
            finally
            {
                ldBody.Close();
            }
            return true;
        }

        /// <summary>
        /// ストレージへの情報の書き込み完了処理（トランザクションのコミット）
        /// </summary>
        /// <param name="ldBody">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool CommitLadderStorage(ILdBody ldBody)
        {
            // Order matters: the transaction is ended before the body is closed, and the number
            // position reset and modified date update follow; an exception at any step skips the
            // steps after it, including Close if it comes from EndEventTransaction, and returns
            // false.
            try
            {
                // &lt;ERR No.1230M>&lt;FIX No.1230M-1>&lt;FIX No.1230M-2>ビゲーター編集上限を100%で無効にした
                // 設計書_Q_thlk_20180218_ビゲーター上限規制100%.xlsx より
                // &lt;ERR No.290M >ラダーインポート時のメモリ使用量を改善する
                // 　　　　　&lt;FIX No.290M-6>&lt;FIX No.290M-9>システムクローズ時にキャッシュストレージを開放するように修正
                // 設計書_GX Works3 設計検討書_ラダー入力メモリ不足改善_20180309_Rev.B.xlsxより
                ldBody.GetLadderStorage().EndEventTransaction();
                ldBody.Close();
                ldBody.GetLadderStorage().ResetNumberPos();
                ldBody.UpdateModifiedDate();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ストレージへの情報を書き込むための準備
        /// </summary>
        /// <param name="body">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool PrepareMilStorage(IBody body)
        {
            // 引数検査はコール元のメソッドで実施しているため不要
            return true;
        }

        /// <summary>
        /// ストレージへの情報の書き込み中止
        /// </summary>
        /// <param name="body">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool RollbackMilStorage(IBody body)
        {
            // 引数検査はコール元のメソッドで実施しているため不要
            return true;
        }

        /// <summary>
        /// ストレージへの情報の書き込み完了処理
        /// </summary>
        /// <param name="body">処理対象のボデー</param>
        /// <returns>成否</returns>
        protected bool CommitMilStorage(IBody body)
        {
            // Committing MIL storage only releases the body's MIL cache; the matching prepare and
            // rollback methods do nothing and return true.
            try
            {
                body.GetMilStorage().ReleaseMilCache();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// シーケンスコードジェネレーターの初期化
        /// </summary>
        /// <returns></returns>
        protected IProgramConverter InitializePrgConverter()
        {
            // A missing converter service gives null, so callers must check the result before
            // using it.
            IProgramConverter Convereter = null;
            m_serviceProvider.ProvideService<IProgramConverter>(out Convereter);
            if (Convereter == null)
            {
                return null;
            }

            // The table is built with bInstructionCheck false, so each device takes the hardware
            // maximum rather than the project's point count.
            List<byte> devRangeTable = GetDeviceRangeTable(false);

            uint uiSelectCPUFlag = GetPCFlag();

            int iLanguage = CodePage.GetCodePageForMS(m_szCultureName);

            // An empty list is passed as the original MID argument to Initialize.
            List<byte> OriginalMid = new List<byte>();
            Convereter.Initialize(devRangeTable, uiSelectCPUFlag, iLanguage, OriginalMid);
            return Convereter;
        }

        /// <summary>
        /// Cpu種類を取得
        /// </summary>
        /// <param name="szCpuType">cstcid名称</param>
        /// <returns>IEC61131-3用Cpu種類名称</returns>
        protected string GetConvertedCpuType(string szCpuType)
        {
            //ここでszCpuTypeから必ずIECに対応するCpuが取得できるように変換する
            int iCpuId = GetHWInfoSelectCpuId(null);

            // The project's own CPU is used here: the ID lookup is passed null, and szCpuType only
            // reaches CheckGXWorks2CodeList.
            PcClass prjPcClass = default(PcClass);
            GetPcClass(iCpuId, ref prjPcClass);

            // When the override returns true it switches the import into non-GXW3 mode as a side
            // effect, which changes length counting and instruction checks elsewhere in this
            // class.
            string szConvertedPcName = string.Empty;
            // <ERR No.202M>パラメータ有りCPUのプロジェクトがラダーテキストインポート時に警告発生し命令もインポートされない現象を修正</ERR>
            // GXW2側ソースのメモ_ラダーテキストインポート時パラメータ有りCPUで警告発生.xlsx
            // &lt;ERR No.1105M>ネットワークパラメータ有りCPUでインポートすると編集可否に正しく反映されない
            // 設計書_Q_thlk_20170915_ネットパラ有りCPU対応.xlsx より
            if (CheckGXWorks2CodeList(szCpuType, prjPcClass, ref szConvertedPcName))
            {
                // GXW2パラメータ有りプロジェクトの時
                m_bGXW3CodeList = false;
            }

            string szCpuTypeSub = string.Empty;
            // Fixed names are chosen in priority order: a converted name from the override, then
            // FX, then a Process CPU that also has the R flag, then LH, then a default.
            if (!string.IsNullOrEmpty(szConvertedPcName))
            {
                szCpuTypeSub = szConvertedPcName;
            }
            else if (prjPcClass.FX)
            {
                szCpuTypeSub = "FX3UC";
            }
            // &lt;ERR No.3052M>QUプロセスCPUと他QU系Rなし機種の混在時の処理修正 2013/12/24
            else if (prjPcClass.Process && prjPcClass.R)
            {
                szCpuTypeSub = "Q26UDPVCPU";
            }
            // &lt;ERR No.141M>LHがQVに置き換わる不具合修正 2015/1/30
            else if (prjPcClass.LH)
            {
                szCpuTypeSub = "L26CPU-BT";
            }
            else
            {
                szCpuTypeSub = "Q26UDVCPU";
            }

            return szCpuTypeSub;
        }

        /// <summary>
        /// ハードウェア情報プロバイダーから　CpuIdを取得する
        /// </summary>
        /// <param name="szCpuType">旧プロジェクトからインポートした場合の、Cpu名称</param>
        /// <returns>Cpuのインデックス</returns>
        protected int GetHWInfoSelectCpuId(string szCpuType)
        {
            List<DbIdTable> table = new List<DbIdTable>();
            long hResult = 0;
            // Null or empty szCpuType queries the project's current CPU; otherwise the CPU is
            // looked up by name for the current culture.
            if (string.IsNullOrEmpty(szCpuType))
            {
                hResult = m_HWInfoProvider.GetCpuID(out table);
            }
            else
            {
                hResult = m_HWInfoProvider.GetCpuID(szCpuType, 0, 0, m_szCultureName, out table);
            }

            // Any nonzero result from the provider is reported as -1; on success the ID of the
            // first table entry is returned.
            if (hResult != 0)
            {
                return -1;
            }
            
            return table[0].iID;
        }

        /// <summary>
        /// ハードウェア情報プロバイダーからPcClass情報を取得する
        /// </summary>
        /// <param name="iCpuId">GetCpuIdで取得したIndex番号</param>
        /// <param name="pcc">ハードウェア情報</param>
        /// <returns>成否</returns>
        protected bool GetPcClass(int iCpuId, ref PcClass pcc)
        {
            // The culture name is passed through so the provider can answer for the current
            // language.
            return m_HWInfoProvider.GetPcClass(iCpuId, m_szCultureName, ref pcc);
        }

        /// <summary>
        /// GXW2パラメータ有りプロジェクト対応版でオーバーライドされる
        /// </summary>
        /// <param name="szCpuType">Cpu種類文字列</param>
        /// <param name="prjPcClass">Cpuの情報</param>
        /// <param name="szConvertedPcName">変換後Cpu種類文字列</param>
        /// <returns>成否</returns>
        protected virtual bool CheckGXWorks2CodeList(string szCpuType, PcClass prjPcClass, ref string szConvertedPcName)
        {
            // The base version never changes the mode and leaves szConvertedPcName empty; derived
            // classes override it to detect GXW2 projects.
            return false;
        }

        /// <summary>
        /// Deviceテーブル取得
        /// </summary>
        /// <param name="bInstructionCheck">true:命令インポートチェック中</param>
        /// <returns>Deviceテーブル</returns>
        protected List<byte> GetDeviceRangeTable(bool bInstructionCheck)
        {
            byte GXW3Mid;
            // Builds a byte table: a 6-byte header followed by one 4-byte block per device, each
            // block holding a MID code, a number kind and a 16-bit point count.
            List<byte> Ret = new List<byte>();
            // &lt;ERR No.223M&gt;FX3UC選択時、スイング設定ダイアログでディスク軸1の
            // 　　　　　　「サーボ入力軸/ローラ送り長→A軸」が指定されている場合
            // 　　　　　　ラダーコパーできない不具合修正
            // 設計書_Q_14555_GX Works3 バグ報告回答書_20131113_A.XLSXより
            // FX3UCの場合は空で戻す
            if ("FX3UC" == m_szCPUType)
            {
                // For an FX3UC CPU an empty list is returned and no header is written.
                return Ret;
            }

            //プロジェクトのデバイス設定エリアを取得する
            List<DevPointBlock_3401> ProjectList = GetProjectDeviceRangeTable();
            //ネットワークパラメータ上限値を取得
            List<Mileria.GXW3.HardwareInfo.Managed.DeviceRecord> RecordList = new List<Mileria.GXW3.HardwareInfo.Managed.DeviceRecord>();

            RecordList = GetCpuDeviceRecord();
            // Records are sorted by code so that the blocks come out in ascending code order.
            RecordList.Sort(delegate(Mileria.GXW3.HardwareInfo.Managed.DeviceRecord a, Mileria.GXW3.HardwareInfo.Managed.DeviceRecord b)
                {
                    return a.ucCode.CompareTo(b.ucCode);
                });

            List<DevPointBlock> ConvertList = new List<DevPointBlock>();
            DevPointBlock tmp;
            DevPointBlock_3401 prjData;
            //拡張パラメータを持っている物が有れば
            bool SetExpansionRange = false;

            bool productionMode = false;
            // A record with code 0xB0 and a nonzero maximum switches on production mode, which
            // affects the 0xA8 and 0xB4 devices and adds extra blocks at the end.
            int iAsignIndex = RecordList.FindIndex(delegate(Mileria.GXW3.HardwareInfo.Managed.DeviceRecord x) { return 0xB0 == x.ucCode; });
            if (-1 != iAsignIndex)
            {
                productionMode = (RecordList[iAsignIndex].ulMaxPoints != 0);
            }

            // Maps a hardware record code to the MID code used to find the matching project device
            // entry; codes missing from this map produce no block.
            Dictionary<byte, byte> keyValues = new Dictionary<byte, byte>(){
                { 0x90, 0x01 }, { 0x92, 0x03 }, { 0x93, 0x04 }, { 0x94, 0x05 }, { 0x98, 0x08 }, 
                { 0x9c, 0x10 }, { 0x9d, 0x11 }, { 0xa0, 0x14 }, { 0xa1, 0x15 }, { 0xa8, 0x20 },
                { 0xb4, 0x30 }, { 0xb5, 0x31 }, { 0xc2, 0x42 }, { 0xc5, 0x46 }, { 0xc8, 0x4a },
                { 0xcc, 0x60 }
            };

            foreach (Mileria.GXW3.HardwareInfo.Managed.DeviceRecord Rec in RecordList)
            {
                // Only records whose code is in the map and whose extension code is zero are
                // converted.
                if (keyValues.ContainsKey(Rec.ucCode) && Rec.ucExtCode == 0)
                {
                    GXW3Mid = keyValues[Rec.ucCode];
                    // The project entry is matched on the mapped MID code, while the block itself
                    // keeps the hardware record's code.
                    prjData = ProjectList.Find(delegate(DevPointBlock_3401 x) { return x.ucMid.Equals(GXW3Mid); });

                    tmp = new DevPointBlock();
                    tmp.ucMid = Rec.ucCode;

                    // 命令チェックの場合
                    uint usPoints = 0;
                    // When checking instructions, a hardware maximum larger than the project's
                    // points is capped at the project's points, except for 0xA8 and 0xB4 in
                    // production mode, which keep the hardware maximum.
                    if (bInstructionCheck && Rec.ulMaxPoints > prjData.ulPoints)
                    {
                        if (productionMode &&
                            (0xA8 == Rec.ucCode || 0xB4 == Rec.ucCode))
                        {
                            usPoints = Rec.ulMaxPoints;
                        }
                        else
                        {
                            // プロジェクト領域範囲でチェック
                            usPoints = prjData.ulPoints;
                        }
                    }
                    else
                    {
                        // Outside instruction checking, and whenever the hardware maximum does not
                        // exceed the project's points, the hardware maximum is used.
                        usPoints = Rec.ulMaxPoints;
                    }

                    // Code 0xCC gets a fixed 0xFFFF point count on every CPU except Q00UJCPU, so
                    // the buffer memory range is not limited by its record.
                    if (0xCC == Rec.ucCode && "Q00UJCPU" != m_szCPUType)
                    {
                        // CPUバッファメモリの場合は、04コマンド命令で指定したインデックスを
                        // 0 から 65535 256 までの情報でコード変換するため、メモリ領域数の検査を行わない。
                        tmp.usPoints = 0xFFFF;
                    }
                    else
                    {
                        // The cast keeps the low 16 bits; for example, 98304 points becomes 32768.
                        tmp.usPoints = (ushort)(usPoints);
                    }

                    // A block is emitted only when its point count is nonzero, except that code
                    // 0x98 is emitted even with zero points.
                    if (tmp.usPoints != 0 || 0x98 == Rec.ucCode)
                    {
                        // Number kind is 0 for code 0xCC and 1 for every other code, unless the
                        // expansion rule below changes it.
                        tmp.ucNumKbn = (0xCC == Rec.ucCode) ? (byte)0x00 : (byte)0x01;

                        //デバイスの総点数が１５分は大きすぎて、拡張開始位置を使わなければ為らない場合は、
                        //拡張開始位置を使って拡張設定ブロックを使用しない決まりになっている
                        if (0x8000 < usPoints)
                        {
                            // For codes 0x90 and 0xA0 above 0x8000 points, the count is stored in
                            // units of 1024 with kind 3; for example, 98304 points becomes 96, and
                            // the expansion terminator block is then appended.
                            if (0x90 == Rec.ucCode || 0xA0 == Rec.ucCode)
                            {
                                tmp.ucNumKbn = 3;
                                tmp.usPoints = (ushort)(usPoints / 1024);
                                SetExpansionRange = true;
                            }
                        }
                        ConvertList.Add(tmp);
                    }
                }
            }

            // Production mode appends blocks for 0xB0, 0xA8 and 0xB4, each of kind 3 with the 0xB0
            // record's maximum in units of 1024.
            if (productionMode)
            {
                tmp = new DevPointBlock();
                tmp.ucMid = 0xB0;
                tmp.ucNumKbn = 3;
                tmp.usPoints = (ushort)(RecordList[iAsignIndex].ulMaxPoints / 1024);
                ConvertList.Add(tmp);

                tmp.ucMid = 0xA8;
                tmp.ucNumKbn = 3;
                tmp.usPoints = (ushort)(RecordList[iAsignIndex].ulMaxPoints / 1024);
                ConvertList.Add(tmp);

                tmp.ucMid = 0xB4;
                tmp.ucNumKbn = 3;
                tmp.usPoints = (ushort)(RecordList[iAsignIndex].ulMaxPoints / 1024);
                ConvertList.Add(tmp);
            }

            // The 0xFF block with kind 0 and one point is added once, after all device blocks,
            // when any device used the expansion form.
            if (SetExpansionRange)
            {
                tmp = new DevPointBlock();
                tmp.ucMid = 0xff;
                tmp.ucNumKbn = 0;
                tmp.usPoints = 1;
                ConvertList.Add(tmp);
            }

            //ヘッダーブロック作成
            DevPointHeader Hd = new DevPointHeader();
            // Offset is the total byte length: 6 header bytes plus 4 bytes per block, so three
            // blocks give 18.
            Hd.usOffset = (ushort)(0x06 + (ConvertList.Count * 4));
            Hd.usParamNo = 0x2000;
            Hd.usPointBlockNumber = (ushort)ConvertList.Count;

            //出力データを作成
            byte[] results = new byte[Hd.usOffset];
            int idx = 0;
            // Header fields are written in order as offset, parameter number and block count, each
            // as two bytes in the machine's byte order from BitConverter.
            byte[] tmpbyte = BitConverter.GetBytes(Hd.usOffset);
            Array.Copy(tmpbyte, 0, results, idx, tmpbyte.Length);
            idx += tmpbyte.Length;
            tmpbyte = BitConverter.GetBytes(Hd.usParamNo);
            Array.Copy(tmpbyte, 0, results, idx, tmpbyte.Length);
            idx += tmpbyte.Length;
            tmpbyte = BitConverter.GetBytes(Hd.usPointBlockNumber);
            Array.Copy(tmpbyte, 0, results, idx, tmpbyte.Length);
            idx += tmpbyte.Length;

            // Each block adds exactly 4 bytes, which fills the array whose size was taken from
            // usOffset.
            foreach (DevPointBlock body in ConvertList)
            {
                //Midコード
                results[idx] = body.ucMid;
                idx++;

                //数値区分
                results[idx] = body.ucNumKbn;
                idx++;

                //デバイス点数（命令チェックの時は現在のプロジェクトの対応デバイス最大値を使用する）
                tmpbyte = BitConverter.GetBytes(body.usPoints);
                Array.Copy(tmpbyte, 0, results, idx, tmpbyte.Length);
                idx += tmpbyte.Length;
            }

            // The finished byte array is returned as a list.
            Ret = results.ToList();

            return Ret;
        }
    }
}
