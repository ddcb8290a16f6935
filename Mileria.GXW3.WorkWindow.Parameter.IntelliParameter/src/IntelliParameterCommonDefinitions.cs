/*
 * Shared type definitions for the intelligent parameter editor: delegate signatures for callbacks
 * that refresh views, cell styles, the tree and the undo/redo list or fetch value limits; enums
 * for editor use, input formats, access rights and CPU series; and plain mutable structs for grid,
 * selection, auto-refresh block and user tool data. Nothing here holds state or logic, and because
 * the structs are value types, assigning one copies its fields while list and dictionary fields
 * still refer to the same objects.
 */
using System;
using System.Collections.Generic;

// プロパティサービスをインポート

using System.Windows.Forms;
using C1.Win.C1FlexGrid;


using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public delegate void UpdateParameterView();
    public delegate void UpdateCellStyle(IntelliParameterItemData itemData, int row, int col, int channel, string value);
    public delegate void UpdateTreeView();
    public delegate void UpdateUndoRedoList();
    public delegate void SetDefaultValueForAll();
    /// <summary>
    /// Returns a bool and passes the limits back through the two ref Int64 arguments, so the caller
    /// must assign both before the call and read them afterwards.
    /// </summary>
    public delegate bool CallBackGetRangeData(int iChannelAxis, ST_RANGE range, ref Int64 iMaxValue, ref Int64 iMinValue);

    // インテリジェント設定部品の用途
    public enum IntelliEditor_Type : uint
    {
        /// <summary>
        /// Values run from 0 to 3, matching Part_Type, where Type_PositionData, Type_BlockData and
        /// Type_AutoRefresh are also 1, 2 and 3; Type_SpecialParam is 4 and has no Part_Type
        /// counterpart.
        /// </summary>
        Type_Common,
        Type_PositionData,
        Type_BlockData,
        Type_AutoRefresh,
        // ユーザツール用
        Type_SpecialParam
    }

    public enum ConditionType
    {
        String = 0,
        ComboBox,
        Range
    }

    // 入力エディターのフォーマット（種類）
    public enum InputFormat
    {
        Format_Edit = 0,
        Format_ComboBox,
        Format_NA,
        Format_Tool,
    }

    public enum SpecialCheckPatternKind
    {
        Normal = 0,
        InterruptDeviceCheck
    }

    public enum PcSeries_Id
    {
        /// <summary>
        /// Values are not sequential: the three named series use 10 to 12 and
        /// ID_PC_SERIES_EXCEPT_FOR_R_CPU is 1, so a default value of 0 matches no member.
        /// </summary>
        ID_PC_SERIES_R_CPU = 10,
        ID_PC_SERIES_FXV_CPU = 11,
        ID_PC_SERIES_LH_CPU = 12,
        ID_PC_SERIES_EXCEPT_FOR_R_CPU = 1,
    }

    // アクセス権
    public enum AccessAuthority : int
    {
        /// <summary>
        /// With Write at 1 and Read at 2, Access_ReadWrite at 3 equals Access_Write | Access_Read
        /// numerically, and Access_NA at 0 is what an unset field holds.
        /// </summary>
        Access_NA = 0,
        Access_Write = 1,
        Access_Read = 2,
        // 読み書き可能
        Access_ReadWrite = 3,
        Access_UL =4,
    }

    public enum AutoRefreshDirection
    {
        SendTo_Cpu = 0,
        SendTo_Unit,
    }

    // パラメータの種別
    public enum Parameter_Type : uint
    {
        // ユニットパラメータ
        UnitParameter,
        // エンハンスパラメータ
        EnhanceParameter,
    }

    // パート種別
    public enum Part_Type : uint
    {
        // 不明
        Type_Noknown,
        // 位置決めデータ
        Type_PositionData,
        // ブロックデータ
        Type_BlockData,
        // 自動更新
        Type_AutoRefresh,
    }

    /// <summary>
    /// Internal, so visible only inside this assembly; in a default instance stGridSizeList is null
    /// and must be created before sizes are added.
    /// </summary>
    internal struct ST_GRID_SIZE
    {
        /// <summary>
        /// 対象パートラベル
        /// </summary>
        public string strPartLabel;

        /// <summary>
        /// グリッドのサイズ
        /// </summary>
        public List<int> stGridSizeList;
    }

    /// <summary>
    /// グループとラベルの情報
    /// </summary>
    public struct ST_GROUP_LABELNAME
    {
        /// <summary>
        /// グループラベル
        /// </summary>
        public string strGroupLabel;

        /// <summary>
        /// ラベル名
        /// </summary>
        public string strGroupName;      
        
        /// <summary>
        /// プロファイル化されたパートラベル
        /// </summary>
        public string strProfiledPartLabel;
    }

    /// <summary>
    /// 現在選択しているセルの行,列位置格納用
    /// </summary>
    public struct ST_SELECTED_CELL_INFO
    {
        /// <summary>
        /// Start and end corners of the selection; ST_CELL_RANGE holds the same four values with
        /// the rows grouped before the columns.
        /// </summary>
        public int rowSt;
        public int colSt;
        public int rowEd;
        public int colEd;
    }

    // データ書き込み、自動更新ブロック情報
    public struct ST_AUTOREF_PARAM_BLOCK_INFO
    {
        // パラメータグループ
        public int ParamGroup;
        // デバイス名
        public string DeviceName;
        // パートラベル
        public string PartLabel;
        // ラベル名
        public string LabelName;
        // データ配列index(x)
        public int DataIndexArrayX;
        // データ配列index(y)
        public int DataIndexArrayY;
    }

    /// <summary>
    /// グリッド上の選択範囲
    /// </summary>
    public struct ST_CELL_RANGE
    {
        public int iStRow;
        public int iEdRow;
        public int iStCol;
        public int iEdCol;
    }

    // ユーザツールの属性情報
    public struct ST_SPECIALTOOL
    {
        // 識別番号
        public int iToolNo;
        // リスト表示用
        public string strListName;
        // dll名
        public string strDllName;
        // コメント
        public string strComment;
        // 実行種別
        public string strRunType;

        // 対象パート
        public List<string> strGroupLabelList;
        public List<string> strRunTarget;

        // 入力データ
        public Dictionary<string, List<string>> szInputDataDic;
        // 出力データ
        public Dictionary<string, List<string>> szOutputDataDic;
        // BitMapファイル名
        public string strBitmapName;
        // DLLのある場所
        public string strDllPath;
    }
}
