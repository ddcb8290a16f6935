/*
 * Models one row of the tag FB batch-setting grid: a row number and seven strings (tag name, tag
 * FB, tag type, structure, comment, apply name, referenced apply name). Only the public
 * constructor is reachable; it sets every string to string.Empty. ClearApplyName resets just the
 * two apply names, and ApplyFbName and ReferApplyFbName are built from those two by appending
 * "_FB". Equals and GetHashCode read the row number and the same six strings. Clone copies all
 * eight fields, and IsEmpty checks all seven strings but ignores the row number.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// タグFB一括設定グリッドビューの1行分のデータモデル
    /// </summary>
    public class TagFbRowModel
    {
        /// <summary>
        /// 自動「_FB」
        /// </summary>
        private static string LABEL_NAME_FB_SUFFIX	= "_FB";

        /// <summary>
        /// 行番号
        /// </summary>
        private uint m_uiRowNo;

        /// <summary>
        /// タグ名
        /// </summary>
        private string m_szTagName;

        /// <summary>
        /// タグFB名
        /// </summary>
        private string m_szTagFb;

        /// <summary>
        /// タグタイプ
        /// </summary>
        private string m_szTagType;

        /// <summary>
        /// 構造体
        /// </summary>
        private string m_szTagStruct;

        /// <summary>
        /// コメント
        /// </summary>
        private string m_szComment;

        /// <summary>
        /// 論理デバイス名
        /// </summary>
        private string m_szApplyName;

        /// <summary>
        /// 参照デバイス名
        /// </summary>
        private string m_szReferApplyName;

        /// <summary>
        /// 行番号を取得/設定する
        /// </summary>
        public uint RowNo
        {
            get { return m_uiRowNo; }
            // Changing the row number, or any other field that Equals compares, while the row is a
            // key in a hash set or dictionary changes its hash code, so the row can no longer be
            // found there.
            set { m_uiRowNo = value; }
        }

        /// <summary>
        /// タグ名 を取得/設定する。
        /// </summary>
        public string TagName
        {
            get { return m_szTagName; }
            // The setters accept null. Equals and GetHashCode call methods on the stored strings,
            // so assign string.Empty rather than null.
            set { m_szTagName = value; }
        }

        /// <summary>
        /// タグFB名 を取得/設定する。
        /// </summary>
        public string TagFb
        {
            get { return m_szTagFb; }
            set { m_szTagFb = value; }
        }

        /// <summary>
        /// 構造体 を取得/設定する。
        /// </summary>
        public string TagType
        {
            get { return m_szTagType; }
            set { m_szTagType = value; }
        }

        /// <summary>
        /// 構造体 を取得/設定する。
        /// </summary>
        public string TagStruct
        {
            get { return m_szTagStruct; }
            set { m_szTagStruct = value; }
        }

        /// <summary>
        /// コメント を取得/設定する。
        /// </summary>
        public string Comment
        {
            get { return m_szComment; }
            set { m_szComment = value; }
        }


        /// <summary>
        /// 論理デバイス名 を取得/設定する。
        /// </summary>
        public string ApplyName
        {
            get { return m_szApplyName; }
            set { m_szApplyName = value; }
        }


        /// <summary>
        /// 参照デバイス名 を取得/設定する。
        /// </summary>
        public string ReferApplyName
        {
            get { return m_szReferApplyName; }
            set { m_szReferApplyName = value; }
        }


        /// <summary>
        /// タグFB名 を取得する。
        /// </summary>
        public string ApplyFbName
        {
            get { 
                // Null or empty gives string.Empty rather than a bare "_FB"; "Tank1" gives
                // "Tank1_FB".
                if (string.IsNullOrEmpty(m_szApplyName))
                {
                    return string.Empty;
                }
                string szApplyFbName = m_szApplyName + LABEL_NAME_FB_SUFFIX;
                return szApplyFbName;
            }
            // The private setter discards its value, so the property always comes from
            // m_szApplyName.
            private set { }
        }

        /// <summary>
        /// 参照タグFB名 を取得する。
        /// </summary>
        public string ReferApplyFbName
        {
            get
            {
                // Same rule applied to the referenced name: null or "" gives "", and "Pump" gives
                // "Pump_FB".
                if (string.IsNullOrEmpty(m_szReferApplyName))
                {
                    return string.Empty;
                }
                string szReferApplyFbName = m_szReferApplyName + LABEL_NAME_FB_SUFFIX;
                return szReferApplyFbName;
            }
            private set { }
        }


        /// <summary>
        /// ctor
        /// </summary>
        private TagFbRowModel()
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        public TagFbRowModel(UInt32 rowNo)
        {
            // Every string starts as string.Empty, so Equals, GetHashCode and IsEmpty can call
            // methods on the fields of a newly built row.
            m_uiRowNo = rowNo;
            m_szTagName = string.Empty;
            m_szTagFb = string.Empty;
            m_szTagType = string.Empty;
            m_szTagStruct = string.Empty;
            m_szComment = string.Empty;
            m_szApplyName = string.Empty;
            m_szReferApplyName = string.Empty;
        }





        /// <summary>
        /// ApplyFbName and ReferApplyFbName return string.Empty after this call; the other fields
        /// are left as they are.
        /// </summary>
        public void ClearApplyName()
        {
            m_szApplyName = string.Empty;
            m_szReferApplyName = string.Empty;
        }


        /// <summary>
        /// 各パラメーターの中身が同じならtrueを返す。
        /// </summary>
        /// <param name="obj">src</param>
        /// <returns>boolValue</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as-cast gives null both for a null argument and for any other type, so both
            // reach the assert and return false; in a debug build even a plain null comparison
            // trips Debug.Assert.
            TagFbRowModel param = obj as TagFbRowModel;
            if (param == null)
            {
                Debug.Assert(false);
                // 比較対象が型違い
                return false;
            }
            // The row number is checked first, so two rows with identical text at different row
            // numbers are not equal.
            if (m_uiRowNo != param.m_uiRowNo)
            {
                return false;
            }
            // The comparisons are ordinal and case-sensitive. Comment is not compared here, nor
            // does it feed GetHashCode.
            if (false == m_szTagName.Equals(param.m_szTagName))
            {
                return false;
            }
            if (false == m_szTagFb.Equals(param.m_szTagFb))
            {
                return false;
            }
            if (false == m_szTagType.Equals(param.m_szTagType))
            {
                return false;
            }
            if (false == m_szTagStruct.Equals(param.m_szTagStruct))
            {
                return false;
            }
            if (false == m_szApplyName.Equals(param.m_szApplyName))
            {
                return false;
            }
            if (false == m_szReferApplyName.Equals(param.m_szReferApplyName))
            {
                return false;
            }
            // Reached only when the row number and all six compared strings match.
            return true;
        }


        /// <summary>
        /// ハッシュ値を返却する。
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // XOR of the row number's hash (for a uint this is the value itself, so row 5 gives 5)
            // and the six strings that Equals compares, so equal rows hash equally. XOR ignores
            // order, so swapping the TagType and TagStruct values gives the same hash. Two fields
            // holding the same string cancel each other out, because x ^ x = 0.
            return m_uiRowNo.GetHashCode()
                ^ m_szTagName.GetHashCode()
                ^ m_szTagFb.GetHashCode()
                ^ m_szTagType.GetHashCode()
                ^ m_szTagStruct.GetHashCode()
                ^ m_szApplyName.GetHashCode()
                ^ m_szReferApplyName.GetHashCode()
                ;
        }


        /// <summary>
        /// 指定したオブジェクトと等しい新しいオブジェクト（値のコピー）を返却する。
        /// </summary>
        /// <returns>cloneParam</returns>
        public virtual TagFbRowModel Clone()
        {
            // Builds through the public constructor, then copies each string through its property,
            // Comment included. Strings are immutable, so sharing them gives a full value copy,
            // and the result is Equals to the source.
            TagFbRowModel cloneParam = new TagFbRowModel(m_uiRowNo);
            cloneParam.TagName = m_szTagName;
            cloneParam.TagFb = m_szTagFb;
            cloneParam.TagType = m_szTagType;
            cloneParam.TagStruct = m_szTagStruct;
            cloneParam.Comment = m_szComment;
            cloneParam.ApplyName = m_szApplyName;
            cloneParam.ReferApplyName = m_szReferApplyName;
            return cloneParam;
        }


        /// <summary>
        /// 空ならtrueを返す。
        /// </summary>
        /// <returns>boolValue</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            // A row is empty when all seven strings, Comment included, are null or empty; the
            // first non-empty one returns false. The row number plays no part, and the U1
            // marshaling passes the bool across interop as one byte.
            if (!string.IsNullOrEmpty(m_szTagName))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szTagFb))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szTagType))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szTagStruct))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szComment))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szApplyName))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_szReferApplyName))
            {
                return false;
            }
            return true;
        }

    }
}
