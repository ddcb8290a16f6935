using System;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 印刷データ詳細情報
    /// </summary>
    public class stPrintDataDetailInfo
    {
        //*************************************************************************
        //* データ
        //*************************************************************************
        /// <summary>
        /// 情報フラグ
        /// </summary>
        public UInt32 ulEnableFlags;

        /// <summary>
        /// 作成主体情報
        /// </summary>
        public UInt32 ulGenerationMode;

        /// <summary>
        /// データタイプ情報
        /// </summary>
        public UInt32 ulDataType;

        /// <summary>
        /// 要素Id
        /// </summary>
        public UInt64 ElementId;

        /// <summary>
        /// サブデータId
        /// </summary>
        public UInt64 ullSubDataId;


        //*************************************************************************
        //* 定数
        //*************************************************************************
        /// <summary>
        /// 有効フラグ(作成主体)
        /// </summary>
        public const UInt32 EnableFlags_GenerationMode = 1 << 0;

        /// <summary>
        /// 有効フラグ(データタイプ)
        /// </summary>
        public const UInt32 EnableFlags_DataType = 1 << 1;

        /// <summary>
        /// 有効フラグ(要素Id)
        /// </summary>
        public const UInt32 EnableFlags_ElementId = 1 << 2;

        /// <summary>
        /// 有効フラグ(サブデータId)
        /// </summary>
        public const UInt32 EnableFlags_SubDataId = 1 << 3;


        /// <summary>
        /// 作成主体無し
        /// </summary>
        public const UInt32 GenerationMode_None = 0;

        /// <summary>
        /// ワークウィンドウ(非ドッキング可能ビュー)
        /// </summary>
        public const UInt32 GenerationMode_WorkWindow = 1;

        /// <summary>
        /// ドッキングウィンドウ(ドッキング可能ビュー)
        /// </summary>
        public const UInt32 GenerationMode_DockingWindow = 2;

        /// <summary>
        /// サービス
        /// </summary>
        public const UInt32 GenerationMode_Service = 3;

        /// <summary>
        /// ダイアログ
        /// </summary>
        public const UInt32 GenerationMode_Dialog = 4;

        /// <summary>
        /// 印刷書類作成再表示モード
        /// </summary>
        public const UInt32 GenerationMode_PrintDocumentCreator = 5;

        /// <summary>
        /// ワークウィンドウで、Createしないもの
        /// </summary>
        public const UInt32 GenerationMode_WorkWindowNoCreate = 6;



        /// <summary>
        /// データタイプ無し
        /// </summary>
        public const UInt32 DataType_None = 0;

        /// <summary>
        /// ST
        /// </summary>
        public const UInt32 DataType_ST = 1;

        /// <summary>
        /// ラダー
        /// </summary>
        public const UInt32 DataType_Ladder = 2;

        /// <summary>
        /// システムパラメータ
        /// </summary>
        public const UInt32 DataType_SystemParameter = 3;

        /// <summary>
        /// CPU管理
        /// </summary>
        public const UInt32 DataType_ManageCPU = 4;

        /// <summary>
        /// ユニット登録内容
        /// </summary>
        public const UInt32 DataType_UnitInfo = 5;

        /// <summary>
        /// プロジェクト
        /// </summary>
        public const UInt32 DataType_Project = 6;

        /// <summary>
        /// プロダクト
        /// </summary>
        public const UInt32 DataType_ProductInfoList = 7;

        /// <summary>
        /// FBD
        /// </summary>
        public const UInt32 DataType_Fbd = 8;

        /// <summary>
        /// コメント
        /// </summary>
        public const UInt32 DataType_DevComment = 9;

        /// <summary>
        /// デバイス初期値
        /// </summary>
        public const UInt32 DataType_DevInitial = 10;

        /// <summary>
        /// デバイスメモリ
        /// </summary>
        public const UInt32 DataType_DevMemory = 11;

        /// <summary>
        /// デバイス使用リスト
        /// </summary>
        public const UInt32 DataType_DevUsingList = 12;

        /// <summary>
        /// クロスリファレンス１
        /// </summary>
        public const UInt32 DataType_CrossRef1 = 13;

        /// <summary>
        /// クロスリファレンス２
        /// </summary>
        public const UInt32 DataType_CrossRef2 = 14;

        /// <summary>
        /// 比較表
        /// </summary>
        public const UInt32 DataType_Comparison = 15;

        /// <summary>
        /// ステートメントノート
        /// </summary>
        public const UInt32 DataType_StatementNote = 16;

        /// <summary>
        /// SFC
        /// </summary>
        public const UInt32 DataType_Sfc = 17;

        /// <summary>
        /// SFCブロックリスト
        /// </summary>
        public const UInt32 DataType_SfcBlockList = 18;

        /// <summary>
        /// SFCプロパティ
        /// </summary>
        public const UInt32 DataType_SfcProperty = 19;

        /// <summary>
        /// 汎用表形式データ
        /// </summary>
        public const UInt32 DataType_Common = 20;

        /// <summary>
        /// データフロー
        /// </summary>
        public const UInt32 DataType_DataFlow = 25;



        //*************************************************************************
        /// <summary>
        /// 初期化します
        /// </summary>
        //*************************************************************************
        public stPrintDataDetailInfo()
        {
            // All enable bits start cleared, so no field counts as set until its EnableFlags_ bit
            // is ORed in; e.g. flags 0x6 (DataType | ElementId) marks ulDataType and ElementId as
            // meaningful and the other two as unset.
            ulEnableFlags = 0;
            // GenerationMode_None and DataType_None are both 0, so a default instance reads as "no
            // creator, no data type" even if the flags are later set by mistake.
            ulGenerationMode = GenerationMode_None;
            // Data type codes are not contiguous: 1 to 20 are used, then DataType_DataFlow jumps
            // to 25, so a range check of 1..20 would reject data-flow entries.
            ulDataType = DataType_None;
            // ElementId and ullSubDataId are 64-bit; zero is the unset value here and is only
            // distinguishable from a real id of 0 through the enable flags.
            ElementId = 0;
            ullSubDataId = 0;
        }
    }
}
