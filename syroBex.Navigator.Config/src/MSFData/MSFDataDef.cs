/*
 * Declares serializable EventArgs payloads, plus three plain record classes that travel inside
 * some of them. Each payload is a set of private fields behind public get/set properties with no
 * checks, so the code raising an event can fill in inputs, a handler can overwrite any field
 * (including the result code), and the raiser can read the same instance back afterwards. Nineteen
 * payloads declared here carry an int ErrorCode. Eighteen of them start it at 1 and
 * ChangeUnitConfigEventArgs starts it at 0; nothing here gives any value a fixed meaning. Some
 * list fields start as empty lists and others as null, so each class has to be checked before a
 * reader calls Count or Add. [Serializable] lets a formatter copy all fields, which also requires
 * every field's type to be serializable.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    #region enum

    /// <summary>
    /// バックグラウンド解析完了通知(TOOLから署名へ)イベント引数
    /// OnConfigAnalyzeComplete(TOOLからの変更通知)
	/// </summary>
    [Serializable]
    public class ConfigInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Result slot for a handler to write. The constructor seeds it to 1, so if no handler
        /// writes it, the raiser reads back 1.
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// The constructor fills this with a new ConfigInfo, so ConfigrationInfo on a fresh
        /// instance is not null unless null is later assigned through the setter.
        /// </summary>
        private syroBex.Navigator.Config.Data.ConfigInfo m_ConfigInfo;

        /// <summary>
        /// The getter hands out this list itself, not a copy, so items a handler adds through
        /// ObjectListInfo land directly in this instance.
        /// </summary>
        private List<ObjectID> m_ObjectListInfo;

        /// <summary>
        /// Exposed as-is by DataPropertyInfo; the constructor starts it as a new DataProperty.
        /// </summary>
        private DataProperty m_PropertyInfo;

        /// <summary>
        /// エラーコードを取得または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// 構成図比較用情報
        /// </summary>
        public syroBex.Navigator.Config.Data.ConfigInfo ConfigrationInfo
        {
            get { return m_ConfigInfo; }
            set { m_ConfigInfo = value; }
        }

        /// <summary>
        /// バックグラウンド解析結果。
        /// </summary>
        public List<ObjectID> ObjectListInfo
        {
            get { return m_ObjectListInfo; }
            set { m_ObjectListInfo = value; }
        }

        /// <summary>
        /// Stores whatever reference it is given, null included; no copy is made on get or set.
        /// </summary>
        public DataProperty DataPropertyInfo
        {
            get { return m_PropertyInfo; }
            set { m_PropertyInfo = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigInfoEventArgs()
        {
            // ErrorCode starts at 1 and all three reference fields get fresh objects, so a newly
            // built instance has no null members.
            m_iErrorCode = 1;
            m_ConfigInfo = new syroBex.Navigator.Config.Data.ConfigInfo();
            m_ObjectListInfo = new List<ObjectID>();
            m_PropertyInfo = new DataProperty();
        }
    }

    /// <summary>
    /// クリップボード貼り付け時等に一時作成された空き領域検索のオブジェクトIDリストの取得通知(署名からTOOLへ)イベント引数
    /// </summary>
    [Serializable]
    public class ObjectIdListEventArgs : EventArgs
    {
        /// <summary>
        /// Seeded to 1 by the constructor, the same starting value as most other payloads in this
        /// file.
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// Starts as an empty list. The setter swaps the reference, so a handler may either add to
        /// the existing list or replace it with its own.
        /// </summary>
        private List<ObjectID> m_ObjectIdList;

        /// <summary>
        /// オブジェクトIDのリストをクリアするフラグを取得します。
        /// </summary>
        private bool m_bIsClearBuffer;

        #region プロパティ

        /// <summary>
        /// エラーコードを取得または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// オブジェクトIDのリストを取得、または設定を行います。
        /// </summary>
        public List<ObjectID> ObjectIdList
        {
            get { return m_ObjectIdList; }
            set { m_ObjectIdList = value; }
        }

        /// <summary>
        /// オブジェクトIDのリストをクリアするフラグを取得、または設定を行います。
        /// </summary>
        public bool IsClearBuffer
        {
            // Plain pass-through. Nothing in this class empties ObjectIdList when the flag is
            // true, so acting on it is up to whoever reads the flag.
            get { return m_bIsClearBuffer; }
            set { m_bIsClearBuffer = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ObjectIdListEventArgs()
        {
            // Only two fields are set here. m_bIsClearBuffer keeps the CLR default, so
            // IsClearBuffer reads false until someone sets it.
            m_iErrorCode = 1;
            m_ObjectIdList = new List<ObjectID>();
        }
    }

    /// <summary>
    /// ベースユニットのコン図変更時（基本ベース情報のみ)イベント引数
    /// </summary>
    [Serializable]
    public class ChangeUnitConfigEventArgs : EventArgs
    {
        /// <summary>
        /// ユニット構成図の変更モード
        /// </summary>
        public enum UnitConfigChangeMode
        {
            /// <summary>
            /// Rename has the value 0. That is also the default for an unassigned field of this
            /// enum and the value the constructor picks explicitly.
            /// </summary>
            Rename = 0,
            Delete = 1,
            Add = 2,
            AddUnitConfig = 3, // used by 324-327
            /// <summary>
            /// Members after AddUnitConfig take implicit values counting up from 3: Added is 4,
            /// ConfigCopy 5, Disconnect 6 and Rename_OtherUnit 7. Inserting a member in between
            /// shifts these numbers, which matters wherever the values are stored or compared as
            /// integers.
            /// </summary>
            Added, // used by 324-327
            ConfigCopy, // used by 324-327
            Disconnect, // used by 324-327
            Rename_OtherUnit, // used by 324-327
        }

        /// <summary>
        /// Unlike the other payloads in this file, which start ErrorCode at 1, this class's
        /// constructor starts it at 0.
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// 変更モード
        /// </summary>
        private UnitConfigChangeMode m_eMode;

        /// <summary>
        /// Grows through AddObjects and AddObject(SCObject), both of which drop null entries. It
        /// can also be replaced wholesale through ObjectList.
        /// </summary>
        private List<SCObject> m_ObjectList;

        /// <summary>
        /// Paired by index with m_strUnitConfigNameList. AddObject(ObjectID, string) appends to
        /// both lists in one call, so entry i of UnitConfigIDList belongs with entry i of NameList.
        /// Assigning either list through its setter, or adding to only one of them, can break that
        /// pairing.
        /// </summary>
        private List<ObjectID> m_UnitConfigIDList;

        /// <summary>
        /// 横棒が変更された時はベースのオブジェクト名が設定されます。
        /// 横棒が追加された時にはベース名がm_ObjectNameなので
        /// 署名側で空きを取得するためにこの名前を格納します。
        /// </summary>
        private List<string> m_strUnitConfigNameList;

        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// No check is made; any integer cast to UnitConfigChangeMode, even one with no named
        /// member, is stored as given.
        /// </summary>
        public UnitConfigChangeMode Mode
        {
            get { return m_eMode; }
            set { m_eMode = value; }
        }

        public List<SCObject> ObjectList
        {
            get { return m_ObjectList; }
            set { m_ObjectList = value; }
        }

        public List<ObjectID> UnitConfigIDList
        {
            get { return m_UnitConfigIDList; }
            set { m_UnitConfigIDList = value; }
        }

        /// <summary>
        /// Exposes m_strUnitConfigNameList under a shorter name; it holds the name half of the
        /// ID/name pairs built by AddObject(ObjectID, string).
        /// </summary>
        public List<string> NameList
        {
            get { return m_strUnitConfigNameList; }
            set { m_strUnitConfigNameList = value; }
        }

        /// <summary>
        /// Every list starts empty rather than null, so the Add methods and callers can append
        /// straight away; the mode starts at Rename.
        /// </summary>
        public ChangeUnitConfigEventArgs()
        {
            m_iErrorCode = 0;
            m_eMode = UnitConfigChangeMode.Rename;
            m_UnitConfigIDList = new List<ObjectID>();
            m_strUnitConfigNameList = new List<string>();
            m_ObjectList = new List<SCObject>();
        }

        /// <summary>
        /// Copies the non-null elements of scObjects into ObjectList, keeping their order; for
        /// input [a, null, b] the list grows by a, then b. Duplicates are not filtered. The
        /// scObjects list itself is not kept, so later changes to it do not reach this instance.
        /// </summary>
        public void AddObjects(List<SCObject> scObjects)
        {
            if (scObjects == null)
            {
                // Thrown before the loop runs, so a null argument leaves ObjectList unchanged; no
                // parameter name is passed to the exception.
                throw new System.ArgumentNullException();
            }

            foreach (SCObject scObject in scObjects)
            {
                // A null element is skipped quietly instead of failing the whole call, and the
                // remaining elements are still added.
                if (scObject != null)
                {
                    m_ObjectList.Add(scObject);
                }
            }
        }

        /// <summary>
        /// Single-item form of AddObjects with the same rule: a null argument is ignored, not
        /// thrown. UnitChangeEventArgs.AddObject, by contrast, throws on null.
        /// </summary>
        public void AddObject(SCObject scObject)
        {
            if (scObject != null)
            {
                m_ObjectList.Add(scObject);
            }
        }

        /// <summary>
        /// Appends to the ID list and the name list together, which keeps them index-aligned.
        /// Neither argument is checked, so a null ID or name is stored as-is. This overload leaves
        /// ObjectList untouched.
        /// </summary>
        public void AddObject(ObjectID UnitConfigID, string ObjectName)
        {
            m_UnitConfigIDList.Add(UnitConfigID);
            m_strUnitConfigNameList.Add(ObjectName);
        }
    }

    /// <summary>
    /// Carries two result arrays for QnX unit lookups. Both start null, unlike the lists in most
    /// classes above.
    /// </summary>
    [Serializable]
    public class GetQnXConfigUnitInfoEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Holds ProfileUnitIDInfo records; null until a whole list is assigned.
        /// </summary>
        private List<ProfileUnitIDInfo> m_ProfileUnitIDInfoArray;

        /// <summary>
        /// Holds ProfileQnXConfigUnitInfo records, each of whose constructors prepares its own
        /// inner lists.
        /// </summary>
        private List<ProfileQnXConfigUnitInfo> m_ProfileQnXConfigUnitInfoArray;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            // Setter-before-getter order has no effect; the property behaves like every other
            // ErrorCode here.
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// ユニット機種(名称)、関連名称(名称)、機器Ver(名称)、デバイス構成ID(文字列)、
        /// ベンダーコードタイプ(ID)、ベンダーコード(ID)の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileUnitIDInfo> ProfileUnitIDInfoArray
        {
            get { return m_ProfileUnitIDInfoArray; }
            set { m_ProfileUnitIDInfoArray = value; }
        }

        /// <summary>
        /// QnX構成部品情報の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileQnXConfigUnitInfo> ProfileQnXConfigUnitInfoArray
        {
            get { return m_ProfileQnXConfigUnitInfoArray; }
            set { m_ProfileQnXConfigUnitInfoArray = value; }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetQnXConfigUnitInfoEventArgs()
        {
            m_iErrorCode = 1;
            // Both arrays start null rather than empty, so a reader must test for null before
            // iterating. Filling them means assigning whole lists through the setters, because
            // calling Add on a null list throws NullReferenceException.
            m_ProfileUnitIDInfoArray = null;
            m_ProfileQnXConfigUnitInfoArray = null;
        }
    }

    /// <summary>
    /// Same shape as GetQnXConfigUnitInfoEventArgs, but the second array holds
    /// ProfileQnXConfigUnitParameter records instead of unit info.
    /// </summary>
    [Serializable]
    public class GetQnXConfigUnitParameterEventArgs : EventArgs
    {
        private int m_iErrorCode;

        private List<ProfileUnitIDInfo> m_ProfileUnitIDInfoArray;

        /// <summary>
        /// Null until assigned; its elements carry only a label string and a uint module type.
        /// </summary>
        private List<ProfileQnXConfigUnitParameter> m_ProfileQnXConfigUnitParameterArray;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// ユニット機種(名称)、関連名称(名称)、機器Ver(名称)、デバイス構成ID(文字列)、
        /// ベンダーコードタイプ(ID)、ベンダーコード(ID)の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileUnitIDInfo> ProfileUnitIDInfoArray
        {
            get { return m_ProfileUnitIDInfoArray; }
            set { m_ProfileUnitIDInfoArray = value; }
        }

        /// <summary>
        /// QnX構成部品パラメータ情報の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileQnXConfigUnitParameter> ProfileQnXConfigUnitParameterArray
        {
            get { return m_ProfileQnXConfigUnitParameterArray; }
            set { m_ProfileQnXConfigUnitParameterArray = value; }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetQnXConfigUnitParameterEventArgs()
        {
            m_iErrorCode = 1;
            // As in the info payload, both lists start null, so readers need a null check before
            // touching them.
            m_ProfileUnitIDInfoArray = null;
            m_ProfileQnXConfigUnitParameterArray = null;
        }
    }

    /// <summary>
    /// クリップボードフォーマットの取得通知(署名からTOOLへ)イベント引数
    /// </summary>
    [Serializable]
    public class GetClipboardFormatEventArgs : EventArgs
    {
        /// <summary>
        /// Seeded to 1 like most payloads here. The class carries only this code and a single
        /// format string.
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// クリップボードのフォーマットを取得または設定します。
        /// </summary>
        private string m_strClipboardFormat;

        #region プロパティ

        /// <summary>
        /// エラーコードを取得または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// クリップボードのフォーマットを取得または設定を行います。
        /// </summary>
        public string ClipboardFormat
        {
            get { return m_strClipboardFormat; }
            set { m_strClipboardFormat = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetClipboardFormatEventArgs()
        {
            m_iErrorCode = 1;
            // Starts as an empty string rather than null, so string members can be called on
            // ClipboardFormat of a fresh instance without a null check.
            m_strClipboardFormat = "";
        }
    }

    /// <summary>
    /// 共有ユニットリストファイル中の機種(ユニットモデル)リストを取得(UnitType)のイベント引数
    /// </summary>
    [Serializable]
    public class GetUnitListAllInfoEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Selects which kind of unit is asked for. The constructor supplies a new UnitType, so the
        /// field is not null on a fresh instance.
        /// </summary>
        private syroBex.Navigator.Config.Data.UnitType m_UnitType;

        /// <summary>
        /// Stays null until a handler assigns a list, so readers must null-check it before use.
        /// </summary>
        private List<SharedUnitListAllInfo> m_SharedUnitListAllInfoArray;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// 取得するユニットの種類を取得、または設定を行います。
        /// </summary>
        public syroBex.Navigator.Config.Data.UnitType UnitType
        {
            get { return m_UnitType; }
            set { m_UnitType = value; }
        }

        /// <summary>
        /// 共有ユニットリスト情報[全情報]配列を取得、または設定を行います。
        /// </summary>
        public List<SharedUnitListAllInfo> SharedUnitListAllInfoArray
        {
            get { return m_SharedUnitListAllInfoArray; }
            set { m_SharedUnitListAllInfoArray = value; }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetUnitListAllInfoEventArgs()
        {
            m_iErrorCode = 1;
            // UnitType gets a fresh object while the result array stays null: the input side is
            // ready to fill and the output side is left unset.
            m_UnitType = new syroBex.Navigator.Config.Data.UnitType();
            m_SharedUnitListAllInfoArray = null;
        }
    }

    /// <summary>
    /// ユニットIO点数一括設定機能で使用するユニット情報を取得のイベント引数
    /// </summary>
    [Serializable]
    public class GetIOPointOfAutoSettingExEventArgs : EventArgs
    {
        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// ターゲットのオブジェクトID
        /// </summary>
        private uint m_ObjectID;

        /// <summary>
        /// ターゲットユニット情報拡張
        /// </summary>
        private UnitSpecificInfoEx m_TartgetUnitInfoEx;

        /// <summary>
        /// IO点数を取得、または設定を行います。
        /// </summary>
        private uint m_uiIOPoint;

        /// <summary>
        /// 増設スロット位置
        /// </summary>
        private uint m_uiAddSlotPos;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// オブジェクトIDを取得、または設定を行います。
        /// </summary>
        public uint ObjectID
        {
            // A raw uint, not the ObjectID type that the list fields of other classes in this file
            // use.
            get { return m_ObjectID; }
            set { m_ObjectID = value; }
        }

        /// <summary>
        /// ターゲットユニット情報拡張を取得、または設定を行います。
        /// </summary>
        public UnitSpecificInfoEx TartgetUnitInfoEx
        {
            // Null from the constructor; readers must check it before dereferencing.
            get { return m_TartgetUnitInfoEx; }
            set { m_TartgetUnitInfoEx = value; }
        }

        /// <summary>
        /// IO点数を取得、または設定を行います。
        /// </summary>
        public uint IOPoint
        {
            // Unsigned, so a negative I/O count cannot be stored; 0 is the starting value.
            get { return m_uiIOPoint; }
            set { m_uiIOPoint = value; }
        }

        /// <summary>
        /// 増設スロット位置を取得、または設定を行います。
        /// </summary>
        public uint AddSlotPos
        {
            get { return m_uiAddSlotPos; }
            set { m_uiAddSlotPos = value; }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetIOPointOfAutoSettingExEventArgs()
        {
            // Both numeric counts and the slot position start at 0, ObjectID at 0 and the unit
            // info at null; only ErrorCode starts non-zero, at 1.
            m_iErrorCode = 1;
            m_ObjectID = 0;
            m_TartgetUnitInfoEx = null;
            m_uiIOPoint = 0;
            m_uiAddSlotPos = 0;
        }
    }

    /// <summary>
    /// FXVユニット情報配列取得のイベント引数
    /// </summary>
    [Serializable]
    public class GetFXVConfigUnitInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Same fields as the QnX info payload, except the second array holds
        /// ProfileFXVConfigUnitInfo records.
        /// </summary>
        private int m_iErrorCode;
        private List<ProfileUnitIDInfo> m_ProfileUnitIDInfoArray;
        private List<ProfileFXVConfigUnitInfo> m_ProfileFXVConfigUnitInfoArray;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// ユニット機種(名称)、関連名称(名称)、機器Ver(名称)、デバイス構成ID(文字列)、
        /// ベンダーコードタイプ(ID)、ベンダーコード(ID)の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileUnitIDInfo> ProfileUnitIDInfoArray
        {
            get { return m_ProfileUnitIDInfoArray; }
            set { m_ProfileUnitIDInfoArray = value; }
        }

        /// <summary>
        /// FXV構成部品情報の配列を取得、または設定を行います。
        /// </summary>
        public List<ProfileFXVConfigUnitInfo> ProfileFXVConfigUnitInfoArray
        {
            get { return m_ProfileFXVConfigUnitInfoArray; }
            set { m_ProfileFXVConfigUnitInfoArray = value; }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetFXVConfigUnitInfoEventArgs()
        {
            // Both arrays start null, so a reader must test for null before iterating either one.
            m_iErrorCode = 1;
            m_ProfileUnitIDInfoArray = null;
            m_ProfileFXVConfigUnitInfoArray = null;
        }
    }

    /// <summary>
    /// パラメータ構成図更新時のイベント引数
    /// </summary>
    [Serializable]
    public class ParameterEventArgs : EventArgs
    {
        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// ユニットのパラメータオブジェクトID
        /// </summary>
        private uint m_ObjectId;

        /// <summary>
        /// エラーコードを取得または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// オブジェクトIDを取得または設定を行います。
        /// </summary>
        public uint ObjectId
        {
            // Unsigned object ID; the constructor sets it to 0, which is also the CLR default.
            get { return m_ObjectId; }
            set { m_ObjectId = value; }
        }

        //コンストラクタ
        public ParameterEventArgs()
        {
            // ErrorCode starts at 1 and ObjectId at 0, matching the pattern of the other single-ID
            // payloads.
            m_iErrorCode = 1;
            m_ObjectId = 0;
        }
    }

    /// <summary>
    /// 署名からTOOLへのSCObject転送ための汎用クラス
    /// </summary>
    [Serializable]
    public class SCObjectListEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Starts as an empty list. The getter returns this reference itself, so additions through
        /// ObjectList change this instance.
        /// </summary>
        private List<SCObject> m_scObjectList;

        #region プロパティ
        /// <summary>
        /// ErrorCode
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// 内部保持オブジェクトを取得します。
        /// </summary>
        public List <SCObject> ObjectList
        {
            get { return m_scObjectList; }
            set { m_scObjectList = value; }
        }
        #endregion

        // コンストラクタ
        public SCObjectListEventArgs()
        {
            m_iErrorCode = 1;

            m_scObjectList = new List<SCObject>();
        }
    }

    /// <summary>
    /// No ErrorCode here: the single uint is the whole payload, and the constructor sets it to 0.
    /// </summary>
    [Serializable]
    public class GetUnitInfomationEventArgs : EventArgs
    {
        private uint m_Infomation;

        public uint Infomation
        {
            get
            {
                return m_Infomation;
            }
            set
            {
                m_Infomation = value;
            }
        }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public GetUnitInfomationEventArgs()
        {
            m_Infomation = 0;
        }
    }

    /// <summary>
    /// ZoomRatio変更イベント引数
    /// </summary>
    [Serializable]
    public class ZoomEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Unsigned, so no negative ratio can be held.
        /// </summary>
        private uint m_ZoomRatio;

        /// <summary>
        /// ErrorCode
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        public uint ZoomRatio
        {
            get { return m_ZoomRatio; }
            set { m_ZoomRatio = value; }
        }

        // コンストラクタ
        public ZoomEventArgs()
        {
            m_iErrorCode = 1;

            // The ratio starts at 100 instead of 0, so reading ZoomRatio before any handler sets
            // it yields 100.
            m_ZoomRatio = 100;
        }
    }

    /// <summary>
    /// スロット番号をTOOLへ通知する為のイベント引数
    /// </summary>
    [Serializable]
    public class SelectSlotEventArgs : SCObjectEventArgs
    {
        /// <summary>
        /// スロット番号を取得または設定します。 
        /// </summary>
        private uint m_uiSlotNo;

        /// <summary>
        /// スロット番号表示のオン/オフを取得または設定します。 
        /// </summary>
        private bool m_bSelectSlotNo;

        #region プロパティ
        /// <summary>
        /// スロット番号を取得または設定を行います。
        /// </summary>
        public uint SlotNo
        {
            // Declared on top of the SCObjectEventArgs base; any members that base defines are not
            // redeclared here.
            get { return m_uiSlotNo; }
            set { m_uiSlotNo = value; }
        }

        /// <summary>
        /// スロット番号表示のオン/オフを取得または設定を行います。
        /// </summary>
        public bool SelectSlotNo
        {
            get { return m_bSelectSlotNo; }
            set { m_bSelectSlotNo = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectSlotEventArgs()
        {
            // The base class's parameterless constructor runs first, implicitly. These two
            // assignments then store values equal to the CLR defaults (0 and false).
            m_uiSlotNo = 0;
            m_bSelectSlotNo = false;
        }
    }

    /// <summary>
    /// ユニットの変更を通知(署名からTOOLへ)イベント引数
    /// </summary>
    [Serializable]
    public class UnitChangeEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Starts as an empty list in the constructor; AddObject refuses null items.
        /// </summary>
        private List<SCObject> m_SCObjectList;

        /// <summary>
        /// Left unset by the constructor, so IsClearUndoRedoBuffer reads false until someone sets
        /// it.
        /// </summary>
        private bool m_bIsClearUndoRedoBuffer;

        #region プロパティ

        /// <summary>
        /// ErrorCode
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// ユニットにかかわるSCObjectのリスト
        /// 基本ベースの場合は1要素
        /// スロット及び拡張ベースは同時に変更した可能性がある為n個
        /// </summary>
        public List<SCObject> SCObjectList
        {
            get { return m_SCObjectList; }
            set { m_SCObjectList = value; }
        }

        /// <summary>
        /// Undo/Redoバッファをクリアするフラグを取得、または設定を行います。
        /// </summary>
        public bool IsClearUndoRedoBuffer
        {
            get { return m_bIsClearUndoRedoBuffer; }
            set { m_bIsClearUndoRedoBuffer = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitChangeEventArgs()
        {
            // Only ErrorCode and the list are set; the undo/redo flag keeps its default false.
            m_iErrorCode = 1;
            m_SCObjectList = new List<SCObject>();
        }

        /// <summary>
        /// オブジェクトを追加します。
        /// </summary>
        /// <param name="scObject">SCObject</param>
        public void AddObject(SCObject scObject)
        {
            // Null is rejected with ArgumentNullException before anything is appended, so the list
            // stays unchanged. Duplicates are not checked.
            if (scObject == null)
            {
                throw new System.ArgumentNullException();
            }

            m_SCObjectList.Add(scObject);
        }
    }

    /// <summary>
    /// 入出力点数に応じた交換リスト作成のイベント引数
    /// </summary>
    [Serializable]
    public class ReplacementListForReEventArgs : EventArgs
    {
        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// ユニット形式を取得、または設定を行います
        /// </summary>
        private ParameterUnitType m_iUnitType;

        /// <summary>
        /// I/O点数を取得、または設定を行います。
        /// </summary>
        private int m_iIOPoint;

        /// <summary>
        /// 占有スロット数を取得、または設定を行います。
        /// </summary>
        private uint m_NumOccupiedSlots;

        /// <summary>
        /// 購入仕様書フォーム名を取得、または設定を行います。
        /// </summary>
        private string m_stFormName;

        /// <summary>
        /// 交換リストを取得、または設定を行います。
        /// </summary>
        private List<SharedUnitListAllInfo> m_rstReplacementArray;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set { m_iErrorCode = value; }
            get { return m_iErrorCode; }
        }

        /// <summary>
        /// ユニット形式を取得、または設定を行います
        /// </summary>
        public ParameterUnitType UnitType
        {
            // Starts as EPARAMETER_UNIT_TYPE_BLANK from the constructor; any value of
            // ParameterUnitType is accepted.
            get { return m_iUnitType; }
            set { m_iUnitType = value; }
        }

        /// <summary>
        /// I/O点数を取得、または設定を行います。
        /// </summary>
        public int IOPoint
        {
            // A signed int, unlike the uint counts in other payloads here, so a negative value can
            // be stored.
            get { return m_iIOPoint; }
            set { m_iIOPoint = value; }
        }

        /// <summary>
        /// 占有スロット数を取得、または設定を行います。
        /// </summary>
        public uint NumOccupiedSlots
        {
            get { return m_NumOccupiedSlots; }
            set { m_NumOccupiedSlots = value; }
        }

        /// <summary>
        /// 購入仕様書フォーム名を取得、または設定を行います。
        /// </summary>
        public string stFormName
        {
            // Starts as the empty string, not null.
            get { return m_stFormName; }
            set { m_stFormName = value; }
        }

        /// <summary>
        /// 交換リストを取得、または設定を行います。
        /// </summary>
        public List<SharedUnitListAllInfo> rstReplacementArray
        {
            // Unlike stFormName, this starts null, so readers must check for null before
            // iterating.
            get { return m_rstReplacementArray; }
            set { m_rstReplacementArray = value; }
        }

        //コンストラクタ
        public ReplacementListForReEventArgs()
        {
            // Every input field is given a neutral starting value: blank unit type, zero counts
            // and an empty form name. The result list stays null until assigned.
            m_iErrorCode = 1;

            m_iUnitType = ParameterUnitType.EPARAMETER_UNIT_TYPE_BLANK;

            m_iIOPoint = 0;

            m_NumOccupiedSlots = 0;

            m_stFormName = "";

            m_rstReplacementArray = null;
        }
    }

    /// <summary>
    /// SlotインタフェースSetOtherParameterValueのイベント引数
    /// </summary>
    [Serializable]
    public class SetOtherParameterValueEventArgs : EventArgs
    {
        /// <summary>
        /// 差替え対象ユニットのオブジェクトID
        /// </summary>
        private uint m_uiObjectID;

        /// <summary>
        /// 更新パラメータ値のリストを取得、または設定を行います。
        /// </summary>
        private List<ParameterValue> m_listParameterValue;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// 差替え対象ユニットのオブジェクトIDを取得、または設定を行います。
        /// </summary>
        public uint uiObjectID
        {
            get { return m_uiObjectID; }
            set { m_uiObjectID = value; }
        }

        /// <summary>
        /// 更新パラメータ値のリストを取得、または設定を行います。
        /// </summary>
        public List<ParameterValue> listParameterValue
        {
            // Starts as an empty list. Handlers can append ParameterValue items directly or swap
            // in a whole list through the setter.
            get { return m_listParameterValue; }
            set { m_listParameterValue = value; }
        }

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetOtherParameterValueEventArgs()
        {
            // Object ID 0, empty parameter list, ErrorCode 1; no field is null on a fresh instance
            // unless a setter later stores null.
            m_uiObjectID = 0;
            m_listParameterValue = new List<ParameterValue>();
            m_iErrorCode = 1;
        }
    }

    /// <summary>
    /// SlotインタフェースGetOtherParameterValueのイベント引数
    /// </summary>
    [Serializable]
    public class GetOtherParameterValueEventArgs : EventArgs
    {
        /// <summary>
        /// 差替え対象ユニットのオブジェクトID
        /// </summary>
        private uint m_uiObjectID;

        /// <summary>
        /// 更新パラメータ値のリストを取得、または設定を行います。
        /// </summary>
        private List<ParameterValue> m_listParameterValue;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        private int m_iErrorCode;

        /// <summary>
        /// 除外設定値のフラグを取得、または設定します。
        /// </summary>
        private uint m_uiExcludeFlg;

        /// <summary>
        /// 差替え対象ユニットのオブジェクトIDを取得、または設定を行います。
        /// </summary>
        public uint uiObjectID
        {
            get { return m_uiObjectID; }
            set { m_uiObjectID = value; }
        }

        /// <summary>
        /// 更新パラメータ値のリストを取得、または設定を行います。
        /// </summary>
        public List<ParameterValue> listParameterValue
        {
            // Same list shape as in SetOtherParameterValueEventArgs; the constructor creates it
            // empty here too.
            get { return m_listParameterValue; }
            set { m_listParameterValue = value; }
        }

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// 除外設定値のフラグを取得、または設定します。
        /// </summary>
        public uint ExcludeFlg
        {
            // Stored as given; nothing in this class reads or interprets individual bits.
            get { return m_uiExcludeFlg; }
            set { m_uiExcludeFlg = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOtherParameterValueEventArgs()
        {
            m_uiObjectID = 0;
            m_listParameterValue = new List<ParameterValue>();
            m_iErrorCode = 1;
            // The hex literal equals 0, so every one of the 32 bits is clear at construction.
            m_uiExcludeFlg = 0x00000000;
        }
    }

    /// <summary>
    /// システム構成タイプ取得のイベント引数
    /// </summary>
    [Serializable]
    public class SystemConfigTypeEventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// A reference that the constructor leaves null; readers must check it before use.
        /// </summary>
        private ObjectID m_SystemConfigID;

        private uint m_SystemConfigType;

        private ObjectType m_eObjectType;

        /// <summary>
        /// 戻り値を取得、または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            set
            {
                m_iErrorCode = value;
            }
            get
            {
                return m_iErrorCode;
            }
        }

        /// <summary>
        /// システム構成ID
        /// </summary>
        public ObjectID SystemConfigID
        {
            set
            {
                m_SystemConfigID = value;
            }
            get
            {
                return m_SystemConfigID;
            }
        }

        /// <summary>
        /// システム構成種別
        /// </summary>
        public uint SystemConfigType
        {
            set
            {
                m_SystemConfigType = value;
            }
            get
            {
                return m_SystemConfigType;
            }
        }

        /// <summary>
        /// オブジェクトタイプ
        /// </summary>
        public ObjectType ObjectType
        {
            // The property shares its type's name. C# allows this, and in the constructor
            // ObjectType.EOBJECT resolves to the enum member through the type.
            get { return m_eObjectType; }
            set { m_eObjectType = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SystemConfigTypeEventArgs()
        {
            m_iErrorCode = 1;
            m_SystemConfigID = null;
            m_SystemConfigType = 0;
            // SystemConfigID starts null, SystemConfigType 0 and the object type EOBJECT.
            m_eObjectType = ObjectType.EOBJECT;
        }
    }

    /// <summary>
    /// 配線用マーカー情報格納のイベント引数
    /// </summary>
    [Serializable]
    public class SetECADLabelInfoEventArgs : EventArgs
    {
        private uint m_uiObjectID;

        /// <summary>
        /// Starts as an empty list in the constructor and is handed out by reference through
        /// eCADLabelInfoList.
        /// </summary>
        private List<ECADLabelInfoChannel> m_eCADLabelInfoChannelList;

        private int m_iErrorCode;

        /// <summary>
        /// ユニットのオブジェクトID
        /// </summary>
        public uint uiObjectID
        {
            get { return m_uiObjectID; }
            set { m_uiObjectID = value; }
        }

        /// <summary>
        /// 配線用マーカー情報
        /// </summary>
        public List<ECADLabelInfoChannel> eCADLabelInfoList
        {
            get { return m_eCADLabelInfoChannelList; }
            set { m_eCADLabelInfoChannelList = value; }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return m_iErrorCode;
            }
            set
            {
                m_iErrorCode = value;
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetECADLabelInfoEventArgs()
        {
            m_uiObjectID = 0;
            // The list starts empty rather than null, so handlers can append channels straight
            // away.
            m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>();
            m_iErrorCode = 1;
        }
    }

    /// <summary>
    /// 配線用マーカー情報取得のイベント引数
    /// </summary>
    [Serializable]
    public class GetECADLabelInfoEventArgs : EventArgs
    {
        private uint m_uiObjectID;

        /// <summary>
        /// Same fields and starting values as SetECADLabelInfoEventArgs; only the class differs.
        /// </summary>
        private List<ECADLabelInfoChannel> m_eCADLabelInfoChannelList;

        private int m_iErrorCode;

        /// <summary>
        /// ユニットのオブジェクトID
        /// </summary>
        public uint uiObjectID
        {
            get { return m_uiObjectID; }
            set { m_uiObjectID = value; }
        }

        /// <summary>
        /// 配線用マーカー情報
        /// </summary>
        public List<ECADLabelInfoChannel> eCADLabelInfoList
        {
            get { return m_eCADLabelInfoChannelList; }
            set { m_eCADLabelInfoChannelList = value; }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return m_iErrorCode;
            }
            set
            {
                m_iErrorCode = value;
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetECADLabelInfoEventArgs()
        {
            m_uiObjectID = 0;
            // Object ID 0, empty channel list, ErrorCode 1, mirroring the Set variant exactly.
            m_eCADLabelInfoChannelList = new List<ECADLabelInfoChannel>();
            m_iErrorCode = 1;
        }
    }

    /// <summary>
    /// ユニットのコンコピー時のコピー元、コピー先ID通知イベント引数
    /// </summary>
    [Serializable]
    public class UnitCopyForGXW3EventArgs : EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// エラーコードを取得または設定を行います。
        /// </summary>
        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        /// <summary>
        /// コピー元とコピー先オブジェクトIDの対応付けセットのディクショナリ
        /// </summary>
        private Dictionary<uint, uint> m_dicCopyPasteId;

        /// <summary>
        /// コピー元とコピー先オブジェクトIDの対応付けセットのディクショナリを取得または設定を行います。
        /// </summary>
        public Dictionary<uint, uint> CopyPasteIdDictionary
        {
            // Maps each copy-source object ID to one copy-target ID. Keys are unique:
            // Dictionary.Add with an existing source ID throws ArgumentException, while the
            // indexer overwrites it. For example, adding 10→25 and then setting [10] = 30 leaves
            // one entry, 10→30.
            get { return m_dicCopyPasteId; }
            set { m_dicCopyPasteId = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitCopyForGXW3EventArgs()
        {
            m_iErrorCode = 1;

            // Starts as an empty dictionary, so handlers can add pairs without a null check.
            m_dicCopyPasteId = new Dictionary<uint, uint>();
        }
    }
    #endregion

    /// <summary>
    /// GetQnXConfigUnitInfo, GetQnXConfigUnitParameter, GetFXVConfigUnitInfo用
    /// </summary>
    /// <remarks>
    /// ユニット機種(名称)、関連名称(名称)、機器Ver(名称)、デバイス構成ID(文字列)、
    /// ベンダーコードタイプ(ID)、ベンダーコード(ID)とともに配列で取得、または設定を行います。
    /// </remarks>
    [Serializable]
    public class ProfileUnitIDInfo
    {
        /// <summary>
        /// ベンダーコードタイプ(ID)
        /// </summary>
        private uint ulVendorCodeType;

        /// <summary>
        /// ベンダーコード(ID)
        /// </summary>
        private uint ulVendorCode;

        /// <summary>
        /// ユニット機種(名称)
        /// </summary>
        private string strUnitFormName;

        /// <summary>
        /// デバイス構成ID(文字列)
        /// </summary>
        private string strDeviceConfigurationID;

        /// <summary>
        /// 機器Ver(名称)
        /// </summary>
        private string strUnitVersion;

        /// <summary>
        /// ベンダーコードタイプ(ID)を取得、または設定を行います。
        /// </summary>
        public uint VendorCodeType
        {
            // The class has no constructor, so both vendor codes start at 0 and all three strings
            // start null until set.
            set
            {
                ulVendorCodeType = value;
            }
            get
            {
                return ulVendorCodeType;
            }
        }

        /// <summary>
        /// ベンダーコード(ID)を取得、または設定を行います。
        /// </summary>
        public uint VendorCode
        {
            set
            {
                ulVendorCode = value;
            }
            get
            {
                return ulVendorCode;
            }
        }

        /// <summary>
        /// ユニット機種(名称)を取得、または設定を行います。
        /// </summary>
        public string UnitFormName
        {
            set
            {
                strUnitFormName = value;
            }
            get
            {
                return strUnitFormName;
            }
        }

        /// <summary>
        /// デバイス構成ID(文字列)を取得、または設定を行います。
        /// </summary>
        public string DeviceConfigurationID
        {
            set
            {
                strDeviceConfigurationID = value;
            }
            get
            {
                return strDeviceConfigurationID;
            }
        }

        /// <summary>
        /// 機器Ver(名称)を取得、または設定を行います。
        /// </summary>
        public string UnitVersion
        {
            set
            {
                strUnitVersion = value;
            }
            get
            {
                return strUnitVersion;
            }
        }
    }

    /// <summary>
    /// Plain record with no logic. The constructor creates only the four list fields, so every
    /// string member starts null and every uint member starts 0, NumOccupiedSlots included, until
    /// whoever fills the record sets them.
    /// </summary>
    [Serializable]
    public class ProfileQnXConfigUnitInfo
    {
        /// <summary>
        /// コンフィグユニットファイルのフォーマットバージョン情報を取得、または設定を行います。
        /// </summary>
        private string strFileVersion;

        /// <summary>
        /// コンフィグユニットファイルの言語情報を取得、または設定を行います。
        /// </summary>
        private string strLanguage;

        /// <summary>
        /// IconData.MITノード下にある[DisplayVersionValue]MITデータの機種設定Verの値を返します。
        /// </summary>
        private string strDisplayVersionValue;

        /// <summary>
        /// ModuleData.MITノード下にある[VersionDisplayFlg]MITデータの機種Ver表示フラグの値を返します。
        /// </summary>
	    private uint ulVersionDisplayFlg;

        /// <summary>
        /// ModuleData.MITノード下にある[VersionPolicy]MITデータの入替基準値を返します。
        /// </summary>
        private uint ulVersionPolicy;

        /// <summary>
        /// ModuleData.MITノード下にあるIntroductionURL.URLノードのInnerTextを返します。
        /// </summary>
        private string strReferenceURL;

        /// <summary>
        /// そのシーケンスのURLMacroの値を返す。
        /// ModuleData.MITノード下にあるIntroductionURL.URLInfoノードのInnerTextを返します。
        /// </summary>
        private string strURLInfo;

        /// <summary>
        /// ModuleData.MITノード下にある[Outline]MITデータのユニット概要の値を返します。
        /// </summary>
        private string strOutline;

        /// <summary>
        /// ModuleData.MITノード下にある[Feature]MITデータの機能概要の値を返します。
        /// </summary>
        private string strFeature;

        /// <summary>
        /// ModuleData.MITノード下にある[Introduction]MITデータの製品指定要求の値を返します。
        /// </summary>
        private List<string> strSpecListArray;

        /// <summary>
        /// IconData.IconFileノードのInnerTextを返します。
        /// </summary>
        private string strIconFilePath;

        /// <summary>
        /// CommDevice.NetworkInterfaceノードのCommIFTypeIDノードのInnerTextを返します。
        /// </summary>
        private string strCommIFTypeID;

        /// <summary>
        /// CommDevice.ConsumptionCurrentノードのInnerTextを返します。
        /// </summary>
        private uint ulConsumptionCurrent;

        /// <summary>
        /// CommDevice.DeviceCategoryIDノードのInnerTextを返します。
        /// </summary>
        private uint ulDeviceCategoryID;

        /// <summary>
        /// CommDevice.ProperCodeノードのInnerTextを返します。
        /// </summary>
        private uint ulProperCode;

        /// <summary>
        /// Composition.CompTypeIDノードのInnerTextを返します。
        /// </summary>
        private uint ulQnXConfigUnitType;

        /// <summary>
        /// Detail.PowerTypeがEXTERNⅡ及び、EXTERNⅢ以外の場合に[PowerType]属性の値を返します。
        /// Detail.Powerの下にある[consumptionCurrent]Detailデータの値を返します。
        /// </summary>
        private uint ulPowerSupplyCurrent;

        /// <summary>
        /// Detail.PowerTypeがEXTERNⅡ及び、EXTERNⅢ以外の場合に[PowerType]属性の値を返します。
        /// Detail.Powerの下にある[voltage]Detailデータの値を返します。
        /// </summary>
        private string strPowerInputVoltage;

        /// <summary>
        /// Detail.BaseIOにある[slot_num]属性の値。無い時'0'を返します。
        /// </summary>
        private uint ulSlotNum;

        /// <summary>
        /// Detail.BaseIOにある[point]属性の値。無い時'0'を返します。
        /// </summary>
        private uint ulCHNum;

        /// <summary>
        /// Detail.IOにある[ioPoint]属性の値。無い時'0'を返します。
        /// </summary>
        private uint ulNumOfIO;

        /// <summary>
        /// Detail.IOにある[ioAccessiblePoint]属性の値。無い時'0'を返します。
        /// </summary>
        private uint ulNumOfIOAccessible;

        /// <summary>
        /// Detail.OccupiedSlotsにある[occupiedSlots]属性の値。無い時'1'を返します。
        /// </summary>
        private uint ulNumOccupiedSlots;

        /// <summary>
        /// GraphicData.GraphicのInnerTextを返します。
        /// </summary>
        private string strGraphicsFilePath;

        /// <summary>
        /// Detail.Baseにあるtype属性のInnerTextを返す。
        /// </summary>
        private uint ulBaseType;

        /// <summary>
        /// Detail.Baseにあるattribute属性のInnerTextを返す。
        /// </summary>
        private uint ulBaseAttr;

        /// <summary>
        /// Detail.PowerにあるtType属性のInnerTextを返す。
        /// </summary>
        private uint ulPowerType;

        /// <summary>
        /// Detail.NetworkInterfaceの下にある
        /// [NetworkIFTypeID]、[NetworkIFConfigurationTypeID]、[NetworkIF1stID]の値を返します。
        /// </summary>
        private List<List<string>> strNetworkIFArray;

        /// <summary>
        /// Detail.NetworkInterfaceの下にある
        /// [NetworkIF2ndTypeID]、[NetworkIFConfigurationTypeID]、[NetworkIF2ndID]の値を返します。
        /// </summary>
        private List<List<string>> strNetworkIF2ndArray;

        /// <summary>
        /// Detail.NumOfConnectorにある[connector]属性の値。無い時'0'を返します。
        /// </summary>
        private uint ulNumOfConnector;

        /// <summary>
        /// Detail.Extensionの下にある[childModuleTypeID]Detailデータの値を返します。
        /// </summary>
        private string strExtChildModuleType;

        /// <summary>
        /// PairingSameModuleにある[PairingSameModuleFlag]属性の値
        /// </summary>
        private uint ulPairingSameModule;

        /// <summary>
        /// Detail.Extensionの下にある[parentModuleTypeID]Detailデータの値を返します。
        /// </summary>
	    private List<string> strExtParentModuleTypeArray;

        /// <summary>
        /// DetailにあるNumOfIOInFuncオブジェクトのInnerTextを取得する。
        /// </summary>
        private uint ulNumOfIOInFunc;

        /// <summary>
        /// DetailにあるNumOfIOInFuncオブジェクトのnameある値を取得する。
        /// </summary>
        private string strNumOfIOInFuncName;

        #region プロパティ

        /// <summary>
        /// コンフィグユニットファイルのフォーマットバージョン情報を取得、または設定を行います。
        /// </summary>
        public string FileVersion
        {
            get
            {
                return strFileVersion;
            }
            set
            {
                strFileVersion = value;
            }
        }

        /// <summary>
        /// コンフィグユニットファイルの言語情報を取得、または設定を行います。
        /// </summary>
        public string Language
        {
            get { return strLanguage; }
            set { strLanguage = value; }
        }

        /// <summary>
        /// IconData.MITノード下にある[DisplayVersionValue]MITデータの機種設定Verの値を取得、または設定を行います。
        /// </summary>
        public string DisplayVersionValue
        {
            get { return strDisplayVersionValue; }
            set { strDisplayVersionValue = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にある[VersionDisplayFlg]MITデータの機種Ver表示フラグの値を取得、または設定を行います。
        /// </summary>
        public uint VersionDisplayFlg
        {
            get { return ulVersionDisplayFlg; }
            set { ulVersionDisplayFlg = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にある[VersionPolicy]MITデータの入替基準値を取得、または設定を行います。
        /// </summary>
        public uint VersionPolicy
        {
            get { return ulVersionPolicy; }
            set { ulVersionPolicy = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にあるIntroductionURL.URLノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public string ReferenceURL
        {
            get { return strReferenceURL; }
            set { strReferenceURL = value; }
        }

        /// <summary>
        /// そのシーケンスのURLMacroの値を返す。ModuleData.MITノード下にあるIntroductionURL.URLInfoノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public string URLInfo
        {
            get { return strURLInfo; }
            set { strURLInfo = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にある[Outline]MITデータのユニット概要の値を取得、または設定を行います。
        /// </summary>
        public string Outline
        {
            get { return strOutline; }
            set { strOutline = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にある[Feature]MITデータの機能概要の値を取得、または設定を行います。
        /// </summary>
        public string Feature
        {
            get { return strFeature; }
            set { strFeature = value; }
        }

        /// <summary>
        /// ModuleData.MITノード下にある[Introduction]MITデータの製品指定要求の値を取得、または設定を行います。
        /// </summary>
        public List<string> SpecListArray
        {
            get { return strSpecListArray; }
            set { strSpecListArray = value; }
        }

        /// <summary>
        /// IconData.IconFileノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public string IconFilePath
        {
            get { return strIconFilePath; }
            set { strIconFilePath = value; }
        }

        /// <summary>
        /// CommDevice.NetworkInterfaceノードのCommIFTypeIDノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public string CommIFTypeID
        {
            get { return strCommIFTypeID; }
            set { strCommIFTypeID = value; }
        }

        /// <summary>
        /// CommDevice.ConsumptionCurrentノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public uint ConsumptionCurrent
        {
            get { return ulConsumptionCurrent; }
            set { ulConsumptionCurrent = value; }
        }

        /// <summary>
        /// CommDevice.DeviceCategoryIDノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public uint DeviceCategoryID
        {
            get { return ulDeviceCategoryID; }
            set { ulDeviceCategoryID = value; }
        }

        /// <summary>
        /// CommDevice.ProperCodeノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public uint ProperCode
        {
            get { return ulProperCode; }
            set { ulProperCode = value; }
        }

        /// <summary>
        /// Composition.CompTypeIDノードのInnerTextを取得、または設定を行います。
        /// </summary>
        public uint QnXConfigUnitType
        {
            get { return ulQnXConfigUnitType; }
            set { ulQnXConfigUnitType = value; }
        }

        /// <summary>
        /// Detail.PowerTypeがEXTERNⅡ及び、EXTERNⅢ以外の場合に[PowerType]属性の値を返します。Detail.Powerの下にある[consumptionCurrent]Detailデータの値を取得、または設定を行います。
        /// </summary>
        public uint PowerSupplyCurrent
        {
            get { return ulPowerSupplyCurrent; }
            set { ulPowerSupplyCurrent = value; }
        }

        /// <summary>
        /// Detail.PowerTypeがEXTERNⅡ及び、EXTERNⅢ以外の場合に[PowerType]属性の値を返します。Detail.Powerの下にある[voltage]Detailデータの値を取得、または設定を行います。
        /// </summary>
        public string PowerInputVoltage
        {
            get { return strPowerInputVoltage; }
            set { strPowerInputVoltage = value; }
        }

        /// <summary>
        /// Detail.BaseIOにある[slot_num]属性の値。無い時'0'を取得、または設定を行います。
        /// </summary>
        public uint SlotNum
        {
            // Plain pass-through with no range check; 0 is both the CLR default and the starting
            // value.
            get { return ulSlotNum; }
            set { ulSlotNum = value; }
        }

        /// <summary>
        /// Detail.BaseIOにある[point]属性の値。無い時'0'を取得、または設定を行います。
        /// </summary>
        public uint CHNum
        {
            get { return ulCHNum; }
            set { ulCHNum = value; }
        }

        /// <summary>
        /// Detail.IOにある[ioPoint]属性の値。無い時'0'を取得、または設定を行います。
        /// </summary>
        public uint NumOfIO
        {
            get { return ulNumOfIO; }
            set { ulNumOfIO = value; }
        }

        /// <summary>
        /// Detail.IOにある[ioAccessiblePoint]属性の値。無い時'0'を取得、または設定を行います。
        /// </summary>
        public uint NumOfIOAccessible
        {
            get { return ulNumOfIOAccessible; }
            set { ulNumOfIOAccessible = value; }
        }

        /// <summary>
        /// Detail.OccupiedSlotsにある[occupiedSlots]属性の値。無い時'1'を取得、または設定を行います。
        /// </summary>
        public uint NumOccupiedSlots
        {
            // Starts at 0 because the constructor does not set it; nothing in this class
            // substitutes another value when it is unset.
            get { return ulNumOccupiedSlots; }
            set { ulNumOccupiedSlots = value; }
        }

        /// <summary>
        /// GraphicData.GraphicのInnerTextを取得、または設定を行います。
        /// </summary>
        public string GraphicsFilePath
        {
            get { return strGraphicsFilePath; }
            set { strGraphicsFilePath = value; }
        }

        /// <summary>
        /// Detail.Baseにあるtype属性のInnerTextを取得、または設定を行います
        /// </summary>
        public uint BaseType
        {
            get { return ulBaseType; }
            set { ulBaseType = value; }
        }

        /// <summary>
        /// Detail.Baseにあるattribute属性のInnerTextを取得、または設定を行います
        /// </summary>
        public uint BaseAttr
        {
            get { return ulBaseAttr; }
            set { ulBaseAttr = value; }
        }

        /// <summary>
        /// Detail.PowerにあるtType属性のInnerTextを取得、または設定を行います
        /// </summary>
        public uint PowerType
        {
            get { return ulPowerType; }
            set { ulPowerType = value; }
        }

        /// <summary>
        /// Detail.NetworkInterfaceの下にある[NetworkIFTypeID]、[NetworkIFConfigurationTypeID]、[NetworkIF1stID]の値を取得、または設定を行います。
        /// </summary>
        public List<List<string>> NetworkIFArray
        {
            // A list of string lists. The outer list starts empty; nothing here fixes how many
            // strings each inner list holds.
            get { return strNetworkIFArray; }
            set { strNetworkIFArray = value; }
        }

        /// <summary>
        /// Detail.NetworkInterfaceの下にある[NetworkIF2ndTypeID]、[NetworkIFConfigurationTypeID]、[NetworkIF2ndID]の値を取得、または設定を行います。
        /// </summary>
        public List<List<string>> NetworkIF2ndArray
        {
            // Same nested shape as NetworkIFArray, kept in a separate list that the constructor
            // also starts empty.
            get { return strNetworkIF2ndArray; }
            set { strNetworkIF2ndArray = value; }
        }

        /// <summary>
        /// Detail.NumOfConnectorにある[connector]属性の値。無い時'0'を取得、または設定を行います。
        /// </summary>
        public uint NumOfConnector
        {
            get { return ulNumOfConnector; }
            set { ulNumOfConnector = value; }
        }

        /// <summary>
        /// Detail.Extensionの下にある[childModuleTypeID]Detailデータの値を取得、または設定を行います。
        /// </summary>
        public string ExtChildModuleType
        {
            get { return strExtChildModuleType; }
            set { strExtChildModuleType = value; }
        }

        /// <summary>
        /// PairingSameModuleにある[PairingSameModuleFlag]属性の値を取得、または設定を行います。
        /// </summary>
        public uint PairingSameModule
        {
            get { return ulPairingSameModule; }
            set { ulPairingSameModule = value; }
        }

        /// <summary>
        /// Detail.Extensionの下にある[parentModuleTypeID]Detailデータの値を取得、または設定を行います。
        /// </summary>
        public List<string> ExtParentModuleTypeArray
        {
            // Starts as an empty list; several parent module type strings can be held at once,
            // unlike the single ExtChildModuleType string.
            get { return strExtParentModuleTypeArray; }
            set { strExtParentModuleTypeArray = value; }
        }

        /// <summary>
        /// DetailにあるNumOfIOInFuncオブジェクトのInnerTextを取得、または設定を行います。
        /// </summary>
        public uint NumOfIOInFunc
        {
            get { return ulNumOfIOInFunc; }
            set { ulNumOfIOInFunc = value; }
        }

        /// <summary>
        /// DetailにあるNumOfIOInFuncオブジェクトのnameある値を取得、または設定を行います。
        /// </summary>
        public string NumOfIOInFuncName
        {
            get { return strNumOfIOInFuncName; }
            set { strNumOfIOInFuncName = value; }
        }
        #endregion

        /// <summary>
        /// ProfileQnXConfigUnitInfoクラスのコンストラクタ
        /// </summary>
        public ProfileQnXConfigUnitInfo()
        {
            // Only the four collection fields are created here, so code can append to
            // SpecListArray, NetworkIFArray, NetworkIF2ndArray and ExtParentModuleTypeArray on a
            // fresh instance without a null check.
            strSpecListArray = new List<string>();

            strNetworkIFArray = new List<List<string>>();

            strNetworkIF2ndArray = new List<List<string>>();

            strExtParentModuleTypeArray = new List<string>();
        }
    }

    /// <summary>
    /// QnX構成部品パラメータ情報構造体
    /// </summary>
    [Serializable]
    public class ProfileQnXConfigUnitParameter
    {
        /// <summary>
        /// モード設定SW・ステータス表示ランプラベル文字列を取得、または設定を行います。
        /// </summary>
        private string strModeSettingLabel;

        /// <summary>
        /// ユニット種別を取得、または設定を行います。
        /// </summary>
        private uint ulModuleType;

        /// <summary>
        /// モード設定SW・ステータス表示ランプラベル文字列を取得、または設定を行います。
        /// </summary>
        public string ModeSettingLabel
        {
            // The class has no constructor, so ModeSettingLabel starts null and ModuleType 0 until
            // set.
            set
            {
                strModeSettingLabel = value;
            }
            get
            {
                return strModeSettingLabel;
            }
        }

        /// <summary>
        /// ユニット種別を取得、または設定を行います。
        /// </summary>
        public uint ModuleType
        {
            set
            {
                ulModuleType = value;
            }
            get
            {
                return ulModuleType;
            }
        }
    }
}
