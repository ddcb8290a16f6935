/*
 * Holds one row of the TSN station selection grid: the inherited selection and station data, plus
 * an IP address, a connection count, a safety protocol version, a data size and an error map. The
 * dialog asks it, column by column, which input type to style a cell with and whether the cell is
 * read-only. It sends connection count edits to SetConnectionCount, which enforces the range 1 to
 * 3. Clear supplies the defaults: an empty IP address, one connection, protocol version 0x02, data
 * size ushort.MaxValue and an empty error map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信局の一覧情報
    /// </summary>
    public partial class SafetyCommunicationTSNSelectItemInfo : SafetyCommunicationSelectItemInfo
    {
        public Dictionary<int, System.Tuple<int, string>> ErrorInfos { get; set; }
        /// <summary>
        /// True once ErrorInfos holds at least one entry. ErrorInfos is created in Clear, so Clear
        /// must have run first.
        /// </summary>
        public bool IsError { get { return (0 < ErrorInfos.Count); } }

        public IPAddress m_IPAdress;
        public ushort m_ConnectionCount;
        public byte m_ucSafetyProtocolVersion;
        public ushort m_wSDataSize;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SafetyCommunicationTSNSelectItemInfo()
        {
            // CCIE-TSN専用
            this.m_StationTypeDictionary[(ushort)SafetyCommunicationTSNSelectItemInfo.StationType.CCIETSN]
                = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_SAFETYCOMMUNICATION_CCIETSN );   // CC-Link IE TSN
        }

        /// <summary>
        /// 変数初期化
        /// </summary>
        protected override void Clear()
        {
            // base.Clear runs first, so the TSN defaults below are set after the inherited fields
            // are reset.
            base.Clear();
            this.m_IPAdress = IPAddress.Parse( IPAddressControl.EmptyIPAddress, BaseNumber.Decimal );
            // One connection is the default, the same value the dialog's Delete key resets this
            // column to.
            this.m_ConnectionCount       = 1;
            this.m_ucSafetyProtocolVersion  = 0x02;
            this.m_wSDataSize            = ushort.MaxValue;
            ErrorInfos = new Dictionary<int,Tuple<int,string>>();
        }

        /// <summary>
        /// 入力種別取得
        /// </summary>
        public override int GetInputType( int col )
        {
            UInt16 retType = 0;

            // Maps each column to the input type that the dialog's BuildFixedGridRow styles it
            // with. Unknown columns return INPUT_TYPE_NONE, and their cells keep a plain style.
            switch( (LIST_COL_INDEX)col )
            {
                case LIST_COL_INDEX.COL_ISSELECT:
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_TEXTBOX_EX;
                    break;
                case LIST_COL_INDEX.COL_STATIONNO:
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_TEXTBOX;
                    break;
                case LIST_COL_INDEX.COL_IPADDRESS:
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_IPADDRESS;
                    break;
                case LIST_COL_INDEX.COL_CONNECTIONCOUNT:
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_TEXTBOX;
                    break;
                case LIST_COL_INDEX.COL_STATIONTYPE:    // 局種別
                case LIST_COL_INDEX.COL_UNITNAME:       // ユニット名
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_TEXTBOX_LEFT; //V7.25 文字列位置修正
                    break;
                default:
                    retType = SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_NONE;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// 編集可否チェック
        /// </summary>
        public override bool IsReadOnlyCol( int col )
        {
            // Starts as read-only, so any column not listed below stays locked. Only the select
            // column is always editable.
            bool isReadOnly = true;

            switch( (LIST_COL_INDEX)col )
            {
                case LIST_COL_INDEX.COL_ISSELECT:
                    isReadOnly = false;     // 編集可能
                    break;
                case LIST_COL_INDEX.COL_STATIONNO:
                case LIST_COL_INDEX.COL_IPADDRESS:
                case LIST_COL_INDEX.COL_STATIONTYPE:
                case LIST_COL_INDEX.COL_UNITNAME:
                    isReadOnly = true;
                    break;
                case LIST_COL_INDEX.COL_CONNECTIONCOUNT:
                    // The connection count is editable only for RCCIETSN rows; CCIETSN rows and
                    // every other station type keep it read-only.
                    if( (ushort)SafetyCommunicationTSNSelectItemInfo.StationType.CCIETSN == this.m_StationType )
                    {
                        // CCIE-TSN局

                        // ReadOnlyにする
                        isReadOnly = true;
                    }
                    else if( (ushort)SafetyCommunicationTSNSelectItemInfo.StationType.RCCIETSN == this.m_StationType )
                    {
                        // リモートCCIE-TSN局

                        // 編集可能
                        isReadOnly = false;
                    }
                    else
                    {
                        isReadOnly = true;
                    }
                    break;
                default:
                    isReadOnly = true;
                    break;
            }

            return isReadOnly;
        }

        /// <summary>
        /// IPアドレス取得
        /// </summary>
        /// <param name="dispStr"></param>
        public void GetIPAddress( ref String dispStr )
        {
            // Formats the stored address in decimal notation for the grid's IP column.
            dispStr = m_IPAdress.ToString( BaseNumber.Decimal );
        }

        public void GetConnectionCount( ref String dispStr )
        {
            dispStr = this.m_ConnectionCount.ToString();
        }

        public void SetConnectionCount( String editData )
        {
            bool err = false;
            uint defaultNum = 1, MaxNum = 3;
            ushort wTmp = 0;
            // Parses the text as a ushort, then checks the range 1 to 3 inclusive. For example,
            // "2" stores 2, "4" fails the range check, and "" or "x" fails the parse. Each failure
            // shows a message naming the column and the bounds 1 and 3, and leaves
            // m_ConnectionCount unchanged.
            if( ushort.TryParse( editData, out wTmp ) )
            {
                if( defaultNum > wTmp || MaxNum < wTmp )
                {
                    err = true;
                }
            }
            else
            {
                err = true;
            }

            if( err )
            {
                MessageBox.Show( String.Format( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_INVALID_VALUE_CONT3_CMP ),
                                                  StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_GXW_TEXT_CCIEN_STATION_CONNECTION_COUNT ),
                                                  defaultNum.ToString(), MaxNum.ToString() ),
                                StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_MB_TITLE_INFORMATION ), MessageBoxButtons.OK, MessageBoxIcon.Information );

                return;
            }

            if( this.m_ConnectionCount == wTmp )
            {
                return;
            }

            this.m_ConnectionCount = wTmp;
        }
    }
}
