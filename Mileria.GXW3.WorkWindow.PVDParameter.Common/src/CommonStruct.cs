using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// アイテムのクラス名情報
    /// </summary>
    public  struct ST_ITEMINFO_CLASS
    {
        /// <summary>
        /// アイテムの種別
        /// </summary>
        public ushort wItemType;
        /// <summary>
        /// クラス名
        /// </summary>
        public string szClassName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wType">アイテムの種別</param>
        /// <param name="szName">クラス名</param>
        public ST_ITEMINFO_CLASS( ushort wType, string szName )
        {
            // Both fields must be assigned because a struct constructor has to initialise every
            // field before returning.
            wItemType = wType;
            szClassName = szName;
        }
    }

    /// <summary>
    /// パーツエディタの情報
    /// </summary>
    public struct ST_PARTSEDITOR_INFO
    {
        /// <summary>
        /// エディタ種別
        /// </summary>
        public uint dwEditorType;
        /// <summary>
        /// DLL名
        /// </summary>
        public string szDllName;
        /// <summary>
        /// クラス名
        /// </summary>
        public string szClassName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dwType">エディタ種別</param>
        /// <param name="szDll">DLL名</param>
        /// <param name="szClass">クラス名</param>
        public ST_PARTSEDITOR_INFO( uint dwType, string szDll, string szClass )
        {
            // Every field is set here; a default-constructed value instead has a zero editor type
            // and null DLL and class names.
            dwEditorType = dwType;
            szDllName = szDll;
            szClassName = szClass;
        }
    }

    /// <summary>
    /// グループ情報
    /// </summary>
    public struct ST_PARAMETER_GROUP
    {
        /// <summary>
        /// グループの識別ID
        /// </summary>
        public ushort wGroupID;

        /// <summary>
        /// パラメータ設定名
        /// </summary>
        public string strCategoryLabel;

        /// <summary>
        /// パラメータ設定名のツリー上のIndex
        /// </summary>
        public int iTreeIndex;

        /// <summary>
        /// 非表示(Parenthetical)
        /// </summary>
        public int iHiddenFlg;

        /// <summary>
        /// ジャンプ行番号(本カテゴリの先頭を示す)
        /// </summary>
        public uint dwJumpRow;

        /// <summary>
        /// カテゴリID
        /// </summary>
        public uint dwCategoryID;

        /// <summary>
        /// ツリー用の画像インデックス
        /// </summary>
        public int iIconImageIndex;

        /// <summary>
        /// カテゴリ宣言名
        /// </summary>
        public string strDeclName;

        /// <summary>
        /// カテゴリアイコンのファイルパス
        /// </summary>
        public string szIconPath;

        /// <summary>
        /// 情報の初期化
        /// </summary>
        public void Clear()
        {
            // Strings are reset to empty rather than null, so after Clear the label, declaration
            // name and icon path can be read without a null check.
            wGroupID = 0;
            iTreeIndex = 0;
            iHiddenFlg = 0;
            strCategoryLabel = "";
            dwJumpRow = 0;
            dwCategoryID = 0;
            iIconImageIndex = 0;
            strDeclName = "";
            szIconPath = "";
        }
    }

    /// <summary>
    /// フィルター情報
    /// </summary>
    public struct ST_FILTERINFO
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        public UInt64 llElementID;
        /// <summary>
        /// フォルダ名
        /// </summary>
        public string szFolderName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="llID">要素ID</param>
        /// <param name="szName">フォルダ名</param>
        public ST_FILTERINFO(UInt64 llID, string szName)
        {
            // Both fields must be set in a struct constructor; a default value has element ID 0
            // and a null folder name.
            llElementID = llID;
            szFolderName = szName;
        }
    }

    /// <summary>
    /// セル情報
    /// </summary>
    public class CELL_FORMAT
    {
        /// <summary>
        /// セルの行数
        /// </summary>
        public int iRowNo;
        /// <summary>
        /// セルの列数
        /// </summary>
        public int iColNo;
        /// <summary>
        /// 入力最大数
        /// </summary>
        public long lInputLength;
        /// <summary>
        /// 手入力フラグ
        /// </summary>
        public bool bStateManualFlag;
        /// <summary>
        /// リンク・ラベルフラグ
        /// </summary>
        public bool bStateLabelFlag;
        /// <summary>
        /// 機能別の入力値
        /// </summary>
        public string szListValue;
        /// <summary>
        /// ブロック準備書込で登場したプロパティ
        /// </summary>
        public string szFunctionKey;
        /// <summary>
        /// インテリセンス情報
        /// </summary>
        public string szHelp;
        /// <summary>
        /// インテリセンス情報(キー情報)
        /// </summary>
        public string szHelpKey;
        /// <summary>
        /// 詳細設定のヘルプキー情報
        /// </summary>
        public string szDetailKey;

        /// <summary>
        /// ボタンを持たないセルであるかを示す（リストボックスやボタン付きセルを選択したとき等にセル保存をしないようにするための識別子）
        /// </summary>
        public ushort ItemType;

        /// <summary>
        /// IPアドレスデータを表示状態を記彙 
        /// </summary>
        public uint IPType;

        /// <summary>
        /// ボタンを持つ場合はtrueになる
        /// </summary>
        public bool bHasButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        public CELL_FORMAT( int iRow, int iCol )
        {
            // Only the cell position is set; the other fields keep their defaults (zero, false,
            // null) until the caller fills them, so ItemType 0 means no typed button until
            // assigned.
            this.iRowNo = iRow;
            this.iColNo = iCol;
        }

        /// <summary>
        /// 指定した条件を制づ栗セルであるかを返す
        /// </summary>
        /// <returns>指定した条件を制づ栗セルである場合true。</returns>
        public bool IsSpecifiedTypeWithButton()
        {
            // True only when the cell has a button and ItemType is non-zero; a button cell with
            // ItemType 0, or a typed cell without a button, returns false.
            bool bOut = false;
            // For example, bHasButton true with ItemType 3 gives true, and bHasButton true with
            // ItemType 0 gives false.
            if ( ( bHasButton ) && ( ItemType != 0 ) )
            {
                bOut = true;
            }
            return bOut;
        }
    }
}
