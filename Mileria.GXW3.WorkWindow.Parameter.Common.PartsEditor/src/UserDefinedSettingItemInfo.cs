/*
 * Holds one node's user-defined setting values as hex strings for editing. InitializeItemInfo
 * connects the entity accessor and loads the node's UInteger list: values 1 to 65535 become
 * uppercase hex and every other value becomes the empty default. RegistEditValue converts the
 * strings back, with an empty string giving 0, and writes the whole list. GetValueString and
 * SetValueString ignore indexes outside the list.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザー任意設定情報を保持するクラス
    /// </summary>
    public class UserDefinedSettingItemInfo
    {
        /// <summary>表示用のデータ</summary>
        private List<string> EditValueList { get; set; }
        /// <summary>Entityアクセサ</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>ノードID</summary>
        public uint NodeID
        {
            get { return NID.CpuUserDefinedSetting; }
        }

        /// <summary>デフォルト値</summary>
        public string DefaultValue
        {
            // The empty string marks an unset entry; RegistEditValue stores it as 0.
            get { return String.Empty; }
        }

        /// <summary>アイテムの数</summary>
        public int ItemCount
        {
            get { return this.EditValueList.Count; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserDefinedSettingItemInfo()
        {
            this.m_EntityAccessor = new EntityAccessor();
            this.EditValueList = new List<string>();
        }

        /// <summary>
        /// 配列初期化
        /// </summary>
        /// <param name="llElementID">現在編集中のElementID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>成功した否か</returns>
        public bool InitializeItemInfo(ulong llElementID,string szChildElementName)
        {
            if( !this.InitializeEntityAccessor( llElementID, szChildElementName ) )
            {
                return false;
            }

            return this.InitializeItem();
        }

        /// <summary>
        /// UintegerListアクセスを行うためにPID・ElementIDとコネクトを行う
        /// </summary>
        /// <param name="llElementID">現在編集中のElementID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>成功した否か</returns>
        public bool InitializeEntityAccessor( ulong llElementID, string szChildElementName )
        {
            return this.m_EntityAccessor.ConnectEntity( llElementID, szChildElementName );
        }

        /// <summary>
        /// 表示用データの初期化
        /// </summary>
        /// <returns>成功した否か</returns>
        public bool InitializeItem()
        {
            List<uint> uTempInfo = new List<uint>();
    
            // A nonzero result from the accessor counts as failure, and the existing list is kept.
            if (m_EntityAccessor.GetEditingValue_UIntegerList(NodeID, out uTempInfo) != 0)
            {
                return false;
            }

            this.EditValueList.Clear();

            // 値を変換
            foreach (uint i in uTempInfo)
            {
                string szValue = this.DefaultValue;
                // Example: 255 becomes "FF", while 0 and 70000 both become "". A load followed by
                // a save therefore writes 0 for values outside 1 to 65535.
                if (1u <= i && 65535u >= i)
                {
                    szValue = (Convert.ToString((Int64)i, 16)).ToUpper(Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                }
                this.EditValueList.Add(szValue);
            }
            return true;
        }

        /// <summary>
        /// NodeごとのアクセサまでParameter Entityの編集値を登録する
        /// </summary>
        public bool RegistEditValue()
        {
            // データ登録
            List<uint> uTempInfo = new List<uint>();
            foreach (string szValue in this.EditValueList)
            {
                uint uValue = 0;
                // Convert.ToUInt32 in base 16 throws on text that is not hex or that exceeds
                // FFFFFFFF. Strings set through SetValueString are not validated here.
                if (this.DefaultValue != szValue)
                {
                    uValue = System.Convert.ToUInt32(szValue, 16);
                }

                uTempInfo.Add(uValue);
            }
            // The whole list is written, zeros included, so the number of entries stays the same.
            if (m_EntityAccessor.SetEditingValue_UIntegerList(NodeID, ref uTempInfo) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したインデックスの値文字列を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>指定したインデックスの値文字列</returns>
        public string GetValueString(int index)
        {
            // An out-of-range index returns the same empty string as an unset entry.
            if (0 > index || this.ItemCount <= index)
            {
                return String.Empty;
            }

            return this.EditValueList[index];
        }

        /// <summary>
        /// 指定した列の値文字列を設定する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="szString">値文字列</param>
        public void SetValueString(int index, string szString)
        {
            if (0 > index || this.ItemCount <= index)
            {
                return;
            }

            this.EditValueList[index] = szString;
        }
        /// <summary>
        /// デフォルト値か調べる
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue()
        {
            // An empty list counts as default.
            foreach (string szValue in EditValueList)
            {
                if (DefaultValue != szValue) return false;
            }

            return true;
        }
    }
}
