using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// ECADラベル情報のパラメータ値
    /// </summary>
    [Serializable]
    public class ParameterValue
    {
        /// <summary>
        /// ブロック名  //!< Block name
        /// </summary>
        public string m_strBlockLabel;
        /// <summary>
        /// ブロックパラメータ名  //!< Block parameter name
        /// </summary>
        public string m_strBlockParameterLabel;
        /// <summary>
        /// ブロックパラメータメンバ名  //!< Block parameter member name
        /// </summary>
        public string m_strBlockParameterMemberLabel;
        /// <summary>
        /// 値  //!< Value
        /// </summary>
        public string m_strValue;

        /// <summary>
        /// ブロック名
        /// </summary>
        public string strBlockLabel
        {
            // Public fields and wrapping properties both exist for each ParameterValue value;
            // either path reads and writes the same storage.
            get { return this.m_strBlockLabel; }
            set { this.m_strBlockLabel = value; }
        }

        /// <summary>
        /// ブロックパラメータ名
        /// </summary>
        public string strBlockParameterLabel
        {
            get { return this.m_strBlockParameterLabel; }
            set { this.m_strBlockParameterLabel = value; }
        }

        /// <summary>
        /// ブロックパラメータメンバ名
        /// </summary>
        public string strBlockParameterMemberLabel
        {
            get { return this.m_strBlockParameterMemberLabel; }
            set { this.m_strBlockParameterMemberLabel = value; }
        }

        /// <summary>
        /// 値
        /// </summary>
        public string strValue
        {
            // All four values are strings and default to null; no conversion or validation is done
            // here.
            get { return this.m_strValue; }
            set { this.m_strValue = value; }
        }
    }

    /// <summary>
    /// ECADラベル情報のチャンネル情報
    /// </summary>
    [Serializable]
    public class ECADLabelInfoChannel
    {
        /// <summary>
        /// ID  //!< ID
        /// </summary>
        private Guid m_stID;
        /// <summary>
        /// 種別  //!< Type
        /// </summary>
        private string m_strType;
        /// <summary>
        /// I/O種別  //!< I/O type
        /// </summary>
        private string m_strIoType;
        /// <summary>
        /// 番号  //!< Number
        /// </summary>
        private string m_strNumber;
        /// <summary>
        /// 長さ  //!< Length
        /// </summary>
        private string m_strLength;
        /// <summary>
        /// Tag情報  //!< Tag Information
        /// </summary>
        private List<ECADLabelInfoTag> m_stTagInfoArray;

        /// <summary>
        /// ID
        /// </summary>
        public Guid stID
        {
            // The channel ID defaults to an empty Guid until the caller assigns one.
            get { return this.m_stID; }
            set { this.m_stID = value; }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public string strType
        {
            get { return this.m_strType; }
            set { this.m_strType = value; }
        }

        /// <summary>
        /// I/O種別
        /// </summary>
        public string strIoType
        {
            get { return this.m_strIoType; }
            set { this.m_strIoType = value; }
        }

        /// <summary>
        /// 番号
        /// </summary>
        public string strNumber
        {
            get { return this.m_strNumber; }
            set { this.m_strNumber = value; }
        }

        /// <summary>
        /// 長さ
        /// </summary>
        public string strLength
        {
            get { return this.m_strLength; }
            set { this.m_strLength = value; }
        }

        /// <summary>
        /// Tag情報
        /// </summary>
        public List<ECADLabelInfoTag> stTagInfoArray
        {
            // The setter replaces the whole list, so a caller can set it to null; only the
            // constructor guarantees a non-null list.
            get { return this.m_stTagInfoArray; }
            set { this.m_stTagInfoArray = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ECADLabelInfoChannel()
        {
            // Creates the tag list here so a newly built channel can take tags at once without a
            // null check.
            this.m_stTagInfoArray = new List<ECADLabelInfoTag>();
        }
    }

    /// <summary>
    /// ECADラベル情報のTag情報
    /// </summary>
    [Serializable]
    public class ECADLabelInfoTag
    {
        /// <summary>
        /// ID  //!< ID
        /// </summary>
        private Guid m_stID;
        /// <summary>
        /// 名前  //!< Name
        /// </summary>
        private string m_strName;
        /// <summary>
        /// データ型  //!< Data type
        /// </summary>
        private string m_strDataType;
        /// <summary>
        /// 論理アドレス  //!< Logical address
        /// </summary>
        private string m_strLogicalAddress;
        /// <summary>
        /// コメント  //!< Comment
        /// </summary>
        private string m_strComment;
        /// <summary>
        /// タグテーブル名   //!< Tag Table Name
        /// </summary>
        private string m_strTagTableName;
        /// <summary>
        /// 検索用ラベル名　//!< Label Name
        /// </summary> 
        private string m_strSearchLabelName;

        /// <summary>
        /// ID
        /// </summary>
        public Guid stID
        {
            // Tag fields are plain storage with no defaults beyond null strings and an empty Guid.
            get { return this.m_stID; }
            set { this.m_stID = value; }
        }

        /// <summary>
        /// 名前
        /// </summary>
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public string strDataType
        {
            get { return this.m_strDataType; }
            set { this.m_strDataType = value; }
        }

        /// <summary>
        /// 論理アドレス
        /// </summary>
        public string strLogicalAddress
        {
            get { return this.m_strLogicalAddress; }
            set { this.m_strLogicalAddress = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string strComment
        {
            get { return this.m_strComment; }
            set { this.m_strComment = value; }
        }

        /// <summary>
        /// タグテーブル名
        /// </summary>
        public string strTagTableName
        {
            get { return this.m_strTagTableName; }
            set { this.m_strTagTableName = value; }
        }

        /// <summary>
        /// 検索用ラベル名
        /// </summary>
        public string strSearchLabelName
        {
            // Kept apart from the display name so a search can match on its own label.
            get { return this.m_strSearchLabelName; }
            set { this.m_strSearchLabelName = value; }
        }
    }
}
