// Missing from this assembly's files: the parameter window's own item/editor/group structs, in
// the form the PVD parameter layer (286) carries them.
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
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
        /// 登録インデックス(-1: 未登録)
        /// </summary>
        public int iRegistIndex;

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
            iRegistIndex = -1;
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
        /// カテゴリの識別ID
        /// </summary>
        public ushort wCategoryID;

        /// <summary>
        /// グループのインデックス
        /// </summary>
        public uint dwGroupIndex;

        /// <summary>
        /// エディタ種別
        /// </summary>
        public uint dwEditorType;

        /// <summary>
        /// Whether the group's first item is shown (intelligent parameter window)
        /// </summary>
        public bool bDisplayFlag;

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
            wCategoryID = 0;
            dwGroupIndex = 0;
            dwEditorType = 0;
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
}
