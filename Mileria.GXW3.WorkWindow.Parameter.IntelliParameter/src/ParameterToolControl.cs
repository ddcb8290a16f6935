/*
 * Shows the special tools configured for a parameter group as an icon list. When one is opened by
 * double-click or Enter, it loads the tool's module through ToolAccess, builds the tool's input
 * from the grid selection and stored parameter data, and writes the returned values back into
 * parameter items or stored special tool data. Initialize must run first: it builds the ListView
 * and replaces the constructor's placeholder data objects and callback. SetActiveGroupInfo
 * supplies the group ID used for the click lookup and for the MCode editor part-name rule. Every
 * data key is read as "Category.PartType.Label" and split on its first two dots. After a
 * write-back the grid is redrawn with the same cell reselected, and the tree callback runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.HardwareInfo.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    // ========================================
    /// <summary>
    /// 専用ツールリストコントロールクラス
    /// </summary>
    // ========================================
    public class ParameterToolControl : UserControl
    {
        /// <summary>
        /// Parameter data object holding m_stToolInfoDic (tool lists keyed by group ID),
        /// m_stDialogInfoList, the unit name and item lookup by part and label. The constructor
        /// creates a separate instance, and Initialize replaces it with the one passed in, so any
        /// call made before Initialize reads that separate instance.
        /// </summary>
        private IntelliParameterData m_ParameterData;                                  // プロジェクト共通データ
        /// <summary>
        /// Project-side accessor used for the window title, the profile XML name, and the reading
        /// and writing of both item data and special tool data. Like m_ParameterData, it is
        /// replaced in Initialize.
        /// </summary>
        private IntelliParameterProjectDataAccess m_ProjectDataAccess;                 // プロジェクト共通データアクセス
        /// <summary>
        /// Owning parameter control, set only in the constructor. It provides the parameter grid
        /// and its current Row and Col, the active category, the editor type and the selection
        /// position, and it is told to redisplay after a write-back.
        /// </summary>
        private IntelliParameterControl m_Control;                                     // インテリパラコントロール
        /// <summary>
        /// Created once in the constructor and reused for every tool opened. OpenSpecialTool calls
        /// ConnectModule, OpenDialog and GetOutputData on it in that order, and stops at the first
        /// call that fails.
        /// </summary>
        private ToolAccess m_ToolAccesser;                                             // 専用ツールアクセサ
        /// <summary>
        /// Zero until SetActiveGroupInfo is called.
        /// </summary>
        private ushort m_wGroupID;                                                     // パラメータグループID
        private string m_strCategoryLabel;                                             // カテゴリラベル
        /// <summary>
        /// May be null; it is checked before use.
        /// </summary>
        private UpdateTreeView m_CallBackUpdateTreeViewMethod;                         // ツリービュー更新コールバック
        private const string szDefine_String_0 = "0";         // "0"
        private const string szDefine_String_1 = "1";         // "1"
        /// <summary>
        /// Every key in this file is split on this dot.
        /// </summary>
        private const string szDefine_String_Comma = ".";     // "."

        private const string szDefine_Profile_CATEGORY = "CATEGORY";
        private const string szDefine_Profile_NAME = "NAME";
        private const string szDefine_Profile_DATATYPE = "DATATYPE";
        private const string szDefine_Profile_RANGE = "RANGE";
        private const string szDefine_Profile_MIN_INC = "MIN_INC";
        private const string szDefine_Profile_ENG_UNIT = "ENG_UNIT";
        private const string szDefine_Profile_ACCESS = "ACCESS";
        private const string szDefine_Profile_VALUE = "VALUE";

        // プロファイルの部品タイプ Separate
        const string szProfile_PartType_Separate = "SEPARATE";

        /// <summary>
        /// Context keys. CreateInputData answers these from the window title, the unit name, the
        /// profile path or the grid selection, not from stored parameters. SetOutputData ignores
        /// the returned values of all of them except P_CELL_VALUE.
        /// </summary>
        const string szProfile_SpecialTool_TopXY = "TOPXY";
        const string szProfile_SpecialTool_P_TOPXY = "P_TOPXY";
        const string szProfile_SpecialTool_UnitName = "UnitName";
        /// <summary>
        /// P_CELL_VALUE is the one context key that is written back. SetOutputData puts the first
        /// returned value into the selected grid cell and into the matching channel of that cell's
        /// item.
        /// </summary>
        const string szProfile_SpecialTool_CellValue = "P_CELL_VALUE";
        const string szProfile_SpecialTool_RowValue = "P_ROW_VALUE";
        const string szProfile_SpecialTool_SectionNum = "P_SECTION_NUMBER";
        const string szProfile_SpecialTool_Label = "P_ELEMENT_LABEL";
        const string szProfile_SpecialTool_RowNum = "P_ROW_NUMBER";
        const string szProfile_SpecialTool_ColumnNum = "P_COLUMNNUMBER";
        /// <summary>
        /// CreateInputData has no branch for P_GROUP, so such a key goes through dotted-key parsing
        /// there. SetOutputData matches it as a substring, so any returned key containing it is
        /// skipped.
        /// </summary>
        const string szProfile_SpecialTool_Group = "P_GROUP";
        const string szProfile_SpecialTool_ProfilePath = "P_PROFILE_PATH";

        /// <summary>
        /// Appended to Application.StartupPath. Each tool's strBitmapName is appended directly
        /// after it, so the trailing backslash here supplies the path separator.
        /// </summary>
        private const string IntelliModuleIconPath = "\\Recipe\\ProfileData\\Icon\\";
        /// <summary>
        /// Width and height in pixels given to the image list of each rebuilt tool list.
        /// </summary>
        private const int IntelliTool_IconSize = 40;                            // IntelliParameter専用ツールアイコンサイズ

        /// <summary>
        /// Public ListView created in InitializeComponent. It stays null until Initialize runs, so
        /// DisplayToolListView and the handlers need Initialize to have been called.
        /// </summary>
        public ListView SpecialToolList;
        private IContainer components;

        // ========================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="IntelliPrmControl">インテリパラコントロール</param>
        /// <returns>なし</returns>
        // ========================================
        public ParameterToolControl( IntelliParameterControl IntelliPrmControl )
        {
            // These placeholders are replaced by the shared instances passed to Initialize.
            m_ParameterData = new IntelliParameterData();
            m_ProjectDataAccess = new IntelliParameterProjectDataAccess();
            m_ToolAccesser = new ToolAccess();
            m_wGroupID = 0;
            m_strCategoryLabel = "";
            // The owning control is the only dependency that Initialize does not replace, so it
            // must be given here.
            m_Control = IntelliPrmControl;
        }

        // ========================================
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value1">パラメータ共通データ</param>
        /// <param name="value2">プロジェクト共通データアクセス</param>
        /// <param name="value3">更新コールバックメソッド</param>
        /// <returns>なし</returns>
        // ========================================
        public void Initialize( IntelliParameterData value1, IntelliParameterProjectDataAccess value2, UpdateTreeView value3 )
        {
            // SpecialToolList exists only after this call, so Initialize must run before
            // DisplayToolListView or the event handlers.
            this.InitializeComponent();
            // Initialize builds the designer controls first, then stores the three arguments.
            // Calling it twice would build a second ListView.
            this.m_ParameterData = value1;
            this.m_ProjectDataAccess = value2;
            // May be null. OpenSpecialTool tests for null before invoking, so a null value only
            // skips the tree refresh.
            this.m_CallBackUpdateTreeViewMethod = value3;
        }

        // ========================================
        /// <summary>
        /// アクティブグループ情報を設定する
        /// </summary>
        /// <param name="wGroupID">パラメータグループID</param>
        /// <param name="strCategoryLabel">カテゴリラベル</param>
        /// <returns>なし</returns>
        // ========================================
        public void SetActiveGroupInfo( ushort wGroupID, string strCategoryLabel )
        {
            // The group ID is used by the double-click lookup and by the MCode group-ID suffix.
            m_wGroupID = wGroupID;
            m_strCategoryLabel = strCategoryLabel;
        }

        // ========================================
        /// <summary>
        /// 専用ツールリストを表示する
        /// </summary>
        /// <param name="wGroupID">パラメータグループID</param>
        /// <returns>表示結果(true:表示あり、false:表示なし)</returns>
        // ========================================
        public bool DisplayToolListView( UInt16 wGroupID )
        {
            // Starts true and is cleared only when the list ends up with no items, whatever the
            // reason.
            bool ret = true;
            // The list is cleared before the group check, so a call for a group with no tools also
            // removes the previous group's items before hiding the list.
            SpecialToolList.Items.Clear();  //リストクリア
            // The full icon folder is built once per call and combined with each tool's bitmap
            // name below.
            string icon_path = Application.StartupPath + IntelliModuleIconPath; // アイコンのパス
            // A group with no entry leaves the list empty, so it is hidden and false is returned.
            if( m_ParameterData.m_stToolInfoDic.ContainsKey( wGroupID ) )
            {
                // The list is shown before it is filled, and hidden again below if no item
                // survives the filtering.
                SpecialToolList.Visible = true;
                // A new image list is built on each call to match the rebuilt item list.
                ImageList listIcon = new ImageList();
                listIcon.ImageSize = new Size( IntelliTool_IconSize, IntelliTool_IconSize );
                // The image list is attached before any item is added, so each item's image index
                // refers to this list.
                SpecialToolList.LargeImageList = listIcon;                          // リストのイメージをセット
                SpecialToolList.MultiSelect = false;
                // Counts only the items actually added, so it stays equal to listIcon.Images.Count
                // and gives each new item the image that was just loaded.
                int index = 0;

                //表示するツールリスト
                foreach( ST_SPECIALTOOL item in m_ParameterData.m_stToolInfoDic[wGroupID] )
                {
                    // The try covers the run-type check, the icon load and the item add. Any
                    // exception drops only that tool and moves on to the next.
                    try
                    {
                        //ボタンアイコン設定
                        if( "PARAM_WINDOW" != item.strRunType )
                        {
                            // Only tools whose run type is exactly PARAM_WINDOW appear here. Other
                            // tools are skipped without their icon being loaded, so they take no
                            // image slot.
                            continue;
                        }
                        // The icon is loaded before the item is added. A missing icon therefore
                        // skips the tool entirely and the image index stays aligned with the
                        // items.
                        listIcon.Images.Add( Image.FromFile( icon_path + item.strBitmapName ) );
                        // The tool record is stored in Tag. SpecialToolList_DoubleClick reads it
                        // back from the selected item. For example, with three tools where the
                        // second has a different run type and the third has a missing icon, one
                        // item is shown with image 0 and the method returns true.
                        SpecialToolList.Items.Add( item.strListName, index ).Tag = item;
                        // Incremented only after both the image and the item were added.
                        index++;
                    }
                    catch( System.Exception )
                    {
                        //アイコンを取得できず動作異常にならないよう無視する
                    }
                }
            }
            // Hidden and false whenever no tool could be listed.
            if( SpecialToolList.Items.Count == 0 )
            {
                // Reached for an unknown group and also for a known group whose tools were all
                // filtered out or failed to load.
                SpecialToolList.Visible = false;
                ret = false;
            }
            return ret;
        }

        // ========================================
        /// <summary>
        /// 専用ツールリストダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>なし</returns>
        // ========================================
        public void SpecialToolList_DoubleClick( object sender, System.EventArgs e )
        {
            // With nothing selected there is no tool to open.
            if( 0 == this.SpecialToolList.SelectedItems.Count )
            {
                return;
            }
            // A blank record keeps the variable defined when the group check below fails. In that
            // case szDllName stays empty and the method returns before using it.
            ST_SPECIALTOOL stDialogInfo = new ST_SPECIALTOOL();
            string szDllName = "";
            // The group check uses m_wGroupID, while the items come from whatever group was last
            // passed to DisplayToolListView. Both need to name the same group for the click to
            // reach a tool.
            if( m_ParameterData.m_stToolInfoDic.ContainsKey( m_wGroupID ) )
            {
                // The tool stored on the selected list item by DisplayToolListView is used.
                // The group check uses m_wGroupID, which comes from SetActiveGroupInfo.
                stDialogInfo = (ST_SPECIALTOOL)this.SpecialToolList.SelectedItems[0].Tag;
                // The DLL name is both the module to connect and the name that CreateInputData and
                // SetOutputData compare against for the tool-specific rules.
                szDllName = stDialogInfo.strDllName;
            }
            // Tools without a DLL name do nothing.
            if( string.IsNullOrEmpty( szDllName ) )
            {
                return;
            }
            // The profile path is passed as the folder the tool module is loaded from.
            stDialogInfo.strDllPath = m_ParameterData.GetProfilePath();
            //専用ツールを呼出す
            this.OpenSpecialTool( szDllName, stDialogInfo );
        }

        // ========================================
        /// <summary>
        /// 専用ツールリストを呼出すメソッド
        /// </summary>
        /// <param name="DllPath">Dllの名称</param>
        /// <param name="stDialogInfo">専用ツール情報</param>
        /// <returns>なし</returns>
        // ========================================
        public void OpenSpecialTool( string DllPath, ST_SPECIALTOOL stDialogInfo )
        {
            List<string> szReturn = new List<string>();                         // 戻り値　
            // Keyed by the tool's input category label. Each entry holds the ordered values for
            // all keys of that category, built by CreateInputData.
            Dictionary<string, List<string>> szInputData = new Dictionary<string, List<string>>();   // 引数値　
            Dictionary<string, List<string>> szReturnData = new Dictionary<string, List<string>>();   // 戻り値　

            //open dll
            if( !m_ToolAccesser.ConnectModule( DllPath, stDialogInfo.strDllPath ) )
            {
                // If the module can't be connected, no input is built, nothing is written back and
                // the tree callback does not run.
                return;
            }
            // The result is not checked, because CreateInputData only ever returns true. An
            // exception from a duplicate category or a bad cell cast would leave this method at
            // this point.
            this.CreateInputData( stDialogInfo, ref szInputData );           // 引数データ作成
            // When OpenDialog returns false, no output is read, no parameter is written and the
            // tree is not refreshed.
            if( !m_ToolAccesser.OpenDialog( szInputData ) )
            {
                return;
            }
            // Output is applied before the tree callback, so the tree shows the written values.
            szReturnData = m_ToolAccesser.GetOutputData();
            // The result of SetOutputData is not used. The tree callback below runs whether or not
            // any existing item was matched.
            this.SetOutputData( stDialogInfo, szReturnData );               //戻り値追加
            // The callback is optional; Initialize may have been given null.
            if( null != this.m_CallBackUpdateTreeViewMethod )
            {
                m_CallBackUpdateTreeViewMethod.Invoke();
            }
        }


        // ========================================
        /// <summary>
        /// 入力パレッドデータを作成
        /// </summary>
        /// <param name="stDialogInfo">専用ツール情報構造体</param>
        /// <param name="szResultDic">入力データ</param>
        /// <returns>入力パレッドデータ</returns>
        // ========================================
        bool CreateInputData( ST_SPECIALTOOL stDialogInfo, ref Dictionary<string, List<string>> szResultDic )
        {
            // Categories are walked in dictionary order and keys within a category in list order.
            // Context keys and literal keys each add their category with Dictionary.Add. Dotted
            // parameter keys add the category or append to it.
            foreach( string categoryLabel in stDialogInfo.szInputDataDic.Keys )
            {
                // 同一カテゴリのProfileKeyを回す
                foreach( string strKey in stDialogInfo.szInputDataDic[categoryLabel] )
                {
                    // A new list is made for each key. For dotted keys it either becomes the
                    // category's entry or its contents are appended to the existing entry.
                    List<string> szResultList = new List<string>();

                    // TOPXY and P_TOPXY are handled the same way, and both are skipped again on
                    // return.
                    if( szProfile_SpecialTool_TopXY == strKey
                        || szProfile_SpecialTool_P_TOPXY == strKey )
                    {
                        // Only the text before the first ':' of the window title is sent. A title
                        // without ':' is sent whole.
                        string[] tmp = this.m_ProjectDataAccess.GetWindowTitle( false ).Split( ':' );
                        // Split always yields at least one element, so tmp[0] exists even for an
                        // empty title.
                        szResultList.Add( tmp[0] );
                        // Dictionary.Add throws if the category already has an entry. A context
                        // key therefore has to be the only key of its category, or its first one.
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_UnitName == strKey )
                    {
                        // Taken from the shared parameter data, not from the grid.
                        szResultList.Add( m_ParameterData.m_szUnitName );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_ProfilePath == strKey )
                    {
                        string szPath = "";
                        // GetProfileXMLName fills szPath by reference, and that result is sent as
                        // the category's only value.
                        m_ProjectDataAccess.GetProfileXMLName( ref szPath );
                        szResultList.Add( szPath );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_CellValue == strKey )
                    {
                        // The cell value is cast to string. A non-string cell value throws and a
                        // null cell sends null.
                        szResultList.Add( (string)this.m_Control.ParameterGrid[this.m_Control.ParameterGrid.Row, this.m_Control.ParameterGrid.Col] );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_RowValue == strKey )
                    {
                        // Each non-fixed column of the selected row is sent in column order. With
                        // 1 fixed column out of 5, four values are sent. Each cell is cast to
                        // string, as in the P_CELL_VALUE case.
                        for( int i = this.m_Control.ParameterGrid.Cols.Fixed; i < this.m_Control.ParameterGrid.Cols.Count; i++ )
                        {
                            szResultList.Add( (string)this.m_Control.ParameterGrid[this.m_Control.ParameterGrid.Row, i] );
                        }
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_SectionNum == strKey )
                    {
                        int iSectionNo = 0;                             //区別番号
                        int iX = 0;                                     //X座標
                        int iY = 0;                                     //Y座標
                        // GetSelectPosition fills iX and iY by reference from the owning control's
                        // current selection.
                        this.m_Control.GetSelectPosition( ref iX, ref iY );    //選択しているセルを取得
                        // One is added to the value from CreateChannelNoForActiveCell before
                        // sending. Note the Y-then-X argument order.
                        iSectionNo = this.m_Control.CreateChannelNoForActiveCell( iY, iX ) + 1;   //選択セルよりアクティブインデックスを生成
                        // For example, if CreateChannelNoForActiveCell returns 2, the string "3"
                        // is sent.
                        szResultList.Add( iSectionNo.ToString() );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_Label == strKey )
                    {
                        // Stays empty unless the selected cell's user data is an
                        // IntelliParameterItemData.
                        string szParamLabel = "";
                        // The label is empty when the cell carries no IntelliParameterItemData.
                        object objUserData = this.m_Control.ParameterGrid.GetUserData( this.m_Control.ParameterGrid.Row, this.m_Control.ParameterGrid.Col );
                        if( null != objUserData && objUserData is IntelliParameterItemData )
                        {
                            szParamLabel = ( (IntelliParameterItemData)objUserData ).GetLabelName();
                        }
                        szResultList.Add( szParamLabel );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_RowNum == strKey )
                    {
                        // Row and column are raw grid indices, with fixed rows and columns
                        // counted.
                        string szRow = this.m_Control.ParameterGrid.Row.ToString();
                        // The current grid Row is sent as a decimal string.
                        szResultList.Add( szRow );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else if( szProfile_SpecialTool_ColumnNum == strKey )
                    {
                        // The current grid Col is sent as a decimal string, counting fixed columns
                        // as the row number does.
                        string szCol = this.m_Control.ParameterGrid.Col.ToString();
                        szResultList.Add( szCol );
                        szResultDic.Add( categoryLabel, szResultList );
                    }
                    else
                    {
                        //ParamCategory.PartType.ParamLabel のコード解釈
                        string szCategory;                      //ParamCategory
                        string szPartType;                      //PartType
                        string szParamLabel;                    //ParamLabel

                        // All three parts start empty, so a one-dot key ends with an empty
                        // category and part type.
                        szCategory = "";
                        szPartType = "";
                        szParamLabel = "";
                        // A key without a dot is passed to the tool as a literal value.
                        if( -1 == strKey.IndexOf( szDefine_String_Comma ) )
                        {
                            // For example, the key "ABC" sends "ABC" itself as its category's
                            // single value. Because Dictionary.Add is used, a second key in the
                            // same category would throw.
                            szResultList.Add( strKey );
                            szResultDic.Add( categoryLabel, szResultList );
                        }
                        else
                        {
                            //カテゴリ取得
                            szCategory = strKey.Substring( 0, strKey.IndexOf( szDefine_String_Comma ) );
                            //PartType.ParamLabel取得
                            string szAfterCategory = strKey.Substring( strKey.IndexOf( szDefine_String_Comma ) + 1 );
                            // A key with one dot, such as "A.B", gives an empty category and part
                            // type and label "B". Category filtering is then off.
                            if( -1 == szAfterCategory.IndexOf( szDefine_String_Comma ) )
                            {
                                //パラメータラベルのみの記述
                                szCategory = "";
                                // The category is cleared and the part type takes that empty
                                // value, so the item lookup below runs with an empty part type and
                                // no section filter.
                                szPartType = szCategory;
                                szParamLabel = szAfterCategory;
                            }
                            else
                            {
                                //部品、パラメータラベル取得
                                szPartType = szAfterCategory.Substring( 0, szAfterCategory.IndexOf( szDefine_String_Comma ) );
                                // With three or more dots, the label keeps everything after the
                                // second dot: "Sec1.Part.A.B" gives category "Sec1", part "Part"
                                // and label "A.B".
                                szParamLabel = szAfterCategory.Substring( szAfterCategory.IndexOf( szDefine_String_Comma ) + 1 );
                            }

                            // Starts blank and is filled by GetIntelliParameterItemSelectLabel
                            // when a matching part and label exist.
                            IntelliParameterItemData pItemData = new IntelliParameterItemData();

                            // A part type starting with SEPARATE gets the category appended, so
                            // "SEPARATE_X" under "Sec2" becomes "SEPARATE_XSec2".
                            if( szPartType.StartsWith( szProfile_PartType_Separate ) )
                            {
                                // This is applied before the MCode and P_ActiveSelectPart rules,
                                // so those rules compare the part type after the category has been
                                // appended.
                                szPartType += szCategory;
                            }

                            // A label whose first dot is its last character is skipped. An empty
                            // label is skipped too, since both sides are then -1.
                            if( szParamLabel.Length - 1 != szParamLabel.IndexOf( szDefine_String_Comma ) )
                            {
                                // ●●●MCodeコメントエディタ固有処理開始●●●
                                if( stDialogInfo.strDllName == "MCodeCommentEditor" 
                                    || stDialogInfo.strDllName == "MCodeCommentEditorFXV"
                                    || stDialogInfo.strDllName == "MCodeCommentEditorL" )
                                {
                                    // For the MCode comment editors,
                                    // Common_Sec.FunctionArgument1.IN* keys get the group ID
                                    // appended to the part type, so group 12 gives
                                    // "FunctionArgument112". The same rule appears in
                                    // SetOutputData, SetDefaultValueForSpecialToolSetting and both
                                    // list getters, and they must stay in step.
                                    if( szCategory == "Common_Sec"
                                        && szPartType == "FunctionArgument1"
                                        && szParamLabel.StartsWith( "IN" ) )
                                    {
                                        // カテゴリ名にグループIDを付加する
                                        szPartType += m_wGroupID.ToString();
                                    }
                                }
                                // ●●●MCodeコメントエディタ固有処理終了●●●

                                //P_ActiveSelectPart、(部品タイプの変換はシミュレーション開始で使用)
                                if( "P_ActiveSelectPart" == szPartType )
                                {
                                    // Resolves the placeholder part type to the part label of the
                                    // first item in the active category. If that category has no
                                    // items, "P_ActiveSelectPart" stays as the part type and is
                                    // looked up literally.
                                    List<IntelliParameterItemData> pData = new List<IntelliParameterItemData>();
                                    m_ParameterData.GetCategoryArray( this.m_Control.GetActiveCategory(), ref pData );
                                    if( 0 != pData.Count )
                                    {
                                        // For example, part label "BlkA_Move" with block label
                                        // "BlkA" and key category "Sec2" becomes "Sec2_Move" for
                                        // the simulation and arc-calculation tools. Replace
                                        // changes every occurrence of the block label.
                                        szPartType = pData[0].GetPartLabel();
                                        if( "SimulationDialog" == stDialogInfo.strDllName
                                            || "ArcCalcDialog" == stDialogInfo.strDllName 
                                            || "SimulationDialogFXV" == stDialogInfo.strDllName
                                            || "ArcCalcDialogFXV" == stDialogInfo.strDllName
                                            || "SimulationDialogL" == stDialogInfo.strDllName
                                            || "ArcCalcDialogL" == stDialogInfo.strDllName )
                                        {
                                            // For the simulation and arc-calculation tools, the
                                            // block label inside the part label is replaced by the
                                            // key's category.
                                            szPartType = szPartType.Replace( pData[0].GetBlockLabel(), szCategory );
                                        }
                                    }
                                }

                                // 引数用情報の場合は複数データのため取得
                                if( m_ParameterData.GetIntelliParameterItemSelectLabel( szPartType, szParamLabel, ref pItemData ) )
                                {
                                    //パラメータラベルが含まれている場合
                                    string szValue = "";
                                    // One value is added per channel that passes the section
                                    // filter, in channel order. With no category, every channel is
                                    // sent.
                                    for( int i = 0; i < pItemData.GetChannelDataCount(); i++ )
                                    {
                                        // With a category given, only channels whose section label
                                        // equals it are sent. The index i is still the channel
                                        // index, not the position in the output.
                                        if( !string.IsNullOrEmpty( szCategory ) )
                                        {
                                            string szSectionLabel = "";
                                            pItemData.GetSectionLabel( i, ref szSectionLabel );
                                            if( szSectionLabel != szCategory )
                                            {
                                                continue;
                                            }
                                        }
                                        // The item's current channel value is the default sent for
                                        // this channel.
                                        pItemData.GetParameterData( i, ref szValue );

                                        List<string> szTempResult = new List<string>();
                                        // The stored special tool data for the same part and label
                                        // is read for each channel and compared by channel index.
                                        m_ProjectDataAccess.ReadSpecialToolData( szPartType, szParamLabel, ref szTempResult );
                                        // A stored tool value overrides the item value only when
                                        // the stored list has an entry at this channel index.
                                        if( szTempResult.Count - 1 >= i
                                            && szTempResult[i] != szValue )
                                        {
                                            // For example, item values ["10","20"] with stored
                                            // ["10","25"] send ["10","25"]. With stored ["5"],
                                            // only channel 0 changes, to "5".
                                            szValue = szTempResult[i];
                                        }

                                        // Added after the optional override, so the list always
                                        // has one entry per channel that passed the filter.
                                        szResultList.Add( szValue );

                                    }
                                    // Several keys in one category add to one list in key order.
                                    // SetOutputData relies on that order when it shares returned
                                    // values out.
                                    if( !szResultDic.ContainsKey( categoryLabel ) )
                                    {
                                        // The first dotted key of a category creates the entry
                                        // with this key's values.
                                        szResultDic.Add( categoryLabel, szResultList );
                                    }
                                    else
                                    {
                                        foreach( var item in szResultList )
                                        {
                                            // For example, keys "S.P.A" with two channels and
                                            // "S.P.B" with one channel in the same category send
                                            // three values: A's two, then B's one.
                                            szResultDic[categoryLabel].Add( item );
                                        }
                                    }
                                }
                                else
                                {
                                    //パラメータラベルが含まれていないTOOL関数を参照する場合
                                    m_ProjectDataAccess.ReadSpecialToolData( szPartType, szParamLabel, ref szResultList );
                                    // With no matching item, the list holds exactly what
                                    // ReadSpecialToolData returned for this part and label. It is
                                    // added or appended by the same rule as above.
                                    if( !szResultDic.ContainsKey( categoryLabel ) )
                                    {
                                        szResultDic.Add( categoryLabel, szResultList );
                                    }
                                    else
                                    {
                                        foreach( var item in szResultList )
                                        {
                                            szResultDic[categoryLabel].Add( item );
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Always true.
            return true;
        }



        // ========================================
        /// <summary>
        /// 専用ツールから戻されたデータをコントロールにセット
        /// </summary>
        /// <param name="stDialogInfo">専用ツール情報構造体</param>
        /// <param name="szResultDic">専用ツールから戻されたデータ</param>
        /// <returns>パラメータ書き戻し結果</returns>
        // ========================================
        bool SetOutputData( ST_SPECIALTOOL stDialogInfo, Dictionary<string, List<string>> szResultDic )
        {
            // Holds the result of the last item lookup made for a dotted key in any category. Only
            // that last result decides whether the grid is redrawn at the end.
            bool bRet = false;
            //専用ツールから戻されたデータ分ループ
            foreach( string szGetCategory in szResultDic.Keys )
            {
                // The keys that produced a category's input are used to interpret the values
                // returned for it.
                List<string> szBeforeLabel = new List<string>();
                // A returned category absent from the input description is treated as a key by
                // itself.
                if( stDialogInfo.szInputDataDic.ContainsKey( szGetCategory ) )
                {
                    // The same list as in the tool record, so the key order here matches the order
                    // CreateInputData used.
                    szBeforeLabel = stDialogInfo.szInputDataDic[szGetCategory];
                }
                else
                {
                    szBeforeLabel.Add( szGetCategory );
                }
                // All values the tool returned for this category, shared by every key in
                // szBeforeLabel.
                List<string> szGetValue = szResultDic[szGetCategory];

                // Read position in szGetValue for keys with no existing item. It is reset for each
                // category and advanced only when a share is written as special tool data.
                int iCntValue = 0;

                //表示切替え情報の分ループ
                foreach( string szGetParamLabel in szBeforeLabel )
				{
					//TOOL関数と表示切替え情報名が一致しない場合
                    if( szProfile_SpecialTool_TopXY == szGetParamLabel
                        || szProfile_SpecialTool_P_TOPXY == szGetParamLabel
                        || szProfile_SpecialTool_UnitName == szGetParamLabel
                        || szProfile_SpecialTool_ColumnNum == szGetParamLabel
                        || szProfile_SpecialTool_Label == szGetParamLabel
                        || szProfile_SpecialTool_ProfilePath == szGetParamLabel
                        || szProfile_SpecialTool_RowNum == szGetParamLabel
                        || szProfile_SpecialTool_RowValue == szGetParamLabel
                        || szProfile_SpecialTool_SectionNum == szGetParamLabel
                        || -1 != szGetParamLabel.IndexOf( szProfile_SpecialTool_Group ) )
                    {
                        // These keys supply context only. Their returned values are ignored and do
                        // not advance iCntValue.
                        continue;
                    }

					//パラメータ値設定
                    if( szProfile_SpecialTool_CellValue == szGetParamLabel )
                    {
                        // An empty list leaves the cell unchanged.
                        if( 0 != szGetValue.Count )
                        {
                            // The value goes to the selected cell and to channel Col - 1 of its
                            // item, so grid column 1 maps to channel 0.
                            this.m_Control.ParameterGrid[this.m_Control.ParameterGrid.Row, this.m_Control.ParameterGrid.Col] = szGetValue[0];
                            // The cell's user data links the grid cell to its parameter item.
                            object objUserData = this.m_Control.ParameterGrid.GetUserData( this.m_Control.ParameterGrid.Row, this.m_Control.ParameterGrid.Col );
                            if( objUserData is IntelliParameterItemData && null != objUserData )
                            {
                                IntelliParameterItemData pData = (IntelliParameterItemData)objUserData;
                                pData.SetParameterData( this.m_Control.ParameterGrid.Col - 1, szGetValue[0] );
                                // Saves the changed channel (Col - 1) of the cell's item through
                                // the project accessor. This path does not change bRet, so it
                                // alone does not trigger the redraw below.
                                this.m_ProjectDataAccess.WriteItemData( pData.GetPartLabel(), pData.GetLabelName(), (ushort)( this.m_Control.ParameterGrid.Col - 1 ), (ushort)0 );
                            }
                        }
                    }
                    else
                    {
                        //書き戻し情報から部品タイプと、ラベル名の抽出
                        string szCategory;                      //ParamCategory
                        string szPartType;                      //PartType
                        string szParamLabel;                    //ParamLabel

                        szCategory = "";
                        szPartType = "";
                        szParamLabel = "";

                        // A key without a dot was sent as a literal value, so nothing is written
                        // back for it.
                        if( -1 != szGetParamLabel.IndexOf( szDefine_String_Comma ) )
                        {
                            //カテゴリ取得
                            szCategory = szGetParamLabel.Substring( 0, szGetParamLabel.IndexOf( szDefine_String_Comma ) );
                            //PartType.ParamLabel
                            string szAfterCategory = szGetParamLabel.Substring( szGetParamLabel.IndexOf( szDefine_String_Comma ) + 1 );
                            if( -1 == szAfterCategory.IndexOf( szDefine_String_Comma ) )
                            {
                                szCategory = "";
                                szPartType = szCategory;
                                szParamLabel = szAfterCategory;
                            }
                            else
                            {
                                //部品、パラメータラベル取得
                                szPartType = szAfterCategory.Substring( 0, szAfterCategory.IndexOf( szDefine_String_Comma ) );
                                // As on input, the label keeps everything after the second dot.
                                szParamLabel = szAfterCategory.Substring( szAfterCategory.IndexOf( szDefine_String_Comma ) + 1 );
                            }

                            // Write-back needs both a part type and a label, so one-dot keys that
                            // were readable as input are ignored here.
                            if( string.IsNullOrEmpty( szParamLabel ) || string.IsNullOrEmpty( szPartType ) )
                            {
                                continue;
                            }

                            // Filled by the lookup below when the part and label match an existing
                            // item.
                            IntelliParameterItemData pItemData = new IntelliParameterItemData();

                            // In this method any part type containing SEPARATE, not just one
                            // starting with it, gets the category appended.
                            if( -1 != szPartType.IndexOf( szProfile_PartType_Separate ) )
                            {
                                szPartType += szCategory;
                            }

                            // Uses the same check as on input, so a label ending in its first dot
                            // is not written back.
                            if (szParamLabel.Length - 1 != szParamLabel.IndexOf(szDefine_String_Comma))
                            {
                                // ●●●MCodeコメントエディタ固有処理開始●●●
                                if (stDialogInfo.strDllName == "MCodeCommentEditor"
                                    || stDialogInfo.strDllName == "MCodeCommentEditorFXV"
                                    || stDialogInfo.strDllName == "MCodeCommentEditorL")
                                {
                                    // This repeats the input rule, so returned values land on the
                                    // same group-suffixed part they were read from.
                                    if (szCategory == "Common_Sec"
                                        && szPartType == "FunctionArgument1"
                                        && szParamLabel.StartsWith("IN"))
                                    {
                                        // カテゴリ名にグループIDを付加する
                                        szPartType += m_wGroupID.ToString();
                                    }
                                }
                                // ●●●MCodeコメントエディタ固有処理終了●●●

                                //P_ActiveSelectPart、(部品タイプの変換はシミュレーション開始で使用)
                                if ("P_ActiveSelectPart" == szPartType)
                                {
                                    // P_ActiveSelectPart is resolved again here, against the
                                    // active category at return time, using the same first-item
                                    // and block-label replacement as on input.
                                    List<IntelliParameterItemData> pData = new List<IntelliParameterItemData>();
                                    m_ParameterData.GetCategoryArray(this.m_Control.GetActiveCategory(), ref pData);
                                    if (0 != pData.Count)
                                    {
                                        szPartType = pData[0].GetPartLabel();
                                        if ("SimulationDialog" == stDialogInfo.strDllName
                                            || "ArcCalcDialog" == stDialogInfo.strDllName 
                                            || "SimulationDialogFXV" == stDialogInfo.strDllName
                                            || "ArcCalcDialogFXV" == stDialogInfo.strDllName
                                            || "SimulationDialogL" == stDialogInfo.strDllName
                                            || "ArcCalcDialogL" == stDialogInfo.strDllName)
                                        {
                                            szPartType = szPartType.Replace(pData[0].GetBlockLabel(), szCategory);
                                        }
                                    }
                                }

                                //1パラメータしか返さない場合(→表示切替えが表示セレクタでない場合は複数値に対応できず、正しく動作しない)
                                bRet = m_ParameterData.GetIntelliParameterItemSelectLabel( szPartType, szParamLabel, ref pItemData );
                                // An existing item receives the category's whole returned list,
                                // not a share of it, and iCntValue is not advanced.
                                if( bRet )
                                {
                                    //パラメータラベルがすでに存在する場合
                                    SetOutputDataValue( pItemData, szCategory, szGetValue );
                                }
                                else //パラメータラベルが存在しない場合
                                {
                                    // Values for keys with no existing item are shared out in
                                    // order. With 6 values and 3 keys in the category, each key
                                    // takes 2, starting where the previous key stopped
                                    // (iCntValue). With 7 values the seventh is never taken. With
                                    // 2 values and 3 keys, iCnt is 2, so the first such key takes
                                    // both and the guard stops the rest. Skipped context keys
                                    // still count toward szBeforeLabel.Count.
                                    if( szGetValue.Count - 1 >= iCntValue )
                                    {
                                        // Divides by every key of the category, including context
                                        // keys that were skipped above.
                                        int iSplitCnt = szBeforeLabel.Count;
                                        // Integer division: the count per key is rounded down.
                                        int iCnt = szGetValue.Count / iSplitCnt;
                                        if( ( szGetValue.Count ) < iSplitCnt )
                                        {
                                            iCnt = szGetValue.Count;
                                        }
                                        List<string> szResultValue = new List<string>();
                                        for( int i = 0; i < iCnt; i++ )
                                        {
                                            szResultValue.Add( szGetValue[iCntValue] );
                                            iCntValue++;
                                        }
                                        // The share is stored as special tool data for this part
                                        // and label, not as item data.
                                        this.m_ProjectDataAccess.WriteSpecialToolData( szPartType, szParamLabel, szResultValue );
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Row and column are saved before the grid is rebuilt so the same cell can be selected
            // again afterwards.
            if( bRet )
            {
                //右枠選択情報を保存
                int iCol = this.m_Control.ParameterGrid.Col;
                // Saved before DisplayParameterData rebuilds the grid.
                int iRow = this.m_Control.ParameterGrid.Row;
                //右枠再表示
                this.m_Control.DisplayParameterData( this.m_Control.m_stActiveGroup );
                //選択情報設定
                this.m_Control.ParameterGrid.Select( iRow, iCol );
            }
            // True when the last item lookup succeeded, whether or not any value actually changed.
            return bRet;
        }



        // ========================================
        /// <summary>
        /// 専用ツールから戻されたデータをパラメータに書きこむ
        /// </summary>
        /// <param name="ItemData">パラメータ項目データ</param>
        /// <param name="szSectionLabel">セクションラベル</param>
        /// <param name="szResultList">専用ツールから戻されたデータ</param>
        /// <returns>なし</returns>
        // ========================================
        void SetOutputDataValue( IntelliParameterItemData ItemData, string szSectionLabel, List<string> szResultList )
        {
            // Counts values written to existing channels. New channels do not count.
            int iWriteCnt = 0;
            //切替え情報の数分だけループ
            for( int i = 0; i < szResultList.Count; i++ )
            {
                // Becomes the result of the last section-label read. It is reassigned by
                // WriteItemData when a value changes.
                bool bRet = true;
                string sValue = "";

                // By default, value i goes to channel i.
                int iDataIndex = i;
                if( iWriteCnt > szResultList.Count )
                {
                    break;
                }
                // Without a section label, value i goes to channel i for every editor type.
                if( !string.IsNullOrEmpty( szSectionLabel ) )
                {
                    bool bGetSec = false;
                    // The active editor type is compared as uint with each enum value cast to
                    // uint.
                    if( (uint)IntelliParameterControl.EditorType.EDITOR_TYPE_LIST != this.m_Control.GetActiveEditorType() 
                        && (uint)IntelliParameterControl.EditorType.EDITOR_TYPE_TABLE != this.m_Control.GetActiveEditorType()
                        && (uint)IntelliParameterControl.EditorType.EDITOR_TYPE_CHANNEL != this.m_Control.GetActiveEditorType())
                    {
                        // For LIST, TABLE and CHANNEL editors the value index i is used as the
                        // channel index directly.
                        iDataIndex = 0;         //CHANNEL型はインデックス情報なし

                        // For editor types other than LIST, TABLE and CHANNEL, the index is the
                        // first channel whose section label matches. Every value i is then written
                        // to that one channel, and a value is dropped when no channel matches.
                        for( ; iDataIndex < ItemData.GetChannelDataCount(); iDataIndex++ )
                        {
                            string szGetSectionLabel = "";
                            bRet = ItemData.GetSectionLabel( iDataIndex, ref szGetSectionLabel );
                            // Both conditions are needed: the label must match and the read must
                            // have succeeded.
                            if( szGetSectionLabel == szSectionLabel )
                            {
                                if( bRet )
                                {
                                    bGetSec = true;
                                    break;
                                }
                            }
                        }
                        if( !bGetSec )
                        {
                            continue;
                        }
                    }
                }

                // If channel iDataIndex exists, it is rewritten only when the value differs. If it
                // does not exist, a new channel carrying the section label is appended and written
                // at index i.
                if( ItemData.GetParameterData( iDataIndex, ref sValue ) )
                {
                    //パラメータ値はあるが、現在値データ入力値が違う場合
                    if( sValue != szResultList[i] )
                    {
                        // Only differing values are written, so WriteItemData runs only for
                        // channels that changed.
                        ItemData.SetParameterData( iDataIndex, szResultList[i] );
                        bRet = m_ProjectDataAccess.WriteItemData( ItemData.GetPartLabel(), ItemData.GetLabelName(), (ushort)iDataIndex, 0 );
                    }
                    // Only writes to existing channels are counted.
                    iWriteCnt++;
                }
                else //パラメータ値はない
                {
                    // For example, under a LIST editor an item with 2 channels and 3 returned
                    // values updates channels 0 and 1 if they differ, then appends a third channel
                    // and writes it at index 2.
                    IntelliParameterChannelData pData = new IntelliParameterChannelData();
                    pData.SetParameterData( szResultList[i] );
                    pData.SetSectionLabel( szSectionLabel );
                    ItemData.AddChannelData( pData );
                    // Written at index i, the value's position in the list, which is the new
                    // channel's index only when i equals the previous channel count.
                    m_ProjectDataAccess.WriteItemData( ItemData.GetPartLabel(), ItemData.GetLabelName(), (ushort)i, 0 );
                }
            }
        }

        // ========================================
        /// <summary>
        /// 専用ツールリストでのキー押下イベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>なし</returns>
        // ========================================
        private void SpecialToolList_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Enter opens the selected tool, like a double-click.
            if( (char)Keys.Return == e.KeyChar )
            {
                // KeyPressEventArgs is passed as the EventArgs. The double-click handler uses
                // neither argument, so Enter behaves like a double-click on the selection.
                this.SpecialToolList_DoubleClick( sender, e );
            }
        }

        // ========================================
        /// <summary>
        /// プロジェクト選択時の専用ツールリストの初期化
        /// </summary>
        /// <returns>なし</returns>
        // ========================================
        public void SetDefaultValueForSpecialToolSetting()
        {
            // Walks every entry of m_stDialogInfoList, not the group-keyed tool dictionary used
            // elsewhere, so all tools are considered whatever the active group is.
            foreach( var item in m_ParameterData.m_stDialogInfoList )
            {
                //現在アクティブパーツでの専用ツールで使用しているか確認
                    string szPartType = "";
                    List<IntelliParameterItemData> pData = new List<IntelliParameterItemData>();
                    // The first item of the active category supplies the part label that each
                    // tool's group labels are compared with.
                    m_ParameterData.GetCategoryArray( this.m_Control.GetActiveCategory(), ref pData );
                if( 0 != pData.Count )
                {
                    // With an empty category, szPartType stays empty and can only match a group
                    // label that reduces to empty.
                    szPartType = pData[0].GetPartLabel();
                }
                bool isFindPartType = false;
                foreach( var list in item.strGroupLabelList )
                {
                    // A group label is compared after its first dot, so "Sec1.PartA" compares as
                    // "PartA". A label with no dot is compared whole.
                    int iDelimter = list.IndexOf( szDefine_String_Comma );
                    string listItem = list;
                    if( -1 != iDelimter )
                    {
                        listItem = list.Substring( iDelimter + 1 );
                    }
                    if( szPartType == listItem )
                    {
                        // The loop does not stop at the first match; a single match is enough to
                        // reset the tool.
                        isFindPartType = true;
                    }
                }
                // Only tools whose group labels name the active part are reset.
                if( isFindPartType )
                {
                    // Each input key of a matching tool is reset, parsed the same way as in
                    // CreateInputData.
                    foreach( var dictionary in item.szInputDataDic )
                    {
                        //TOOL関数と表示切替え情報名が一致しない場合
                        foreach( string sColName in dictionary.Value )
                        {
                            // Here P_CELL_VALUE is also skipped, but keys containing P_GROUP are
                            // not.
                            if( szProfile_SpecialTool_TopXY == sColName
                            || szProfile_SpecialTool_P_TOPXY == sColName
                            || szProfile_SpecialTool_UnitName == sColName
                            || szProfile_SpecialTool_ProfilePath == sColName
                            || szProfile_SpecialTool_CellValue == sColName
                            || szProfile_SpecialTool_RowValue == sColName
                            || szProfile_SpecialTool_SectionNum == sColName
                            || szProfile_SpecialTool_Label == sColName
                            || szProfile_SpecialTool_RowNum == sColName
                            || szProfile_SpecialTool_ColumnNum == sColName )
                            {
                                continue;
                            }

                            //パラメータ値設定
                            //書き戻し情報から部品タイプをと、ラベル名の抽出
                            string szCategory;                      //ParamCategory
                            string szPartTypeForSpecial;            //PartType
                            string szParamLabel;                    //ParamLabel

                            szCategory = "";
                            szPartTypeForSpecial = "";
                            szParamLabel = "";

                            // Keys without a dot are literals and have nothing to reset.
                            if( -1 != sColName.IndexOf( szDefine_String_Comma ) )
                            {
                                //カテゴリ取得
                                szCategory = sColName.Substring( 0, sColName.IndexOf( szDefine_String_Comma ) );
                                //PartType.ParamLabel
                                string szAfterCategory = sColName.Substring( sColName.IndexOf( szDefine_String_Comma ) + 1 );
                                if( -1 == szAfterCategory.IndexOf( szDefine_String_Comma ) )
                                {
                                    szCategory = "";
                                    szPartTypeForSpecial = szCategory;
                                    // A one-dot key keeps an empty part type. Unlike
                                    // SetOutputData, it is not skipped and goes to the lookup with
                                    // that empty part.
                                    szParamLabel = szAfterCategory;
                                }
                                else
                                {
                                    //部品、パラメータラベル取得
                                    szPartTypeForSpecial = szAfterCategory.Substring( 0, szAfterCategory.IndexOf( szDefine_String_Comma ) );
                                    szParamLabel = szAfterCategory.Substring( szAfterCategory.IndexOf( szDefine_String_Comma ) + 1 );
                                }

                                IntelliParameterItemData pItemData = new IntelliParameterItemData();

                                // Uses StartsWith, as CreateInputData does, so the reset targets
                                // the same part names that were read for input.
                                if( szPartTypeForSpecial.StartsWith( szProfile_PartType_Separate ) )
                                {
                                    szPartTypeForSpecial += szCategory;
                                }
                                if( szParamLabel.Length - 1 != szParamLabel.IndexOf( szDefine_String_Comma ) )
                                {
                                    // ●●●MCodeコメントエディタ固有処理開始●●●
                                    if( item.strDllName == "MCodeCommentEditor"
                                        || item.strDllName == "MCodeCommentEditorFXV" 
                                        || item.strDllName == "MCodeCommentEditorL")
                                    {
                                        if( szCategory == "Common_Sec"
                                            && szPartTypeForSpecial == "FunctionArgument1"
                                            && szParamLabel.StartsWith( "IN" ) )
                                        {
                                            // カテゴリ名にグループIDを付加する
                                            szPartTypeForSpecial += m_wGroupID.ToString();
                                        }
                                    }
                                    // ●●●MCodeコメントエディタ固有処理終了●●●

                                    //P_ActiveSelectPart、(部品タイプの変換はシミュレーション開始で使用)
                                    if( "P_ActiveSelectPart" == szPartTypeForSpecial )
                                    {
                                        // The active category is read again for the
                                        // P_ActiveSelectPart placeholder before the part type is
                                        // resolved.
                                        List<IntelliParameterItemData> szBlockData2 = new List<IntelliParameterItemData>();
                                        m_ParameterData.GetCategoryArray( this.m_Control.GetActiveCategory(), ref szBlockData2 );
                                        if( 0 != szBlockData2.Count )
                                        {
                                            szPartTypeForSpecial = pData[0].GetPartLabel();
                                            if( "SimulationDialog" == item.strDllName
                                                || "ArcCalcDialog" == item.strDllName
                                                || "SimulationDialogFXV" == item.strDllName
                                                || "ArcCalcDialogFXV" == item.strDllName
                                                || "SimulationDialogL" == item.strDllName
                                                || "ArcCalcDialogL" == item.strDllName )
                                            {
                                                szPartTypeForSpecial = szPartTypeForSpecial.Replace( pData[0].GetBlockLabel(), szCategory );
                                            }
                                        }
                                    }

                                    // An existing item takes this branch. Only stored special tool
                                    // data with no matching item is blanked in the else branch.
                                    if( m_ParameterData.GetIntelliParameterItemSelectLabel( szPartTypeForSpecial, szParamLabel, ref pItemData ) )
                                    {
                                        // Only MakeWaveformTypeFXV items with the display flag off
                                        // are reset, with every channel set to its default value.
                                        // Other existing items keep their values.
                                        if( "MakeWaveformTypeFXV" == item.strDllName //矩形波形設定
                                                && !pItemData.GetDisplayFlag() )//かつFMC1機能無し
                                        {
                                            // The channel count is read once before the channel
                                            // values are overwritten.
                                            int iIntDataCnt = pItemData.GetChannelDataCount();
                                            for( int i = 0 ; i < iIntDataCnt ; i++ )
                                            {
                                                UVALUE udata = new UVALUE();
                                                // The default for channel i is fetched into udata by
                                                // reference.
                                                pItemData.GetDefaultValue( i, ref udata );
                                                string sDefaultData = string.Empty;
                                                // GetDefaultValue receives udata by ref, so a null
                                                // default is written as an empty string.
                                                if( null != udata )
                                                {
                                                    sDefaultData = udata.m_strValue;
                                                }
                                                // Each channel is overwritten with its default, or
                                                // with an empty string when no default object came
                                                // back.
                                                pItemData.SetParameterData( i, sDefaultData );
                                            }
                                            // Written once after all channels are set, with
                                            // channel index 0.
                                            m_ProjectDataAccess.WriteItemData( szPartTypeForSpecial, szParamLabel, (ushort)0, (ushort)0 );
                                        }
                                    }
                                    else
                                    {
                                        // Stored tool data is blanked in place, so the number of
                                        // entries is kept.
                                        List<string> szResultList = new List<string>();
                                        m_ProjectDataAccess.ReadSpecialToolData( szPartTypeForSpecial, szParamLabel, ref szResultList );
                                        for( int i = 0; i < szResultList.Count; i++ )
                                        {
                                            // For example, ["1","2","3"] becomes ["","",""], with
                                            // the count kept.
                                            szResultList[i] = string.Empty;
                                        }
                                        m_ProjectDataAccess.WriteSpecialToolData( szPartTypeForSpecial, szParamLabel, szResultList );
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // ========================================
        /// <summary>
        /// 専用ツールのパート部品リストの取得
        /// </summary>
        /// <param name="wTargetCategoryID">ターゲットカテゴリID(0:グループ全体が対象、0以外：カテゴリ毎のIDが対象)</param>
        /// <returns>アクティブグループで使用しているパート部品リスト</returns>
        // ========================================
        public List<string> GetAllToolsPartLabelList( ushort wTargetCategoryID=0 )
        {
            // Collects distinct part labels in first-seen order.
            List<string> szListStockAry = new List<string>();
            // Group keys are iterated as uint and compared with the ushort argument.
            foreach( uint groupID in m_ParameterData.m_stToolInfoDic.Keys )
            {
                // Zero selects every group. Any other value is compared with the group keys.
                if( wTargetCategoryID == 0 || groupID == wTargetCategoryID )
                {
                    foreach( ST_SPECIALTOOL item in m_ParameterData.m_stToolInfoDic[groupID] )
                    {
                        foreach( string categoryLabel in item.szInputDataDic.Keys )
                        {
                            // 同一カテゴリのProfileKeyを回す
                            foreach( string szKey in item.szInputDataDic[categoryLabel] )
                            {
                                //部品、パラメータラベル取得
                                string szParameterName;                //パラメータラベル
                                string szPartName;                     //パート部品
                                string szCategory;                     //カテゴリ

                                szCategory = "";
                                szPartName = "";
                                szParameterName = "";
                                //ParamCategory.PartType.ParamLabel のコード解釈
                                if( -1 != szKey.IndexOf( szDefine_String_Comma ) )
                                {
                                    szCategory = szKey.Substring( 0, szKey.IndexOf( szDefine_String_Comma ) );
                                    //PartType.ParamLabel
                                    string szAfterCategory = szKey.Substring( szKey.IndexOf( szDefine_String_Comma ) + 1 );
                                    // Only keys with at least two dots add a part. One-dot keys,
                                    // literal keys and context keys without a dot are ignored.
                                    if( -1 != szAfterCategory.IndexOf( szDefine_String_Comma ) )
                                    {
                                        //部品、パラメータラベル取得
                                        szPartName = szAfterCategory.Substring( 0, szAfterCategory.IndexOf( szDefine_String_Comma ) );
                                        szParameterName = szAfterCategory.Substring( szAfterCategory.IndexOf( szDefine_String_Comma ) + 1 );

                                        if( szPartName.StartsWith( szProfile_PartType_Separate ) )
                                        {
                                            // Uses the StartsWith rule, so "SEPARATE_X" under
                                            // "Sec2" is listed as "SEPARATE_XSec2".
                                            szPartName += szCategory;
                                        }

                                        if( szParameterName.Length - 1 != szParameterName.IndexOf( szDefine_String_Comma ) )
                                        {
                                            // ●●●MCodeコメントエディタ固有処理開始●●●
                                            if( item.strDllName == "MCodeCommentEditor"
                                                || item.strDllName == "MCodeCommentEditorFXV" 
                                                || item.strDllName == "MCodeCommentEditorL")
                                            {
                                                // The suffix uses this loop's groupID, not
                                                // m_wGroupID, so with wTargetCategoryID 0 each group
                                                // contributes its own "FunctionArgument1" plus group
                                                // ID.
                                                if( szCategory == "Common_Sec"
                                                    && szPartName == "FunctionArgument1"
                                                    && szParameterName.StartsWith( "IN" ) )
                                                {
                                                    // カテゴリ名にグループIDを付加する
                                                    szPartName += groupID.ToString();
                                                }
                                            }
                                            // ●●●MCodeコメントエディタ固有処理終了●●●

                                            //P_ActiveSelectPart、(部品タイプの変換はシミュレーション開始で使用&パラメータ取得)
                                            if( item.strDllName.Contains( "SimulationDialog" )
                                                || item.strDllName.Contains( "PosiSpeedDialog" )
                                                || item.strDllName.Contains( "ArcCalcDialog" )
                                                || "P_ActiveSelectPart" == szPartName )
                                            {
                                                // Every key of a tool whose DLL name contains
                                                // SimulationDialog, PosiSpeedDialog or ArcCalcDialog
                                                // is skipped, as is a resolved P_ActiveSelectPart,
                                                // because those parts depend on the active
                                                // selection.
                                                continue;
                                            }
                                            // A linear Contains check keeps each label once.
                                            if( !szListStockAry.Contains( szPartName ) )
                                            {
                                                szListStockAry.Add( szPartName );
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return szListStockAry;
        }

        // ========================================
        /// <summary>
        /// 指定グループの専用ツールの出力情報に書かれたパート部品リストの取得
        /// </summary>
        /// <param name="wTargetGroupID">ターゲットグループID</param>
        /// <param name="szExclusionLabel">除外するパート部品ラベル</param>
        /// <returns>出力情報で使用しているパート部品リスト</returns>
        // ========================================
        public List<string> GetToolOutputDataRegistTblList( ushort wTargetGroupID, string szExclusionLabel )
        {
            // Distinct part labels, in first-seen order, from the keys of the MCode comment and
            // condition data editors of one group.
            List<string> szListStockAry = new List<string>();
            foreach( uint groupID in m_ParameterData.m_stToolInfoDic.Keys )
            {
                // An exact match only. Unlike GetAllToolsPartLabelList, zero does not select every
                // group.
                if( groupID == wTargetGroupID )
                {
                    foreach( ST_SPECIALTOOL item in m_ParameterData.m_stToolInfoDic[groupID] )
                    {
                        string strDllName = item.strDllName;
                        // Only the MCode comment and condition data editors are searched.
                        if( "MCodeCommentEditor" == strDllName
                            || "MCodeCommentEditorFXV" == strDllName
                            || "MCodeCommentEditorL" == strDllName
                            || "ConditionDataEditor" == strDllName
                            || "ConditionDataEditorFXV" == strDllName
                            || "ConditionDataEditorL" == strDllName )
                        {
                            foreach( string categoryLabel in item.szInputDataDic.Keys )
                            {
                                // 同一カテゴリのProfileKeyを回す
                                foreach( string szKey in item.szInputDataDic[categoryLabel] )
                                {
                                    //部品、パラメータラベル取得
                                    string szParameterName;                //パラメータラベル
                                    string szPartName;                     //パート部品
                                    string szCategory;                     //カテゴリ

                                    szCategory = "";
                                    szPartName = "";
                                    szParameterName = "";
                                    //ParamCategory.PartType.ParamLabel のコード解釈
                                    if( -1 != szKey.IndexOf( szDefine_String_Comma ) )
                                    {
                                        // Parsed in the same way as in GetAllToolsPartLabelList,
                                        // so only keys with at least two dots count.
                                        szCategory = szKey.Substring( 0, szKey.IndexOf( szDefine_String_Comma ) );
                                        //PartType.ParamLabel
                                        string szAfterCategory = szKey.Substring( szKey.IndexOf( szDefine_String_Comma ) + 1 );
                                        if( -1 != szAfterCategory.IndexOf( szDefine_String_Comma ) )
                                        {
                                            //部品、パラメータラベル取得
                                            szPartName = szAfterCategory.Substring( 0, szAfterCategory.IndexOf( szDefine_String_Comma ) );
                                            szParameterName = szAfterCategory.Substring( szAfterCategory.IndexOf( szDefine_String_Comma ) + 1 );

                                            if( szPartName.StartsWith( szProfile_PartType_Separate ) )
                                            {
                                                szPartName += szCategory;
                                            }

                                            if( szParameterName.Length - 1 != szParameterName.IndexOf( szDefine_String_Comma ) )
                                            {
                                                // Set when the group-ID suffix is applied, and such
                                                // parts are exempt from both exclusions below.
                                                bool bAddGroupID = false;
                                                // ●●●MCodeコメントエディタ固有処理開始●●●
                                                if( item.strDllName == "MCodeCommentEditor"
                                                    || item.strDllName == "MCodeCommentEditorFXV" 
                                                    || item.strDllName == "MCodeCommentEditorL")
                                                {
                                                    if( szCategory == "Common_Sec"
                                                        && szPartName == "FunctionArgument1"
                                                        && szParameterName.StartsWith( "IN" ) )
                                                    {
                                                        // カテゴリ名にグループIDを付加する
                                                        szPartName += groupID.ToString();
                                                        // The suffix comes from the loop group, which here
                                                        // always equals wTargetGroupID.
                                                        bAddGroupID = true;
                                                    }
                                                }
                                                // ●●●MCodeコメントエディタ固有処理終了●●●

                                                //P_ActiveSelectPart、(部品タイプの変換はシミュレーション開始で使用&パラメータ取得)
                                                if( !bAddGroupID
                                                    && ( "P_ActiveSelectPart" == szPartName
                                                    || szExclusionLabel == szPartName ) )
                                                {
                                                    // For example, with exclusion "PartX" the key
                                                    // "Sec.PartX.A" is skipped. In group 5,
                                                    // "Common_Sec.FunctionArgument1.IN1" gives
                                                    // "FunctionArgument15", which is kept even if the
                                                    // exclusion label is that same string.
                                                    continue;
                                                }
                                                if( !szListStockAry.Contains( szPartName ) )
                                                {
                                                    szListStockAry.Add( szPartName );
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return szListStockAry;
        }


        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose call. base.Dispose then handles
            // the control and its child controls, including SpecialToolList.
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SpecialToolList = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // SpecialTooList
            // 
            this.SpecialToolList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.SpecialToolList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpecialToolList.Font = new System.Drawing.Font( "MS UI Gothic", 8F );
            this.SpecialToolList.Location = new System.Drawing.Point( 0, 0 );
            this.SpecialToolList.MultiSelect = false;
            this.SpecialToolList.Name = "SpecialToolList";
            this.SpecialToolList.Size = new System.Drawing.Size( 595, 61 );
            this.SpecialToolList.TabIndex = 14;
            this.SpecialToolList.UseCompatibleStateImageBehavior = false;
            this.SpecialToolList.DoubleClick += new System.EventHandler( this.SpecialToolList_DoubleClick );
            this.SpecialToolList.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.SpecialToolList_KeyPress );
            // 
            // ParameterToolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.SpecialToolList );
            this.Name = "ParameterToolControl";
            this.Size = new System.Drawing.Size( 595, 61 );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
