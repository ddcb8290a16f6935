/*
 * Groups the numeric and text fields that identify a unit, plus a robot flag, into a mutable
 * serializable value type with plain get/set properties. Because it is a struct, every assignment
 * copies it, so changing a property on a copy taken from a collection or from another property
 * leaves the stored key untouched. The constructor sets every identifying field and always clears
 * the robot flag, which can only be set afterwards through Robot. A default value of the struct
 * has zero numbers and null strings.
 */
using System;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// ユニットキー構造体
    /// </summary>
    [Serializable]
    public struct UnitKey
    {
        /// <summary>
        /// ユニットシリーズ
        /// </summary>
        private int m_Series;

        /// <summary>
        /// ユニットクラス
        /// </summary>
        private int m_Class;

        /// <summary>
        /// ユニットクラス詳細
        /// </summary>
        private int m_ClassDetail;

        /// <summary>
        /// ユニットタイプ
        /// </summary>
        private int m_Type;

        /// <summary>
        /// ベンダーコードタイプ
        /// </summary>
        private int m_VendorCodeType;

        /// <summary>
        /// ベンダーコード
        /// </summary>
        private int m_VendorCode;

        /// <summary>
        /// フォーム名称
        /// </summary>
        private string m_FormName;

        /// <summary>
        /// ユニット構成コード
        /// </summary>
        private string m_UnitConfigurationID;

        /// <summary>
        /// ユニットバージョン
        /// </summary>
        private string m_UnitVersion;

        /// <summary>
        /// ロボットかどうか
        /// </summary>
        private bool m_bRobot;

        /// <summary>
        /// ユニットシリーズ設定取得
        /// </summary>
        public int Series
        {
            get
            {
                return this.m_Series;
            }
            set
            {
                // The setters do no validation: any int, negative values included, and any string,
                // null included, is stored as given.
                this.m_Series = value;
            }
        }

        /// <summary>
        /// ユニットクラス設定取得
        /// </summary>
        public int Class
        {
            get
            {
                return this.m_Class;
            }
            set
            {
                this.m_Class = value;
            }
        }

        /// <summary>
        /// ユニットクラス詳細設定取得
        /// </summary>
        public int ClassDetail
        {
            get
            {
                return this.m_ClassDetail;
            }
            set
            {
                this.m_ClassDetail = value;
            }
        }

        /// <summary>
        /// ユニットタイプ設定取得
        /// </summary>
        public int Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        /// ベンダーコードタイプ設定取得
        /// </summary>
        public int VendorCodeType
        {
            get
            {
                return this.m_VendorCodeType;
            }
            set
            {
                this.m_VendorCodeType = value;
            }
        }

        /// <summary>
        /// ベンダーコード設定取得
        /// </summary>
        public int VendorCode
        {
            get
            {
                return this.m_VendorCode;
            }
            set
            {
                this.m_VendorCode = value;
            }
        }

        /// <summary>
        /// フォーム名称設定取得
        /// </summary>
        public string FormName
        {
            get
            {
                return this.m_FormName;
            }
            set
            {
                this.m_FormName = value;
            }
        }

        /// <summary>
        /// ユニット構成コード順設定取得
        /// </summary>
        public string UnitConfigurationID
        {
            get
            {
                return this.m_UnitConfigurationID;
            }
            set
            {
                this.m_UnitConfigurationID = value;
            }
        }

        /// <summary>
        /// ユニットバージョン設定取得
        /// </summary>
        public string UnitVersion
        {
            get
            {
                return this.m_UnitVersion;
            }
            set
            {
                this.m_UnitVersion = value;
            }
        }

        /// <summary>
        /// ロボットかどうか設定取得
        /// </summary>
        public bool Robot
        {
            get
            {
                return this.m_bRobot;
            }
            set
            {
                this.m_bRobot = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="UnitSeries">ユニットシリーズ</param>
        /// <param name="UnitClass">ユニットクラス</param>
        /// <param name="UnitClassDetail">ユニットクラス詳細</param>
        /// <param name="UnitType">ユニットタイプ</param>
        /// <param name="VendorCodeType">ベンダーコードタイプ</param>
        /// <param name="VendorCode">ベンダーコード</param>
        /// <param name="FormName">フォーム名称</param>
        /// <param name="UnitConfigurationID">ユニット構成コード</param>
        /// <param name="UnitVersion">ユニットバージョン</param>
        public UnitKey(int UnitSeries, int UnitClass, int UnitClassDetail, int UnitType, int VendorCodeType, int VendorCode, string FormName, string UnitConfigurationID, string UnitVersion)
        {
            // Each parameter maps onto the field of the same meaning; the UnitType parameter is an
            // int and hides the type of that name within this constructor.
            this.m_Series = UnitSeries;
            this.m_Class = UnitClass;
            this.m_ClassDetail = UnitClassDetail;
            this.m_Type = UnitType;
            this.m_VendorCodeType = VendorCodeType;
            this.m_VendorCode = VendorCode;
            this.m_FormName = FormName;
            this.m_UnitConfigurationID = UnitConfigurationID;
            this.m_UnitVersion = UnitVersion;
            // Robot is not a constructor parameter, so every key built here starts as false, and
            // the caller must set Robot afterwards when the unit is a robot.
            this.m_bRobot = false;
        }
    }
}
