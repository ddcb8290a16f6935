/*
 * Plain data records with public fields and no behaviour, filled and read directly by callers. The
 * structure record holds a list of element records, and the label record holds a list of device
 * records. Each of those two also keeps a separate count field that nothing here ties to its
 * list's length. The label record repeats the project, CPU and label-list id field names of the
 * records that describe those items.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;
    using System.Collections.Generic;

    public class St_Msf_ServiceMgr_Opt_SystemLabel_Wrap
    {
        public uint        dwKind;
        /// <summary>
        /// strLabelName has no initialiser, so it is null until assigned. The same is true of the
        /// string fields in the project, CPU, structure-list, label-list and device records, while
        /// the element and label records start their strings as string.Empty.
        /// </summary>
        public string      strLabelName;
        public uint        dwChangeFlag;
        /// <summary>
        /// Both limits are signed ints with no check here, so zero, negative or oversized values
        /// pass through unchanged to whatever reads them.
        /// </summary>
        public int         lMaxPathDataCount;
        public int         lMaxRelayStationCount;
    }

    public class St_Msf_SystemLbl_Sp_Ver_Wrap
    {
        /// <summary>
        /// The two parts are unsigned and held apart with no combined value, so any comparison of
        /// versions must read both fields.
        /// </summary>
        public uint          dwMajorVer;            /* メジャーバージョン      */
        public uint          dwMinorVer;            /* マイナーバージョン      */
    }

    /*--------------------------------------------*/
    /* プロジェクト情報(Opt_SystemLabel_V2)       */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_Pr_Info_Wrap
    {
        /// <summary>
        /// A plain int id with no uniqueness check; the matching lProjectID field on the label
        /// record is the only link shown between the two.
        /// </summary>
        public int            lProjectID;                     /* プロジェクトID   */
        public string         strProjectName;                 /* プロジェクト名   */
        public int            lAppType;                       /* アプリタイプ     */
    }

    /*--------------------------------------------*/
    /* CPUモジュール情報(Opt_SystemLabel_V2)      */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_Cp_Info_Wrap
    {
        public int           lCpuID;                /* CPUモジュールID        */
        public string        strCpuName;            /* CPUモジュール名        */
    }

    /*--------------------------------------------*/
    /* 構造体グローバルラベル情報(Opt_SystemLabel_V2)      */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_St_Info_V2_Wrap
    {
        public int                                 lSystemStructID; /* 構造体ラベルリストID     */
        public string                              strSystemStructName; /* 構造体ラベルリスト名     */
        /// <summary>
        /// Stored apart from stSystemStructElem, so adding to or clearing the list leaves this
        /// count unchanged; a writer must set both.
        /// </summary>
        public int                                 lSystemStructElemCount; /* 構造体ラベル数            */
        /// <summary>
        /// Starts as an empty list rather than null, so elements can be added to a new record
        /// directly.
        /// </summary>
        public List<St_Msf_SystemLbl_St_Elem_V2_Wrap> stSystemStructElem = new List<St_Msf_SystemLbl_St_Elem_V2_Wrap>();  /*【可変配列】構造体ラベル配列 */
    }

    /*--------------------------------------------*/
    /* 構造体グローバルラベル要素(Opt_SystemLabel_V2)      */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_St_Elem_V2_Wrap
    {
        public int            lDataType;             /* データ型                 */
        public ushort         wDataSize;             /* データサイズ             */
        public int            lPosition;             /* 位置                     */
        /// <summary>
        /// wDims sits beside three lower/upper bound pairs, so at most three dimensions can be
        /// described; unused pairs keep their default of 0.
        /// </summary>
        public ushort         wDims;                 /* 次数                     */
        public int            lLbound1;              /* 1次元配列の下限値        */
        public int            lUbound1;              /* 1次元配列の上限値        */
        public int            lLbound2;              /* 2次元配列の下限値        */
        public int            lUbound2;              /* 2次元配列の上限値        */
        public int            lLbound3;              /* 3次元配列の下限値        */
        public int            lUbound3;              /* 3次元配列の上限値        */
        /// <summary>
        /// Starts as string.Empty, so code reading a never-set name sees an empty string rather
        /// than null.
        /// </summary>
        public string         strSystemStructElemName = string.Empty; /* 構造体グローバルラベル要素名称     */
        public string         strConst = string.Empty;                /* 定数                               */
        /// <summary>
        /// Comments are held as a list with no separate count, and the list starts empty.
        /// </summary>
        public List<string>   strComment = new List<string>();  /* 【可変配列】コメント       */
    }

    /*--------------------------------------------*/
    /* 汎用グローバルラベルリスト情報(Opt_SystemLabel_V2)  */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_LL_Info_V2_Wrap
    {
        /// <summary>
        /// The label record repeats this id in its own lSystemLabelListID field, the only link
        /// shown between a list and its labels.
        /// </summary>
        public int            lSystemLabelListID;    /* 汎用グローバル情報リストID */
        public string         strSystemLabelListName;/* 汎用グローバル情報リスト名 */
        public int            lSystemLabelListType;  /* 汎用ラベルリストタイプ     */
    }

    /*--------------------------------------------*/
    /* 汎用グローバルラベル情報(Opt_SystemLabel_V2)        */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_SL_Info_V2_Wrap
    {
        public int           lSystemLabelListID;    /* [Out]汎用グローバル情報リストID */
        public int           lSystemLabelID;        /* 汎用グローバル情報ラベルID      */
        public int           lDataType;             /* データ型                        */
        public ushort        wDataSize;             /* データサイズ                    */
        /// <summary>
        /// The dimension count and bound pairs use the same layout as the structure element record,
        /// with room for three dimensions.
        /// </summary>
        public ushort        wDims;                 /* 次数                            */
        public int           lLbound1;              /* 1次元配列の下限値               */
        public int           lUbound1;              /* 1次元配列の上限値               */
        public int           lLbound2;              /* 2次元配列の下限値               */
        public int           lUbound2;              /* 2次元配列の上限値               */
        public int           lLbound3;              /* 3次元配列の下限値               */
        public int           lUbound3;              /* 3次元配列の上限値               */
        public int           lCpuID;                /* CPUモジュールID                 */
        public int           lProjectID;            /* プロジェクトID                  */
        /// <summary>
        /// Stored apart from pstDevice, so adding devices does not update it; writers set both.
        /// </summary>
        public int           lDeviceCount;          /* デバイス情報数                  */
        public ushort        wLabelType;            /* [Out]ラベルタイプ               */
        public ushort        wSyncFlag;             /* [Out]エラー伝播フラグ           */
        public ushort        wSyncState;            /* [Out]エラー伝播状況             */
        public string        strSystemLabelName = string.Empty;   /* 汎用グローバル情報ラベル名      */
        public string        strLabelName = string.Empty;         /* [Out]ラベル名                   */
        public string        strProgramName = string.Empty;       /* [Out]プログラム名               */
        public string        strConst = string.Empty;             /* 配列初期値,定数                 */
        /// <summary>
        /// Starts empty, not null, and each entry is a device record with its own index list.
        /// </summary>
        public List<St_Msf_SystemLbl_Sl_Device_V2_Wrap> pstDevice = new List<St_Msf_SystemLbl_Sl_Device_V2_Wrap>();    /* 【可変配列】デバイス情報        */
        public List<string>  strCommentArray = new List<string>(); /* 【可変配列】コメント            */
        public string        strRemark = string.Empty;             /* 備考                            */
    }

    /*--------------------------------------------*/
    /* デバイス情報(Opt_SystemLabel_V2)           */
    /*--------------------------------------------*/
    public class St_Msf_SystemLbl_Sl_Device_V2_Wrap
    {
        public string         strDevice;             /* デバイス番号             */
        public string         strLabelName;          /* ラベル名                 */
        public int            lDeviceType;           /* デバイスタイプ           */
        public int            lPosition;             /* デバイス位置             */
        public int            lStructID;             /* 構造体ID                 */
        public int            lStructPos;            /* 構造体位置               */
        public int            lParentPos;            /* 親デバイス位置           */
        public int            lLevel;                /* デバイスレベル           */
        /// <summary>
        /// Starts as an empty list, so an index can be appended without a null check.
        /// </summary>
        public List<int>      lIndex = new List<int>();               /* デバイスインデックス   */
    }

    /*--------------------------------------------*/
    /*  接続パス始終端オブジェクト情報      */
    /*--------------------------------------------*/
    public class St_Msf_ConnectPath_Target_Wrap
    {
        public UInt32 StartObjectID;          /* [Out]接続パスが始端となるオブジェクトID */
        public UInt32 EndObjectID;            /* [Out]接続パスが終端となるオブジェクトID */
    };


    /*--------------------------------------------*/
    /* グラフィック・オブジェクトユニークID    */
    /*--------------------------------------------*/
    public class st_ObjectID
    {
        /// <summary>
        /// One 64-bit main id plus ten 32-bit sub ids, all zero by default. The class overrides
        /// neither Equals nor GetHashCode, so two instances with the same values are unequal under
        /// Equals and count as different dictionary keys.
        /// </summary>
        public UInt64  ullMainID;      /* メインID                 */
        public UInt32  ulSubID0;       /* サブID0                  */
        public UInt32  ulSubID1;       /* サブID1                  */
        public UInt32  ulSubID2;       /* サブID2                  */
        public UInt32  ulSubID3;       /* サブID3                  */
        public UInt32  ulSubID4;       /* サブID4                  */
        public UInt32  ulSubID5;       /* サブID5                  */
        public UInt32  ulSubID6;       /* サブID6                  */
        public UInt32  ulSubID7;       /* サブID7                  */
        public UInt32  ulSubID8;       /* サブID8                  */
        public UInt32  ulSubID9;       /* サブID9                  */
    }
}
