/*
 * Holds the editing state behind an I/O assignment grid: per-column display settings, per-slot
 * unit records keyed by base and slot, and pairs of neighbouring slots grouped by XY number.
 * IOAssignmentSlotData keeps a live base-to-slot map and two snapshots. BackUpSlotData overwrites
 * one snapshot on every call, while BackUpFirstDispSlotData fills the other only once. The change
 * check compares the live map against that first snapshot. IOAssignmentRedundantGroupData must get
 * an entry through SetParameterData for each XY number before pairing, since pairing only links
 * keys already present, and only to the next key in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// 入出力割付データ管理クラス
    /// </summary>
    public class IOAssignmentItemData
    {
        /// <summary>
        /// ヘッダ名称
        /// </summary>
        string m_szHeaderName;
        /// <summary>
        /// ガイダンス
        /// </summary>
        string m_szGuidance;
        /// <summary>
        /// コンボボックス情報
        /// </summary>
        List<ST_COMBOBOX> m_stComboBoxData;
        /// <summary>
        /// セルの入力形式
        /// </summary>
        InputFormat m_iInputFormat;
        /// <summary>
        /// セルのフォント情報
        /// </summary>
        System.Drawing.Font m_Font;
        /// <summary>
        /// 初期表示値
        /// </summary>
        string m_szDefault;
        /// <summary>
        /// グリッドの幅
        /// </summary>
        uint m_dwGridWidthSize;
        /// <summary>
        /// 横方向の配置設定
        /// </summary>
        TextAlignEnum m_enumTextAlign;
        /// <summary>
        /// 任意の値
        /// </summary>
        private object m_UserData;
        /// <summary>
        /// コントロールを表示する状況にあるかを示す値
        /// </summary>
        private bool m_Visible;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IOAssignmentItemData()
        {
            // Each column starts as an editable, left-centered, visible cell with empty texts,
            // width 0 and no font; the combo list stays null until SetComboBox is called.
            m_dwGridWidthSize	= 0;
            m_szHeaderName		= string.Empty;
            m_szGuidance		= string.Empty;
            m_szDefault			= string.Empty;
            m_iInputFormat		= InputFormat.Format_Edit;
            m_Font				= null;
            m_enumTextAlign		= TextAlignEnum.LeftCenter;
            m_UserData          = null;
            m_Visible           = true;
        }

        /// <summary>
        /// ヘッダ名称を設定する
        /// </summary>
        /// <param name="szHeaderName">ヘッダ名称文字列</param>
        /// <returns>設定の成功可否</returns>
        public bool SetHeaderName(string szHeaderName)
        {
            // A null or empty name is refused and the previous name is kept, so only a true result
            // means the header actually changed.
            if (string.IsNullOrEmpty(szHeaderName))
            { // 空文字は不許可
                return false;
            }

            // 設定
            m_szHeaderName = szHeaderName;

            return true;
        }

        /// <summary>
        /// ヘッダ名称を取得する
        /// </summary>
        /// <returns>ヘッダ名称文字列</returns>
        public string GetHeaderName()
        {
            return m_szHeaderName;
        }

        /// <summary>
        /// フォント情報を取得する
        /// </summary>
        /// <returns>フォント情報</returns>
        public System.Drawing.Font GetFont()
        {
            return m_Font;
        }

        /// <summary>
        /// フォント情報を設定する
        /// </summary>
        /// <param name="font">フォント情報</param>
        public void SetFont(System.Drawing.Font font)
        {
            // 設定
            m_Font = font;
        }

        /// <summary>
        /// グリッドサイズを取得する
        /// </summary>
        /// <returns>グリッドサイズ</returns>
        public uint GetGridWidthSize()
        {
            return m_dwGridWidthSize;
        }

        /// <summary>
        /// グリッドサイズを設定する
        /// </summary>
        /// <param name="dwSize">グリッドの表示サイズ</param>
        public void SetGridWidthSize(uint dwSize)
        {
            // 設定
            m_dwGridWidthSize = dwSize;
        }

        /// <summary>
        /// ガイダンスを設定する
        /// </summary>
        /// <param name="szGuidance">ガイダンス文字列</param>
        public void SetGuidance(string szGuidance)
        {
            // 設定
            m_szGuidance = szGuidance;
        }

        /// <summary>
        /// ガイダンスを取得する
        /// </summary>
        /// <returns>ガイダンス文字列</returns>
        public string GetGuidance()
        {
            return m_szGuidance;
        }

        /// <summary>
        /// コンボボックス情報を設定する
        /// </summary>
        /// <param name="stComboBoxList">コンボボックスデータ</param>
        public void SetComboBox(List<ST_COMBOBOX> stComboBoxList)
        {
            // 設定
            m_stComboBoxData = stComboBoxList;
        }

        /// <summary>
        /// コンボボックス情報を取得する
        /// </summary>
        /// <param name="stComboBoxList">コンボボックスデータ</param>
        public void GetComboBox(ref List<ST_COMBOBOX> stComboBoxList)
        {
            // 取得
            stComboBoxList = m_stComboBoxData;
        }

        /// <summary>
        /// セルの入力形式を設定する
        /// </summary>
        /// <param name="wInputFormat">入力形式指定値</param>
        public void SetInputFormat(InputFormat wInputFormat)
        {
            // 設定
            m_iInputFormat = wInputFormat;
        }

        /// <summary>
        /// セルの入力形式を取得する
        /// </summary>
        /// <returns>入力形式</returns>
        public InputFormat GetInputFormat()
        {
            return m_iInputFormat;
        }

        /// <summary>
        /// 初期表示値を設定する
        /// </summary>
        /// <param name="szDefaultData">初期表示値</param>
        public void SetDefaultData(string szDefaultData)
        {
            // 設定
            m_szDefault = szDefaultData;
        }

        /// <summary>
        /// 初期表示値を取得する
        /// </summary>
        /// <returns>初期表示値</returns>
        public string GetDefaultData()
        {
            return m_szDefault;
        }

        /// <summary>
        /// 横方向の配置設定を取得する
        /// </summary>
        /// <returns>列の配置設定</returns>
        public TextAlignEnum GetTextAlign()
        {
            return m_enumTextAlign;
        }

        /// <summary>
        /// 横方向の配置設定を設定する
        /// </summary>
        /// <param name="enumTextAlign">列の配置設定</param>
        public void SetTextAlign(TextAlignEnum enumTextAlign)
        {
            m_enumTextAlign = enumTextAlign;
        }

        /// <summary>
        /// ユーザーデータの設定
        /// </summary>
        /// <param name="value">任意の値</param>
        public void SetUserData(object value)
        {
            m_UserData = value;
        }
        /// <summary>
        /// ユーザーデータの取得
        /// </summary>
        /// <returns>任意の値</returns>
        public object GetUserData()
        {
            return m_UserData;
        }
        /// <summary>
        /// 表示状態の設定
        /// </summary>
        /// <param name="value">表示状態</param>
        public void SetVisible(bool value)
        {
            m_Visible = value;
        }
        /// <summary>
        /// 表示状態の取得
        /// </summary>
        /// <returns>表示状態</returns>
        public bool GetVisible()
        {
            return m_Visible;
        }
    }
    /// <summary>
    /// 2重化電源スロット情報保持単位
    /// </summary>
    public class RedundantGroupInfo
    {
        /// <summary>
        /// 無効なXY番号
        /// </summary>
        public const uint InvalidXYNo = 0xFFFFFFFF;
        /// <summary>
        /// 2重化ベース設定 未割付
        /// </summary>
        public const uint GroupSettingNoAssign = 0xFFFFFFFF;
        /// <summary>
        /// 2重化ベース設定 無し
        /// </summary>
        public const uint GroupSettingOFF = 0;
        /// <summary>
        /// 2重化ベース設定 有り
        /// </summary>
        public const uint GroupSettingON = 1;
        /// <summary>
        /// 2重化ベース設定 初期値
        /// </summary>
        public const uint GroupSettingDefault = 0;
        /// <summary>
        /// 電源スロット情報
        /// </summary>
        public ST_PARAM_SLOTINFO SlotInfo { get; set; }
        /// <summary>
        /// 2重化ベースXY番号
        /// </summary>
        public uint PairXYNo { get; set; }
        /// <summary>
        /// XY番号
        /// </summary>
        public uint XYNo
        {
            get
            {
                // Without slot information the entry reports InvalidXYNo, the same value PairXYNo
                // uses to mean "no partner".
                if( null != SlotInfo )
                {
                    return SlotInfo.dwXYNo;
                }
                return InvalidXYNo;
            }
        }
        /// <summary>
        /// 2重化ベース設定
        /// </summary>
        public uint GroupSetting
        {
            get
            {
                // The setting is derived rather than stored: any partner number other than
                // InvalidXYNo counts as GroupSettingON, and no partner gives GroupSettingDefault,
                // which equals GroupSettingOFF (0). GroupSettingNoAssign is never returned here.
                if( InvalidXYNo == PairXYNo )
                {
                    return GroupSettingDefault;
                }
                return GroupSettingON;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RedundantGroupInfo()
        {
            // A new entry has no slot data and no partner, so GroupSetting starts at the default.
            SlotInfo = null;
            PairXYNo = InvalidXYNo;
        }
        /// <summary>
		/// 初期値かどうかを判定する
		/// </summary>
		/// <returns>true:初期値 false:初期値以外</returns>
        public bool IsDefaultValue()
        {
            // True exactly when the entry has no partner.
            return (GroupSettingDefault == GroupSetting);
        }
        /// <summary>
        /// 異なる2重化ベースグループかどうかを判定する
        /// </summary>
		/// <param name="pairXYNo">対になるXY番号</param>
		/// <returns>true:異なる2重化ベースグループ false:異なる2重化ベースグループでない</returns>
        public bool IsOtherUnitGroup(uint pairXYNo)
        {
            // Example: an entry paired with 0x40 gives false when asked about 0x40 and true when
            // asked about 0x60; an unpaired entry always gives false.
            if( GroupSettingON != GroupSetting
                || PairXYNo == pairXYNo )
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Keeps one RedundantGroupInfo per XY number in ascending key order and links neighbouring
    /// keys into pairs; the index order of the keys drives every pairing decision.
    /// </summary>
    public class IOAssignmentRedundantGroupData
    {
        /// <summary>
        /// Keyed by the slot's XY number; GetNextXYNo, GetNextParameterData and
        /// GetPrevParameterData walk the SortedList index order.
        /// </summary>
        SortedList<uint, RedundantGroupInfo> m_RedundantGroupInfoList = new SortedList<uint, RedundantGroupInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IOAssignmentRedundantGroupData()
        {
        }
		/// <summary>
		/// データのクリア
		/// </summary>
        public void Clear()
        {
            // Drops every entry together with its pairing.
            m_RedundantGroupInfoList.Clear();
		}
        /// <summary>
        /// データ全情報の取得
        /// </summary>
        /// <returns>データ全情報</returns>
        public IEnumerable<RedundantGroupInfo> GetAllValues()
        {
            // Returns the live value collection, so a caller that still holds it sees later
            // additions and removals.
            return m_RedundantGroupInfoList.Values;
        }
        /// <summary>
		/// リスト情報 全情報取得
		/// </summary>
		/// <returns>2重化ベース設定有りのXY番号</returns>
        public IEnumerable<uint> GetParameterAllData()
        {
            // Evaluated lazily, so the result reflects the list at enumeration time. Both members
            // of each pair appear in ascending XY order; pairs 0x00-0x20 and 0x40-0x60 give 0x00,
            // 0x20, 0x40, 0x60.
            return m_RedundantGroupInfoList.Values.Where( data => ( RedundantGroupInfo.GroupSettingON == data.GroupSetting ) ).Select( data => data.XYNo );
        }
        /// <summary>
        /// リスト情報 XY番号単位による取得
        /// </summary>
		/// <param name="xyNo">項目情報</param>
		/// <returns>項目情報</returns>
        public RedundantGroupInfo GetParameterData(uint xyNo)
        {
            // InvalidXYNo is refused up front because it is never stored as a key; an unknown
            // number also yields null through TryGetValue.
            if( RedundantGroupInfo.InvalidXYNo == xyNo )
            {
                return null;
            }
            RedundantGroupInfo info;
            m_RedundantGroupInfoList.TryGetValue( xyNo, out info );
            return info;
        }
        /// <summary>
        /// ひとつ次のデータ取得
        /// </summary>
        /// <param name="xyNo">基点となるXY番号</param>
        /// <returns>項目情報</returns>
        public RedundantGroupInfo GetNextParameterData(uint xyNo)
        {
            // IndexOfKey gives a negative index for an absent key, so a missing number and the
            // last entry both yield null.
            int iKeyIndex = m_RedundantGroupInfoList.IndexOfKey( xyNo );

            if( 0 > iKeyIndex )
            {
                return null;
            }
            int iNextIndex = iKeyIndex + 1;
            if( m_RedundantGroupInfoList.Count <= iNextIndex )
            {
                return null;
            }
            return m_RedundantGroupInfoList.Values[iNextIndex];
        }
        /// <summary>
        /// ひとつ前のデータ取得
        /// </summary>
        /// <param name="xyNo">基点となるXY番号</param>
        /// <returns>項目情報</returns>
        public RedundantGroupInfo GetPrevParameterData(uint xyNo)
        {
            // Mirrors GetNextParameterData: returns null for an absent key or for the first entry.
            int iKeyIndex = m_RedundantGroupInfoList.IndexOfKey( xyNo );

            if( 0 > iKeyIndex )
            {
                return null;
            }
            int iPrevIndex = iKeyIndex - 1;
            if( 0 > iPrevIndex )
            {
                return null;
            }
            return m_RedundantGroupInfoList.Values[iPrevIndex];
        }
        /// <summary>
		/// リスト情報 全情報設定
		/// </summary>
		/// <param name="groupList">XY番号と対XY番号の並び</param>
		/// <returns>True(正常終了)/False(異常終了)</returns>
        public bool SetParameterAllData(List<uint> groupList)
        {
            // The list holds pairs flat as XY, partner, XY, partner, so an odd count cannot be
            // split and is refused before anything changes.
            if( 0 != groupList.Count % 2 )
            {
                return false;
            }

			// Pairs are applied in order; a failing pair stops the loop and returns false, and the
			// pairs before it stay applied.
			for( int iLoopCount = 0, iListCount = groupList.Count; iLoopCount < iListCount; iLoopCount += 2 )
            {
                if( !SetParameterData_PairXYNo(groupList[iLoopCount] ,groupList[iLoopCount + 1]) )
                {
                    return false;
                }
            }
            return true;
        }
		/// <summary>
		/// リスト情報 項目単位による設定
		/// </summary>
		/// <param name="slotInfo">スロット情報</param>
		/// <returns>True(正常終了)/False(異常終了)</returns>
		public bool SetParameterData( ST_PARAM_SLOTINFO slotInfo)
		{
            // InvalidXYNo cannot be a key because lookups treat it as "none".
            if( RedundantGroupInfo.InvalidXYNo == slotInfo.dwXYNo )
            {
                return false;
            }

            RedundantGroupInfo info;
            // An existing entry keeps its partner link and only has its slot info replaced; a new
            // entry starts unpaired.
            if ( !m_RedundantGroupInfoList.TryGetValue( slotInfo.dwXYNo ,out info ) )
			{
                info = new RedundantGroupInfo();
                m_RedundantGroupInfoList.Add( slotInfo.dwXYNo ,info );
			}
            info.SlotInfo = slotInfo;
			return true;
		}
        /// <summary>
		/// リスト情報 XY番号、対XY番号単位による設定
		/// </summary>
		/// <param name="xyNo">項目情報</param>
        /// <param name="pairXYNo">組み合わせとなる項目情報</param>
        /// <returns>True(正常終了)/False(異常終了)</returns>
        public bool SetParameterData_PairXYNo(uint xyNo, uint pairXYNo)
        {
            // Both numbers must already have been added through SetParameterData.
            if(!m_RedundantGroupInfoList.ContainsKey( xyNo ))
            {
                return false;
            }
            if(!m_RedundantGroupInfoList.ContainsKey( pairXYNo ))
            {
                return false;
            }

            // Only neighbouring keys may pair. With keys 0x00, 0x20 and 0x40, pairing 0x00 with
            // 0x20 succeeds, but 0x00 with 0x40 returns false because GetNextXYNo(0x00) is 0x20.
            if( pairXYNo != GetNextXYNo( xyNo ) )
            {
                return false;
            }

            // Unlike SetParameterData_GroupSetting, this does not clear an earlier partner of
            // either entry.
            m_RedundantGroupInfoList[xyNo].PairXYNo = pairXYNo;
            m_RedundantGroupInfoList[pairXYNo].PairXYNo = xyNo;
            return true;
        }
        /// <summary>
        /// 次のデータXY番号取得
        /// </summary>
        /// <param name="xyNo">基点となるXY番号</param>
        /// <returns>XY番号</returns>
        public uint GetNextXYNo(uint xyNo)
        {
            // Returns InvalidXYNo both when xyNo is not a key and when it is the highest key, so
            // callers cannot tell these cases apart.
            int iKeyIndex = m_RedundantGroupInfoList.IndexOfKey( xyNo );

            if( 0 > iKeyIndex )
            {
                return RedundantGroupInfo.InvalidXYNo;
            }
            int iNextIndex = iKeyIndex + 1;
            if( m_RedundantGroupInfoList.Count <= iNextIndex )
            {
                return RedundantGroupInfo.InvalidXYNo;
            }
            return m_RedundantGroupInfoList.Keys[iNextIndex];
        }
        /// <summary>
        /// リスト情報 XY番号、2重化ベース設定単位による設定
        /// </summary>
		/// <param name="xyNo">項目情報</param>
        /// <param name="groupSetting">2重化ベース設定</param>
        /// <param name="edittingData">編集データ</param>
        /// <returns>True(正常終了)/False(異常終了)</returns>
        public bool SetParameterData_GroupSetting(uint xyNo ,uint groupSetting ,out EdittingData edittingData)
        {
            // Set first so that every early return hands back null.
            edittingData = null;
            if(!m_RedundantGroupInfoList.ContainsKey( xyNo ))
            {
                return false;
            }
            // The partner is always the next key, so the highest key can be neither grouped nor
            // ungrouped through this method.
            uint pairXYNo = GetNextXYNo( xyNo );
            if( RedundantGroupInfo.InvalidXYNo == pairXYNo )
            {
                return false;
            }
            // The record is built before the switch but handed out only when the setting is
            // accepted. Row carries the XY number cast to int, and the before/after strings are
            // the numeric settings, for example "0" and "1".
            EdittingData data = new EdittingData();

            data.Row = (int)xyNo;
            data.BeforeString = m_RedundantGroupInfoList[xyNo].GroupSetting.ToString();
            data.AfterString = groupSetting.ToString();

            switch( groupSetting )
            {
            case RedundantGroupInfo.GroupSettingOFF:		// 無し
                {
                    // Clears the links of both this entry and the next key, whatever the next key
                    // was paired with.
                    m_RedundantGroupInfoList[xyNo].PairXYNo = RedundantGroupInfo.InvalidXYNo;
                    m_RedundantGroupInfoList[pairXYNo].PairXYNo = RedundantGroupInfo.InvalidXYNo;
                    break;
                }
            case RedundantGroupInfo.GroupSettingON:		// 有り
                {
                    // This pairs with the next key even if either entry was already paired with a
                    // third. That third entry has its old link cleared.
                    uint oldXYPair = m_RedundantGroupInfoList[xyNo].PairXYNo;
                    uint oldNextPair = m_RedundantGroupInfoList[pairXYNo].PairXYNo;
                    if( oldXYPair != pairXYNo && m_RedundantGroupInfoList.ContainsKey( oldXYPair ) )
                    {
                        m_RedundantGroupInfoList[oldXYPair].PairXYNo = RedundantGroupInfo.InvalidXYNo;
                    }
                    if( oldNextPair != xyNo && m_RedundantGroupInfoList.ContainsKey( oldNextPair ) )
                    {
                        m_RedundantGroupInfoList[oldNextPair].PairXYNo = RedundantGroupInfo.InvalidXYNo;
                    }
                    // Uses each entry's XYNo from its slot info, which equals the key when the
                    // entry was filled through SetParameterData.
                    m_RedundantGroupInfoList[xyNo].PairXYNo = m_RedundantGroupInfoList[pairXYNo].XYNo;
                    m_RedundantGroupInfoList[pairXYNo].PairXYNo = m_RedundantGroupInfoList[xyNo].XYNo;
                    break;
                }
            default:					// 上記以外
                {
                    // Any value other than 0 or 1 leaves the list unchanged and edittingData null.
                    return false;
                }
            }
            edittingData = data;
            return true;
        }
        /// <summary>
        /// 指定された番号を初期値に戻す
		/// </summary>
		/// <param name="xyNo">項目情報</param>
        /// <param name="edittingData">編集データ</param>
		/// <returns>True(正常終了)/False(異常終了)</returns>
        public bool RestoreDefaultValue(uint xyNo,out EdittingData edittingData)
        {
            // Ungrouping takes the same path as setting OFF, so xyNo must not be the highest key.
            return SetParameterData_GroupSetting( xyNo ,RedundantGroupInfo.GroupSettingOFF ,out edittingData );
        }
		/// <summary>
		/// 指定された番号を削除する
		/// </summary>
		/// <param name="xyNo">項目情報</param>
		/// <returns>True(正常終了)/False(異常終了)</returns>
        public bool DeleteData(uint xyNo)
        {
            // A number that is not present counts as already deleted.
            if( !m_RedundantGroupInfoList.ContainsKey( xyNo ) )
            {
                return true;
            }
            EdittingData edittingData;
            // Ungrouping goes through the lower key of the pair and the key after it. If the entry
            // is the upper half of a pair, its partner is the previous key, which is used instead.
            uint groupHeadXYNo = ( m_RedundantGroupInfoList[xyNo].PairXYNo < xyNo ) ? m_RedundantGroupInfoList[xyNo].PairXYNo : xyNo;
            // An unpaired entry is removed directly. Example: with 0x20 paired to 0x40, deleting
            // 0x40 picks 0x20 as head, clears both links through RestoreDefaultValue, then removes
            // 0x40 and leaves 0x20 unpaired. If ungrouping fails, nothing is removed.
            if( !m_RedundantGroupInfoList[xyNo].IsDefaultValue()
                && !RestoreDefaultValue( groupHeadXYNo ,out edittingData ) )
            {
                return false;
            }
            return m_RedundantGroupInfoList.Remove( xyNo );
        }
        /// <summary>
		/// 入出力データ削除関数
		/// </summary>
		/// <param name="unitList">スロット情報リスト</param>
		/// <returns>True(正常終了)/False(異常終了)</returns>
        public bool DeleteData(SortedDictionary<uint, ST_PARAM_SLOTINFO> unitList)
        {
            // Walks backwards so that a removal does not shift the indices still to be visited.
            // Every key missing from unitList is deleted, and the first failure stops the walk.
            for( int index = m_RedundantGroupInfoList.Count - 1; 0 <= index; index-- )
            {
                if( !unitList.ContainsKey( m_RedundantGroupInfoList.Keys[index] )
                    && !DeleteData( m_RedundantGroupInfoList.Keys[index] ) )
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
		/// サイズの取得
		/// </summary>
		/// <returns>サイズ</returns>
        public int GetSize()
        {
            // Counts all entries, paired or not.
            return m_RedundantGroupInfoList.Count;
        }
        /// <summary>
        /// 初期値かどうかを判定する
        /// </summary>
		/// <param name="xyNo">項番</param>
        /// <returns>true:初期値 false:初期値以外</returns>
        /// <remarks>xyNo = 4294967295(0xffffffff) の場合、全項目をチェックする</remarks>
        public bool IsDefaultValue(uint xyNo = RedundantGroupInfo.InvalidXYNo)
        {
		    bool ret = true;

            // InvalidXYNo, which is also the default argument, switches to checking every entry.
            if( RedundantGroupInfo.InvalidXYNo == xyNo )
            {
                return IsDefaultAllValue();
            }
            // An absent number reports false, meaning not default.
            if(!m_RedundantGroupInfoList.ContainsKey( xyNo ))
            {
                return false;
            }
            ret = m_RedundantGroupInfoList[xyNo].IsDefaultValue();
		    return ret;
        }
        /// <summary>
        /// 全項目が初期値かどうかを判定する
        /// </summary>
        /// <returns>true:初期値 false:初期値以外</returns>
        public bool IsDefaultAllValue()
        {
            // True for an empty list; the first paired entry makes the result false.
            foreach( RedundantGroupInfo info in m_RedundantGroupInfoList.Values )
            {
                if( !info.IsDefaultValue() )
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// 入出力割付スロット情報管理クラス
    /// </summary>
    /// 
    /// <remarks>
    /// 一時保存用/復元用/表示時初期値保存用のための、
    /// 情報取得閲覧/入力情報チェックをする為の分類用クラス
    /// </remarks>
    public class IOAssignmentSlotData
    {
        /// <summary>
        /// 割り付けスロットリスト情報
        /// </summary>
        SortedDictionary<int, SortedDictionary<int, ST_PARAM_SLOTINFO>> m_SlotInfoList;
        /// <summary>
        /// パラメータ編集スロット情報のバックアップ
        /// </summary>
        SortedDictionary<int, SortedDictionary<int, ST_PARAM_SLOTINFO>> m_SlotInfoListBK;

        //--->v1.01

        /// <summary>
        /// 選択CPU番号
        /// </summary>
        uint m_uiMultiCpuNo;

        /// <summary>
        /// 多重化CPUユニット数
        /// </summary>
        uint m_uiMultiCpuCount;

        /// <summary>
        /// 保存しておいた初期情報
        /// </summary>
        List<ST_PARAM_SLOTINFO> m_SlotInfoListOld;

		/// <summary>
        /// CPU多重化未実装モード
        /// </summary>
        /// <remarks>
        /// 配置図のCPUスロット上にエラーユニットを配置した場合の動作モード。
        /// </remarks>
        uint m_uiCpuSlotErrorCpuMode;
        //<---v1.01

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IOAssignmentSlotData()
        {
            // Both maps go from base number to slot number to slot info; the first-display
            // snapshot stays null until BackUpFirstDispSlotData runs.
            m_SlotInfoList = new SortedDictionary<int,SortedDictionary<int,ST_PARAM_SLOTINFO>>();
            m_SlotInfoListBK = new SortedDictionary<int,SortedDictionary<int,ST_PARAM_SLOTINFO>>();
            //--->v1.01
            m_uiMultiCpuNo = 1;
            // The CPU number and count start at 1 and the error mode at 0.
            m_uiMultiCpuCount = 1;
            m_uiCpuSlotErrorCpuMode = 0;
            //<---v1.01
        }

		/// <summary>
		/// データのクリア
		/// </summary>
        public void Clear()
        {
			// Only the live map is emptied; both snapshots keep their contents.
			m_SlotInfoList.Clear();
		}
		/// <summary>
		/// リスト情報 全情報取得
		/// </summary>
        /// <param name="lpSlotAllInfo">全スロット情報</param>
        public void GetParameterAllData(ref List<ST_PARAM_SLOTINFO> lpSlotAllInfo)
        {
            // Appends without clearing the caller's list, in ascending base and then slot order;
            // the change check relies on this order when it compares lists by position.
            foreach ( SortedDictionary<int, ST_PARAM_SLOTINFO> tmpData in m_SlotInfoList.Values )
            {
                foreach (ST_PARAM_SLOTINFO tmp in tmpData.Values)
                {
                    lpSlotAllInfo.Add(tmp);
                }
            }
        }
		/// <summary>
		/// リスト情報 存在部に関する管理情報の取得
		/// </summary>
        /// <param name="lpSlotRealInfo">実機存在部に関するスロット情報</param>
        public void GetParameterRealData(ref List<ST_PARAM_SLOTINFO> lpSlotRealInfo)
        {
            foreach ( SortedDictionary<int, ST_PARAM_SLOTINFO> tmpData in m_SlotInfoList.Values )
            {
                foreach (ST_PARAM_SLOTINFO tmp in tmpData.Values)
                {
                    // An entry is kept when any field differs from the fixed pattern: kind 15,
                    // detail 15, reserve 0, XY number and I/O count uint.MaxValue, and an empty
                    // name. Only entries matching all six fields are left out.
                    if (( 15 != tmp.dwUnitKind )
                        || ( 15 != tmp.dwUnitKindDetail )
                        || ( 0 != tmp.dwUnitReserve )
                        || ( uint.MaxValue != tmp.dwXYNo )
                        || ( uint.MaxValue != tmp.dwIONum )
                        || (String.Empty != tmp.szUnitName ))
                    {
                        lpSlotRealInfo.Add(tmp);
                    }
                }
            }
        }
		/// <summary>
		/// リスト情報 項目単位による取得
		/// </summary>
        /// <param name="iBaseNo">配置ベース番号格納アドレス</param>
        /// <param name="iSlotNo">スロット番号格納アドレス</param>
        /// <param name="lpstSlotInfo">スロット情報格納アドレス</param>
        /// <returns>true(正常終了)/false(異常終了)</returns>
        public bool GetParameterData(int iBaseNo, int iSlotNo, ref ST_PARAM_SLOTINFO lpstSlotInfo)
        {
            bool blRet = false;

            SortedDictionary<int, ST_PARAM_SLOTINFO> tmpValue;
            
            // When the base is missing, the caller's value is left as it was.
            blRet = m_SlotInfoList.TryGetValue(iBaseNo, out tmpValue);

            if (blRet)
            {
                // When the slot is missing, TryGetValue overwrites the caller's value with the
                // type's default.
                blRet = tmpValue.TryGetValue(iSlotNo, out lpstSlotInfo);
            }

            return blRet;
        }
		/// <summary>
		/// リスト情報 項目単位による設定
		/// </summary>
        /// <param name="iBaseNo">配置ベース番号格納アドレス</param>
        /// <param name="iSlotNo">スロット番号格納アドレス</param>
        /// <param name="stSlotInfo">スロット情報格納アドレス</param>
		/// <returns>true(正常終了)/false(異常終了)</returns>
        public bool SetParameterData(int iBaseNo, int iSlotNo, ST_PARAM_SLOTINFO stSlotInfo)
        {
            SortedDictionary<int, ST_PARAM_SLOTINFO> tmpValue;

            // Adds or replaces the entry and never fails; a base seen for the first time gets its
            // own slot map.
            if(!m_SlotInfoList.TryGetValue(iBaseNo, out tmpValue))
            {
                tmpValue = new SortedDictionary<int,ST_PARAM_SLOTINFO>();
                
                tmpValue.Add(iSlotNo,stSlotInfo);
                m_SlotInfoList.Add(iBaseNo, tmpValue);
            }
            else
            {
                ST_PARAM_SLOTINFO stTmpData;
                if(!tmpValue.TryGetValue(iSlotNo,out stTmpData))
                {
                    tmpValue.Add(iSlotNo,stSlotInfo);
                }
                else
                {
                    tmpValue[iSlotNo] = stSlotInfo;
                }
                m_SlotInfoList[iBaseNo] = tmpValue;
            }

			return true;
		}

        //--->v1.01
        /// <summary>
        /// CPUパラメータ更新
        /// </summary>
        /// <param name="iSlotNum">CPU設置数</param>
        /// <param name="uiErrorCpuMode">CPU多重化未実装モード</param>
        public void UpdateCPUParameterData(int iSlotNum, uint uiErrorCpuMode)
        {
            // Within each base, only the first slot whose slot number equals iSlotNum is updated,
            // because the break leaves only the inner loop; matching slots in other bases are
            // updated as well.
            foreach (SortedDictionary<int, ST_PARAM_SLOTINFO> tmpValue in m_SlotInfoList.Values)
            {
                foreach (ST_PARAM_SLOTINFO tmpSlotInfo in tmpValue.Values)
                {
                    if (iSlotNum == tmpSlotInfo.dwSlotNo)
                    {
                        tmpSlotInfo.dwCpuErrorMode = uiErrorCpuMode;
                        break;
                    }
                }
            }
        }
        //<---v1.01


		/// <summary>
		/// リスト情報 項目単位による削除
		/// </summary>
        /// <param name="iBaseNo">配置ベース番号格納アドレス</param>
        /// <param name="iSlotNo">スロット番号格納アドレス</param>
		/// <returns>true(正常終了)/false(異常終了)</returns>
        public bool RemoveData(int iBaseNo, int iSlotNo)
        {
            bool blRet = false;

            SortedDictionary<int, ST_PARAM_SLOTINFO> tmpValue;

            // Success only means the base exists; the slot may have been absent, and a base map
            // left empty stays in place.
            blRet = m_SlotInfoList.TryGetValue(iBaseNo, out tmpValue);
            if (blRet)
            {
                tmpValue.Remove(iSlotNo);
                m_SlotInfoList[iBaseNo] = tmpValue;
            }

			return blRet;
		}

        //--->v1.01
        /// <summary>
        /// 多重化CPU選択番号設定
        /// </summary>
        /// <param name="uiMultiCpuNo">多重化CPU選択番号</param>
        public void SetMultiCpuNo(uint uiMultiCpuNo)
        {
            // ０はコンバトしてしまうので１としてしまう
            if (uiMultiCpuNo == 0)
            {
                m_uiMultiCpuNo = 1;
                return;
            }

            // 設定
            m_uiMultiCpuNo = uiMultiCpuNo;
        }

        /// <summary>
        /// 多重化CPU選択番号取得
        /// </summary>
        /// <returns>多重化CPU選択番号</returns>
        public uint GetMultiCpuNo()
        {
            return m_uiMultiCpuNo;
        }

        /// <summary>
        /// 多重化CPUユニット数設定
        /// </summary>
        /// <param name="uiCount">多重化CPUユニット数</param>
        public void SetMultiCpuCount(uint uiCount)
        {
            // 設定
            m_uiMultiCpuCount = uiCount;
        }

        /// <summary>
        /// 多重化CPUユニット数取得
        /// </summary>
        /// <returns>多重化CPUユニット数</returns>
        public uint GetMultiCpuCount()
        {
            return m_uiMultiCpuCount;
        }
        //<---v1.01


        /// <summary>
        /// サイズの取得
        /// </summary>
        /// <returns>サイズ</returns>
        public int GetSize()
        {
            // This is the number of bases, not of slots.
            return m_SlotInfoList.Count;
        }

		/// <summary>
		/// 現在保持中のパラメータをバックアップする
		/// </summary>
		/// <remarks>
		/// バックアップ中のパラメータがあっても上書きする。
		/// </remarks>
		public void BackUpSlotData()
		{
			// 新たにバックアップデータを上書きする
			m_SlotInfoListBK = new SortedDictionary<int, SortedDictionary<int, ST_PARAM_SLOTINFO>>( m_SlotInfoList.ToDictionary( e => e.Key, e => new SortedDictionary<int, ST_PARAM_SLOTINFO>( e.Value ) ) );
		}

        /// <summary>
		/// リスト情報 項目単位による取得
		/// </summary>
        /// <param name="iBaseNo">配置ベース番号格納アドレス</param>
        /// <param name="iSlotNo">スロット番号格納アドレス</param>
        /// <param name="lpstSlotInfo">スロット情報格納アドレス</param>
        /// <returns>true(正常終了)/false(異常終了)</returns>
        /// <remarks>
        /// バックアップしておいた編集データ内のユニット情報を取得する。
        /// </remarks>
        public bool GetParameterDataFromBackUpData(int iBaseNo, int iSlotNo, ref ST_PARAM_SLOTINFO lpstSlotInfo)
        {
            bool blRet = false;
            SortedDictionary<int, ST_PARAM_SLOTINFO> tmpValue;

            // Reads the snapshot from the last BackUpSlotData call; that snapshot starts as an
            // empty map, so before any backup this returns false.
            blRet = m_SlotInfoListBK.TryGetValue( iBaseNo, out tmpValue );

            if( blRet )
            {
                blRet = tmpValue.TryGetValue( iSlotNo, out lpstSlotInfo );
            }

            return blRet;
        }


        //--->v1.01
        /// <summary>
        /// 初期表示時のスロット情報のバックアップを取る
        /// </summary>
        /// <remarks>
        /// 初期表示時、1つでもスロットデータがあれば
        /// スロットデータをバックアップする
        /// </remarks>
        public void BackUpFirstDispSlotData()
        {
            // バックアップ済みの場合、何もしない
            if (null != m_SlotInfoListOld)
            {
                // Only the first call takes a snapshot. Later calls keep it unchanged even after
                // the live data has moved on, so it stays the reference for change detection.
                return;
            }

            m_SlotInfoListOld = new List<ST_PARAM_SLOTINFO>();

            // スロットデータを保存
            foreach ( SortedDictionary<int, ST_PARAM_SLOTINFO> tmpData in m_SlotInfoList.Values )
            {
                // Slots are stored flat in base-then-slot order, the same order
                // GetParameterAllData produces.
                foreach (ST_PARAM_SLOTINFO tmp in tmpData.Values)
                {
                    m_SlotInfoListOld.Add(tmp);
                }
            }
        }

        /// <summary>
		/// リスト情報 項目単位による取得
		/// </summary>
        /// <param name="iBaseNo">配置ベース番号格納アドレス</param>
        /// <param name="iSlotNo">スロット番号格納アドレス</param>
        /// <param name="lpstSlotInfo">スロット情報格納アドレス</param>
        /// <returns>true(正常終了)/false(異常終了)</returns>
        /// <remarks>
        /// バックアップしておいたデータ内のユニット情報を取得する。
        /// </remarks>
        public bool GetParameterDataFromBackUpFirstData(
            int iBaseNo,
            int iSlotNo,
            ref ST_PARAM_SLOTINFO lpstSlotInfo
            )
        {
            // Linear search of the first-display snapshot; BackUpFirstDispSlotData must have run
            // first, because the snapshot is null before that.
            bool blRet = false;

            // データの検索
            foreach (ST_PARAM_SLOTINFO stSlotTemp in m_SlotInfoListOld)
            {
                // Compares the dwBaseNo and dwSlotNo fields rather than dictionary keys, and the
                // first match wins.
                if (iBaseNo == (int)stSlotTemp.dwBaseNo
                    && iSlotNo == (int)stSlotTemp.dwSlotNo)
                {
                    // 検索データ格納
                    lpstSlotInfo = stSlotTemp;

                    // 正常終了
                    blRet = true;

                    // ループを抜ける
                    break;
                }
            }

            return blRet;
        }

        /// <summary>
        /// 編集データメッセージ情報
        /// </summary>
        /// <param name="szMessageList">メッセージ情報の格納</param> 
        /// <returns>処理成否</returns> 
        public bool GetEditDataMessage(ref List<string> szMessageList)
        {
            // Cleared first so that the return value alone tells whether a message was added.
            szMessageList.Clear();	//格納バッファをクリアする。

            CheckerAccessor checkerAccessor = new CheckerAccessor();

            // Without a checker connection no check runs, and the result is false with an empty
            // list.
            if (!checkerAccessor.ConnectChecker())
            {
                return false;
            }

            // The scan for changed units runs only when a link transfer setting exists at all.
            if (checkerAccessor.IsExistLinkTransferSetting())
            {
                if (IsExistChangedIONoMNetUnitOfUseLinkTransfer())
                {
                    szMessageList.Add(StringResource.Instance.GetString(GXW3StringID.MSG_LinkTransfer_ChangedIONoOfOpenNetwork));
                }
            }

            // True only when a message was added.
            return 0 < szMessageList.Count;
        }

        /// <summary>
        /// Reports whether a slot whose base, slot or XY number changed since the first-display
        /// snapshot holds a mounted network unit entry, and link transfer is enabled for that unit
        /// or a unit of the same type beside it. The live and snapshot lists are flattened in
        /// base-then-slot order and compared position by position.
        /// </summary>
        private bool IsExistChangedIONoMNetUnitOfUseLinkTransfer()
        {
            List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo> mNetAllUnitList
                = new List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo>();

            // Entries are removed from this list as they are matched or filtered, so each unit is
            // collected at most once.
            EntityAccessor.GetMELSECNETUnitInfoList(ref mNetAllUnitList);

            List<ST_PARAM_SLOTINFO> noConfirmInfoList 
                = new List<ST_PARAM_SLOTINFO>();

            GetParameterAllData(ref noConfirmInfoList);

            List<ST_PARAM_SLOTINFO> compareInfoList = new List<ST_PARAM_SLOTINFO>();

            // Working copy of the first-display snapshot; BackUpFirstDispSlotData must have run
            // before this, or InsertRange receives null.
            compareInfoList.InsertRange(0, m_SlotInfoListOld);

            List<ST_PARAM_SLOTINFO> changedInfoList = new List<ST_PARAM_SLOTINFO>();

            // Stops when either list runs out; each pass removes the head of both lists.
            while (0 < noConfirmInfoList.Count
                && 0 < compareInfoList.Count)
            {
                bool unitInfo = true;

                // A snapshot entry matching the fixed pattern used in GetParameterRealData is not
                // compared.
                if (15 == compareInfoList[0].dwUnitKind
                    && 15 == compareInfoList[0].dwUnitKindDetail
                    && 0 == compareInfoList[0].dwUnitReserve
                    && uint.MaxValue == compareInfoList[0].dwXYNo
                    && uint.MaxValue == compareInfoList[0].dwIONum
                    && String.Empty == compareInfoList[0].szUnitName
                    )
                {
                    unitInfo = false;
                }

                // A position is also skipped when its current entry has slot number 0 or unit kind
                // 9.
                if (noConfirmInfoList[0].dwSlotNo == 0
                    || noConfirmInfoList[0].dwUnitKind == 9)
                {
                    unitInfo = false;
                }
               
                if (unitInfo)
                {
                    // When base, slot or XY number differ, the snapshot entry is recorded rather
                    // than the current one, so the lookup below uses the earlier placement.
                    if( compareInfoList[0].dwBaseNo != noConfirmInfoList[0].dwBaseNo
                        || compareInfoList[0].dwSlotNo != noConfirmInfoList[0].dwSlotNo
                        || compareInfoList[0].dwXYNo != noConfirmInfoList[0].dwXYNo)
                    {
                        changedInfoList.Add( compareInfoList[0] );
                    }
                }

                compareInfoList.RemoveAt(0);
                noConfirmInfoList.RemoveAt(0);
            }

            // Snapshot entries left over because the current list is shorter all count as changed.
            if (0 < compareInfoList.Count)
            {
                // They are inserted at the last index of changedInfoList, or at 0 when it is
                // empty; with 3 changed entries they land at index 2, before the last one. The
                // order does not affect the result below.
                int index = Math.Max((changedInfoList.Count - 1), 0);

                changedInfoList.InsertRange(index, compareInfoList);
            }

            // Nothing changed, so there is nothing to check.
            if (0 == changedInfoList.Count)
            {
                return false;
            }

            List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo> targetMElUnitList 
                = new List<Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo>();

            foreach (ST_PARAM_SLOTINFO stSlotInfo in changedInfoList)
            {
                // Entries with slot number 0 or without an XY number are not matched.
                if (0 != stSlotInfo.dwSlotNo
                    && uint.MaxValue != stSlotInfo.dwXYNo)
                {
                    for (int iIndex = 0; mNetAllUnitList.Count > iIndex; iIndex++)
                    {
                        // Units occupying no slot or not mounted are dropped from the search list
                        // for good; iIndex steps back after each removal so the next unit is not
                        // skipped.
                        if (mNetAllUnitList[iIndex].GetOccupationSlotCount() == 0)
                        {
                            mNetAllUnitList.RemoveAt(iIndex);
                            iIndex--;
                            continue;
                        }
                        if (!mNetAllUnitList[iIndex].GetSystemMounting())
                        {
                            mNetAllUnitList.RemoveAt(iIndex);
                            iIndex--;
                            continue;
                        }

                        uint baseNo = mNetAllUnitList[iIndex].GetBaseNo();
                        uint slotNo = mNetAllUnitList[iIndex].GetSlotNo();

                        // Matches the changed entry's base number and base slot number
                        // (dwBaseSlotNo, not dwSlotNo) against the unit's position.
                        if (stSlotInfo.dwBaseNo == baseNo && stSlotInfo.dwBaseSlotNo == slotNo)
                        {
                            targetMElUnitList.Add(mNetAllUnitList[iIndex]);
                            mNetAllUnitList.RemoveAt(iIndex);
                            iIndex--;
                        }
                    }
                }
            }

            // No affected unit means no message.
            if (0 == targetMElUnitList.Count)
            {
                return false;
            }

            return IsEnableLinkTransferSetting(targetMElUnitList);
        }

        /// <summary>
        /// Returns true as soon as the checker reports link transfer enabled for any unit of the
        /// same type under the parent of a collected unit.
        /// </summary>
        private bool IsEnableLinkTransferSetting(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo> MNetUnitList)
        {
            CheckerAccessor checker = new CheckerAccessor();

            if (!checker.ConnectChecker()) {
                return false;
            }

            // The parameter service is used only for the IsTSNPlusUnit test in the port rule
            // below.
            ServiceProvider provider = new ServiceProvider();
            IParameterData parameterData;
            provider.ProvideService<IParameterData>(out parameterData);

            foreach (var netUnit in MNetUnitList)
            {
                // The search starts from the parent, so units beside the collected one are checked
                // too.
                var targetList = netUnit.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
                foreach (var target in targetList)
                {
                    var targetUnit = target as IParameterMELSECNETUnitInfo;

                    // Units for which IsTSNPlusUnit holds skip port 2; all other units skip port
                    // 1.
                    if (parameterData.IsTSNPlusUnit(targetUnit.GetModuleKindStr()))
                    {
                        if (2 == targetUnit.GetPortNo())
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (1 == targetUnit.GetPortNo())
                        {
                            continue;
                        }
                    }

                    // Returns on the first enabled unit; if none qualifies, the result is false.
                    if (checker.IsEnableLinkTransferSetting(targetUnit.ElemId, targetUnit.GetSystemMounting()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// CPU多重化未実装モード設定
        /// </summary>
        /// <param name="uiMode">CPU多重化未実装モード</param>
        public void SetCpuSlotErrorCpuMode(uint uiMode)
        {
            m_uiCpuSlotErrorCpuMode = uiMode;
        }


        /// <summary>
        /// CPU多重化未実装モード取得
        /// </summary>
        /// <returns>CPU多重化未実装モード</returns>
        public uint GetCpuSlotErrorCpuMode()
        {
            return m_uiCpuSlotErrorCpuMode;
        }

        /// <summary>
        /// XY番号を指定してデータを削除する
        /// </summary>
        /// <param name="uiXyNo">削除したいXY番号</param>
        /// <returns>作業成否</returns>
        public bool RemoveDataFromXyNo(uint uiXyNo)
        {
            // The matching slot key is noted and removed only after the inner loop, because a
            // SortedDictionary cannot change while it is being enumerated. Only the first match,
            // searched base by base, is removed.
            foreach (SortedDictionary<int, ST_PARAM_SLOTINFO> boardSlotInfoData in m_SlotInfoList.Values)
            {
                int slotNo = -1;

                foreach (int tmp in boardSlotInfoData.Keys)
                {
                    var value = boardSlotInfoData[tmp];
                    if (uiXyNo == value.dwXYNo)
                    {
                        slotNo = tmp;
                        break;
                    }
                }

                // -1 means no match in this base, so the search moves on to the next base.
                if (0 <= slotNo)
                {
                    boardSlotInfoData.Remove(slotNo);
                    return true;
                }
            }
            // No slot in any base has that XY number.
            return false;
        }

        /// <summary>
        /// 現在編集中のデータが初期値かどうか
        /// </summary>
        /// <returns>true:初期値/false:初期値ではない</returns>
        public bool IsDefaultData()
        {
            // The flattened live slots are judged by the intermediate slot list's IsDefaultData,
            // so the snapshots play no part here.
            CGCParam_IntermediateParam_SlotInfoList intermediateParam = new CGCParam_IntermediateParam_SlotInfoList();

            List<ST_PARAM_SLOTINFO> stSlotInfoList = new List<ST_PARAM_SLOTINFO>();
            GetParameterAllData(ref stSlotInfoList);

            return intermediateParam.IsDefaultData(stSlotInfoList);
        }
	}
    //<---v1.01
}
