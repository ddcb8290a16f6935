/*
 * Holds the serializable data objects of a configuration diagram: network lines and the cables
 * that join them, GOT and CPU units, bus cables, bitmaps, text, ellipses, straight lines, unit
 * configuration groups and the baseless unit family. Each class passes its ObjectType tag up to
 * SCObject or another base in its constructors and adds its own fields behind plain get/set
 * properties. Every Clone works by calling that class's own copy constructor, which runs the base
 * copy constructor first and then copies only the fields this level declares. Lists of IDs or
 * points are rebuilt as new lists, bitmaps are copied into new Bitmap objects, and IntPtr shape
 * handles are reset to zero instead of being shared.
 */
using syroBex.Navigator.Config.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.Config.MSFData
{
    // クラス宣言
    [Serializable]
    public class SCNetworkBase : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCNetworkBase() : base(ObjectType.ENETWORKBASE)
        {
            // The cable ID list starts empty rather than null, so callers can add to ObjectArray
            // at once. The margin starts at 1, while network type, number, direction and start
            // index keep their zero defaults.
            m_ObjectIDArrayOfCable = new System.Collections.Generic.List<UInt32>();
            m_sConnectionPointMargin = 1;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCNetworkBase(SCNetworkBase src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // Only the fields this class declares are copied here; the fields of SCObject are
            // handled by base(src) before this body runs.
            this.m_eNetworkType = src.m_eNetworkType;

            this.m_uiNetworkNumber = src.m_uiNetworkNumber;

            // A null list in the source leaves this copy's list null, because the copy constructor
            // does not run the parameterless constructor that would create an empty one.
            if (src.m_ObjectIDArrayOfCable != null)
            {
                // A new List built from the source keeps the same IDs in the same order, but
                // adding or removing cable IDs on the clone leaves the source's list unchanged;
                // the elements are uint values, so nothing else is shared.
                this.m_ObjectIDArrayOfCable = new System.Collections.Generic.List<UInt32>(src.m_ObjectIDArrayOfCable);
            }

            this.m_eNetworkDirection = src.m_eNetworkDirection;

            this.m_sStartIndexNo = src.m_sStartIndexNo;

            // The margin is copied as is, so a clone of a network whose margin was changed keeps
            // that value rather than going back to 1.
            this.m_sConnectionPointMargin = src.m_sConnectionPointMargin;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            // Returns a separate SCNetworkBase built by the copy constructor; the result is typed
            // as object, so callers must cast it.
            return new SCNetworkBase(this);
        }

        /// <summary>
        /// 装置組合わせ情報の取得
        /// <returns>取得結果</returns>
        /// </summary>
        public override UnitType GetUnitType()
        {
            // Maps the network type to a unit-combination key: two types build it from four
            // literal ushort values, four more use named constants from MSFDefServiceMgr, and any
            // other type lets UnitType derive it from this object.
            UnitType cUnitType;

            // The switch reads the field on every call, so setting NetworkType changes what the
            // next call returns; nothing is cached.
            switch (m_eNetworkType)
            {
                case NetworkType.EETHERNET:
                    cUnitType = new UnitType((ushort)0x01, (ushort)0x01, (ushort)0x02, (ushort)0x01);
                    break;
                // For example, a network whose NetworkType is ESERIAL always yields the UnitType
                // built from the four values on the next line, whatever its number, direction or
                // cable list hold.
                case NetworkType.ESERIAL:
                    cUnitType = new UnitType((ushort)0x06, (ushort)0x03, (ushort)0x01, (ushort)0x03);
                    break;
                case NetworkType.ECC_IE_CONTROL:
                    cUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_N_CC_IE_CONTROL);
                    break;
                case NetworkType.EMELSECNET_H_COAXIAL_PC:
                    cUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_N_MELSECNET_H_COAXIAL_BUS_PLC_H);
                    break;
                case NetworkType.EMELSECNET_H_PC:
                    cUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_N_MELSECNET_H_OPTICAL_LOOP_PLC);
                    break;
                case NetworkType.EMELSECNET_H_TWISTEDBUS:
                    cUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_N_MELSECNET_H_TWISTED_BUS_PLC_H);
                    break;
                default:
                    // Reached for any NetworkType value not named above; UnitType receives the
                    // object itself rather than fixed codes.
                    cUnitType = new UnitType(this);
                    break;
            }

            return cUnitType;
        }

        #region プロパティ

        public NetworkType NetworkType
        {
            get { return m_eNetworkType; }
            set { m_eNetworkType = value; }
        }
        // ネットワークタイプ

        public uint NetworkNumber
        {
            get { return m_uiNetworkNumber; }
            set { m_uiNetworkNumber = value; }
        }
        // ネットワーク番号

        public System.Collections.Generic.List<uint> ObjectArray
        {
            // The getter hands out the stored list itself, not a copy, so edits through
            // ObjectArray change this object directly; the setter stores whatever it is given,
            // null included.
            get { return m_ObjectIDArrayOfCable; }
            set { m_ObjectIDArrayOfCable = value; }
        }
        // 接続しているオブジェクトのリスト

        public NetworkDirection NetworkDirection
        {
            get { return m_eNetworkDirection; }
            set { m_eNetworkDirection = value; }
        }
        // ネットワークの方向

        public short StartIndexNo
        {
            // Read together with NetworkDirection; the value is a short and is copied unchanged
            // into clones.
            get { return m_sStartIndexNo; }
            set { m_sStartIndexNo = value; }
        }
        // ネットワークの開始位置のインデックス番号

        public short ConnectionPointMargin
        {
            get { return m_sConnectionPointMargin; }
            set { m_sConnectionPointMargin = value; }
        }
        // 配置点から接続点までの図形の大きさのマージン

        #endregion

        #region メンバ変数
        private NetworkType m_eNetworkType;
        private uint m_uiNetworkNumber;
        /// <summary>
        /// IDs of the objects joined to this network, kept as uint values; each instance owns its
        /// list, since the copy constructor rebuilds it.
        /// </summary>
        private System.Collections.Generic.List<uint> m_ObjectIDArrayOfCable;
        private NetworkDirection m_eNetworkDirection;
        private short m_sStartIndexNo;
        /// <summary>
        /// Defaults to 1 in the parameterless constructor and is a short, so any value set through
        /// the property must fit in that range.
        /// </summary>
        private short m_sConnectionPointMargin;
        #endregion
    };

    /// <summary>
    /// A cable drawn between two objects: each end stores the owning object's ID, the index of its
    /// point on that object and its coordinates, with optional pass points in between. Subclasses
    /// such as SCBusCable reuse all of this by passing their own ObjectType to the second
    /// constructor.
    /// </summary>
    [Serializable]
    public class SCNetworkCable : SCObject
    {
        /// <summary>Index a cable end holds when it is on no connection point.</summary>
        public enum Point : short
        {
            /// <summary>
            /// The enum's underlying type is short to match PointIndex1, PointIndex2 and
            /// BasePointIndex, so Error can be cast and stored in those fields directly.
            /// </summary>
            Error = -1,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCNetworkCable() : base(ObjectType.ENETWORKCABLE)
        {
            // Both constructors create an empty pass point list; the end IDs and point indexes
            // keep their zero defaults, so a cable end meant to be unconnected has to be given
            // Point.Error explicitly.
            m_stPassPointArray = new System.Collections.Generic.List<PointF>();
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCNetworkCable(ObjectType objectType) : base(objectType)
        {
            // Used by subclasses that need a different ObjectType tag; it sets up the same empty
            // pass point list as the parameterless constructor.
            m_stPassPointArray = new System.Collections.Generic.List<PointF>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCNetworkCable(SCNetworkCable src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // All thirteen fields this class declares are copied, one per statement; PointF is a
            // struct, so Point1 and Point2 become independent values in the clone.
            this.m_eNetworkType = src.m_eNetworkType;

            this.m_uiNetworkNumber = src.m_uiNetworkNumber;

            this.m_ObjectID1 = src.m_ObjectID1;

            this.m_ObjectID2 = src.m_ObjectID2;

            this.m_sPointIndex1 = src.m_sPointIndex1;

            this.m_sPointIndex2 = src.m_sPointIndex2;

            this.m_stPoint1 = src.m_stPoint1;

            this.m_stPoint2 = src.m_stPoint2;

            if (src.m_stPassPointArray != null)
            {
                // The new list holds copies of each PointF, so moving a pass point on the clone
                // does not move it on the source; a null source list stays null in the copy.
                this.m_stPassPointArray = new System.Collections.Generic.List<PointF>(src.m_stPassPointArray);
            }

            this.m_eLineMode = src.m_eLineMode;

            this.m_sBasePointIndex = src.m_sBasePointIndex;

            this.m_ConnectUnitObjectID = src.m_ConnectUnitObjectID;

            this.m_ConnectUnitObjectID2 = src.m_ConnectUnitObjectID2;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            // Returns a copy of the whole cable geometry; SCBusCable overrides this so that a bus
            // cable's clone keeps its runtime type and its type name.
            return new SCNetworkCable(this);
        }

        #region プロパティ

        public NetworkType NetworkType
        {
            get { return m_eNetworkType; }
            set { m_eNetworkType = value; }
        }
        // ネットワークのタイプ

        public uint NetworkNumber
        {
            get { return m_uiNetworkNumber; }
            set { m_uiNetworkNumber = value; }
        }
        // ネットワーク番号

        public uint ObjectID1
        {
            // ObjectID1, PointIndex1 and Point1 together describe the start end, and the members
            // ending in 2 describe the other end; the three are separate fields, so changing one
            // does not update the others.
            get { return m_ObjectID1; }
            set { m_ObjectID1 = value; }
        }
        // ネットワークの始点を持つオブジェクトID

        public uint ObjectID2
        {
            get { return m_ObjectID2; }
            set { m_ObjectID2 = value; }
        }
        // ネットワークの終端を持つオブジェクトID

        public short PointIndex1
        {
            get { return m_sPointIndex1; }
            set { m_sPointIndex1 = value; }
        }
        // ネットワーク始点を持つオブジェクトの配置点インデックス番号

        public short PointIndex2
        {
            get { return m_sPointIndex2; }
            set { m_sPointIndex2 = value; }
        }
        // ネットワーク終端を持つオブジェクトの配置点インデックス番号

        public PointF Point1
        {
            get { return m_stPoint1; }
            set { m_stPoint1 = value; }
        }
        // ネットワーク始点値

        public PointF Point2
        {
            get { return m_stPoint2; }
            set { m_stPoint2 = value; }
        }
        // ネットワーク終点値

        public System.Collections.Generic.List<PointF> PassPointArray
        {
            // The getter returns the stored list, so callers add or remove pass points in place;
            // the setter can replace it with another list or with null.
            get { return m_stPassPointArray; }
            set { m_stPassPointArray = value; }
        }
        // ネットワーク経由点リスト

        public LineMode LineMode
        {
            get { return m_eLineMode; }
            set { m_eLineMode = value; }
        }
        // 線種タイプ

        public short BasePointIndex
        {
            get { return m_sBasePointIndex; }
            set { m_sBasePointIndex = value; }
        }
        // ネットワーク細くの配置点インデックス番号

        public uint ConnectUnitObjectID
        {
            // ConnectUnitObjectID and ConnectUnitObjectID2 are plain uint IDs, copied by value
            // into clones, so both copies refer to the same connected units.
            get { return m_ConnectUnitObjectID; }
            set { m_ConnectUnitObjectID = value; }
        }
        // 接続先のオブジェクト ID

        public uint ConnectUnitObjectID2
        {
            get { return m_ConnectUnitObjectID2; }
            set { m_ConnectUnitObjectID2 = value; }
        }
        // 接続先のオブジェクト ID

        #endregion

        #region メンバ変数
        private NetworkType m_eNetworkType;
        private uint m_uiNetworkNumber;
        private uint m_ObjectID1;
        private uint m_ObjectID2;
        private short m_sPointIndex1;
        private short m_sPointIndex2;
        private PointF m_stPoint1;
        private PointF m_stPoint2;
        /// <summary>
        /// Points the cable passes through between Point1 and Point2, kept in list order both here
        /// and in copies.
        /// </summary>
        private System.Collections.Generic.List<PointF> m_stPassPointArray;
        private LineMode m_eLineMode;
        private short m_sBasePointIndex;
        private uint m_ConnectUnitObjectID;
        private uint m_ConnectUnitObjectID2;
        #endregion
    }

    /// <summary>
    /// A CPU-style unit tagged EGOTUNIT that adds only a list of lower-level object IDs; all other
    /// state comes from SCCPUUnit and is copied by that class's copy constructor.
    /// </summary>
    [Serializable]
    public class SCGOTUnit : SCCPUUnit
    {
        /// <summary>Kinds of GOT-side unit (the unit table's sub info).</summary>
        public enum UnitKind
        {
            /// <summary>
            /// The values are set explicitly, so they can be stored or compared as integers without
            /// depending on declaration order.
            /// </summary>
            GOT = 0,
            EXTNL485_CONVERTER = 1,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCGOTUnit() : base(ObjectType.EGOTUNIT)
        {
            // The channel list starts empty so IDs can be added straight away; a clone of a unit
            // whose list was set to null keeps null.
            m_ObjectIDArrayOfChannel = new System.Collections.Generic.List<UInt32>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCGOTUnit(SCGOTUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            if (src.m_ObjectIDArrayOfChannel != null)
            {
                // A new list is built so the clone's channel IDs can be changed without touching
                // the source unit.
                this.m_ObjectIDArrayOfChannel = new System.Collections.Generic.List<UInt32>(src.m_ObjectIDArrayOfChannel);
            }
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCGOTUnit(this);
        }

        #region プロパティ

        public System.Collections.Generic.List<uint> ObjectIDArrayOfChannel
        {
            // Returns the live list rather than a copy; changes made through it go straight into
            // this unit.
            get { return m_ObjectIDArrayOfChannel; }
            set { m_ObjectIDArrayOfChannel = value; }
        }
        // 下位オブジェクト ID の配列

        #endregion

        #region メンバ変数
        private System.Collections.Generic.List<uint> m_ObjectIDArrayOfChannel;
        #endregion
    };

    /// <summary>
    /// A network cable tagged EBUSCABLE that also records an object type name; it goes through
    /// SCNetworkCable's type-taking constructor, so it gets the same empty pass point list as other
    /// cables.
    /// </summary>
    [Serializable]
    public class SCBusCable : SCNetworkCable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBusCable() : base(ObjectType.EBUSCABLE)
        {
            // The type name starts as an empty string rather than null, so it can be read without
            // a null check until something assigns null.
            m_pObjectTypeName = string.Empty;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBusCable(SCBusCable src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // Strings are immutable, so sharing the reference with the source still gives the
            // clone an independent name.
            this.m_pObjectTypeName = src.m_pObjectTypeName;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            // Overrides the cable Clone so the result is an SCBusCable carrying its type name, not
            // a plain SCNetworkCable.
            return new SCBusCable(this);
        }

        #region プロパティ

        public string ObjectTypeName
        {
            get { return m_pObjectTypeName; }
            set { m_pObjectTypeName = value; }
        }
        // オブジェクトタイプ名

        #endregion

        #region メンバ変数
        private string m_pObjectTypeName;
        #endregion
    };

    /// <summary>
    /// An object drawn from a System.Drawing.Bitmap, which it releases in Dispose, together with an
    /// IntPtr shape value; SCGeneralUnit builds on it.
    /// </summary>
    [Serializable]
    public class SCBitmap : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBitmap() : base(ObjectType.EBITMAP)
        {
            // No bitmap is held until one is assigned through Bitmap; the shape value keeps its
            // IntPtr.Zero default.
            m_hBitmap = null;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBitmap(ObjectType objectType) : base(objectType)
        {
            m_hBitmap = null;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBitmap(SCBitmap src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            if (src.m_hBitmap != null)
            {
                // new Bitmap(src) draws the source image into a separate bitmap, so the clone and
                // the source can each be disposed without affecting the other.
                this.m_hBitmap = new System.Drawing.Bitmap(src.m_hBitmap);
            }

            // The shape value is not carried over; the clone starts at IntPtr.Zero and needs its
            // own shape assigned.
            this.m_hBitmapShape = IntPtr.Zero;
        }

        /// <summary>
        /// リソース破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // ビットマップを破棄
            if (m_hBitmap != null)
            {
                // Releases the bitmap's GDI+ resources; the field is then set to null so a
                // repeated call skips this block. The IntPtr shape value is left as it is.
                m_hBitmap.Dispose();
                m_hBitmap = null;
            }
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SCBitmap()
        {
            // Dispose releases the bitmap whatever the flag's value, so this path frees it as well
            // when the object is collected while still holding one.
            Dispose(false);
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBitmap(this);
        }

        #region プロパティ

        public Bitmap Bitmap
        {
            // The getter returns the bitmap that Dispose will release; the setter stores the given
            // reference and does not dispose the bitmap it replaces.
            get { return m_hBitmap; }
            set { m_hBitmap = value; }
        }
        // ビットマップ

        public IntPtr BitmapShape
        {
            // Kept as a plain value; Clone resets it to IntPtr.Zero instead of copying it.
            get { return m_hBitmapShape; }
            set { m_hBitmapShape = value; }
        }
        // ビットマップの図形

        #endregion

        #region メンバ変数
        private Bitmap m_hBitmap;
        private IntPtr m_hBitmapShape;
        #endregion
    };

    /// <summary>
    /// Holds display text and an IntPtr text shape; SCEllipse reuses it unchanged with its own
    /// ObjectType tag.
    /// </summary>
    [Serializable]
    public class SCText : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCText() : base(ObjectType.ETEXT)
        {
            // Both constructors start the text as an empty string rather than null.
            m_strText = string.Empty;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCText(ObjectType objectType) : base(objectType)
        {
            m_strText = string.Empty;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCText(SCText src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // The shape value is not shared with the source; the clone starts at IntPtr.Zero while
            // the text itself is copied.
            this.m_hTextShape = IntPtr.Zero;

            this.m_strText = src.m_strText;

        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCText(this);
        }

        #region プロパティ
        public IntPtr TextShape
        {
            get { return m_hTextShape; }
            set { m_hTextShape = value; }
        }
        // テキスト図形

        public string Text
        {
            // Returns the stored string; the setter accepts null as well, so only the constructors
            // guarantee a non-null start.
            get { return m_strText; }
            set { m_strText = value; }
        }
        // 表示するテキスト

        #endregion

        #region メンバ変数
        private IntPtr m_hTextShape;
        private string m_strText;
        #endregion
    }

    /// <summary>
    /// A CPU unit tagged ECPUNETWORKUNIT that adds station type and number, total link count, group
    /// number, mode and IF number; the parameterless constructor leaves all six at zero.
    /// </summary>
    [Serializable]
    public class SCCPUNetworkUnit : SCCPUUnit
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCCPUNetworkUnit() : base(ObjectType.ECPUNETWORKUNIT)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCCPUNetworkUnit(SCCPUNetworkUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // Copies the six fields this class declares, all value types; SCCPUUnit's fields come
            // from base(src).
            this.m_uiStationType = src.m_uiStationType;

            this.m_uiStationNumber = src.m_uiStationNumber;

            this.m_sTotalLinkCount = src.m_sTotalLinkCount;

            this.m_sGroupNumber = src.m_sGroupNumber;

            this.m_sMode = src.m_sMode;

            this.m_sIF = src.m_sIF;

        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCCPUNetworkUnit(this);
        }

        #region プロパティ

        public uint StationType
        {
            get { return m_uiStationType; }
            set { m_uiStationType = value; }
        }
        // 局タイプ

        public uint StationNumber
        {
            get { return m_uiStationNumber; }
            set { m_uiStationNumber = value; }
        }
        // 局番号

        public short TotalLinkCount
        {
            // Stored as a short, so values outside the short range cannot be held here.
            get { return m_sTotalLinkCount; }
            set { m_sTotalLinkCount = value; }
        }
        // 総合リンク数

        public short GroupNumber
        {
            get { return m_sGroupNumber; }
            set { m_sGroupNumber = value; }
        }
        // グループ番号

        public short Mode
        {
            get { return m_sMode; }
            set { m_sMode = value; }
        }
        // モード

        public short IF
        {
            // IF is a short here, the same type SCGeneralUnit uses for its IF number.
            get { return m_sIF; }
            set { m_sIF = value; }
        }
        // IF番号 

        #endregion

        #region メンバ変数
        private uint m_uiStationType;
        private uint m_uiStationNumber;
        private short m_sTotalLinkCount;
        private short m_sGroupNumber;
        private short m_sMode;
        private short m_sIF;
        #endregion
    };

    /// <summary>
    /// Base for unit configuration groups, identified by an ObjectID and carrying GOT and PC
    /// counts; the three subclasses that follow differ only in the ObjectType tag they pass.
    /// </summary>
    [Serializable]
    public class SCUnitConfigAbstract : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCUnitConfigAbstract() : base(ObjectType.EUNITCONFIG_ABSTRACT)
        {
            // Each new configuration gets its own ObjectID instance, whose starting value is set
            // by ObjectID's constructor.
            m_cUnitConfigID = new ObjectID();
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCUnitConfigAbstract(ObjectType objectType) : base(objectType)
        {
            m_cUnitConfigID = new ObjectID();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCUnitConfigAbstract(SCUnitConfigAbstract src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            if (src.m_cUnitConfigID != null)
            {
                // ObjectID.Clone returns object, so the cast is needed; cloning rather than
                // copying the reference keeps the two configurations from sharing one ObjectID
                // instance.
                this.m_cUnitConfigID = (ObjectID)src.m_cUnitConfigID.Clone();
            }

            // GOT and PC counts are shorts, so they are copied by value.
            this.m_sGOTCount = src.m_sGOTCount;
            this.m_sPCCount = src.m_sPCCount;
        }

        /// <summary>
        /// Two configurations count as equal when their UnitConfigID objects compare equal through
        /// ObjectID.Equals; counts and ObjectType are ignored, so an SCUnitConfig and an
        /// SCLUnitConfig with equal IDs match. As an overload rather than an override of
        /// Equals(object), it is chosen only when the argument's static type is
        /// SCUnitConfigAbstract or a subclass, and a null argument or a null UnitConfigID throws
        /// NullReferenceException.
        /// </summary>
        public virtual Boolean Equals(SCUnitConfigAbstract obj)
        {
            return this.UnitConfigID.Equals(obj.UnitConfigID);
        }
        
        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            // Subclasses override this so their clones keep their own runtime type.
            return new SCUnitConfigAbstract(this);
        }

        #region プロパティ

        public ObjectID UnitConfigID
        {
            get { return m_cUnitConfigID; }
            // The setter stores the given ObjectID reference as is; Equals then compares against
            // that instance.
            set { m_cUnitConfigID = value; }
        }
        // 装置組み合わせオブジェクトのID

        public short GOTCount
        {
            get { return m_sGOTCount; }
            set { m_sGOTCount = value; }
        }
        // GOT台数

        public short PCCount
        {
            get { return m_sPCCount; }
            set { m_sPCCount = value; }
        }
        // PC台数

        #endregion

        #region メンバ変数
        private ObjectID m_cUnitConfigID;
        private short m_sGOTCount;
        private short m_sPCCount;
        #endregion
    };

    /// <summary>
    /// Concrete configuration tagged EUNITCONFIG; its data, copying and equality all come from
    /// SCUnitConfigAbstract.
    /// </summary>
    [Serializable]
    public class SCUnitConfig : SCUnitConfigAbstract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCUnitConfig() : base(ObjectType.EUNITCONFIG)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCUnitConfig(SCUnitConfig src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            // Without this override, Clone would return an SCUnitConfigAbstract and the
            // EUNITCONFIG runtime type would be lost.
            return new SCUnitConfig(this);
        }
    }

    /// <summary>
    /// Concrete configuration tagged ELUNITCONFIG, with no fields of its own.
    /// </summary>
    [Serializable]
    public class SCLUnitConfig : SCUnitConfigAbstract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCLUnitConfig() : base(ObjectType.ELUNITCONFIG)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCLUnitConfig(SCLUnitConfig src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCLUnitConfig(this);
        }
    }

    /// <summary>
    /// Concrete configuration tagged EASLINKUNITCONFIG, with no fields of its own.
    /// </summary>
    [Serializable]
    public class SCASLINKUnitConfig : SCUnitConfigAbstract
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCASLINKUnitConfig() : base(ObjectType.EASLINKUNITCONFIG)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCASLINKUnitConfig(SCASLINKUnitConfig src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCASLINKUnitConfig(this);
        }
    }

    /// <summary>
    /// An ellipse that is an SCText with the EELLIPSE tag, so it carries Text and TextShape and
    /// copies them in the same way.
    /// </summary>
    [Serializable]
    public class SCEllipse : SCText
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCEllipse() : base(ObjectType.EELLIPSE)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCEllipse(SCEllipse src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCEllipse(this);
        }
    }

    /// <summary>
    /// A straight line between two PointF coordinates, plus an IntPtr shape value.
    /// </summary>
    [Serializable]
    public class SCStraightLine : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCStraightLine() : base(ObjectType.ESTRAIGHTLINE)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCStraightLine(SCStraightLine src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // The shape value is reset rather than shared, while both end points, being structs,
            // are copied by value.
            this.m_hStraightLineShape = IntPtr.Zero;

            this.m_stPoint1 = src.m_stPoint1;

            this.m_stPoint2 = src.m_stPoint2;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCStraightLine(this);
        }


        #region プロパティ

        public IntPtr StraightLineShape
        {
            get { return m_hStraightLineShape; }
            set { m_hStraightLineShape = value; }
        }
        // 直線図形

        public PointF Point1
        {
            get { return m_stPoint1; }
            set { m_stPoint1 = value; }
        }
        // 始点座標

        public PointF Point2
        {
            get { return m_stPoint2; }
            set { m_stPoint2 = value; }
        }
        // 終点座標

        #endregion

        #region メンバ変数
        private IntPtr m_hStraightLineShape;
        private PointF m_stPoint1;
        private PointF m_stPoint2;
        #endregion
    }

    /// <summary>
    /// Tagged ELINKFILE with no fields of its own; its copy constructor relies entirely on
    /// SCObject's.
    /// </summary>
    [Serializable]
    public class SCLinkFile : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCLinkFile() : base(ObjectType.ELINKFILE)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCLinkFile(SCLinkFile src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCLinkFile(this);
        }
    }

    /// <summary>
    /// Baseless item tagged EBASELESSUNIT that records a BaselessUnitType kind.
    /// </summary>
    [Serializable]
    public class SCBaselessUnit : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessUnit() : base(ObjectType.EBASELESSUNIT)
        {
            // Both constructors start at TYPE_NONE; only the copy constructor takes another value,
            // the source's.
            m_eUnitType = syroBex.Navigator.Config.MSFData.BaselessUnitType.TYPE_NONE;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessUnit(ObjectType objectType) : base(objectType)
        {
            m_eUnitType = syroBex.Navigator.Config.MSFData.BaselessUnitType.TYPE_NONE;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessUnit(SCBaselessUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eUnitType = src.m_eUnitType;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessUnit(this);
        }

        #region プロパティ

        public BaselessUnitType BaselessUnitType
        {
            get { return m_eUnitType; }
            set { m_eUnitType = value; }
        }
        // 装置種別



        #endregion

        #region メンバ変数
        private BaselessUnitType m_eUnitType;
        #endregion
    }

    /// <summary>
    /// Same layout as SCBaselessUnit, but tagged EBASELESSFXUNIT and typed BaselessFXUnitType; its
    /// property is also named BaselessUnitType, so the class must be checked before reading it.
    /// </summary>
    [Serializable]
    public class SCBaselessFXUnit : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessFXUnit() : base(ObjectType.EBASELESSFXUNIT)
        {
            // Both constructors start at TYPE_NONE of the FX enum.
            m_eUnitType = BaselessFXUnitType.TYPE_NONE;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessFXUnit(ObjectType objectType) : base(objectType)
        {
            m_eUnitType = BaselessFXUnitType.TYPE_NONE;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessFXUnit(SCBaselessFXUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eUnitType = src.m_eUnitType;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessFXUnit(this);
        }

        #region プロパティ

        public BaselessFXUnitType BaselessUnitType
        {
            get { return m_eUnitType; }
            set { m_eUnitType = value; }
        }
        // 装置種別



        #endregion

        #region メンバ変数
        private BaselessFXUnitType m_eUnitType;
        #endregion
    }

    /// <summary>
    /// Baseless CPU unit holding a project name and a package type; SCLCPUUnit and SCFXCPUUnit
    /// build on it.
    /// </summary>
    [Serializable]
    public class SCBaselessCPUUnit : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessCPUUnit() : base(ObjectType.EBASELESSCPUUNIT)
        {
            m_strProjectName = string.Empty;
            // Package type starts at 0xffff, the largest UInt16, rather than zero in both
            // constructors; copies take the source's value.
            m_wPackageType = 0xffff;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessCPUUnit(ObjectType objectType) : base(objectType)
        {
            m_strProjectName = string.Empty;
            m_wPackageType = 0xffff;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessCPUUnit(SCBaselessCPUUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_strProjectName = src.m_strProjectName;
            this.m_wPackageType = src.m_wPackageType;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessCPUUnit(this);
        }

        #region プロパティ

        public string ProjectName
        {
            get { return m_strProjectName; }
            set { m_strProjectName = value; }
        }
        // プロジェクト名

        public UInt16 PackageType
        {
            get { return m_wPackageType; }
            set { m_wPackageType = value; }
        }
        // パッケージタイプ

        #endregion

        #region メンバ変数
        private string m_strProjectName;
        private UInt16 m_wPackageType;
        #endregion
    }

    /// <summary>
    /// Baseless CPU unit tagged ELCPUUNIT that adds a ParamCPUType and a list of connected unit
    /// IDs.
    /// </summary>
    [Serializable]
    public class SCLCPUUnit : SCBaselessCPUUnit
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCLCPUUnit() : base(ObjectType.ELCPUUNIT)
        {
            m_eCPUType = ParamCPUType.EPARAM_TYPE_NONE;
            m_ConnectArray = new System.Collections.Generic.List<UInt32>();

            // Only the parameterless constructor sets CPUNumber to 1; it runs after every base
            // constructor, so it replaces whatever they set, while objects built through the
            // ObjectType constructor keep the base's value.
            CPUNumber = 1;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCLCPUUnit(ObjectType objectType) : base(objectType)
        {
            // Same setup as the first constructor except that CPUNumber is not set.
            m_eCPUType = ParamCPUType.EPARAM_TYPE_NONE;
            m_ConnectArray = new System.Collections.Generic.List<UInt32>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCLCPUUnit(SCLCPUUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eCPUType = src.m_eCPUType;

            if (src.m_ConnectArray != null)
            {
                // A new list keeps the clone's connections separate from the source's.
                this.m_ConnectArray = new System.Collections.Generic.List<UInt32>(src.m_ConnectArray);
            }
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCLCPUUnit(this);
        }

        #region プロパティ

        public ParamCPUType CPUType
        {
            get { return m_eCPUType; }
            set { m_eCPUType = value; }
        }
        // CPU種別

        public System.Collections.Generic.List<uint> ConnectArray
        {
            // Returns the live list; edits through it change this unit.
            get { return m_ConnectArray; }
            set { m_ConnectArray = value; }
        }
        // 接続装置配列

        #endregion

        #region メンバ変数
        private ParamCPUType m_eCPUType;
        private System.Collections.Generic.List<uint> m_ConnectArray;
        #endregion
    }

    /// <summary>
    /// FX counterpart of SCLCPUUnit, tagged EFXCPUUNIT and typed ParamFXCPUType, with the same
    /// connection list.
    /// </summary>
    [Serializable]
    public class SCFXCPUUnit : SCBaselessCPUUnit
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCFXCPUUnit() : base(ObjectType.EFXCPUUNIT)
        {
            m_eCPUType = ParamFXCPUType.EPARAM_TYPE_NONE;
            m_ConnectArray = new System.Collections.Generic.List<UInt32>();

            // As in SCLCPUUnit, only this constructor sets CPUNumber to 1.
            CPUNumber = 1;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCFXCPUUnit(ObjectType objectType) : base(objectType)
        {
            m_eCPUType = ParamFXCPUType.EPARAM_TYPE_NONE;
            m_ConnectArray = new System.Collections.Generic.List<UInt32>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCFXCPUUnit(SCFXCPUUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eCPUType = src.m_eCPUType;

            if (src.m_ConnectArray != null)
            {
                // A new list keeps the clone's connections separate from the source's.
                this.m_ConnectArray = new System.Collections.Generic.List<UInt32>(src.m_ConnectArray);
            }
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCFXCPUUnit(this);
        }

        #region プロパティ

        public ParamFXCPUType CPUType
        {
            get { return m_eCPUType; }
            set { m_eCPUType = value; }
        }
        // CPU種別

        public System.Collections.Generic.List<uint> ConnectArray
        {
            get { return m_ConnectArray; }
            set { m_ConnectArray = value; }
        }
        // 接続装置配列

        #endregion

        #region メンバ変数
        private ParamFXCPUType m_eCPUType;
        private System.Collections.Generic.List<uint> m_ConnectArray;
        #endregion
    }

    /// <summary>
    /// Baseless option item that records a BaselessOptionType, OPTION_TYPE_NONE until set.
    /// </summary>
    [Serializable]
    public class SCBaselessOptionUnit : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessOptionUnit() : base(ObjectType.EBASELESSOPTIONUNIT)
        {
            m_eOptionType = BaselessOptionType.OPTION_TYPE_NONE;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessOptionUnit(ObjectType objectType) : base(objectType)
        {
            m_eOptionType = BaselessOptionType.OPTION_TYPE_NONE;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessOptionUnit(SCBaselessOptionUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eOptionType = src.m_eOptionType;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessOptionUnit(this);
        }

        #region プロパティ

        public BaselessOptionType OptionType
        {
            get { return m_eOptionType; }
            set { m_eOptionType = value; }
        }
        // オプション種別



        #endregion

        #region メンバ変数
        private BaselessOptionType m_eOptionType;
        #endregion
    }

    /// <summary>
    /// Baseless end cover that records a BaselessEndCoverType, TYPE_NONE until set.
    /// </summary>
    [Serializable]
    public class SCBaselessEndCover : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessEndCover() : base(ObjectType.EBASELESSENDCOVER)
        {
            m_eEndCoverType = BaselessEndCoverType.TYPE_NONE;
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessEndCover(ObjectType objectType) : base(objectType)
        {
            m_eEndCoverType = BaselessEndCoverType.TYPE_NONE;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessEndCover(SCBaselessEndCover src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_eEndCoverType = src.m_eEndCoverType;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessEndCover(this);
        }

        #region プロパティ

        public BaselessEndCoverType EndCoverType
        {
            get { return m_eEndCoverType; }
            set { m_eEndCoverType = value; }
        }
        // 終端種別



        #endregion

        #region メンバ変数
        private BaselessEndCoverType m_eEndCoverType;
        #endregion
    };

    /// <summary>
    /// Baseless power unit with no fields of its own; all copying comes from SCBaseless.
    /// </summary>
    [Serializable]
    public class SCBaselessPowerUnit : SCBaseless
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessPowerUnit() : base(ObjectType.EBASELESSPOWERUNIT)
        {
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessPowerUnit(ObjectType objectType) : base(objectType)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessPowerUnit(SCBaselessPowerUnit src) : base(src)
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessPowerUnit(this);
        }
    }

    /// <summary>
    /// Bitmap-based unit that adds connection point information, consumption current, an IF number
    /// and a default bitmap.
    /// </summary>
    [Serializable]
    public class SCGeneralUnit : SCBitmap
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCGeneralUnit() : base(ObjectType.EGENERALUNIT)
        {
            // Point information entries are typed as object, so any kind can be stored; the list
            // starts empty.
            m_pcPointInfos = new System.Collections.Generic.List<object>();
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCGeneralUnit(ObjectType objectType) : base(objectType)
        {
            m_pcPointInfos = new System.Collections.Generic.List<object>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCGeneralUnit(SCGeneralUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            this.m_dwConsumptionCurrent = src.m_dwConsumptionCurrent;
            this.m_sIF = src.m_sIF;

            if (src.m_pcPointInfos != null)
            {
                // A new list is built but the same element references are added, so the clone can
                // add or remove entries on its own while any mutable point info object stays
                // shared with the source.
                this.m_pcPointInfos = new System.Collections.Generic.List<object>();
                foreach (Object point in src.m_pcPointInfos)
                {
                    this.m_pcPointInfos.Add(point);
                }
            }

            if (src.m_hDefaultBitmap != null)
            {
                // The default bitmap is copied into a new Bitmap, as SCBitmap's copy constructor
                // has already done for the inherited Bitmap.
                this.m_hDefaultBitmap = new System.Drawing.Bitmap(src.m_hDefaultBitmap);
            }
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCGeneralUnit(this);
        }

        #region プロパティ

        public System.Collections.Generic.List<object> PointInfos
        {
            get { return m_pcPointInfos; }
            set { m_pcPointInfos = value; }
        }
        // 接続点位置情報

        public uint ConsumptionCurrent
        {
            get { return m_dwConsumptionCurrent; }
            set { m_dwConsumptionCurrent = value; }
        }
        // 消費電流

        public short IF
        {
            get { return m_sIF; }
            set { m_sIF = value; }
        }
        // IF番号 



        public Bitmap DefaultBitmap
        {
            // Held separately from the inherited Bitmap, which is the one SCBitmap.Dispose
            // releases.
            get { return m_hDefaultBitmap; }
            set { m_hDefaultBitmap = value; }
        }
        // ビットマップ

        #endregion

        #region メンバ変数
        private System.Collections.Generic.List<object> m_pcPointInfos;
        /// <summary>
        /// Consumption current is an unsigned value, copied into clones unchanged.
        /// </summary>
        private uint m_dwConsumptionCurrent;
        private short m_sIF;
        private Bitmap m_hDefaultBitmap;
        #endregion
    };

    /// <summary>
    /// Derives from SCObject directly rather than SCBaseless and records an accessory type plus the
    /// IDs of a parent and a child object.
    /// </summary>
    [Serializable]
    public class SCBaselessAccessoryUnit : SCObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCBaselessAccessoryUnit() : base(ObjectType.EBASELESSACCESSORY)
        {
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        public SCBaselessAccessoryUnit(ObjectType objectType) : base(objectType)
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public SCBaselessAccessoryUnit(SCBaselessAccessoryUnit src) : base(src)
        {
            // 引数チェック
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // Copies the three fields declared here; all are value types.
            this.m_eAccessoryType = src.m_eAccessoryType;
            this.m_ulParentObjectID = src.m_ulParentObjectID;
            this.m_ulChildObjectID = src.m_ulChildObjectID;
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        public override System.Object Clone()
        {
            return new SCBaselessAccessoryUnit(this);
        }

        #region プロパティ
        public AccessoryType AccessoryType
        {
            get { return m_eAccessoryType; }
            set { m_eAccessoryType = value; }
        }
        // アクセサリ種別

        public uint ParentObjectID
        {
            get { return m_ulParentObjectID; }
            set { m_ulParentObjectID = value; }
        }
        // 親オブジェクトID

        public uint ChildObjectID
        {
            get { return m_ulChildObjectID; }
            set { m_ulChildObjectID = value; }
        }
        // 子オブジェクトID

        #endregion

        #region メンバ変数
        private AccessoryType m_eAccessoryType;
        /// <summary>
        /// Parent and child are plain uint IDs, not object references, so a clone keeps pointing at
        /// the same parent and child as its source.
        /// </summary>
        private uint m_ulParentObjectID;
        private uint m_ulChildObjectID;
        #endregion
    };
}
