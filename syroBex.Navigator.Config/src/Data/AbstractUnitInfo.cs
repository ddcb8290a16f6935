/*
 * Describes one kind of diagram unit: its object type and sub-kind, size limits, editing
 * permissions, label layout and connection points. Sizes come from a bitmap looked up by the
 * shared unit's resource ID in a dictionary shared by all units, falling back to stored sizes.
 * SetUnitInfo copies another description into this one, cloning the connection-point lists and
 * copying the ID collections so that the two no longer share them. The bitmap dictionary is
 * static, so serializing an instance leaves it out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    [Serializable()]
    public abstract class AbstractUnitInfo
    {
        public static Dictionary<int, Bitmap> BitmapResource
        {
            get { return m_BitmapResource; }
            set { m_BitmapResource = value; }
        }

        /// <summary>
        /// Static and shared by every unit. GetBitmapSize calls ContainsKey on it, so it must be
        /// assigned before InitSize or MinimamSize is read for a unit whose resource ID is
        /// positive.
        /// </summary>
        private static Dictionary<int, Bitmap> m_BitmapResource;
        private SharedUnitName m_sharedUnit;
        public SharedUnitName SharedUnit
        {
            get { return m_sharedUnit; }
            set { m_sharedUnit = value; }
        }

        /// <summary> オブジェクト種別(部品の種類) </summary>
        private ObjectType m_ObjectType;
        public ObjectType ObjectType
        {
            get { return m_ObjectType; }
            set { m_ObjectType = value; }
        }

        /// <summary> オブジェクト種別 補足(部品のサブ種類) </summary>
        private int m_ObjectSubInfo;
        public int ObjectSubInfo
        {
            get { return m_ObjectSubInfo; }
            set { m_ObjectSubInfo = value; }
        }

        /// <summary> ライン種別 </summary>
        private PartsMainType m_MainType;
        public PartsMainType MainType
        {
            get { return m_MainType; }
            set { m_MainType = value; }
        }

        /// <summary>  種類 </summary>
        private int m_iSubType;
        public int SubType
        {
            get { return m_iSubType; }
            set { m_iSubType = value; }
        }

        /// <summary>
        /// The shared unit's resource ID as an int; the same number is the key into BitmapResource.
        /// </summary>
        public int BitmapNo { get { return (int)m_sharedUnit.ResourceID; } }

        protected SizeF m_InitSize;
        public virtual SizeF InitSize
        {
            get 
            {
                // The bitmap size wins here. The stored m_InitSize is used only when GetBitmapSize
                // returns an empty size, for example when the ID is zero or negative or has no
                // bitmap. For example, ID 5 mapped to a 40x30 bitmap of a non-general unit gives
                // 41x31, whatever m_InitSize holds.
                SizeF size = GetBitmapSize((int)m_sharedUnit.ResourceID);
                if (size.IsEmpty)
                {
                    size = new SizeF(m_InitSize.Width, m_InitSize.Height);
                }
                return size;
            }
            set { m_InitSize = value; }
        }

        protected SizeF m_MinimamSize;
        public virtual SizeF MinimamSize
        {
            get 
            {
                // The order is the reverse of InitSize: a stored minimum wins. The bitmap size is
                // used only when both the stored width and height are zero, since SizeF.IsEmpty
                // tests for 0x0.
                SizeF size = new SizeF(m_MinimamSize.Width, m_MinimamSize.Height);
                if (size.IsEmpty)
                {
                    size = GetBitmapSize((int)m_sharedUnit.ResourceID);
                }
                return size;
            }
            set { m_MinimamSize = value; }
        }

        /// ズーム可能性 
        private bool m_bResizeGridgUnit;
        public bool ResizeGridgUnit
        {
            get { return m_bResizeGridgUnit; }
            set { m_bResizeGridgUnit = value; }
        }

        /// 高さ可変 
        private bool m_bAllowChanegHeight;
        public bool AllowChanegHeight
        {
            get { return m_bAllowChanegHeight; }
            set { m_bAllowChanegHeight = value; }
        }

        /// 幅可変
        private bool m_bAllowChangeWidth;
        public bool AllowChangeWidth
        {
            get { return m_bAllowChangeWidth; }
            set { m_bAllowChangeWidth = value; }
        }

        /// アスペクト比
        private AspectRatioType m_AspectRatioType;
        public AspectRatioType AspectRatioType
        {
            get { return m_AspectRatioType; }
            set { m_AspectRatioType = value; }
        }

        /// 移動可能性 
        private bool m_bMoveGridgUnit;
        public bool MoveGridgUnit
        {
            get { return m_bMoveGridgUnit; }
            set { m_bMoveGridgUnit = value; }
        }

        /// ユニットとの自動接続
        private bool m_bAutoConnect;
        public bool AutoConnect
        {
            get { return m_bAutoConnect; }
            set { m_bAutoConnect = value; }
        }

        /// ラベルの有無 
        private bool m_bLabelFlag;
        public bool LabelFlag
        {
            get { return m_bLabelFlag; }
            set { m_bLabelFlag = value; }
        }

        /// ラベルの基点
        private LabelBaseType m_LabelBase;
        public LabelBaseType LabelBase
        {
            get { return m_LabelBase; }
            set { m_LabelBase = value; }
        }

        /// ラベルマージン 
        private float m_LabelMargine;
        public float LabelMargine
        {
            get { return m_LabelMargine; }
            set { m_LabelMargine = value; }
        }

        /// 通常の接続点以外接続に使われる点の有無
        private bool m_bEnableCentralPort;
        public bool EnableCentralPort
        {
            get { return m_bEnableCentralPort; }
            set { m_bEnableCentralPort = value; }
        }

        /// 背景の透過 
        private int m_ColorAlphaFactor;
        public int ColorAlphaFactor
        {
            get { return m_ColorAlphaFactor; }
            set { m_ColorAlphaFactor = value; }
        }

        /// ハイライト
        private bool m_bHighlights;
        public bool Highlights
        {
            get { return m_bHighlights; }
            set { m_bHighlights = value; }
        }

        /// 削除の可否 
        private bool m_bAllowDelete;
        public bool AllowDelete
        {
            get { return m_bAllowDelete; }
            set { m_bAllowDelete = value; }
        }

        /// コピーの可否 
        private bool m_bAllowCopy;
        public bool AllowCopy
        {
            get { return m_bAllowCopy; }
            set { m_bAllowCopy = value; }
        }

        /// 接続点の座標の情報
        private List<ConnectionPointLayout> m_ConnectionPointLayoutList;
        public List<ConnectionPointLayout> ConnectionPointLayouts
        {
            get { return m_ConnectionPointLayoutList; }
            set { m_ConnectionPointLayoutList = value; }
        }

        /// 接続点の情報
        private List<ConnectionPointProperty> m_ConnectionPointPropertyList;
        public List<ConnectionPointProperty> ConnectionPointProperties
        {
            get { return m_ConnectionPointPropertyList; }
            set { m_ConnectionPointPropertyList = value; }
        }

        /// 接続端子名 
        private List<uint> m_ConnectedUnitTypeList;

        /// ReCC-LINK,CC-Link接続可能なオブジェクトIDを管理するためのリスト
        private Dictionary<uint, List<uint>> m_ConnectedObjectIDArray;

        /// <summary>
        /// Starts as an empty string rather than null; SetUnitInfo copies the reference from the
        /// source.
        /// </summary>
        private string m_ConnectedProfileName = string.Empty;

        public List<uint> ConnectedUnitList
        {
            get { return m_ConnectedUnitTypeList; }
            set { m_ConnectedUnitTypeList = value; }
        }

        /// <summary>
        /// Maps a uint key to a list of uint IDs; SetUnitInfo gives the copy its own dictionary and
        /// lists.
        /// </summary>
        public Dictionary<uint, List<uint>> ConnectedObjectIDArray
        {
            get { return m_ConnectedObjectIDArray; }
            set { m_ConnectedObjectIDArray = value; }
        }

        public string ConnectedProfileName
        {
            get { return m_ConnectedProfileName; }
            set { m_ConnectedProfileName = value; }
        }

        /// デフォルトコンストラクタ
        protected AbstractUnitInfo() { }

        /// <summary>
        /// Copies every setting from unit except SharedUnit, which the target keeps. Sizes are read
        /// through the InitSize and MinimamSize getters, so the stored fields receive the source's
        /// bitmap-derived or fallback values rather than its raw fields. Throws
        /// ArgumentNullException for a null source.
        /// </summary>
        protected virtual void SetUnitInfo(AbstractUnitInfo unit)
        {
            if (unit == null)
                throw new ArgumentNullException();

            this.m_ObjectType = unit.ObjectType;
            this.m_ObjectSubInfo = unit.ObjectSubInfo;
            this.m_MainType = unit.MainType;
            this.m_iSubType = unit.SubType;
            this.m_InitSize = unit.InitSize;
            this.m_MinimamSize = unit.MinimamSize;
            this.m_bResizeGridgUnit = unit.ResizeGridgUnit;
            this.m_bAllowChanegHeight = unit.AllowChanegHeight;
            this.m_bAllowChangeWidth = unit.AllowChangeWidth;
            this.m_AspectRatioType = unit.AspectRatioType;
            this.m_bMoveGridgUnit = unit.MoveGridgUnit;
            this.m_bAutoConnect = unit.AutoConnect;
            this.m_bLabelFlag = unit.LabelFlag;
            this.m_LabelBase = unit.LabelBase;
            this.m_LabelMargine = unit.LabelMargine;
            this.m_bEnableCentralPort = unit.EnableCentralPort;
            this.m_ColorAlphaFactor = unit.ColorAlphaFactor;
            this.m_bHighlights = unit.Highlights;
            this.m_bAllowDelete = unit.AllowDelete;
            this.m_bAllowCopy = unit.AllowCopy;

            // Connection-point layouts and properties are cloned element by element, so edits to
            // the copy do not reach the source. When the source list is null, the target keeps
            // whatever list it already had.
            if (unit.m_ConnectionPointLayoutList != null)
            {
                this.m_ConnectionPointLayoutList = new List<ConnectionPointLayout>();
                foreach (ConnectionPointLayout layout in unit.m_ConnectionPointLayoutList)
                {
                    this.m_ConnectionPointLayoutList.Add((ConnectionPointLayout)layout.Clone());
                }
            }

            if (unit.m_ConnectionPointPropertyList != null)
            {
                this.m_ConnectionPointPropertyList = new List<ConnectionPointProperty>();
                foreach (ConnectionPointProperty prop in unit.m_ConnectionPointPropertyList)
                {
                    this.m_ConnectionPointPropertyList.Add((ConnectionPointProperty)prop.Clone());
                }
            }

            // ConnectedUnitList wraps this same field, so the block below sets it to null and
            // builds it again from the source. The result is a fresh list holding the source's
            // values, or null when the source has none.
            if (unit.m_ConnectedUnitTypeList != null)
            {
                this.m_ConnectedUnitTypeList = new List<uint>();
                foreach (uint uiType in unit.m_ConnectedUnitTypeList)
                {
                    this.m_ConnectedUnitTypeList.Add(uiType);
                }
            }

            this.m_ConnectedProfileName = unit.ConnectedProfileName;
            this.ConnectedUnitList = null;
            if (unit.ConnectedUnitList != null)
            {
                this.ConnectedUnitList = new List<uint>();
                this.ConnectedUnitList.AddRange(unit.ConnectedUnitList);
            }

            // Each key gets a new list of its own. A key whose source list is null ends up with an
            // empty list in the copy, not null.
            this.ConnectedObjectIDArray = null;
            if (unit.ConnectedObjectIDArray != null)
            {
                this.ConnectedObjectIDArray = new Dictionary<uint, List<uint>>();

                foreach (KeyValuePair<uint, List<uint>> info in unit.ConnectedObjectIDArray)
                {
                    ConnectedObjectIDArray.Add(info.Key, new List<uint>());
                    if (info.Value != null)
                    {
                        ConnectedObjectIDArray[info.Key].AddRange(info.Value);
                    }
                }
            }
        }

        private SizeF GetBitmapSize(int iBitmapNo)
        {
            SizeF size = SizeF.Empty;

            // IDs of zero or less skip the lookup and yield SizeF.Empty, which sends InitSize to
            // its stored fallback.
            if (iBitmapNo <= 0)
            {
                return size;
            }

            if (m_BitmapResource.ContainsKey(iBitmapNo))
            {
                Bitmap bitmap = m_BitmapResource[iBitmapNo];
                GraphicsUnit unit = GraphicsUnit.Pixel;
                // GetBounds with GraphicsUnit.Pixel gives the image rectangle in pixels.
                RectangleF bounds = bitmap.GetBounds(ref unit);
                // EGENERALUNIT and EASLINKUNITCONFIG use the bitmap size as it is. Every other
                // type gets one extra pixel in each direction for the unit frame, so a 32x24
                // bitmap becomes 33x25.
                if ((ObjectType == ObjectType.EGENERALUNIT) || (ObjectType == ObjectType.EASLINKUNITCONFIG))
                {
                    size = new SizeF(bounds.Width, bounds.Height);
                }
                else
                {
                    // ユニットの木枠を含めて調整
                    size = new SizeF(bounds.Width + 1, bounds.Height + 1);
                }
            }
            return size;
        }
    }
}
