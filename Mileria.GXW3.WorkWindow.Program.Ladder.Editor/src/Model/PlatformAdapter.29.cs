/*
 * Tracks the MC nest number, device label and device comment shown in the ladder editor title bar,
 * and turns the monitored bit at a stored grid cell into an on/off display string. That class
 * keeps state across calls: Inilize must run first to store the PlatformAdapter. SetMcMcrInfo then
 * replaces the cached title text and cell location only when the text differs, and MonitorValue
 * reads that location on each access. The rest of the file adds shared enums and a delegate to
 * PlatformAdapter, two data holders for instruction analysis, a tuple equality comparer and a
 * search result record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using Exception = System.Exception;

using Label = Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using DeviceComment = Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

using TCS = Mileria.GXW3.Controller.Converter.Managed;

using Timer = System.Windows.Forms.Timer;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Mil;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

using StaticConverterDataType = Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


using MELDM = Mileria.GXW3.Domain.Managed;

// ----

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        //--------------------------------------------------------------
        #region FB定義関連
        #region GetFBInstanceInfo
        /// <summary>取得ハンドルが使用するロジック名</summary>
        public enum FBInstanceHandle
        {
            /// <summary>配列かつ輸送FB版FBインスタンス名表示用ロジックを使用する</summary>
            GetVariableForHasArrayFBInstanceName,

            /// <summary>配列でないかつ輸送FB版FBインスタンス名表示用ロジックを使用する</summary>
            GetVariableForNotArrayFBInstanceName,

            /// <summary>配列FBインスタンス作成用ロジックを使用する</summary>
            AddArrayFBInstance,

            /// <summary>定義FBインスタンス作成用ロジックを使用する</summary>
            // Adxdu01047 MOD_BEGIN
            AddDefineFBInstance,

            /// <summary>FBインスタンス取得用ロジックを使用しない</summary>
            None
            // Adxdu01047 MOD_END
        }
        #endregion
        #endregion

        //--------------------------------------------------------------
        #region 位置変換
        /// <summary>
        /// モデル上のグリッド位置からビュー上のグリッド位置を取得する
        /// </summary>
        /// <param name="blockId">ラングブロックのID</param>
        /// <param name="pos">モデル上のグリッド位置</param>
        /// <returns>ビュー上のグリッド位置</returns>
        internal delegate GridPos GetViewPosFromModelPos(Id blockId, GridPos pos);
        #endregion

        //--------------------------------------------------------------
        #region LadderEditor 共用状態フラグ
        /// <summary>POU編集モード状態</summary>
        internal enum PouCellOperatingState
        {
            /// <summary>
            /// POU編集モードで設定モード
            /// Powered by LadderViewControl.TPCI.SelecteModeEditCallback
            /// </summary>
            OptionMode = 0,
            /// <summary>
            /// POU編集モードでプログラム編集表示モード
            /// Powered by LadderViewControl.TPCI.SelectModeCellCallback_ForProgramEditor
            /// </summary>
            ProgramEditorDisplay,
            /// <summary>
            /// POU編集モードで分割プログラム編集表示モード
            /// Powered by LadderViewControl.TPCI.SelectModeCellCallback_ForSplitProgramEditor
            /// </summary>
            SplitProgramEditorDisplay,
            /// <summary>
            /// POU編集モードでラベル編集表示モード
            /// Powered by LadderViewControl.TPCI.SelectModeCellCallback_ForLabelEditor
            /// </summary>
            LabelEditorDisplay,
            /// <summary>
            /// POU編集モードで分割ラベル編集表示モード
            /// Powered by LadderViewControl.TPCI.SelectModeCellCallback_ForSplitLabelEditor
            /// </summary>
            SplitLabelEditorDisplay,
            /// <summary>
            /// POU編集モードで変数ブロック編集表示モード
            /// </summary>
            OwnLabelEditorDisplay,
            /// <summary>
            /// POU編集モードで分割変数ブロック編集表示モード
            /// </summary>
            OwnSplitLabelEditorDisplay,
            /// <summary>
            /// POU編集モードでSFCズーム中の編集表示モード
            /// </summary>
            SFCZoomBackDisplay,
        }
        #endregion

        //--------------------------------------------------------------
        #region 有限オートマトン高速化

#region Ld_Logic_Based_Nemonic_Group
        /// <summary>
        /// 通常ラング用Nemonic分類テーブル
        /// </summary>
        private enum Nemonic_Group
        {
            /// <summary>ニーモ分類なし</summary>
            None = 0,
            /// <summary>グループA</summary>
            Ld,
            /// <summary>グループB</summary>
            Ldp,
            /// <summary>グループC</summary>
            Ldf,
            /// <summary>グループD</summary>
            Ldi,
            /// <summary>グループE</summary>
            Ldpi,
            /// <summary>グループF</summary>
            Ldfi,
            /// <summary>グループG</summary>
            Ld_Eq,
            /// <summary>グループH</summary>
            Ld_Ne,
            /// <summary>グループI</summary>
            Ld_Ge,
            /// <summary>グループJ</summary>
            Ld_Gt,
            /// <summary>グループK</summary>
            Ld_Le,
            /// <summary>グループL</summary>
            Ld_Lt,
            /// <summary>グループM</summary>
            Coil,
            /// <summary>グループN</summary>
            Ist
        }
#endregion
        #endregion

        //-------定数定義--------
        #region 定数定義
        #endregion

        #region クラス内共通定義
        /// <summary>
        /// DeviceAnalyzer.ExecAnalyzerのラベル重複エラー結果を表す列挙型
        /// </summary>
        internal enum LabelDuplicateCheck
        {
            /// <summary>
            /// 重複無し
            /// </summary>
            NoDuplication,
            /// <summary>
            /// インスタンス名のみ重複
            /// </summary>
            OnlyInstanceName,
            /// <summary>
            /// 定義名のみ重複
            /// </summary>
            OnlyDefineName,
            /// <summary>
            /// インスタンス名と定義名両方完全一致で重複
            /// </summary>
            CompleteMatch,
        }
        #endregion
    }

    //--------------------------------------------------------------
    #region LDタイトルバー先頭のMC/MCRネスト番号と下段のデバイスラベル
    /// <summary>
    /// MC/MCR情報保持データクラス
    /// </summary>
    //--------------------------------------------------------------
    internal class McMcrInfoForTitle
    {
        /// <summary>参照PlatformAdapter</summary>
        private PlatformAdapter adapter;

        /// <summary>データ初期化状態</summary>
        private bool bInilized;

        /// <summary>モニタ値を参照するラダービューモデル</summary>
        private LadderViewModel m_ladderViewMode;

        /// <summary>モニタ対象のデバイスラベルが存在するラングブロックのID</summary>
        private Id m_blockId;

        /// <summary>モニタ対象のデバイスラベルが存在するグリッド位置</summary>
        private GridPos m_pos;

        /// <summary>
        /// データ初期化状態を取得する
        /// </summary>
        public bool Inilized { get { return bInilized; } }
        //----------

        /// <summary>ネスト番号</summary>
        private string m_szNest = string.Empty;

        /// <summary>デバイスラベル</summary>
        private string m_szDevice = string.Empty;

        /// <summary>デバイスコメント</summary>
        private string m_szDeviceComment = string.Empty;

        /// <summary>
        /// ネスト番号を取得する
        /// </summary>
        public string Nest { get { return m_szNest; } }
        //----------

        /// <summary>
        /// デバイスラベルを取得する
        /// </summary>
        public string Device { get { return m_szDevice; } }
        //----------

        /// <summary>
        /// デバイスコメントを取得する
        /// </summary>
        public string DeviceComment { get { return m_szDeviceComment; } }
        //----------

        /// <summary>
        /// MCのデバイスラベルに付加するモニタ値を取得する
        /// </summary>
        public string MonitorValue
        {
            // Returns empty unless MC text is cached and the adapter is monitoring its own
            // element; otherwise it reads the bit at the stored cell and maps true/false to one of
            // two resource strings, so callers can always append the result without a null check.
            get
            {
                // The adapter field is dereferenced here, outside the try, so Inilize must have
                // been called before this property is read; the string checks come first and
                // short-circuit, so with an empty nest or device the adapter is not touched.
                if( string.IsNullOrEmpty(m_szNest) ||
                    string.IsNullOrEmpty(m_szDevice) ||
                    !adapter.IsMonitoring(adapter.ElementID) )
                {
                    // No MC context or no live monitoring means nothing is appended to the device
                    // label.
                    return string.Empty;
                }

                // Every failure in the lookup below is caught and becomes an empty string,
                // including the reset state where m_ladderViewMode, m_blockId and m_pos are null.
                try
                {
                    // The "as" cast gives null when the cell at the stored block and position is
                    // not an ArgumentViewCell; the next line then throws and the catch turns that
                    // into an empty string.
                    GridModel.LadderViewCell.ArgumentViewCell argCell = m_ladderViewMode.GetCell(m_blockId, m_pos) as GridModel.LadderViewCell.ArgumentViewCell;

                    // The monitored device data is read as a single bit; its Data flag picks which
                    // of the two resource strings is shown.
                    if (argCell.MonitorValue.DeviceData.AsBit().Data)
                    {
                        // Bit set selects STRING_ID_2200005; the factory singleton's Create() is
                        // called on every read rather than cached.
                        return Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_2200005);
                    }
                    else
                    {
                        // Bit clear selects STRING_ID_2200006.
                        return Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_2200006);
                    }
                }
                catch
                {
                    // Any exception from the cell lookup, cast or monitor data read hides the
                    // monitor value instead of propagating to the title bar code.
                    return string.Empty;
                }
            }
        }
        //----------

        /// <summary>参照PlatformAdapterのデータ初期化を行う</summary>
        /// <param name="adapter">そのデータを参照するPlatformAdapterインスタンス</param>
        public void Inilize(PlatformAdapter adapter)
        {
            // Stored for later use by MonitorValue (monitoring check) and SetMcMcrInfo (SFC mode
            // check); both dereference it without a null test.
            this.adapter = adapter;
            // Once set, nothing in this class clears the flag, so Inilized stays true for the
            // object's lifetime.
            this.bInilized = true;
        }
        //----------

        /// <summary>
        /// 地点比較する
        /// </summary>
        /// <param name="szNest">地点比較で使用するネスト番号</param>
        /// <param name="szDevice">地点比較で使用するデバイスラベル</param>
        /// <param name="szDeviceComment">地点比較で使用するデバイスコメント</param>
        /// <returns>等しいかどうか</returns>
        private bool Equals(string szNest, string szDevice, string szDeviceComment)
        {
            // ユーザ定義データと文字列比較を使用して地点比較を行う
            return m_szNest.Equals(szNest, StringComparison.InvariantCultureIgnoreCase) &&
                m_szDevice.Equals(szDevice, StringComparison.InvariantCultureIgnoreCase) &&
                m_szDeviceComment.Equals(szDeviceComment, StringComparison.InvariantCultureIgnoreCase);
        }
        //----------

        /// <summary>
        /// MCのネスト番号とデバイスラベル、デバイスコメント、モニタ値の参照情報をセットする
        /// </summary>
        /// <param name="szNest">ネスト番号</param>
        /// <param name="szDevice">デバイスラベル</param>
        /// <param name="ladderViewMode">ラダービューモード</param>
        /// <param name="blockId">モニタ対象となるデバイスラベルが存在するラングブロックのID</param>
        /// <param name="pos">モニタ対象となるデバイスラベルが存在するグリッド位置</param>
        /// <param name="szDeviceComment">デバイスコメント</param>
        /// <returns>セットされたかどうか</returns>
        // Adyys01303 UPD_BEGIN
        public bool SetMcMcrInfo(string szNest, string szDevice, LadderViewModel ladderViewMode, Id blockId, GridPos pos, string szDeviceComment)
        // Adyys01303 UPD_END
        {
            // null引数対策。nullが引数として渡された場合は、
            // 絶対に空文字でGetしても地点比較の結果は同じになる。
            if (szNest == null)
            {
                // Nulls become empty strings so the case-insensitive comparison and the stored
                // fields never hold null; because the fields also start empty, a first call with
                // all-null text compares equal and returns false without storing the view model or
                // position.
                szNest = string.Empty;
            }
            // Same normalization for the device label.
            if (szDevice == null)
            {
                szDevice = string.Empty;
            }
            // Same normalization for the device comment, which is compared like the other two.
            if (szDeviceComment == null)
            {
                szDeviceComment = string.Empty;
            }

            // In SFC action or transition editing the nest and device are blanked but the comment
            // is kept; with an empty nest or device, MonitorValue then always returns empty.
            if (adapter.IsSFCActionMode() || adapter.IsSFCTransitionMode())
            {
                // SFC編集中はネスト番号や、スルーした場合にネスト番号がわからなくなる
                // デバイス名は表示しない。
                szNest = string.Empty;
                szDevice = string.Empty;
            }

            // Only the three strings decide whether to store, and the match ignores case under the
            // invariant culture, e.g. ("N0","M0","x") against a cached ("n0","m0","X") counts as
            // equal and returns false; a call that changes only ladderViewMode, blockId or pos
            // with the same text keeps the old cell location.
            if (!Equals(szNest, szDevice, szDeviceComment))
            {
                // 地点が異なっていたのでセットする
                try
                {
                    // The text and the cell location are replaced together so MonitorValue reads
                    // the cell that belongs to the label now shown.
                    m_szNest = szNest;
                    m_szDevice = szDevice;
                    m_szDeviceComment = szDeviceComment;
                    // The view model is held by reference and read again on each MonitorValue
                    // access.
                    m_ladderViewMode = ladderViewMode;
                    m_blockId = blockId;
                    m_pos = pos;
                }
                catch
                {
                    // 変換に失敗した場合は空文字をセットしておく
                    m_szNest = string.Empty;
                    // The catch clears the text to empty and the location to null, which makes
                    // MonitorValue return empty; the method still reports true afterwards.
                    m_szDevice = string.Empty;
                    m_szDeviceComment = string.Empty;
                    m_ladderViewMode = null;
                    m_blockId = null;
                    m_pos = null;
                }

                // 地点が違うのでセットした
                return true;
            }

            // 地点が同じだったのでセットしなかった
            return false;
        }
    }
    #endregion

    #region 名称変更用比較関数

#region LadderInstruction
    /// <summary>
    /// ボディ命令の解析情報
    /// </summary>
    internal struct InstructionDataList
    {
        /// <summary>
        /// 命令ID
        /// </summary>
        internal int InstructionID { get; set; }

        /// <summary>
        /// 命令名
        /// </summary>
        internal string InstructionName { get; set; }

        /// <summary>
        /// ファンクションネーム
        /// </summary>
        internal string InstructionTitle { get; set; }

        /// <summary>
        /// パルスかどうか
        /// </summary>
        internal bool Pulse { get; set; }

        /// <summary>
        /// オペランド数
        /// </summary>
        internal int Operand { get; set; }

        /// <summary>
        /// 命令分類
        /// </summary>
        internal int InstructionClass { get; set; }

        /// <summary>
        /// 命令詳細分類
        /// </summary>
        internal int DetailClass { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        internal string Comment { get; set; }
    }
#endregion

#region CommandArgument
    /// <summary>
    /// ボディ命令の解析情報
    /// </summary>
    internal struct CommandArgument
    {
        /// <summary>
        /// 引数番号
        /// </summary>
        internal int ArgNumber { get; set; }

        /// <summary>
        /// データ種別
        /// </summary>
        internal string DataKind { get; set; }

        /// <summary>
        /// データ型
        /// </summary>
        internal string DataType { get; set; }

        /// <summary>
        /// データタイプと大小比較をせず、
        /// ただ登場順にデバイス名を記録する。
        /// インデックス修飾などは対象外。
        /// </summary>
        internal ArrayList UseDevices { get; set; }
    }
#endregion
    #endregion

    //======以下、Power Searchアドインコード======
    #region パワー検索
    /// <summary>
    /// 条件によってVariableTypesのIEqualityComparer
    /// </summary>
    public class VariableTypes : IEqualityComparer<Tuple<string, List<Type>, List<TypeInfo>>>
    {
        /// <summary>
        /// VariableTypesの比較処理を行います
        /// </summary>
        /// <param name="s">比較する</param>
        /// <param name="d">比較される</param>
        /// <returns></returns>
        bool IEqualityComparer<Tuple<string, List<Type>, List<TypeInfo>>>.Equals(Tuple<string, List<Type>, List<TypeInfo>> s, Tuple<string, List<Type>, List<TypeInfo>> d)
        {
            // Item1 is compared with the string == operator, which is ordinal and case-sensitive;
            // if either whole tuple is null this line throws.
            if (s.Item1 != d.Item1)
            {
                // Different names end the comparison before the lists are walked.
                return false;
            }
            // The non-short-circuit & evaluates both SequenceEqual calls even when the first is
            // false; both are order-sensitive and compare elements with default equality, e.g.
            // [int, string] and [string, int] are not equal, and a null Item2 or Item3 throws.
            return s.Item2.SequenceEqual<Type>(d.Item2) & s.Item3.SequenceEqual<TypeInfo>(d.Item3);
        }

        /// <summary>
        /// ハッシュコードを取得します
        /// </summary>
        /// <param name="s">ハッシュコードを取得するためのリスト</param>
        /// <returns>ハッシュコード</returns>
        int IEqualityComparer<Tuple<string, List<Type>, List<TypeInfo>>>.GetHashCode(Tuple<string, List<Type>, List<TypeInfo>> s)
        {
            // The hash starts from Item1, so a null name throws here; Item3 is left out, which
            // stays consistent with Equals because tuples that are equal already share Item1 and
            // Item2.
            int h = s.Item1.GetHashCode();
            // Each Type in Item2 is folded in with XOR.
            foreach (var t in s.Item2)
            {
                // XOR ignores order and cancels pairs, so [int, string] and [string, int] hash the
                // same, as do [int, int] and an empty list; Equals still tells them apart, these
                // only collide.
                h ^= t.GetHashCode();
            }
            // Tuples that differ only in Item3 always land in the same bucket and are separated by
            // Equals alone.
            return h;
        }
    }
    #endregion

    /// <summary>
    /// GeneralSearchSupporterで使用するRecord
    /// </summary>
    public class SearchResultRecord : IResultRecord
    {
        /// <summary>
        /// Recordコンストラクタ
        /// </summary>
        public SearchResultRecord()
        {
            // HitArgs has a private setter, so the list is created here and never null on a new
            // record; callers add only the arguments that matched the search, not every argument
            // of the hit line.
            HitArgs = new List<string>();
        }

        /// <summary>
        /// 検索文字列
        /// </summary>
        public string SearchFor { get; set; }

        /// <summary>
        /// 置換文字列
        /// </summary>
        public string ReplaceWith { get; set; }

        /// <summary>
        /// 検索結果を返した段数
        /// </summary>
        public ulong SearchForElementId { get; set; }

        /// <summary>
        /// シンボル位置
        /// </summary>
        public string SymbolPosition { get; set; }

        /// <summary>
        /// 検索対象文字列
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Recordの右クリック・ダブルクリック処理の種類
        /// </summary>
        public int RecordType { get; set; }

        /// <summary>
        /// Record右クリック時に表示する文字列
        /// </summary>
        public string ErrorDescription { get; set; }

        /// <summary>
        /// 当該ヒット行に含まれるヒット引数
        /// 文字列が持っている引数は全部返すのではなく、
        /// 合致した引数だけを返す事
        /// </summary>
        public List<string> HitArgs { get; private set; }

        /// <summary>
        /// 未加工の検索文字列
        /// </summary>
        public string RawSearchFor { get; set; }

        /// <summary>
        /// 未加工の置換文字列
        /// </summary>
        public string RawReplaceWith { get; set; }
    }
}
