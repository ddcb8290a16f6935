using System;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// Unit kind key (series, class, class detail, type) under which the unit tables are kept.
    /// A packed object type code holds the four values one byte each, series highest.
    /// </summary>
    [Serializable]
    public struct UnitType
    {
        public int Series { get; set; }

        public int Class { get; set; }

        public int ClassDetail { get; set; }

        public int Type { get; set; }

        public UnitType(int series, int unitClass, int classDetail, int type)
            : this()
        {
            Series = series;
            Class = unitClass;
            ClassDetail = classDetail;
            Type = type;
        }

        public UnitType(uint objectTypeCode)
            : this((int)((objectTypeCode >> 24) & 0xFF), (int)((objectTypeCode >> 16) & 0xFF),
                   (int)((objectTypeCode >> 8) & 0xFF), (int)(objectTypeCode & 0xFF))
        {
        }

        public UnitType(SCObject scObject)
            : this(scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail, scObject.UnitType)
        {
        }

        public UnitType(SharedUnitName unitName)
            : this(unitName.Series, unitName.Class, unitName.ClassDetail, unitName.Type)
        {
        }

        /// <summary>The four parts packed as one object type code (the inverse of the code constructor).</summary>
        public uint GetUnitKey()
        {
            return ((uint)(Series & 0xFF) << 24) | ((uint)(Class & 0xFF) << 16) | ((uint)(ClassDetail & 0xFF) << 8) | (uint)(Type & 0xFF);
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-{3}", Series, Class, ClassDetail, Type);
        }
    }

    /// <summary>Edit operation an undo/redo memento or an event records.</summary>
    public enum FunctionType
    {
        None,
        ADD,
        DELETE,
        MODIFY,
        Paste,
        Shift,
        ADD_DRAW = 6, // used by 324-327
        ALLOCATION, // used by 324-327
        CONFIG_EDIT, // used by 324-327
        DeleteNode, // used by 324-327
        DeleteObject, // used by 324-327
        Normal, // used by 324-327
        Reserve, // used by 324-327
        UNDEFINE, // used by 324-327
        UPDATE, // used by 324-327
        Unknown, // used by 324-327
        Update, // used by 324-327
        ConfigurationChanged = 17, // used by 324-327
        UnitEditing, // used by 324-327
    }

    /// <summary>What a notification to the host reports.</summary>
    public enum NotifyType
    {
        Change,
        Delete,
        AddConnection,
        DeleteConnection,
        UpdateInfo,
        NetworkConnection = 5, // used by 324-327
        Undo, // used by 324-327
        UpdateHardware, // used by 324-327
    }

    /// <summary>What a connection point stands for.</summary>
    public enum PointType
    {
        Object,
        Parameter,
        Unit,
        NETWORK = 3, // used by 324-327
        OTHER_LINE, // used by 324-327
        POINTTYPE_OUT, // used by 324-327
        POINT_CH, // used by 324-327
        Station, // used by 324-327
        Upper, // used by 324-327
    }
}
