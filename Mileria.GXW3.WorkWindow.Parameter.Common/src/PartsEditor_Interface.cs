/*
 * Defines the event argument types that parameter editors and their hosts exchange, and the
 * enumerations that say what kind of jump, item change or apply result an event carries. It also
 * holds a helper that folds one batch of edit records into another. ParamEventArgs is a general
 * carrier of numbers, a flag, a string, an object, intermediate parameters and a Cancel flag.
 * ItemChangeEventArgs adds a change kind and a private copy of a byte buffer. MergeEdittingList
 * chains edits to the same cell, so a value changed twice is recorded as one change from the first
 * old value to the last new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Controller.Checker.Managed;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    ///     イベントの引数を定義する。
    /// </summary>
    public class ContextMenuEventArgs : EventArgs
    {
        /// <summary>
        /// Starts at (0,0); Point is a struct, so the property hands out a copy, and a new position
        /// has to be set by assigning a whole Point.
        /// </summary>
        private Point m_Point;

        /// <summary>
        ///     ポイントプロパティ（X, Y）
        /// </summary>
        public Point Point
        {
            get
            {
                return this.m_Point;
            }
            set
            {
                this.m_Point = value;
            }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public ContextMenuEventArgs()
        {
            this.m_Point = new Point(0, 0);
        }
    }

    /// <summary>
    ///     イベントの引数を定義する。
    /// </summary>
    public class ParamEventArgs : EventArgs
    {
        /// <summary>
        /// These fields keep their type defaults, which are 0, false, null and JumpTypes.Nothing
        /// (value 0), until a caller sets them; the constructor sets only Cancel.
        /// </summary>
        private uint m_dwParam1;
        private uint m_dwParam2;
        private uint m_dwParam3;
        private uint m_dwParam4;
        private bool m_bParam1;
        private int m_iParam1;
        private IGCParam_IntermediateParam m_IntParam;
        private JumpTypes m_JumpType;
        private string m_szString;
        private object m_Object;
        private uint m_dwNodeID;

        /// <summary>
        ///     Param1プロパティ
        /// </summary>
        public uint dwParam1
        {
            get
            {
                return this.m_dwParam1;
            }
            set
            {
                this.m_dwParam1 = value;
            }
        }

        /// <summary>
        ///     Param2プロパティ
        /// </summary>
        public uint dwParam2
        {
            get
            {
                return this.m_dwParam2;
            }
            set
            {
                this.m_dwParam2 = value;
            }
        }

        /// <summary>
        ///     Param3プロパティ
        /// </summary>
        public uint dwParam3
        {
            get
            {
                return this.m_dwParam3;
            }
            set
            {
                this.m_dwParam3 = value;
            }
        }

        /// <summary>
        ///     Param4プロパティ
        /// </summary>
        public uint dwParam4
        {
            get
            {
                return this.m_dwParam4;
            }
            set
            {
                this.m_dwParam4 = value;
            }
        }

        /// <summary>
        ///     bParam1プロパティ
        /// </summary>
        public bool bParam1
        {
            get
            {
                return this.m_bParam1;
            }
            set
            {
                this.m_bParam1 = value;
            }
        }

        /// <summary>
        ///     iParam1プロパティ
        /// </summary>
        public int iParam1
        {
            get
            {
                return this.m_iParam1;
            }
            set
            {
                this.m_iParam1 = value;
            }
        }
        public int iParam2 { get; set; }

        public IGCParam_IntermediateParam IntParam
        {
            get
            {
                return this.m_IntParam;
            }
            set
            {
                this.m_IntParam = value;
            }
        }
        public IGCParam_IntermediateParam IntParamBefore { get; set; }
        /// <summary>
        ///     JumpTypeプロパティ
        /// </summary>
        public JumpTypes JumpType
        {
            get
            {
                return this.m_JumpType;
            }
            set
            {
                this.m_JumpType = value;
            }
        }


        /// <summary>
        ///     Stringプロパティ
        /// </summary>
        public string String
        {
            get
            {
                return this.m_szString;
            }
            set
            {
                this.m_szString = value;
            }
        }
        /// <summary>
        ///     Objectプロパティ
        /// </summary>
        public Object Object
        {
            get
            {
                return this.m_Object;
            }
            set
            {
                this.m_Object = value;
            }
        }

        /// <summary>
        ///     NodeIDプロパティ
        /// </summary>
        public uint NodeID
        {
            get
            {
                return this.m_dwNodeID;
            }
            set
            {
                this.m_dwNodeID = value;
            }
        }

        /// <summary>
        /// 操作中止
        /// </summary>
        public bool Cancel { get; set; }
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public ParamEventArgs()
        {
            // Cancel starts false, and this class never reads it, so any effect of setting it lies
            // with the code that raised the event.
            this.Cancel = false;
        }

        /// <summary>
        /// 選択処理の種類を表す列挙型
        /// </summary>
        public enum JumpTypes : int
        {
            /// <summary>
            /// 種別未指定
            /// </summary>
            Nothing = 0,
            /// <summary>
            /// エラー
            /// </summary>
            Error,
            /// <summary>
            /// ワーニング
            /// </summary>
            Warning,
            /// <summary>
            /// 検索
            /// </summary>
            Search,
            /// <summary>
            /// 参照
            /// </summary>
            Reference,
            // 267's simple parameter editor's kinds:
            ClickFromAbroad,
            /// <summary>
            /// Values run on from Nothing = 0 in declaration order (Reference 4, ClickFromAbroad 5,
            /// InitializeFromError 6, JumpCheck 7), so inserting a member earlier changes the
            /// number of every member after it.
            /// </summary>
            InitializeFromError,
            // 269's event history filter editor's kind: a jump that checks the values again.
            JumpCheck,
        }
    }

    /// <summary>
    ///     Cooperate用オペレーション情報引数を定義する。
    /// </summary>
    public class CooperateOperationArgs : EventArgs
    {
        /// <summary>
        /// The constructor creates a new OperationData, so PartsEditorOperation is not null unless
        /// a caller sets it so; LinkNodeID starts at 0.
        /// </summary>
        private OperationData m_PartsEditorOperation;
        private uint m_LinkNodeID;

        /// <summary>
        ///     Operation情報プロパティ
        /// </summary>
        public OperationData PartsEditorOperation
        {
            get
            {
                return this.m_PartsEditorOperation;
            }
            set
            {
                this.m_PartsEditorOperation = value;
            }
        }

        public uint LinkNodeID
        {
            get
            {
                return this.m_LinkNodeID;
            }
            set
            {
                this.m_LinkNodeID = value;
            }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public CooperateOperationArgs()
        {
            this.m_PartsEditorOperation = new OperationData();
        }
    }

    public class ItemChangeEventArgs : EventArgs
    {

        /// <summary>
        /// ParameterFormイベント呼び出し区分
        /// </summary>
        public enum ItemChangeTypes : int
        {
            /// <summary>
            /// 変更なし（写経変数作成時の初期値で使用）
            /// </summary>
            NoChange = 0,
            /// <summary>
            /// ネットワーク構成設定
            /// </summary>
            CCLinkMode,
            /// <summary>
            /// 変動値保管エリア精査
            /// </summary>
            CCLinkModeProgram,
            /// <summary>
            /// 回線上のデータ破損検知
            /// </summary>
            CCLinkCircuitTestLeave,
            /// <summary>
            /// CC-Linkリモート入出力信号・リモートレジスタ
            /// </summary>
            CCLinkRemoteVer2Leave,
            /// <summary>
            /// CC-Link拡張パラメータ精査
            /// </summary>
            CCLnk_CCLinkSetting,
            /// <summary>
            /// CC-Link拡張パラメータステーション情報
            /// </summary>
            CCLnk_StationKind,
            /// <summary>
            /// シュミレーション自動・手動設定
            /// </summary>
            CCIEF_Basic_NetBSetting,
            // 267's simple parameter editor's kinds:
            ClearHighCapacity,
            /// <summary>
            /// Numbering continues from CCIEF_Basic_NetBSetting at 7, so ClearHighCapacity is 8,
            /// ClearHighCapacity2 is 9 and ClearHighCapacity3 is 10; every member here has its own
            /// value.
            /// </summary>
            ClearHighCapacity2,
            ClearHighCapacity3,
            HighCapacityItemInfo,
            CautionTooltip,
            InitializePartsEditor,
            SyncUnitInfo,
            /// <summary>
            /// ChangeIpAddress is 15; the trailing comma after it is allowed in C# and adds no
            /// member.
            /// </summary>
            ChangeIpAddress,

        }
        /// <summary>
        /// The zero value is the default, so a new event reports NoChange until ItemChangeType is
        /// set.
        /// </summary>
        private ItemChangeTypes m_dwItemChangeType;
        public ItemChangeTypes ItemChangeType
        {
            get
            {
                return this.m_dwItemChangeType;
            }
            set
            {
                this.m_dwItemChangeType = value;
            }
        }


        /// <summary>
        /// The buffer and its length live only inside this object; SetBinaryData and GetBinaryData
        /// copy data in and out.
        /// </summary>
        private Byte[] m_ucbinary;
        private UInt32 m_dwBinarySize;
        public ItemChangeEventArgs()
        {
            this.m_ucbinary = null;
        }

        public void SetBinaryData(ref Byte[] ucbinary, UInt32 dwBinarySize)
        {
            // A null source leaves any earlier buffer and size as they were.
            if (ucbinary == null)
            {
                return;
            }

            // Exactly dwBinarySize bytes are copied into a new array, so later changes to the
            // caller's array do not reach this event. A size larger than the source throws
            // IndexOutOfRangeException partway, after the new array and size are already stored.
            // Size 0 stores an empty array, not null.
            this.m_ucbinary = new Byte[dwBinarySize];
            this.m_dwBinarySize = dwBinarySize;

            for (UInt32 i = 0; i < dwBinarySize; i++)
            {
                this.m_ucbinary[i] = ucbinary[i];
            }
        }

        /// <summary>
        /// Each call hands out a fresh copy, so the receiver can change it without touching the
        /// stored bytes.
        /// </summary>
        public void GetBinaryData(ref Byte[] ucbinary, ref UInt32 dwBinarySize)
        {
            if (this.m_ucbinary == null)
            {
                // With nothing stored the array comes back null, and dwBinarySize keeps whatever
                // value the caller passed in.
                ucbinary = null;
                return;
            }
            ucbinary = new Byte[this.m_dwBinarySize];
            dwBinarySize = this.m_dwBinarySize;

            for (UInt32 i = 0; i < this.m_dwBinarySize; i++)
            {
                ucbinary[i] = this.m_ucbinary[i];
            }
        }

    }




    /// <summary>
    /// 編集の履歴を管理する
    /// </summary>
    public class EdittingDataUtility
    {
        /// <summary>
        /// 編集データマージ処理
        /// </summary>
        /// <param name="EditDataList">マージ先編集データ</param>
        /// <param name="MergeEditDataList">マージ元編集データ</param>
        public static void MergeEdittingList(ref List<EdittingData> EditDataList, List<EdittingData> MergeEditDataList)
        {
            // 3つ以上のデータが変更された場合の動作
            // 1→2 2→3 に変更された場合、
            // 前の文字列(BeforeString)と、新規変更文字列（AfterString）が同一
            // の場合は削除して、ひとつのデータにマージする。

            List<EdittingData> WorkEditDataList = new List<EdittingData>(EditDataList);
            // The entries are saved in WorkEditDataList before clearing, because the result is
            // rebuilt in the same list object the caller passed.
            EditDataList.Clear();

            // 変更データ準備
            foreach (EdittingData editdata in WorkEditDataList)
            {
                // 作業用のリストから、変更データを探索
                for (int i = 0; i < MergeEditDataList.Count; i++)
                {
                    // Entries match by row and column, and are then chained only when the later
                    // edit starts from this entry's new text: an entry for row 1, col 1 going
                    // "1"→"2" and a merge entry for that cell going "2"→"3" become one entry
                    // "1"→"3".
                    if (MergeEditDataList[i].Row == editdata.Row &&
                        MergeEditDataList[i].Col == editdata.Col)
                    {
                        if (MergeEditDataList[i].BeforeString == editdata.AfterString)
                        {
                            // The EdittingData object is changed in place, so a caller that holds
                            // it sees the update. The matched entry is also removed from
                            // MergeEditDataList itself, which the caller sees afterwards.
                            editdata.AfterString = MergeEditDataList[i].AfterString;
                            MergeEditDataList.RemoveAt(i);
                            // Each existing entry takes only the first matching merge entry;
                            // another edit of the same cell stays in the merge list.
                            break;
                        }
                    }
                }

                EditDataList.Add(editdata);
            }
            // Merge entries that chained to nothing are appended after all existing entries in
            // their own order, so an edit to the same cell that starts from different text stays a
            // separate record.
            foreach (EdittingData editdata in MergeEditDataList)
            {
                EditDataList.Add(editdata);
            }
        }
    }

    /// <summary>
    /// 反映完了イベントの引数を定義する。
    /// </summary>
    public class ApplyEventArgs : EventArgs
    {
        /// <summary>
        /// 反映結果
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,
            /// <summary>
            /// 中止
            /// </summary>
            Cancel,
            /// <summary>
            /// 「はい」ボタン押下時
            /// </summary>
            Yes,
            /// <summary>
            /// 「いいえ」ボタン押下時
            /// </summary>
            No,
            /// <summary>
            /// 想定外のエラーが発生
            /// </summary>
            Unexpected,
            /// <summary>
            /// The network editor's (259, another version) name for refusing, read where Cancel is
            /// </summary>
            NotAllowed = Cancel
        }
        /// <summary>
        /// Starts as Success, the zero value, until a result is set. NotAllowed has the same value
        /// as Cancel, 1, so checking either name gives the same answer and a switch cannot list
        /// both.
        /// </summary>
        private ApplyEventArgs.Results m_result;

        /// <summary>
        ///     Resultプロパティ（ApplyEventArgs.Results）
        /// </summary>
        public ApplyEventArgs.Results Result
        {
            get
            {
                return this.m_result;
            }
            set
            {
                this.m_result = value;
            }
        }

    }
}
