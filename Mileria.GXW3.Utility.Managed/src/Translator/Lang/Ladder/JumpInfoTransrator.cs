/*
 * Builds and reads jump strings, which are tab-separated key=value entries that locate a target in
 * a ladder body. ToJumpInfo and ToJumpInfoForIndexer write an ID entry and a PI entry whose value
 * is a comma-separated list of parts such as BlockID, Row and Col. CreateJumpInfoDictionary splits
 * such a string back into a dictionary keyed by the text before each first '='. The Check, Get and
 * Is methods then read that dictionary, either by a top-level key (T, PT, PP, TD) or by searching
 * the PI value, as raw text or through the part list from DelimitPositionInfo. Every field and
 * method is static and no method writes a field, so the only order needed is building the
 * dictionary before querying it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    #region Common JumpInfoTransport

    public class JumpInfoTransrator
    {
        /// <summary>
        /// Top-level keys: ToJumpInfo writes ID and PI, and AddOrReplacePotisionInfo also writes
        /// PI; T, PT, PP and TD are only read here, as dictionary keys from
        /// CreateJumpInfoDictionary.
        /// </summary>
        private static readonly string Jump_ID = "ID";
        private static readonly string Jump_PI = "PI";
        private static readonly string Jump_Info = "T";
        /// <summary>
        /// Part names inside the PI value; each part has the form name=value, and ToGridPos reads
        /// the value by skipping the length of name plus '='.
        /// </summary>
        private static readonly string Jump_blockId = "BlockID";
        private static readonly string Jump_Pos = "Pos";
        private static readonly string Jump_Row = "Row";
        private static readonly string Jump_Col = "Col";

        /// <summary>
        /// Flag parts inside PI; CheckJumpInfoFlg counts a part as set only when its value parses
        /// to 1, as in Note=1.
        /// </summary>
        private static readonly string Jump_Note = "Note";

        private static readonly string Jump_PIStatement = "PIStatement";

        /// <summary>
        /// DelimitPositionInfo passes ';' plus this text to TrimEnd, which treats them as a set of
        /// characters, so any trailing run of ';', 'O' and 't' is removed from the PI value:
        /// "Col=3;Ot" becomes "Col=3".
        /// </summary>
        private static readonly string Jump_Other = "Ot";
        /// <summary>
        /// A PI part containing this text starts a run of Ist_Jump_Num parts that
        /// DelimitPositionInfo removes; CheckIstJumpInfo looks for the text anywhere in PI.
        /// </summary>
        private static readonly string Jump_ISTBlock = "ISTJump";
        private static readonly string Jump_Error = "Error";
        private static readonly string Jump_Warning = "Warning";
        private static readonly string Jump_FromDiagnostics = "FromDiagnostics";
        private static readonly string Jump_FromCompare = "FromCompare";
        private static readonly string Jump_IstTitle = "IstTitle";
        private static readonly string Jump_ViewPos = "PT";
        private static readonly string Jump_PreviousProcess = "PP";
        /// <summary>
        /// CheckSearchJumpInfo reads the TD value with Contains, so any TD value holding the digit
        /// 1 matches.
        /// </summary>
        private static readonly string Jump_TypeDatail = "TD";
        private static readonly string Jump_TypeDatail_One = "1";

        private static readonly string Equal = "=";
        private static readonly string Tab = "\t";
        /// <summary>
        /// Holds a comma: the separator between parts of the PI value.
        /// </summary>
        private static readonly string Colon = ",";
        static private readonly string Delimit_Semi_Colon = ";";

        /// <summary>
        /// Number of PI parts removed, starting at the first one that contains ISTJump.
        /// </summary>
        private const int Ist_Jump_Num = 3;

        /// <summary>
        /// Only the initial StringBuilder capacity; longer jump strings still build because the
        /// builder grows.
        /// </summary>
        static private int Max_Jump_Length = 125;

        #region Enum
        /// <summary>位置の種類</summary>
        public enum PositionType : uint
        {
            /// <summary>
            /// CheckPositionTypeValue compares the PT value with the decimal text of these numbers,
            /// so PT=1 means AbsolutePos.
            /// </summary>
            ViewPos = 0,       // 表示位置
            AbsolutePos = 1,   // 絶対位置
        }

        /// <summary>飛び先の処理対象</summary>
        public enum PrepareProcess : uint
        {
            /// <summary>
            /// Values that may appear under PP; GetPrepareProcess returns the parsed number without
            /// checking it against this enum.
            /// </summary>
            Show_Note = 1,     // 付属メモの処理
            Show_Statement = 2,     // 付属文の処理
        }
        #endregion
        
        #region Jump Color / Flg

        /// <summary>
        /// The shifts put 255 into bits 0 to 7, 8 to 15 and 16 to 23, giving 0x00FFFFFF;
        /// Color.FromArgb(int) takes the top byte as alpha, so the color is white with alpha 0.
        /// </summary>
        static public Color DefalutJumpColor = Color.FromArgb((((int)(((byte)(255)))) | ((int)(((byte)(255))) << 8) | ((int)(((byte)(255))) << 16)));

        /// <summary>飛び元なし</summary>
        public static int From_None = -1;
        /// <summary>クロスリファレンスからの飛び</summary>
        public static int From_Cross_Referece = 0;
        /// <summary>エラージャンプからの飛び</summary>
        public static int From_Error_Jump = 1;

        /// <summary>付属メモの飛び先指定文字列</summary>
        public static readonly string Note_JumpInfo_String = Jump_Note + Equal + ((int)SpecifiedJumpFlg.True).ToString();
        /// <summary>付属文の飛び先指定文字列</summary>
        public static readonly string PIStatement_JumpInfo_String = Jump_PIStatement + Equal + ((int)SpecifiedJumpFlg.True).ToString();
        /// <summary>工程解析のタイトル文の飛び先指定文字列</summary>
        public static readonly string IstTitle_JumpInfo_String = Jump_IstTitle + Equal + ((int)SpecifiedJumpFlg.True).ToString();
        
        /// <summary>
        /// SpecifiedJumpFlg
        /// </summary>
        public enum SpecifiedJumpFlg
        {
            /// <summary>
            /// True
            /// </summary>
            True = 1,
            /// <summary>
            /// False
            /// </summary>
            False = 0,
        }
        #endregion

        #region ToJumpInfo As Util
        public static String ToJumpInfo(ulong ldBodyID, Id blockId, GridPos modelPos)
        {
            // Null blockId or modelPos returns an empty string. Otherwise, for body 7, a block id
            // whose text is B, row 2 and column 3, the result is "ID=7", a tab, then
            // "PI=BlockID=B,Row=2,Col=3"; blockId is appended through its ToString, and row and
            // column are unpadded.
            if (blockId == null || modelPos == null)
            {
                return string.Empty;
            }

            // JumpInfo = ID=1<TAB>BlockInfo=
            StringBuilder sb = new StringBuilder(Max_Jump_Length);
            sb.Append(Jump_ID);
            sb.Append(Equal);
            sb.Append(ldBodyID.ToString());
            sb.Append(Tab);
            sb.Append(Jump_PI);
            sb.Append(Equal);
            sb.Append(Jump_blockId);
            sb.Append(Equal);
            sb.Append(blockId);
            sb.Append(Colon);
            sb.Append(Jump_Row);
            sb.Append(Equal);
            sb.Append(modelPos.Row);
            sb.Append(Colon);
            sb.Append(Jump_Col);
            sb.Append(Equal);
            sb.Append(modelPos.Col);
            return sb.ToString();
        }

        /// <summary>
        /// Indexer位置を指定する場合のJump情報を取得する
        /// </summary>
        /// <param name="ldBodyID">Body Id</param>
        /// <param name="blockId">BlockId</param>
        /// <param name="modelPos">GridPos</param>
        /// <param name="StoragePos">StoragePos</param>
        /// <returns>Jump情報</returns>
        /// <remarks>特殊対応です</remarks>
        public static String ToJumpInfoForIndexer(ulong ldBodyID, Id blockId, GridPos modelPos, double StoragePos )
        {
            // Same layout as ToJumpInfo but with a Pos part first in PI and fixed-width numbers:
            // storage position 12.5 becomes Pos=0000000012.50000000 and row 2 becomes Row=00002.
            // "00000" pads but never truncates, so 123456 stays six digits. The capacity adds 20
            // for the longer text.
            if (blockId == null || modelPos == null)
            {
                return string.Empty;
            }

            // JumpInfo = ID=1<TAB>BlockInfo=
            StringBuilder sb = new StringBuilder( Max_Jump_Length + 20 );
            sb.Append(Jump_ID);
            sb.Append(Equal);
            sb.Append(ldBodyID.ToString());
            sb.Append(Tab);
            sb.Append(Jump_PI);
            sb.Append(Equal);
            sb.Append(Jump_Pos);
            sb.Append(Equal);
            // The custom format writes at least ten integer digits and exactly eight fraction
            // digits, with the decimal separator that NumberFormat.DefaultInfo supplies.
            sb.Append( StoragePos.ToString("0000000000.00000000", NumberFormat.DefaultInfo) );
            sb.Append(Colon);
            sb.Append(Jump_blockId);
            sb.Append(Equal);
            sb.Append(blockId);
            sb.Append(Colon);
            sb.Append(Jump_Row);
            sb.Append(Equal);
            sb.Append( modelPos.Row.ToString("00000") );
            sb.Append(Colon);
            sb.Append(Jump_Col);
            sb.Append(Equal);
            sb.Append( modelPos.Col.ToString("00000") );
            return sb.ToString();
        }

        /// <summary>
        /// Jumpの情報に含まれる、対象のBlockIdとモデル位置を取得する
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報（ボディIDを除いたもの）</param>
        /// <param name="blockId">取得したブロックID</param>
        /// <param name="modelPos">取得したモデル位置</param>
        public static void ToGridPos(Dictionary<string, string> jumpInfo, out Id blockId, out GridPos modelPos)
        {
            // Both outputs start null, so every early return leaves them null: for a null
            // dictionary, no PI entry or an empty part list.
            blockId = null;
            modelPos = null;
            if (jumpInfo == null)
            {
                return;
            }

            string[] PIInfo = DelimitPositionInfo(jumpInfo);
            if(PIInfo == null)
            {
                return;
            }
            if(PIInfo.Count() == 0)
            {
                return;
            }

            int iRow = 0;
            int iCol = 0;
            // Parts are matched with Contains in the order BlockID, Row, Col, and the value is
            // taken after the name plus '=', so Row=00002 gives 2. A later part of the same kind
            // overwrites an earlier one.
            foreach (string info in PIInfo)
            {
                if (info.Contains(Jump_blockId))
                {
                    string blockid = info.Substring((Jump_blockId + Equal).Length);
                    // Rebuilds the block id as a GuidId from the text that ToJumpInfo appended.
                    blockId = new GuidId(blockid);
                }
                else if (info.Contains(Jump_Row))
                {
                    // On a failed parse TryParse writes 0, so a bad row value gives row 0 rather
                    // than keeping an earlier one.
                    int.TryParse(info.Substring((Jump_Row + Equal).Length), out iRow);
                }
                else if (info.Contains(Jump_Col))
                {
                    int.TryParse(info.Substring((Jump_Col + Equal).Length), out iCol);
                }
            }

            // Reached whenever the part list is non-empty, so modelPos is not null here even when
            // Row and Col parts are missing, which gives 0 and 0; blockId can still be null. The
            // column is passed first to the constructor.
            modelPos = new GridPos(iCol, iRow);

        }
        #endregion ToJumpInfo As Util

        #region  Jump対象のプロパティーが付いたもの以外を除く
        /// <summary>
        /// Jump対象のプロパティーが付いたもの以外を除いた位置情報を分割して取得する
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報（ボディIDを除いたもの）</param>
        /// <returns>分割した位置情報</returns>
        private static string[] DelimitPositionInfo(Dictionary<string, string> jumpInfo)
        {
            // Requires a non-null dictionary, which both callers check first. No PI gives an empty
            // array. Otherwise PI "BlockID=B,Row=2,Col=3;Ot" gives BlockID=B, Row=2 and Col=3.
            if (jumpInfo.ContainsKey(Jump_PI))
            {
                List<string> PIList = jumpInfo[Jump_PI]
                    .TrimEnd((Delimit_Semi_Colon + Jump_Other).ToCharArray())
                    .Split(Colon.ToCharArray()).ToList();

                // Jumpに付いているVersionは除く
                int iIndex = PIList.FindIndex((x) => x.IndexOf(Jump_ISTBlock) != -1);
                if (iIndex != -1)
                {
                    PIList.RemoveRange(iIndex, Ist_Jump_Num);
                }
                return PIList.ToArray();
            }
            else
            {
                return new string[0];
            }
        }
        #endregion Jump対象のプロパティーが付いたもの以外を除く

        #region Jump対象であるかをチェックする処理
        // Flgが有る場合はJumpの対象
        /// <summary>
        /// 付属メモの対象かをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:付属メモの対象, false:非対象</returns>
        public static bool CheckNoteJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // True when some PI part containing Note has the value 1, as in Note=1, which is the
            // text Note_JumpInfo_String holds.
            return CheckJumpInfoFlg(jumpInfo, Jump_Note);
        }

        /// <summary>
        /// 付属文の対象かをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:付属文の対象, false:非対象</returns>
        public static bool CheckPIStatementJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // Same test for PIStatement; PIStatement_JumpInfo_String holds the matching text
            // PIStatement=1.
            return CheckJumpInfoFlg(jumpInfo, Jump_PIStatement);
        }

        /// <summary>
        /// 工程解析結果の対象かをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:工程解析結果の対象, false:非対象</returns>
        public static bool CheckIstJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // Unlike the flag checks, this searches the raw PI value before any parts are removed,
            // so it still sees the ISTJump run that DelimitPositionInfo drops.
            if (jumpInfo == null)
            {
                return false;
            }

            // 工程解析の処理となっているかをチェックする
            if (jumpInfo.ContainsKey(Jump_PI) && jumpInfo[Jump_PI].Contains(Jump_ISTBlock))  // ユーザプロパティ情報
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 工程解析のタイトル文の対象かをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:工程解析のタイトル文の対象, false:非対象</returns>
        public static bool CheckIstTitleJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // Same flag test for IstTitle, matching the text in IstTitle_JumpInfo_String.
            return CheckJumpInfoFlg(jumpInfo, Jump_IstTitle);
        }

        /// <summary>
        /// Jumpの情報から該当Flgを取得する
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <param name="key">判定キー</param>
        /// <returns>true:Flgあり, false:対象非対象</returns>
        private static bool CheckJumpInfoFlg(Dictionary<string, string> jumpInfo, string key)
        {
            // Scans the parts left by DelimitPositionInfo and returns true at the first part
            // containing key whose value parses to 1; values such as 0, 2 or text keep the scan
            // going, and no such part gives false.
            if (jumpInfo == null)
            {
                return false;
            }

            string[] PIInfo = DelimitPositionInfo(jumpInfo);
            if(PIInfo == null)
            {
                return false;
            }
            if(PIInfo.Count() == 0)
            {
                return false;
            }

            foreach (string info in PIInfo)
            {
                if (info.Contains(key))
                {
                    int iflg = 0;
                    // The value is read after key plus '=' by length, and a failed parse leaves
                    // iflg at 0, which is not True.
                    int.TryParse(info.Substring((key + Equal).Length), out iflg);

                    if  (JumpInfoTransrator.SpecifiedJumpFlg.True == (SpecifiedJumpFlg)iflg)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// エラー、警告ジャンプかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:エラージャンプ, false:エラージャンプの対象外</returns>
        public static bool CheckErrorJump(Dictionary<string, string> jumpInfo)
        {
            // Has no null check, so jumpInfo must not be null. The T value counts as an error jump
            // when it begins with Warning or Error.
            if (jumpInfo.ContainsKey(Jump_Info))
            {
                string info = jumpInfo[Jump_Info];
                if (info.StartsWith(Jump_Warning) || info.StartsWith(Jump_Error))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Jump対象であるかをチェックする処理

        #region コントローラから呼び出される処理（機種依存）
        #region 飛び先情報の処理
        /// <summary>
        /// Splits on tab and then on the first '='. A segment with no '=' is skipped, a
        /// repeated key makes Add throw, and a null input throws.
        /// </summary>
        public static Dictionary<string, string> CreateJumpInfoDictionary(string jumpInfo)
        {
            Dictionary<string, string> jumpInfos = new Dictionary<string, string>();

            string tab = "\t";
            string equal = "=";
            foreach (string jumps in jumpInfo.Split( tab.ToCharArray()))
            {
                //Info位置
                int iPos = jumps.IndexOf(equal);
                if (iPos < 0)
                {
                    continue;
                }
                // Only the first '=' splits, so "PI=BlockID=B,Row=2" gives key PI and value
                // "BlockID=B,Row=2"; a segment starting with '=' gives an empty key.
                jumpInfos.Add( jumps.Substring(0,iPos), jumps.Substring(iPos + 1, (jumps.Length - iPos - 1)));
            }


            return jumpInfos;
        }
        #endregion

        /// <summary>
        /// Jumpの情報が[自動作成動作に遷移する]であるかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:[自動作成動作に遷移する], false:非対象</returns>
        public static bool CheckFromFuncJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // Searches the raw PI value for FromDiagnostics or FromCompare anywhere in its text; a
            // null dictionary or no PI gives false.
            if (jumpInfo == null)
            {
                return false;
            }

            if( jumpInfo.ContainsKey(Jump_PI) )
            {
                if (jumpInfo[Jump_PI].Contains(Jump_FromDiagnostics) || jumpInfo[Jump_PI].Contains(Jump_FromCompare))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定位置情報にはたして表示位置の指定要素が含まれているかどうかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:Viewの指定あり, false:非対象</returns>
        public static bool CheckViewPosJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // EBDと表示モードの情報が含まれているかをチェック
            if (jumpInfo.ContainsKey(Jump_ViewPos))
            {
                // Only the presence of PT is checked, not its value, which CheckPositionTypeValue
                // compares; a null dictionary throws.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 指定位置情報に今回飛んできた時点のプロセスが紐付いているかを取得する
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <param name="previousProcess">飛び元のプロセスの側(Show_Note or Show_Statement)が帰ってくる</param>
        /// <returns>true:飛び元プロセスの指定あり, false:飛び元プロセスの指定なし</returns>
        public static bool GetPrepareProcess(Dictionary<string, string> jumpInfo, out uint previousProcess)
        {
            // previousProcess is 0 on every false return: it is set here first, and TryParse
            // writes 0 when PP is not an unsigned number. PP=2 returns true with 2.
            previousProcess = 0;
            if (jumpInfo == null)
            {
                return false;
            }
            if (!jumpInfo.ContainsKey(Jump_PreviousProcess))
            {
                return false;
            }
            if (!uint.TryParse(jumpInfo[Jump_PreviousProcess], out previousProcess))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定位置情報に指定位置を追加もしくは置き換える
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="gridPos">グリッド位置</param>
        /// <returns>true:正常終了, false:異常終了</returns>
        public static bool AddOrReplacePotisionInfo(ref Dictionary<string, string> jumpInfo, Id blockId, GridPos gridPos)
        {
            // Any null argument returns false and leaves the dictionary unchanged. Otherwise the
            // dictionary is changed in place and the ref is never reassigned.
            if( jumpInfo == null || blockId == null || gridPos == null)
            {
                return false;
            }

            // JumpInfo = blockId<EQUAL>blockid<COLON>row<EQUAL>XXX<COLON>Col<EQUAL>YYY
            StringBuilder sb = new StringBuilder(Max_Jump_Length);
            sb.Append(Jump_blockId);
            sb.Append(Equal);
            sb.Append(blockId);
            sb.Append(Colon);
            sb.Append(Jump_Row);
            sb.Append(Equal);
            sb.Append(gridPos.Row);
            sb.Append(Colon);
            sb.Append(Jump_Col);
            sb.Append(Equal);
            sb.Append(gridPos.Col);

            // 指定位置情報があるかどうか
            if (jumpInfo.ContainsKey(Jump_PI))
            {
                // The whole old PI value is dropped, including flags, search parts and any ISTJump
                // run, and replaced by only BlockID, Row and Col; removing first lets Add succeed
                // without a duplicate key.
                jumpInfo.Remove(Jump_PI);
            }
            jumpInfo.Add(Jump_PI, sb.ToString());

            return true;
        }

        /// <summary>
        /// 指定位置情報の要素の、推奨位置の値がはたして指定位置の値に設定されているかどうかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:指定位置設定済み, false:非対象</returns>
        public static bool CheckPositionTypeValue(Dictionary<string, string> jumpInfo, PositionType positionType)
        {
            // AbsolutePos matches only PT=1 and ViewPos only PT=0; a null dictionary or no PT
            // gives false.
            if (jumpInfo == null)
            {
                return false;
            }

            // EBDと表示モードの情報が含まれているかをチェック
            if (jumpInfo.ContainsKey(Jump_ViewPos))
            {
                // 表示モードが指定された通りになっているかをチェック
                return jumpInfo[Jump_ViewPos].Equals(((uint)positionType).ToString(), StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return false;
            }
        }
        #endregion コントローラから呼び出される処理（機種依存）

        #region 検索情報の処理
        /// <summary>
        /// 検索からの飛び先であるかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:検索からの飛び先, false:非対象</returns>
        public static bool CheckSearchJumpInfo(Dictionary<string, string> jumpInfo)
        {
            // Has no null check, so jumpInfo must not be null; TD must be present and its value
            // must contain 1.
            if (jumpInfo.ContainsKey(Jump_TypeDatail) && jumpInfo[Jump_TypeDatail].Contains(Jump_TypeDatail_One))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 飛び先の情報に検索情報が含まれているかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:検索情報あり, false:検索情報なし</returns>
        public static bool IsExistSearchInfo(Dictionary<string, string> jumpInfo)
        {
            // Delegates to the string overload on the PI value; a null dictionary or no PI gives
            // false.
            if (jumpInfo == null)
            {
                return false;
            }
            return jumpInfo.ContainsKey(Jump_PI) && IsExistSearchInfo(jumpInfo[Jump_PI]);
        }

        /// <summary>
        /// 位置情報に検索情報が含まれているかをチェックする
        /// </summary>
        /// <param name="jumpInfo">位置情報</param>
        /// <returns>true:検索情報あり, false:検索情報なし</returns>
        public static bool IsExistSearchInfo(string jumpInfo)
        {
            if (string.IsNullOrEmpty(jumpInfo))
            {
                return false;
            }
            // Both the start-index and FB/FUN-index names must occur somewhere in the text;
            // neither their position nor their values are checked.
            if (jumpInfo.Contains(LadderSearchDefine.StartIndex_str) && jumpInfo.Contains(LadderSearchDefine.FbFunIndex))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 飛び先の情報から検索情報を取得する
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <param name="searchTarget">検索対象</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="fbFunIndex">FB/FUNの位置</param>
        public static void GetSearchInfo(Dictionary<string, string> jumpInfo, ref string searchTarget, ref int startIndex, ref int fbFunIndex)
        {
            // A null dictionary or no PI leaves all three ref values untouched; an empty PI value
            // still reaches the string overload, which clears searchTarget.
            if (jumpInfo == null)
            {
                return;
            }
            if (jumpInfo.ContainsKey(Jump_PI))
            {
                GetSearchInfo(jumpInfo[Jump_PI], ref searchTarget, ref startIndex, ref fbFunIndex);
            }
        }

        /// <summary>
        /// 位置情報から検索情報を取得する
        /// </summary>
        /// <param name="jumpInfo">位置情報</param>
        /// <param name="searchTarget">検索対象</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="fbFunIndex">FB/FUNの位置</param>
        public static void GetSearchInfo(string jumpInfo, ref string searchTarget, ref int startIndex, ref int fbFunIndex)
        {
            // Null or empty text clears searchTarget but leaves both indices as they were.
            if (string.IsNullOrEmpty(jumpInfo))
            {
                searchTarget = string.Empty;
                return;
            }

            // Parts are split on commas, and each part matches one branch in this order: start
            // index, then FB/FUN index, then a part equal in full to a SearchTargetMap value. A
            // failed parse writes 0 to the caller's variable, and a later part overwrites an
            // earlier one.
            foreach (string info in jumpInfo.Split(Colon.ToCharArray()))
            {
                if (info.Contains(LadderSearchDefine.StartIndex_str))
                {
                    int.TryParse(CutInfoValue(info, LadderSearchDefine.StartIndex_str), out startIndex);
                }
                else if (info.Contains(LadderSearchDefine.FbFunIndex))
                {
                    // The FB/FUN value is everything after the name with no tab cut, unlike the
                    // start index, which goes through CutInfoValue.
                    int.TryParse(info.Substring(LadderSearchDefine.FbFunIndex.Length), out fbFunIndex);
                }
                else if (LadderSearchDefine.SearchTargetMap.Values.Contains(info))
                {
                    searchTarget = info;
                }
            }
        }

        /// <summary>
        /// 位置情報から隠れセルの位置情報を取得する
        /// </summary>
        /// <param name="jumpInfo">位置情報</param>
        /// <param name="iHideCellPosX">隠れセルのX位置</param>
        /// <param name="iHideCellPosY">隠れセルのY位置</param>
        /// <param name="iHideCellSide">隠れセルの側</param>
        public static void GetHideCellPosInfo(string jumpInfo, ref int iHideCellPosX, ref int iHideCellPosY, ref int iHideCellSide)
        {
            // Null or empty text leaves the three values unchanged. Otherwise matching parts are
            // read as in GetSearchInfo: X, Y and side are each cut at a tab and set to 0 on a
            // failed parse.
            if (string.IsNullOrEmpty(jumpInfo))
            {
                return;
            }

            foreach (string info in jumpInfo.Split(Colon.ToCharArray()))
            {
                if (info.Contains(LadderSearchDefine.HideCellPosX_str))
                {
                    int.TryParse(CutInfoValue(info, LadderSearchDefine.HideCellPosX_str), out iHideCellPosX);
                }
                else if (info.Contains(LadderSearchDefine.HideCellPosY_str))
                {
                    int.TryParse(CutInfoValue(info, LadderSearchDefine.HideCellPosY_str), out iHideCellPosY);
                }
                else if (info.Contains(LadderSearchDefine.HideCellSide_str))
                {
                    int.TryParse(CutInfoValue(info, LadderSearchDefine.HideCellSide_str), out iHideCellSide);
                }
            }
        }

        /// <summary>
        /// 飛び先の情報がセルの中間を指しているかをチェックする
        /// </summary>
        /// <param name="jumpInfo">飛び先の情報</param>
        /// <returns>true:セルの中間, false:非対象</returns>
        public static bool IsMidCell(Dictionary<string, string> jumpInfo)
        {
            if (jumpInfo == null)
            {
                return false;
            }
            // Searches the raw PI value for the cell-middle text anywhere; a null dictionary or no
            // PI gives false.
            if (jumpInfo.ContainsKey(Jump_PI) && jumpInfo[Jump_PI].Contains(LadderSearchDefine.CellMiddle_str))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 要素からキー部分を除き、タブ以降を切り捨てた値を取得する
        /// </summary>
        /// <param name="info">要素</param>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        private static string CutInfoValue(string info, string key)
        {
            // The first key.Length characters are dropped whatever they are, so the result is
            // right only when info begins with key. Callers pass only parts that contain key, so
            // info is at least that long and Substring does not throw. With a three-character key,
            // "abc12\tzz" gives "12".
            string value = info.Substring(key.Length);
            if (0 <= value.IndexOf(Tab))
            {
                value = value.Remove(value.IndexOf(Tab));
            }
            return value;
        }
        #endregion 検索情報の処理
    }
    #endregion   
}
