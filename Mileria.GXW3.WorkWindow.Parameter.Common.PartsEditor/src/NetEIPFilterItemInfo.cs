/*
 * Holds the editable state of one IP import restriction item for a grid editor: a list of rows,
 * each with a start address, an end address and a list of excluded addresses stored as four ushort
 * octets, plus a per-row range checkbox and one access flag. SetWndStructInfo must run first,
 * because it stores the node IDs and grid titles and sizes the per-row checkbox and error tables;
 * InitializeItemInfo then connects the entity accessor, and InitializeItem loads and pads the
 * values. Grid rows are 1-based and map to list index row - 1, and columns are 1 checkbox, 2
 * start, 3 caption only, 4 end and 5 exclusions. Each edit method returns EdittingData holding the
 * before and after values and sets Modified. CheckInputNone validates rows, RegistEditValue drops
 * empty rows and writes back, and m_CheckIndexList ties the checked rows to the error table that
 * SetError fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// <para>サ　ー　ビ　ス　名 　： IP取り込み制限設定</para>
    /// <para>クラス概要　　　　　 ：アイテム情報格納用クラス</para>
    /// </summary>
    /// <remarks>
    /// アイテム情報のインスタンスを保持する
    /// アイテムの情報の取得/設定を行う
    /// </remarks>
    public class NetEIPFilterItemInfo
    {
        //--------------------------------------------------------------------------/
        // フィールド
        //--------------------------------------------------------------------------/
        #region　フィールド

        /// <summary>  エンティティーアクセス </summary>
        protected EntityAccessor    m_EntityAccessor;

        /// <summary>  アイテム構造体データ </summary>
        private HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM   m_stWndStructInfo;

        /// <summary> アイテムの設定の正常性 </summary>
        private bool    m_bItemError;

        /// <summary> エラーが発生している定義センターノード番号とエラーが発生している要素番号のリスト </summary>
        private Dictionary<uint, List<uint>>    m_ItemErrorInfo ;

        /// <summary>  IP設定の設定数 </summary>
		protected uint m_IPFilterSettingMaxNum;

		/// <summary>  排他IP設定の設定数 </summary>
		protected uint m_IPFilterExclusionSettingMaxNum;

		/// <summary>  IP取り込み制限最小値 </summary>
		private uint    m_lIpAddressMin;

		/// <summary>  IP取り込み制限最大値 </summary>
		private uint    m_lIpAddressMax;

		/// <summary>  GridColタイトル </summary>
		private string[]    m_GridDescription;

        /// <summary> 項目設定数 </summary>
        private const int   iSettingMaxNum = 32;

        /// <summary> アクセス許可に登録されていない基数情報 </summary>
        private char        m_CardinalNumber;

        /// <summary> アクセス許可フラグ </summary>
        private bool        m_AccessMode;

        /// <summary> チェック済リストインデックス情報 </summary>
        private List<short> m_CheckIndexList;

        /// <summary> 開始終了の指定を格納するリスト </summary>
        private List<bool>  m_bSpecifyRange;

        /// <summary> コンボボックスコントロール用説明 </summary>
        private string      m_ComboBoxDescription;

        /// <summary> IPフィルタ設定値リスト </summary>
        private List<ST_PARAM_IPFILTER_SETTING> m_szEditValueList { get; set; }
        #endregion

        //--------------------------------------------------------------------------/
        // コンストラクタ
        //--------------------------------------------------------------------------/
        #region　コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetEIPFilterItemInfo()
        {
            // インスタンス作成
            m_EntityAccessor = new EntityAccessor();

            // 設定数を初期化
            m_IPFilterSettingMaxNum = iSettingMaxNum;
            // Both limits start at 32. Every padding, copy and string-building loop below uses
            // them, so each row's exclusion list is expected to hold at least this many entries.
            m_IPFilterExclusionSettingMaxNum = iSettingMaxNum;

            // エラー設定
            m_ItemErrorInfo = new Dictionary<uint,List<uint>>();
            // The error dictionary is still empty here, so this call only resets the error flag.
            // The per-row keys are added later by SetWndStructInfo.
            SetError(false);

            // 値
            m_szEditValueList = new List<ST_PARAM_IPFILTER_SETTING>();

            // 基数情報
            m_CardinalNumber = '\0';

            // アクセス許可
            m_AccessMode = false;

            // チェック済リストインデックス情報
            m_CheckIndexList = new List<short>();

            // 開始終了の指定を格納するリスト
            m_bSpecifyRange = new List<bool>();
        }
        #endregion



        //--------------------------------------------------------------------------/
        // メソッド
        //--------------------------------------------------------------------------/
        #region 　●共通部品

        /// <summary>
        /// エンティティーアクセサー初期化
        /// </summary>
        /// <param name="llElementID">親VDキャラクタ要素ID</param>
        /// <param name="szChildElementName">アイテムC#要素名</param>
        /// <returns>
        /// <para>true：成功</para>
        /// <para>false：失敗</para>
        /// </returns>
        public bool InitializeEntityAccessor( ulong llElementID, string szChildElementName )
        {
            // エンティティー
            return m_EntityAccessor.ConnectEntity( llElementID, szChildElementName );
        }


        /// <summary>
        /// ウインドウ構造体情報設定
        /// </summary>
        /// <param name="stWndInfo">アイテム構造体情報</param>
        public void SetWndStructInfo( Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo )
        {

            // ノードID、アイテム名称、アイテムコンボID
            m_stWndStructInfo = new Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM( stWndInfo );

            // IP取り込み制限最小値の取得
            m_lIpAddressMin = stWndInfo.dwIpAddressMin;

            // IP取り込み制限最大値の取得
            m_lIpAddressMax = stWndInfo.dwIpAddressMax;


            // GridColタイトル
            m_GridDescription = new string[6];
            // Titles are indexed by grid column number (1 checkbox, 2 start, 3 "from" caption, 4
            // end, 5 exclusions), and slot 0 is left null, so GetDescription returns null for
            // column 0.
            m_GridDescription[1] = stWndInfo.szDescriptionSpecifyRange;
            m_GridDescription[2] = stWndInfo.szDescriptionStartIPAddress;
            m_GridDescription[4] = stWndInfo.szDescriptionEndIPAddress;
            m_GridDescription[5] = stWndInfo.szDescriptionExceptIPAddress; 
            // The loop after this adds error keys 0..max-1 with Dictionary.Add. A second call to
            // SetWndStructInfo would throw on the duplicate keys and would also append a second
            // set of checkbox entries.
            m_GridDescription[3] = stWndInfo.szDescriptionFromCaption;

            // コンボボックスコントロール用説明
            m_ComboBoxDescription = stWndInfo.szDescriptionGetAccessMode;

            // 設定数分の領域を登録する
            for( uint uiSetNum = 0; uiSetNum < m_IPFilterSettingMaxNum; ++uiSetNum )
            {
                // IP設定のエラー情報領域を登録。
                m_ItemErrorInfo.Add( uiSetNum , new List<uint>() );

                // 開始終了の指定をクリアする
                m_bSpecifyRange.Add( false );
            }

        }

        /// <summary>
        /// エディットボックスエラー情報初期化
        /// </summary>
        public void ItemErrorInfoClear()
        {
            // IP設定のエラー情報領域をクリアする
            foreach( KeyValuePair<uint , List<uint>> iterData in m_ItemErrorInfo )
            {
                // Only the lists are emptied and every key stays, so SetError and IsError can
                // still index m_ItemErrorInfo by checked-row number afterwards.
                iterData.Value.Clear();
            }

            // チェック済リストインデックス情報をクリアする
            m_CheckIndexList.Clear();
        }

        /// <summary>  プロパティ
        /// アイテムID
        /// </summary>
        public uint ItemID
        {
            // Reads from the copy stored by SetWndStructInfo, so this is only meaningful after
            // that call.
            get { return m_stWndStructInfo.dwItemID; }
        }

        /// <summary> プロパティ
        /// アイテム名称
        /// </summary>
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }

        /// <summary> プロパティ
        /// ノードID(登録値・クリアの対象)
        /// </summary>
        public uint NodeID
        {
            // The first node ID is where InitializeItem reads and RegistEditValue writes the IP
            // filter row list.
            get { return m_stWndStructInfo.dwNodeID[ 0 ]; }
        }

        /// <summary> プロパティ
        /// 親ノードID
        /// </summary>
        public uint ParentNodeID
        {
            get { return m_stWndStructInfo.dwParentNodeID; }
        }

        /// <summary> プロパティ
        /// ノードID[1](アクセス許可)
        /// </summary>
        public uint NodeIDSecond
        {
            // The second node ID carries the boolean access flag that InitializeItem reads and
            // RegistEditValue writes.
            get { return m_stWndStructInfo.dwNodeID[1]; }
        }

        /// <summary> プロパティ
        /// 説明
        /// </summary>
        public string[] Description
        {
            // Returns the array itself rather than a copy, so a caller that writes into it changes
            // the titles for every later lookup.
            get { return m_GridDescription; }
        }

        /// <summary>
        /// プロパティ
        /// デフォルト値
        /// </summary>
        public ST_PARAM_IPFILTER_SETTING DefaultValue
        {
            get {
                // デフォルト値設定
                ST_PARAM_IPFILTER_SETTING DefaultValue = new ST_PARAM_IPFILTER_SETTING();
                // A new instance with all-zero octets is built on every get, so callers such as
                // RestoreDefaultValue can store its lists without sharing them with other rows.
                DefaultValue.StartIPAddress = CreateIPSegment();
                DefaultValue.EndIPAddress     = CreateIPSegment();
                for( int Cnt = 0; Cnt < ( int )IPFilterExclusionSettingMaxNum; ++Cnt )
                {
                    // The default row carries a full set of zeroed exclusion entries, which keeps
                    // the deep-copy and string loops from running past the end of its list.
                    DefaultValue.ExcludeIPAddress.Add( CreateIPSegment() );
                }
                return DefaultValue;
            }
        }

        /// <summary>  プロパティ
        /// 変更状態
        /// </summary>
        public bool Modified { get; set; }

        /// <summary> プロパティ
        /// IP設定の設定数
        /// </summary>
        public uint IPFilterSettingMaxNum
        {
            get { return m_IPFilterSettingMaxNum; }
        }

        /// <summary> プロパティ
        /// 排他IP設定の設定数
        /// </summary>
        public uint IPFilterExclusionSettingMaxNum
        {
            get { return m_IPFilterExclusionSettingMaxNum; }
        }

        /// <summary> プロパティ
        /// IP　取り込み制限最小値
        /// </summary>
        public uint IpAddressMin
        {
            get { return m_lIpAddressMin ; }
        }

        /// <summary> プロパティ
        /// IP　取り込み制限最大値
        /// </summary>
        public uint IpAddressMax
        {
            get { return m_lIpAddressMax; }
        }

        /// <summary> プロパティ
        /// アクセス許可に登録されていない基数情報を設定/取得します。
        /// </summary>
        public char CardinalNumber
        {
            get { return m_CardinalNumber; }
            // No shown code in this class reads this value; it is only stored and returned.
            set { m_CardinalNumber = value; }
        }

        /// <summary> プロパティ
        /// アクセス許可フラグを設定/取得します。
        /// </summary>
        public bool AccessMode
        {
            get { return m_AccessMode; }
            set { m_AccessMode = value; }
        }

        /// <summary> プロパティ
        /// 開始終了の指定を設定/取得します。
        /// </summary>
        public List<bool> SpecifyRange
        {
            // The list is indexed by list index (row - 1), so a list given through the setter must
            // have at least as many entries as m_szEditValueList has rows.
            get { return m_bSpecifyRange; }
            set { m_bSpecifyRange = value; }
        }

        #endregion

        #region　●個別部品
        /// <summary>
        /// コンストラクタで実行できない初期化
        /// </summary>
        /// <returns>
        /// <para>true：初期化成功</para>
        /// <para>false：初期化失敗</para>
        /// </returns>
        public bool InitializeItem()
        {
            // Despite its name, this variable receives the access flag read from the second node
            // and is then stored in m_AccessMode.
            bool error = false;

            // アクセス許可を取得する
            uint ret = m_EntityAccessor.GetEditingValue_Boolean( NodeIDSecond, ref error );
            // A non-zero return code from the accessor counts as failure, and the method returns
            // before the IP list is read.
            if( ret != 0 )
            {
                return false;
            }
            m_AccessMode = error;

            // IPフィルタ設定値 取得
            List<ST_PARAM_IPFILTER_SETTING> EditValueList = new List<ST_PARAM_IPFILTER_SETTING>();
            // The row list is read from the first node into a fresh list, which replaces
            // m_szEditValueList only after both padding steps below.
            ret = m_EntityAccessor.GetEditingValue_IPFilter( NodeID, ref EditValueList );
            if( ret != 0 )
            {
                return false;
            }

            // チェック済リストにインデックスを格納する
            m_CheckIndexList.Clear();
            // Every loaded row is marked as checked, so IsError can report errors for any of them
            // before CheckInputNone or RegistEditValue rebuilds the list.
            for( uint Cnt = 0; Cnt < EditValueList.Count; ++Cnt )
            {
                m_CheckIndexList.Add( ( short )Cnt );
            }

            // 貴社要件定義書ver1.1で対応していた標準値はリリース済みデータでは残っていないが、対応できるように
            // 排他IP設定523447対応：保持しているIF取込制限の数と排他IP設定のMAX個数が一致しない場合、足りない分は0.0.0.0の値で埋める
            AddSurplusExcludeIPData( ref EditValueList );

            // 取得した値で値初期化
            m_szEditValueList = SetRegistEditValueList( EditValueList );

            // After this point every row's exclusion list and the row count are padded to the
            // configured maxima, which the index-based loops elsewhere rely on.
            return true;

        }

        /// <summary>
        /// 値文字列取得
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szString">パラメータを格納するStringの参照</param>
        public void GetValueString( int iRow, int iCol, ref String szString )
        {
            // Delegates to GetEditValueData. For a row outside the list, or for columns 1 and 3,
            // the result is an empty string.
            szString = GetEditValueData( iRow, iCol );
        }

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <returns>値が格納された情報</returns>
        public List<ST_PARAM_IPFILTER_SETTING> GetAllValue()
        {
            // コピーリストの生成
            List<ST_PARAM_IPFILTER_SETTING> copyList = new List<ST_PARAM_IPFILTER_SETTING>();

            // Each row is deep-copied, so a caller can change the returned list without affecting
            // the edit state. The undo snapshots in RestoreDefaultValue depend on this.
            foreach(ST_PARAM_IPFILTER_SETTING info in m_szEditValueList)
            {
                copyList.Add(IPFilterSettingDeepCopy( info ) );
            }

            return copyList;
        }

        /// <summary>
        /// 値の更新
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="ipAddr">IPアドレスデータ</param>
        /// <returns>トランザクションデータ</returns>
        public EdittingData SetValue( int iRow, int iCol, IPAddress ipAddr )
        {
            // トランザクション情報の生成
            EdittingData edit = new EdittingData();

            // 変更前と異なるならば
            String writestr = IPAddress.EmptyParse( ipAddr.ToString(), 1 ) ? IPAddressControl.EmptyIPAddress : ipAddr.ToString();
            // Both sides are strings, and an all-zero address appears as
            // IPAddressControl.EmptyIPAddress on both sides, so writing an empty address into an
            // already empty cell counts as no change and leaves Modified untouched.
            if( writestr != GetEditValueData( iRow, iCol ) )
            {
                // トランザクション情報の生成
                edit.Col                = iCol;
                edit.Row                = iRow;
                // The before string is read before SetEditValueData overwrites the octets. If
                // nothing changed, the returned EdittingData keeps its default field values.
                edit.BeforeString       = GetEditValueData( iRow, iCol );
                edit.AfterString        = writestr;

                // 値格納
                SetEditValueData( iRow, iCol, ipAddr );

                // 修正状態通知
                Modified = true;
            }

            // トランザクションデータを返す
            return edit;
        }

        /// <summary>
        /// 開始終了の値をセットする
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="bChkValue">チェックボックスの値</param>
        /// <returns>トランザクションデータ</returns>
        public EdittingData SetValueSpecifyRange( int iRow, bool bChkValue  )
        {
            // トランザクション情報の生成
            EdittingData edit = new EdittingData();

            // Rows outside the list leave the flag and Modified unchanged and return an empty
            // EdittingData.
            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                // The before and after values are stored as one-element lists of the boolean.
                // Modified is set even when bChkValue equals the old value.
                edit.Col = 1;   // 開始終了チェックボックス列
                edit.Row = iRow;
                edit.BeforeListData = new List< Object >();
                ( edit.BeforeListData as List<Object> ).Add( SpecifyRange[ iIndex ] );
    
                // 開始終了設定
                SpecifyRange[ iIndex ] = bChkValue;
    
                edit.AfterListData = new List< Object >();
                ( edit.AfterListData as List<Object> ).Add( SpecifyRange[ iIndex ] );

                // 修正状態通知
                Modified = true;
            }
			// トランザクションデータを返す
            return edit;
        }

        /// <summary>
        /// 開始終了の値を取得する
        /// </summary>
        /// <param name="iRow">row</param>
        /// <returns>指定rowの開始終了の値</returns>
        public bool GetValueSpecifyRange( int iRow  )
        {
            // A row outside the list reads as unchecked.
            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                return SpecifyRange[ iIndex ];
            }

            return false;
        }

        /// <summary>
        /// 排他IPアドレスの更新
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="ipAddrList">IPアドレスデータリスト</param>
        /// <returns>トランザクションデータ</returns>
        public EdittingData SetExcludeIPValue( int iRow, int iCol, List<IPAddress> ipAddrList )
        {
            // IPフィルタ設定データの生成
            ST_PARAM_IPFILTER_SETTING tmpData = new ST_PARAM_IPFILTER_SETTING();

            // Builds the ";"-separated text that is stored as the after value, in the same form
            // GetEditValueData produces for column 5.
            String writestr = string.Empty;
            foreach( IPAddress ipAddr in ipAddrList )
            {
                // IPフィルタ設定データに数字のみ代入する
                List<ushort> RestoreExcludeIPAddress = new List<ushort>();

                // Each octet is cast straight to ushort and stored in entry order, so the stored
                // exclusions follow the order of ipAddrList.
                RestoreExcludeIPAddress.Add( ( ushort )ipAddr.Octet1 );
                RestoreExcludeIPAddress.Add( ( ushort )ipAddr.Octet2 );
                RestoreExcludeIPAddress.Add( ( ushort )ipAddr.Octet3 );
                RestoreExcludeIPAddress.Add( ( ushort )ipAddr.Octet4 );
                // 登録用データに格納
                tmpData.ExcludeIPAddress.Add( RestoreExcludeIPAddress );

                // 入力文字列設定(区切りで挿入)
                if( false == String.IsNullOrEmpty( writestr ) )
                {
                    writestr += ";";
                }
                writestr += ipAddr.ToString();
            }

            // 文字列の" "(スペース)を排除
            writestr = writestr.Replace( " ", "" );

            // 排他IPアドレスが最大値未満の場合はデフォルト格納値を入れる
            for( int iCnt = ipAddrList.Count; iCnt < m_IPFilterExclusionSettingMaxNum; ++iCnt )
            {
                // Short lists are padded with zero entries up to the exclusion maximum. For
                // example, two addresses with a maximum of 32 add 30 entries of 0.0.0.0.
                tmpData.ExcludeIPAddress.Add( CreateIPSegment() );
            }

            // トランザクション情報の生成
            EdittingData edit = new EdittingData();

            // トランザクション情報の生成
            edit.Col                = 5;
            edit.Row                = iRow;
            // The before string must be read before SetEditValueData swaps in the new exclusion
            // list, or the undo data would hold the new value.
            edit.BeforeString       = GetEditValueData( iRow, 5 );
            edit.AfterString        = writestr;

            // エントリーへ登録
            SetEditValueData( iRow, 5, tmpData );

            // 修正状態通知
            Modified = true;

            // トランザクションデータを返す
            return edit;
        }

        /// <summary>
        /// IPフィルタ設定リストの更新
        /// </summary>
        /// <param name="ipFilterSettingList">IPフィルタ設定リスト</param>
        public void SetValueList( List<ST_PARAM_IPFILTER_SETTING> ipFilterSettingList )
        {
            // 変更種別登録
            if( !m_szEditValueList.Equals( ipFilterSettingList ) ) 
            {
                // 修正状態通知
                Modified = true;
            }

            // List<T>.Equals above compares references, so passing any list other than the current
            // instance marks the item modified. The list is then stored by reference, without a
            // copy.
            m_szEditValueList = ipFilterSettingList;
        }

        /// <summary>
        /// 登録値チェック(値無し)
        /// </summary>
        /// <param name="checker">チェック用要素アクセスクラス</param>
        /// <returns>
        /// <para>true  ：成功</para>
        /// <para>false ：失敗</para>
        /// </returns>
        public bool CheckInputNone( ref CheckerAccessor checker )
        {
            // エラー情報初期化
            SetError( false );

            // m_CheckIndexリストクリア
            m_CheckIndexList.Clear();

            // データの指すインデックス
            int  iIndex      = 0;

            // チェック済のデータ数
            int  iCheckCount = 0;

            // 戻り値保持
            bool bRet        = true;
            

            // iIndex walks every row, while iCheckCount counts only the rows that are validated.
            // iCheckCount is the number reported to MakeUIError and matches the row's position in
            // m_CheckIndexList.
            foreach( ST_PARAM_IPFILTER_SETTING iterEditVal in m_szEditValueList )
            {
                // デフォルト値のものは確認しない
                if( !IsDefaultValue( iterEditVal, m_bSpecifyRange[ iIndex ] ) )
                {
                    // ノードエラー情報
                    List<UInt32> EditErrorInfo = new List<UInt32>();

                    // 入力チェック
                    // エラーのある要素を設定する。
                    // 開始終了の値が有効な場合「先頭のIPアドレス」「最後のIPアドレス」が入力されているかをチェック
                    //  開始終了が無効な場合は、「先頭のIPアドレス」「最後のIPアドレス」はデフォルト値がでているのでチェックしない

                    // エラー情報取得
                    if( m_bSpecifyRange[ iIndex ] )
                    {
                        // Error position 1 means the start address (column 2) and 2 means the end
                        // address (column 4). ConvErrorPosToCol and GetFirstErrorPoint use the
                        // same mapping.
                        if( CheckIPEmpty( iterEditVal.StartIPAddress ) )
                        {
                            EditErrorInfo.Add( 1 );
                        }
                        if( CheckIPEmpty( iterEditVal.EndIPAddress ) )
                        {
                            EditErrorInfo.Add( 2 );
                        }
                    }

                    // エラー情報があればエラー通知
                    if( 0 < EditErrorInfo.Count )
                    {
                        // Example: row 0 holds a start address with the box unchecked, row 1 is
                        // default, and row 2 is checked with an empty start. That gives
                        // m_CheckIndexList [0, 2] and one MakeUIError(10, NodeID, 1, 1).
                        bRet = false;
                        foreach( UInt32 iterEditError in EditErrorInfo )
                        {
                            // エラー設定
                            checker.MakeUIError( 10,     // エラー種別
                                                 NodeID, // エラーが発生した要素の存在するノードエレメントＩＤ
                                                 (uint)iCheckCount, // チェック済データの番号
                                                 iterEditError  // 要素番号
                                                 );
                        }
                    }

                    // m_CheckIndexListにIndexを格納
                    m_CheckIndexList.Add( ( short )iIndex );

                    // チェック済のデータ数インクリメント
                    ++iCheckCount;
                }
                // 作業インデックスインクリメント
                ++iIndex;
            }

            // 規格外取得
            return bRet;
        }

        /// <summary>
        /// 開始終了の設定をクリアする
        /// </summary>
        public void ClearSpecifyRange()
        {
            // Resets every row's flag in place without setting Modified or building undo data.
            for( int iIndex = 0; iIndex < m_bSpecifyRange.Count; ++iIndex )
            {
                m_bSpecifyRange[ iIndex ] = false;
            }
        }

        /// <summary>
        /// 登録
        /// </summary>
        /// <returns>
        /// <para>true：成功</para>
        /// <para>false：失敗</para>
        /// </returns>
        public bool RegistEditValue()
        {
            // IPフィルタ設定リストにデータを再登録する
            List<ST_PARAM_IPFILTER_SETTING> RestoreList = new List<ST_PARAM_IPFILTER_SETTING>( GetRegistEditValueList( m_szEditValueList ) );

            // アクセス許可を設定する
            uint ret = m_EntityAccessor.SetEditingValue_Boolean( NodeIDSecond, ref m_AccessMode );
            // The access flag is written before the IP list, so if the list write fails the flag
            // has already been written.
            if( ret != 0 )
            {
                return false;
            }
            
            // IPフィルタ設定格納
            ret = m_EntityAccessor.SetEditingValue_IPFilter( NodeID, ref RestoreList );
            // RestoreList comes from GetRegistEditValueList, which also rebuilt m_CheckIndexList
            // before either write was attempted.
            if( ret != 0 )
            {
                return false ;
            }
            return true;
        }

        /// <summary>
        /// 登録するデータの排他IPが足りない分補う処理を行う
        /// </summary>
        /// <param name="resourceList">補う対象のデータリスト</param>
        public void AddSurplusExcludeIPData( ref List<ST_PARAM_IPFILTER_SETTING> resourceList )
        {
            // Each row's exclusion list is extended in place. Lists already at or above the
            // maximum are left as they are.
            foreach( ST_PARAM_IPFILTER_SETTING data in resourceList )
            {
                // 足りない数を補う
                for( int iCnt = data.ExcludeIPAddress.Count; iCnt < IPFilterExclusionSettingMaxNum; ++iCnt )
                {
                    data.ExcludeIPAddress.Add( CreateIPSegment() );
                }
            }
        }

        /// <summary>
        /// 登録するデータから値が設定されていない排他IPを消す処理を行う
        /// </summary>
        /// <param name="resourceList">対象のデータリスト</param>
        public void DelSurplusExcludeIPData( ref List<ST_PARAM_IPFILTER_SETTING> resourceList )
        {
            // Scanning from the last slot down means each RemoveAt shifts only entries already
            // visited. The loop reads exactly the maximum number of slots, so each row must hold
            // at least that many exclusion entries.
            foreach( ST_PARAM_IPFILTER_SETTING data in resourceList )
            {
                // 値が設定されていない定義を後ろから探して削除
                for( int iIpLoop = ( int )IPFilterExclusionSettingMaxNum - 1; iIpLoop >= 0; --iIpLoop )
                {
                    int iValue = 0;
                    List<ushort> ExcludeIPAddress = data.ExcludeIPAddress[iIpLoop];
                    for( int i = 0; i < 4; ++i )
                    {
                        iValue += ExcludeIPAddress[i];
                    }
                    if( 0 >= iValue )
                    {
                        data.ExcludeIPAddress.RemoveAt( iIpLoop );
                    }
                }
            }
        }

        /// <summary>
        /// 編集値登録用に編集を行う
        /// </summary>
        /// <param name="resourceList">登録するデータ</param>
        /// <returns>編集されたデータ</returns>
        public List<ST_PARAM_IPFILTER_SETTING> SetRegistEditValueList( List<ST_PARAM_IPFILTER_SETTING> resourceList )
        {
            // Adds default rows until the count reaches IPFilterSettingMaxNum. For example, 3
            // loaded rows gain 29 more with a maximum of 32, and a list already at or over the
            // maximum is unchanged.
            for( int iSettingCnt = resourceList.Count; iSettingCnt < IPFilterSettingMaxNum; ++iSettingCnt )
            {
                // 設定数が最大値未満の場合はデフォルト格納値を入れる
                ST_PARAM_IPFILTER_SETTING DefaultValue   = new ST_PARAM_IPFILTER_SETTING();
                DefaultValue.StartIPAddress               = CreateIPSegment();
                DefaultValue.EndIPAddress                 = CreateIPSegment();
                for( int Cnt = 0; Cnt < ( int )IPFilterExclusionSettingMaxNum; ++Cnt )
                {
                        DefaultValue.ExcludeIPAddress.Add( CreateIPSegment() );
                }

                // 登録用の値に格納
                resourceList.Add( DefaultValue );
            }
            // The same list instance that was passed in is returned, now extended.
            return resourceList;
        }

        /// <summary>
        /// 編集値登録用に再度データを作成する
        /// </summary>
        /// <param name="resourceList">登録するデータ</param>
        /// <returns>再編集されたデータ</returns>
        public List<ST_PARAM_IPFILTER_SETTING> GetRegistEditValueList( List<ST_PARAM_IPFILTER_SETTING> resourceList )
        {
            // IPフィルタ設定データの生成
            List<ST_PARAM_IPFILTER_SETTING> RestoreList = new List<ST_PARAM_IPFILTER_SETTING>();

            // Index is the row's position in resourceList, so m_CheckIndexList ends up holding the
            // list index of each row that is kept.
            short Index = 0 ;

            // m_CheckIndexリストクリア
            m_CheckIndexList.Clear();

            // IPフィルタ設定リストにデータを再登録する
            foreach( ST_PARAM_IPFILTER_SETTING iterResource in resourceList )
            {


                // 先頭IPアドレスか最後IPアドレスに入力がある場合は有効な値とする、
                // 以下の場合は排除
                // 先頭IPアドレスと最後IPアドレスが無入力(0.0.0.0)
                uint uiCheckFirstAddress = 0;
                uint uiCheckEndAddress = 0;
                for( uint Oct = 0; Oct < 4; ++Oct )
                {
                    // 登録値設定
                    uiCheckFirstAddress += iterResource.StartIPAddress[( int )Oct];
                    uiCheckEndAddress += iterResource.EndIPAddress[( int )Oct];
                }

                // A row is kept when either its start or its end has any non-zero octet. The
                // exclusion entries alone do not keep a row.
                if( 0 < uiCheckFirstAddress || 0 < uiCheckEndAddress )
                {
                    // プラットフォームから受け取ったデータの編集値登録時の値を壊さない為にデータをディープコピーして使う
                    RestoreList.Add( IPFilterSettingDeepCopy( iterResource ) );
                    // From here on, the k-th kept row is checked-row number k for SetError,
                    // IsError and GetFirstErrorPoint.
                    m_CheckIndexList.Add( Index );
                }
                ++Index;
            }


            // 加えて保持しているIF取込制限の数と排他IP設定の有効な最大個数を超えているデータがあった場合はUIが更新されないのが仕様のため
            // 排他IP設定536414対応：排他ＩＰ有効な最大個数を超える場合は、データとして利用されないため表示データから消して正規化する
            //                        ただし、ユーザに排他ＩＰ最大数を超えている事を通知するように対応も行った
            // 共通設計的には正規化されたデータをGUIに反映するのが方針だが、共通CPがゲストソースから参照できないため
            // 共通CPから呼び出している廃止要求対象のWorkWindowからデータを呼び出し、正規化していない要素を削除する
            DelSurplusExcludeIPData( ref RestoreList );

            // The returned rows have no all-zero exclusion entries, while m_szEditValueList keeps
            // its padded form.
            return RestoreList;
        }

        /// <summary>
        /// IPフィルタ設定の中身をディープコピーして返す
        /// </summary>
        /// <param name="resource">被コピーデータ</param>
        /// <returns>コピーしたデータ</returns>
        public ST_PARAM_IPFILTER_SETTING IPFilterSettingDeepCopy( ST_PARAM_IPFILTER_SETTING resource )
        {
            // Only the first four octets of start and end and exactly the maximum number of
            // exclusion entries are copied. A source with fewer entries than that cannot be
            // copied.
            ST_PARAM_IPFILTER_SETTING copyIPFilter = new ST_PARAM_IPFILTER_SETTING();


            for( int iStartIP = 0; iStartIP < 4; ++iStartIP )
            {
                copyIPFilter.StartIPAddress.Add( resource.StartIPAddress[ iStartIP ] );
                copyIPFilter.EndIPAddress.Add( resource.EndIPAddress[ iStartIP ] );
            }

            // 排他IPアドレスは設定可能数分コピーする
            for( int iCnt = 0; iCnt < m_IPFilterExclusionSettingMaxNum; ++iCnt )
            {
                List<ushort> ExcludeIPAddress = new List<ushort>();
                for( int iExcludeCnt = 0; iExcludeCnt < 4; ++iExcludeCnt )
                {
                    // Each exclusion entry gets a new inner list, so later edits to the copy never
                    // reach the source.
                    ExcludeIPAddress.Add( resource.ExcludeIPAddress[ iCnt ][ iExcludeCnt ] );
                }
                copyIPFilter.ExcludeIPAddress.Add( ExcludeIPAddress );
            }

            return copyIPFilter;
        }

        /// <summary>
        /// デフォルト状態で初期化
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>デフォルトにした際の編集情報</returns>
        public EdittingData RestoreDefaultValue( int iRow, int iCol = -1 )
        {
            // If the target cell is already default, the returned EdittingData keeps its default
            // fields and Modified is not touched.
            EdittingData edit = new EdittingData();

            // 既に初期値の場合は初期化処理を行わない
            if( !IsDefaultValue( iRow, iCol ) )
            {
                // A column of -1 is recorded as column 1 in the undo data.
                edit.Col = ( -1 == iCol ? 1 : iCol );
                edit.Row = iRow;
                edit.BeforeListData = new List<Object>();
                ( edit.BeforeListData as List<Object> ).Add( GetAllValue() );

                // The ST_PARAM_IPFILTER_SETTING overload writes only the part that matches iCol (2
                // start, 4 end, 5 exclusions), taking it from a fresh DefaultValue.
                SetEditValueData( iRow, iCol, DefaultValue );

                // 初期化情報の保持
                edit.AfterListData = new List<Object>();
                ( edit.AfterListData as List<Object> ).Add( GetAllValue() );

                // 修正状態通知
                Modified = true;
            }
            return edit;
        }

        /// <summary>
        /// 開始終了の指定初期化
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>開始終了の指定を初期化した際の編集情報</returns>
        public EdittingData RestoreDefaultValueSpecifyRange( int iRow, int iCol )
        {
            EdittingData edit = new EdittingData();

            int iIndex = 0;
            // Same pattern as SetValueSpecifyRange, except that the flag is always set to false
            // and the given column is recorded as is.
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                edit.Col = iCol;
                edit.Row = iRow;
                edit.BeforeListData = new List<Object>();
                ( edit.BeforeListData as List<Object> ).Add( SpecifyRange[ iIndex ] );

                // 初期化処理
                SpecifyRange[ iIndex ] = false;

                // 初期化情報の保持
                edit.AfterListData = new List<Object>();
                ( edit.AfterListData as List<Object> ).Add( SpecifyRange[ iIndex ] );

                // 修正状態通知
                Modified = true;
            }
            return edit;
        }

        #endregion  /// ◇　個別部品

        /// <summary>
        /// セル、初期値チェック
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>初期値の場合はtrue</returns>
        public virtual bool IsDefaultValue( Int32 iRow = -1, Int32 iCol = 1 )
        {
            // The result stays true when iRow names no row and is not -1, so an out-of-range row
            // reads as default.
            bool bRet = true;

            // iIndexに存在する場所を登録する
            int iIndex = -1;
            // iRow -1 checks the given column across all rows. A valid row checks only that row.
            if( ( ConvRowToIndex( iRow, out iIndex ) ) ||
                ( -1 == iRow ) )
            {
                // 一行分か全体か
                int iRowBase = ( ( -1 == iRow ) ? 0    : iIndex );
                int iRowMax  = ( ( -1 == iRow ) ? m_szEditValueList.Count  : iIndex + 1 );

                for( int iRowCount = iRowBase; iRowCount < iRowMax; ++iRowCount )
                {
                    // IsColDefaultValue treats columns it does not handle, such as 3 or -1, as
                    // default.
                    bRet = IsColDefaultValue( iRowCount, iCol );
                    // falseが出たら抜ける
                    if( !bRet )
                    {
                        return bRet;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// IPフィルタ設定の有効な値チェック
        /// </summary>
        /// <param name="value">データリスト</param>
        /// <param name="bSpecifyRange">開始終了の指定（チェックボックスの値）</param>
        /// <returns>デフォルト値ならばtrue</returns>
        public virtual bool IsDefaultValue( ST_PARAM_IPFILTER_SETTING value, bool bSpecifyRange )
        {
            // 開始終了が有効な場合はIPアドレスをチェックしない
            if( bSpecifyRange )
            {
                // A checked range box alone makes the row non-default, even if all addresses are
                // zero.
                return false;
            }
            else
            {   //確認値に存在する場合

                // 開始
                if( ( 0 < value.StartIPAddress.Count ) &&
                    ( !CheckIPEmpty( value.StartIPAddress ) ) )
                {
                    // Address lists with no entries are skipped, so a row with empty lists counts
                    // as default.
                    return false;
                }

                // 終了
                if( ( 0 < value.EndIPAddress.Count ) &&
                    ( !CheckIPEmpty( value.EndIPAddress ) ) )
                {
                    return false;
                }

                // 排他
                if( 0 < value.ExcludeIPAddress.Count )
                {
                    // Any single non-empty exclusion entry makes the row non-default.
                    foreach( List<ushort> iterExclude in value.ExcludeIPAddress )
                    {
                        if( ( 0 < iterExclude.Count ) &&
                            ( !CheckIPEmpty( iterExclude ) ) )
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 全ての値がデフォルト情報かどうか調べる
        /// </summary>
        /// <returns>全て初期値はtrue</returns>
        public virtual bool IsDefaultValueAll()
        {
            //// 戻り値保持変数
            bool bRet = true;

            // Columns 2 to 5 are checked, with column 3 always passing, but the checkbox column is
            // not. CheckDataStatus covers that column with IsDefaultValue().
            for( int iRowIndex = 0; iRowIndex < m_szEditValueList.Count; ++iRowIndex )
            {
                // IPアドレス列を確認する
                for( int iCol = 2; iCol < 6; ++iCol)
                {
                    bRet = IsColDefaultValue( iRowIndex, iCol);
                    if( !bRet )
                    {
                        return bRet;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 指定行の列項目をデフォルト値と比較
        /// </summary>
        /// <param name="iRowIndex">Indexとして使う</param>
        /// <param name="iCol">column</param>
        /// <returns>列の比較結果がデフォルト値はtrue</returns>
        private bool IsColDefaultValue( int iRowIndex, int iCol )
        {
            // iRowIndex is a list index, not a grid row. Columns outside 1, 2, 4 and 5 return
            // true.
            bool bRet = true;
            switch( iCol )
            {
            case 1:
                // 列１チェックボックスデフォルトチェック
                bRet = !m_bSpecifyRange[ iRowIndex ];
                break;
            case 2:
                // 列２(先頭IPアドレス)デフォルトチェック
                bRet = IsOctCmpEquals( DefaultValue.StartIPAddress, m_szEditValueList[ iRowIndex ].StartIPAddress );
                break;
            case 4:
                bRet = IsOctCmpEquals( DefaultValue.EndIPAddress, m_szEditValueList[ iRowIndex ].EndIPAddress );
                break;
            case 5:
                foreach( List<ushort> iterResource in m_szEditValueList[ iRowIndex ].ExcludeIPAddress )
                {
                    // Each exclusion entry is compared with the default end address, which is the
                    // same all-zero list as any default entry. An empty exclusion list stays true.
                    bRet = IsOctCmpEquals( DefaultValue.EndIPAddress, iterResource );
                    // falseが出たら抜ける
                    if( !bRet )
                    {
                        break;
                    }
                }
                break;
            }
            return bRet;
        }

        /// <summary>
        /// IPフィルタ設定の一致チェック
        /// </summary>
        /// <param name="stIPFilterSettingA">IPフィルタ設定データA</param>
        /// <param name="stIPFilterSettingB">IPフィルタ設定データB</param>
        /// <returns>内容が一致なら真</returns>
        public bool CheckSameValue( ST_PARAM_IPFILTER_SETTING stIPFilterSettingA, ST_PARAM_IPFILTER_SETTING stIPFilterSettingB )
        {
            // 列２　先頭IPアドレスチェック
            if( !IsOctCmpEquals( stIPFilterSettingA.StartIPAddress, stIPFilterSettingB.StartIPAddress ) )
            {
                // Rows are equal only if start, end, the number of exclusion entries and each
                // exclusion entry in order all match.
                return false;
            }

            // 列４　最後IPアドレスチェック
            if( !IsOctCmpEquals( stIPFilterSettingA.EndIPAddress, stIPFilterSettingB.EndIPAddress ) )
            {
                return false;
            }

            // サイズが異っていた場合は比較しない
            if( stIPFilterSettingA.ExcludeIPAddress.Count != stIPFilterSettingB.ExcludeIPAddress.Count )
            {
                return false;
            }
            for( int iCnt = 0; iCnt < stIPFilterSettingA.ExcludeIPAddress.Count; ++iCnt )
            {
                // 列５　排他IPアドレスチェック
                if( !IsOctCmpEquals( stIPFilterSettingA.ExcludeIPAddress[ iCnt ], stIPFilterSettingB.ExcludeIPAddress[ iCnt ] ) )
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// IPフィルタ設定のデータの４オクテット情報を比較する
        /// </summary>
        /// <param name="OctA">比較対象のデータA</param>
        /// <param name="OctB">比較対象のデータB</param>
        /// <returns>一致ならtrue</returns>
        private bool IsOctCmpEquals( List<ushort> OctA, List<ushort> OctB )
        {
            bool ret = true;

            // A list that does not hold exactly four values never matches, even when compared with
            // another list of the same length.
            if( 4 != OctA.Count || 4 != OctB.Count )
            {
                return false;
            }

            for( int iCnt = 0; iCnt < 4; ++iCnt )
            {
                if( OctA[ iCnt ] != OctB[ iCnt ] )
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 修正状態変更
        /// </summary>
        /// <returns>
        /// <para>true：成功</para>
        /// <para>false：失敗</para>
        /// </returns>
        public bool ApplyEditValue()
        {
            // 修正状態クリア
            Modified = false;

            // エラー情報初期化
            SetError( false );

            // Clears Modified and every error entry, and always reports success.
            return true;
        }

        /// <summary>
        /// 修正状態チェック
        /// </summary>
        /// <returns>
        /// <para>true：エディットボックスの値を変更した</para>
        /// <para>false：エディットボックスの値を変更していない</para>
        /// </returns>
        public bool IsModified()
        {
            return Modified;
        }

        /// <summary>
        /// 説明を取得
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>説明</returns>
        public string GetDescription( int iRow, int iCol )
        {
            // iRow is not used. The column indexes the title array, so column 0 gives null and
            // columns above 5 are out of range.
            return Description[ iCol ];
        }

        /// <summary>
        /// アクセス許可の説明を取得
        /// </summary>
        /// <returns>プロパティの説明</returns>
        public string GetAccessModeDescription()
        {
            return m_ComboBoxDescription;
        }

        /// <summary>
        /// データの状態を確認する
        /// </summary>
        /// <returns>
        /// <para>    0:初期値</para>
        /// <para>    1:入力値異常なし</para>
        /// <para>    2:入力値異常あり</para>
        /// </returns>
        public ushort CheckDataStatus()
        {
            // エラーチェック
            if( IsError() )
            {
                // Errors take priority, so an item that has errors reports 2 even when all its
                // values are default.
                return 2;
            }
            else if ( !IsDefaultValue() || !IsDefaultValueAll() )
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// クリップボードに格納する文字列を取得
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>クリップデータの文字列</returns>
        public string GetClipString( int iRow, int iCol )
        {
            string returnStr = string.Empty;

            int iIndex = 0;
            // Rows outside the list give an empty string.
            if( !ConvRowToIndex( iRow, out iIndex ) )
            {
                return returnStr;
            }

            switch( iCol )
            {
            case 0:             // ベタ列・タイトル無し
            case 3:             // ベタ列・タイトルから
                returnStr = string.Empty;
                break;
            case 1:             // 開始終了の値
                // bool.ToString gives "True" or "False".
                returnStr = m_bSpecifyRange[ iIndex ].ToString();
                break;

            case 2:             // 先頭のIPアドレス
                // Unlike GetEditValueData, an all-zero address is copied as an empty string here,
                // not as IPAddressControl.EmptyIPAddress.
                returnStr = GetIPAddrDataString( m_szEditValueList[ iIndex ].StartIPAddress );
                break;

            case 4:             // 最後のIPアドレス
                returnStr = GetIPAddrDataString( m_szEditValueList[ iIndex ].EndIPAddress );
                break;

            case 5:             // 排他IPアドレス
                // Zero entries are skipped, and the rest are joined with ";" and have spaces
                // removed, in the same form SetExcludeIPValue records.
                for( int iExclude = 0; iExclude < m_IPFilterExclusionSettingMaxNum; ++iExclude )
                {
                    // IPアドレスを文字列に連結する
                    String tmpExcludeStr = GetIPAddrDataString( m_szEditValueList[ iIndex ].ExcludeIPAddress[ iExclude ] );
                    if( false == String.IsNullOrEmpty( tmpExcludeStr ) )
                    {
                        if( false == String.IsNullOrEmpty( returnStr ) )
                        {
                            returnStr += ";";
                        }
                        returnStr += tmpExcludeStr;
                    }
                }
                returnStr = returnStr.Replace( " ", "" );
                break;

            default:
                returnStr = string.Empty;
                break;
            }

            return returnStr;
        }

        /// <summary>
        /// セルの読み取り専用状態確認
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="chkValue">開始終了チェックボックスの値</param>
        /// <returns>読み取り専用ならtrue</returns>
        public virtual bool IsReadOnlyCol( int iRow, int iCol, C1.Win.C1FlexGrid.CheckEnum chkValue )
        {
            bool bRet = false;
  
            // Only the end and exclusion columns depend on the checkbox, and they become read-only
            // when it is unchecked. iRow is not used.
            if( ( 4 == iCol ) || ( 5 == iCol ) )
            {
                if( C1.Win.C1FlexGrid.CheckEnum.Unchecked == chkValue )
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// アクセスクラスの初期化
        /// </summary>
        /// <param name="llElementID">項目の要素ID</param>
        /// <param name="szChildElementName">アイテム要素名</param>
        /// <returns>
        /// <para>true：成功</para>
        /// <para>false：失敗</para>
        /// </returns>
        public bool InitializeItemInfo( ulong llElementID, string szChildElementName )
        {
            //--------------------------------------------
            // エンティティアクセッサー初期化
            //--------------------------------------------
            if( !InitializeEntityAccessor( llElementID, szChildElementName ) )
            {
                // If connecting fails, InitializeItem is not run, so the values stay as the
                // constructor left them.
                return false ;
            }

            //--------------------------------------------
            // 追加箇所初期化
            //--------------------------------------------
            if( !InitializeItem() )
            {
                return false;
            }

            return true ;
        }

        #region 行の指すデータのIndexを返す

        /// <summary>
        /// 行データを現在作業しているデータ配下を指すIndexに置き換える
        /// </summary>
        /// <param name="iRow">行データ</param>
        /// <param name="iListIndex">データリストのIndex</param>
        /// <returns>行に指さすデータが存在していた場合True</returns>
        private bool ConvRowToIndex( int iRow, out int iListIndex )
        {
            // Grid row 1 maps to list index 0, so row 0 and negative rows are never valid.
            iListIndex = ( iRow - 1 );

            // 存在するか否かの確認
            return ( ( m_szEditValueList.Count > iListIndex ) && ( 0 <= iListIndex ) );

        }

        /// <summary>
        /// m_CheckIndexを参照し、ListのIndexを画面表示の行に変換する
        /// </summary>
        /// <param name="listIndex">チェック済リストのIndex</param>
        /// <returns>画面表示の行</returns>
        public int ConvIndexToRow( int listIndex )
        {
            int iRow = -1;
            if( null != m_CheckIndexList )
            {
                if( ( 0 <= listIndex ) && ( m_CheckIndexList.Count > listIndex ) )
                {
                    // Turns a checked-row number back into a grid row. For example,
                    // m_CheckIndexList [0, 3] and listIndex 1 give row 4, while an out-of-range
                    // listIndex gives -1.
                    iRow = m_CheckIndexList[ listIndex ] + 1 ;
                }
            }
            return iRow;
        }
        #endregion

        /// <summary>
        ///  1:先頭のIPアドレス 2:最後のIPアドレス 3:排他IPアドレス
        /// </summary>
        /// <param name="errorPos">取得して来たエラー情報のErrorPosを入力して下さい</param>
        /// <returns>COLに変換する</returns>
        public int ConvErrorPosToCol( uint errorPos )
        {
            int ret = -1;
            switch( errorPos )
            {
            case 1:     // 1:先頭のIPアドレス
                ret = 2;
                break;
            case 2:     // 2:最後のIPアドレス
                ret = 4;
                break;
            case 3:     // 3:排他IPアドレス
                ret = 5;
                break;
            default:    // エディットボックスに対応しないエラーポジション情報あり、開始終了チェックボックス
                // Unknown positions go to the checkbox column 1 here, while GetFirstErrorPoint
                // gives 0 for the same case.
                ret = 1;
                break;
            }
            return ret;
        }

        #region 値データ操作
        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>row,COLで取得した値</returns>
        private String GetEditValueData( int iRow, int iCol )
        {
            // The empty string is returned for columns 1, 3 and others, and for rows outside the
            // list.
            String writestr = string.Empty;
            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                switch( iCol )
                {
                case 2:
                    writestr = GetIPAddrDataString( m_szEditValueList[ iIndex ].StartIPAddress );
                    if( String.IsNullOrEmpty( writestr ) )
                    {
                        // An all-zero start is shown as IPAddressControl.EmptyIPAddress, so
                        // SetValue compares against the same text it writes.
                        writestr = IPAddressControl.EmptyIPAddress;
                    }
                    break;
                case 4:
                    writestr = GetIPAddrDataString( m_szEditValueList[ iIndex ].EndIPAddress );
                    if( String.IsNullOrEmpty( writestr ) )
                    {
                        writestr = IPAddressControl.EmptyIPAddress;
                    }
                    break;
                case 5:
                    // Reads exactly the maximum number of exclusion slots, so the row's list must
                    // be padded to at least that length.
                    for( int iExclude = 0; iExclude < IPFilterExclusionSettingMaxNum; ++iExclude )
                    {
                        // IPアドレスを文字列に連結する
                        String tmpExcludeStr = GetIPAddrDataString( m_szEditValueList[ iIndex ].ExcludeIPAddress[ iExclude ] );
                        if( false == String.IsNullOrEmpty( tmpExcludeStr ) )
                        {
                            if( false == String.IsNullOrEmpty( writestr ) )
                            {
                                writestr += ";";
                            }
                            writestr += tmpExcludeStr;
                        }
                    }
                    writestr = writestr.Replace( " ", "" );
                    break;
                }
            }
            return writestr;
        }

        /// <summary>
        /// IPフィルタ設定のデータをエディットに設定できる文字列に変換する処理
        /// </summary>
        /// <param name="rsource">変換データ</param>
        /// <returns>変換された文字列</returns>
        private string GetIPAddrDataString( List<ushort> rsource )
        {
            string writestr = string.Empty;

            // Octets are passed through Int16 to int before the IPAddress is built. Only the first
            // four entries are read.
            Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipTmp = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress( ( int )( Int16 )rsource[ 0 ], ( int )( Int16 )rsource[ 1 ], ( int )( Int16 )rsource[ 2 ], ( int )( Int16 )rsource[ 3 ] );
            if( 0 < ToUInt32( ipTmp ) )
            {
                writestr = ipTmp.ToString();
            }

            return writestr;
        }

        /// <summary>
        /// IPアドレスを１バイトシフトをしながら、4オクテット分の情報を１つの値にする
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>オクテットを合わせた情報</returns>
        public uint ToUInt32( IPAddress ipAddress )
        {
            uint returnValue = 0;
            // Returns 0 when IPAddress.EmptyParse treats the text as empty. Otherwise the low byte
            // of each octet is packed with Octet1 lowest: octets 192, 168, 0, 1 give 0x0100A8C0.
            if( !IPAddress.EmptyParse( ipAddress.ToString(), 1 ) )
            {
                returnValue = ( uint )( ipAddress.Octet4 & 0xFF );
                returnValue <<= 8;
                returnValue |= ( uint )( ipAddress.Octet3 & 0xFF );
                returnValue <<= 8;
                returnValue |= ( uint )( ipAddress.Octet2 & 0xFF );
                returnValue <<= 8;
                returnValue |= ( uint )( ipAddress.Octet1 & 0xFF );
            }
            return returnValue;
        }

        /// <summary>
        /// IPフィルタ用建値情報設定
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <param name="ipAddress">IPアドレス</param>
        private void SetEditValueData( int iRow, int iCol, IPAddress ipAddress)
        {
            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                switch( iCol )
                {
                    case 2:
                        // Negative octets are stored as 0. Only columns 2 and 4 are handled; other
                        // columns are ignored.
                        m_szEditValueList[ iIndex ].StartIPAddress[ 0 ] = ( ( 0 <= ipAddress.Octet1 ) ? ( ushort )ipAddress.Octet1 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].StartIPAddress[ 1 ] = ( ( 0 <= ipAddress.Octet2 ) ? ( ushort )ipAddress.Octet2 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].StartIPAddress[ 2 ] = ( ( 0 <= ipAddress.Octet3 ) ? ( ushort )ipAddress.Octet3 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].StartIPAddress[ 3 ] = ( ( 0 <= ipAddress.Octet4 ) ? ( ushort )ipAddress.Octet4 : ( ushort )0 );
                        break;
                    case 4:
                        m_szEditValueList[ iIndex ].EndIPAddress[ 0 ] = ( ( 0 <= ipAddress.Octet1 ) ? ( ushort )ipAddress.Octet1 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].EndIPAddress[ 1 ] = ( ( 0 <= ipAddress.Octet2 ) ? ( ushort )ipAddress.Octet2 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].EndIPAddress[ 2 ] = ( ( 0 <= ipAddress.Octet3 ) ? ( ushort )ipAddress.Octet3 : ( ushort )0 );
                        m_szEditValueList[ iIndex ].EndIPAddress[ 3 ] = ( ( 0 <= ipAddress.Octet4 ) ? ( ushort )ipAddress.Octet4 : ( ushort )0 );
                        break;
                }
            }
        }

        /// <summary>
        /// IPフィルタ用建値情報設定
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <param name="data">IPアドレス</param>
        private void SetEditValueData( int iRow, int iCol, ST_PARAM_IPFILTER_SETTING data )
        {
            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                switch( iCol )
                {
                case 3:
                    break;
                case 2:
                    // The row takes the given list object itself, not a copy. Column 3 and unknown
                    // columns change nothing.
                    m_szEditValueList[ iIndex ].StartIPAddress = data.StartIPAddress;
                    break;
                case 4:
                    m_szEditValueList[ iIndex ].EndIPAddress = data.EndIPAddress;
                    break;
                case 5:
                    m_szEditValueList[ iIndex ].ExcludeIPAddress = data.ExcludeIPAddress;
                    break;
                }
            }
        }

        /// <summary>
        /// IP情報を生成して返す
        /// </summary>
        /// <returns>IP情報</returns>
        private List<ushort> CreateIPSegment()
        {
            // Builds a new four-entry list of zeros, which is the form every empty address takes
            // in this class.
            List<ushort>  OtchuIP = new List<ushort>();     // デフォルト値レスポンス

            for( int iCnt = 0; iCnt < 4; ++iCnt )
            {
                OtchuIP.Add( ( ushort )0 );
            }
            return OtchuIP;
        }

        /// <summary>
        /// アイテムが指す要素が存在しているかを問います
        /// </summary>
        /// <param name="dwNodeID">要素番号</param>
        /// <returns>true:含んでいる場合 flase:含んでいない場合</returns>
        public bool IsIncludeNodeID( uint dwNodeID )
        {
            // Searches every node ID in the window info, not just the two that the NodeID and
            // NodeIDSecond properties return.
            for( int i = 0; m_stWndStructInfo.dwNodeID.Length > i; ++i )
            {
                if( dwNodeID == m_stWndStructInfo.dwNodeID[ i ] )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 整合用の一番最初にエラーが出ている箇所を返す
        /// </summary>
        /// <param name="iRow">エラーポイントの行</param>
        /// <param name="iCol">エラーポイントの列</param>
        /// <returns>true成功：false失敗</returns>
        public bool GetFirstErrorPoint( out int iRow, out int iCol )
        {
            bool ret = false;

            iRow = 0;
            iCol = 0;

            int CheckIndex = 0;
            // CheckIndex counts the entries enumerated so far and is used as a position in
            // m_CheckIndexList, so an entry's place in the enumeration stands for its checked-row
            // number.
            foreach( KeyValuePair<uint , List<uint>> iterData in m_ItemErrorInfo )
            {
                if( 0 < iterData.Value.Count )
                {
                    if( 0 >= m_CheckIndexList.Count )
                    {
                        break;
                    }
                    // チェック済インデックスから行を取得
                    iRow = m_CheckIndexList[ CheckIndex ] + 1;
                    // Only the first error position of the first entry that has errors is used.
                    // Example: m_CheckIndexList [0, 3] and errors only under the second key, [2],
                    // give row 4 and column 4.
                    switch( iterData.Value[ 0 ] )
                    {
                    case 1:     // 1:先頭のIPアドレス
                        iCol = 2;
                        break;
                    case 2:     // 2:最後のIPアドレス
                        iCol = 4;
                        break;
                    case 3:     // 3:排他IPアドレス
                        iCol = 5;
                        break;
                    default:    // エディットボックスに対応しないエラーポジション情報
                        iCol = 0;
                        break;
                    }
                    ret = true;
                    break;
                }
                CheckIndex++;
            }
            return ret;
        }

        /// <summary>
        /// アイテムエラー状態(CPから取得する用)
        /// </summary>
        /// <param name="value">エラー状態</param>
        /// <param name="info">ノードエラー情報</param>
        public void SetError( bool value, Dictionary<uint, List<uint>> info = null )
        {
            // 一度IPアイテムローカルエラー情報をクリアする。
            foreach( KeyValuePair<uint, List<uint>> iterEditErr in m_ItemErrorInfo )
            {
                // Existing error lists are emptied, not replaced, so the keys set up by
                // SetWndStructInfo stay in place.
                iterEditErr.Value.Clear();
            }

            // info(IPの数分だけノードエラーリストが入っている)がnULLでないの場合、ノードエラーが通知されている
            if( null != info )
            {
                foreach( KeyValuePair<uint, List<uint>> iterEditErr in info )
                {
                    // Each incoming key must already exist, since the indexer throws
                    // KeyNotFoundException for a missing key. That holds only after
                    // SetWndStructInfo has added keys 0..max-1.
                    m_ItemErrorInfo[ iterEditErr.Key ].AddRange( iterEditErr.Value );
                }
            }

            // エラー状態を設定する
            m_bItemError = value;
        }

        /// <summary>
        /// エラー状態を取得する
        /// </summary>
        /// <param name="iRow">エラー情報を取得したい行（指定がなければ全てのエラー情報）</param>
        /// <param name="iCol">エラー情報を取得したい列（指定がなければ全てのエラー情報）</param>
        /// <returns>エラーありならtrue</returns>
        public bool IsError( Int32 iRow = -1, Int32 iCol = -1 )
        {
            // 初期値は既にSetErrorにてセットされている値+行指定が-1だったらその値を返す
            bool bRet = m_bItemError;

            int iIndex = 0;
            // For iRow -1 this gives index -2. The check list never holds -2, but the test below
            // is skipped for -1, so the stored flag is returned.
            bool bRefData = ConvRowToIndex( iRow, out iIndex );

            // 貴社要件定義書ver1.1で対応していた標準値はリリース済みデータでは残っていないが、対応できるように
            // チェック済リストにない行はエラーがあってもエラーである判定にしない
            int index = m_CheckIndexList.IndexOf( ( short )iIndex );
            // Rows that are not in the check list, such as default rows skipped by CheckInputNone,
            // never report errors.
            if( ( -1 != iRow ) && ( 0 > index ) )
            {
                return false;
            }

            // 行指定があった場合
            if( -1 != iRow )
            {
                if( -1 == iCol )
                {
                    // その行にエラーが１つでもあったらその行はエラーであるとみなす
                    if( bRefData )
                    {
                        // The error table is keyed by checked-row number (index), not by list
                        // index. For example, row 4 with m_CheckIndexList [0, 3] looks up key 1.
                        bRet = ( 0 < m_ItemErrorInfo[ ( uint )index ].Count );
                    }
                }
                else
                {
                    // 行列指定の場合は列に対応するエラーポジションがあるかどうかで確認する
                    if( bRefData )
                    {
                        List<uint> errInfo = m_ItemErrorInfo[ ( uint )index ];
                        uint uiErrCount = 0;
                        switch( iCol )
                        {
                            case 2:
                                // List<uint>.Find returns the matching value, or 0 when nothing
                                // matches. The search value is therefore non-zero exactly when the
                                // position is present: 1 for column 2, 2 for column 4, 3 for
                                // column 5.
                                uiErrCount += ( uint )errInfo.Find( delegate( uint data ) { return data == ( uint )1; } );
                                break;
                            case 4:
                                uiErrCount += ( uint )errInfo.Find( delegate( uint data ) { return data == ( uint )2; } );
                                break;
                            case 5:
                                uiErrCount += ( uint )errInfo.Find( delegate( uint data ) { return data == ( uint )3; } );
                                break;
                        }
                        // Columns other than 2, 4 and 5 leave the count at 0, so they report no
                        // error.
                        bRet = ( 0 < uiErrCount );
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// IPアドレスの空情報チェック
        /// </summary>
        /// <param name="iRow">row</param>
        /// <param name="iCol">column</param>
        /// <returns>空はtrue</returns>
        public bool IsEmpty( int iRow, int iCol )
        {
            bool bRet = false;

            int iIndex = 0;
            if( ConvRowToIndex( iRow, out iIndex ) )
            {
                // Only the start and end columns are checked. Any other column, or a row outside
                // the list, reads as not empty.
                switch( iCol )
                {
                    case 2:     // 先頭IPアドレス
                        bRet = CheckIPEmpty( m_szEditValueList[ iIndex ].StartIPAddress );
                        break;
                    case 4:     // 最後IPアドレス
                        bRet = CheckIPEmpty( m_szEditValueList[ iIndex ].EndIPAddress );
                        break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// IPアドレスが空情報と一致しているかどうか確認する
        /// </summary>
        /// <param name="resourceIP">チェックしたいIPアドレス</param>
        /// <returns>空情報 true:空情報である　false:空情報でない</returns>
        private bool CheckIPEmpty( List<ushort> resourceIP )
        {
            // Reads the first four entries. The address counts as empty when ToUInt32 gives 0,
            // that is when all four low bytes are zero or EmptyParse treats the text as empty.
            Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipTmp = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress( ( int )resourceIP[ 0 ], ( int )resourceIP[ 1 ], ( int )resourceIP[ 2 ], ( int )resourceIP[ 3 ] );
            return ( 0 == ToUInt32( ipTmp ) );
        }

        /// <summary>
        /// 対象のNodeIDの値を取得する
        /// </summary>
        /// <param name="nodeID">対象とするNodeID</param>
        /// <param name="value">取得した値を格納する領域</param>
        /// <returns>取得成功ならtrue</returns>
        public bool GetTargetNodeValue( uint nodeID, out bool value )
        {
            // value stays false when the read fails, and the result tells the caller whether a
            // non-zero return code came back.
            value = false;
            uint ret = m_EntityAccessor.GetEditingValue_Boolean( nodeID, ref value );

            return ( ret == 0 );
        }
        #endregion

    }
}
