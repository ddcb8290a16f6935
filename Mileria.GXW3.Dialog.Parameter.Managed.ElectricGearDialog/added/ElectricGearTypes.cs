// The electric gear dialog's own enums and tables (machine layouts, position command units, the
// layout/unit table and the per-layout default values). They are in no file of the first commit;
// written from the dialog's callers. Values the code does not reveal are chosen plainly.
namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>Result of the dialog's set-up steps.</summary>
    public enum ErrorCode
    {
        Success = 0,
        Failed,
        Cancel,
    }

    /// <summary>'.' input of an EGearTextBox.</summary>
    public enum DecimalMode
    {
        Disable = 0,
        Enable,
    }

    /// <summary>Value check of an EGearTextBox.</summary>
    public enum TexBoxCheckMode
    {
        none = 0,
        minmax,
    }

    /// <summary>Machine layouts, in the order of the layout combo box.</summary>
    public enum MachineType : short
    {
        Screw_h = 0,
        Screw_v,
        Rack,
        Roll,
        Table,
        Truck,
        Elevator,
        Conveyer,
        Linear,
        Other_system,
        CONS_ELGEAR_DISPLAY_LISTITEM_MAX,
    }

    /// <summary>
    /// Position command units. deg..rev and deg_3..deg_6 are contiguous and rev comes before
    /// deg_3 (the dialog relies on both). posorderunit_max is also the table column holding a
    /// layout's default unit; none is the result of an unknown unit code.
    /// </summary>
    public enum PositionOrderUnit : short
    {
        reserved = 0,
        mm,
        inch,
        um,
        nm,
        deg,
        rev,
        other,
        pulse,
        deg_3,
        deg_6,
        posorderunit_max,
        none,
    }

    /// <summary>Which position command units each machine layout allows (1), and its default unit.</summary>
    public class tables
    {
        private const short mm = (short)PositionOrderUnit.mm;
        private const short deg = (short)PositionOrderUnit.deg;
        private const short pulse = (short)PositionOrderUnit.pulse;

        /// <summary>[machine type, unit]: 1 = allowed; column posorderunit_max = the layout's default unit.</summary>
        public short[,] MachinType_Unit = new short[(int)MachineType.CONS_ELGEAR_DISPLAY_LISTITEM_MAX, (int)PositionOrderUnit.posorderunit_max + 1]
        {
            //res mm inch um nm deg rev other pulse deg_3 deg_6 default
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Screw_h
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Screw_v
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Rack
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Roll
            { 0, 0, 0, 0, 0, 1, 1, 0, 1, 1, 1, deg },   // Table
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Truck
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Elevator
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Conveyer
            { 0, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, mm },    // Linear
            { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, pulse }, // Other_system
        };
    }

    /// <summary>Default machine settings per layout and the reduction ratio defaults.</summary>
    public class DefaultValue
    {
        public double SCREW_H = 10.0;      // ball screw lead
        public double SCREW_V = 10.0;
        public double PINION = 100.0;      // pinion diameter
        public double ROLL = 100.0;        // roll diameter
        public double TABLE_DEG = 360.0;   // one table turn in each unit
        public double TABLE_REV = 1.0;
        public double TABLE_DEG_3 = 360.0;
        public double TABLE_DEG_6 = 360.0;
        public double TRUCK = 100.0;       // wheel diameter
        public double ELEVATER = 100.0;    // sheave diameter
        public double CONVEYER = 100.0;    // pulley diameter
        public double OTHER = 1.0;         // travel per turn
        public double LINEAR = 1.0;        // linear encoder resolution
        public long REDUCERATIO_NL = 1;
        public long REDUCERATIO_NM = 1;
        public short REDUCERATIOCHB = 0;   // ratio typed in, not from the teeth dialog
        public short GEARTYPE = 0;         // 0: gear teeth, 1: pulley diameters
        public long RRDLG_NL = 1;
        public long RRDLG_NM = 1;
    }
}

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>Result codes of the electric gear calculation (IElectricGearCalc).</summary>
    public enum CalcErr : short
    {
        OK = 0,
        Err,
        Param_Err,
    }

    /// <summary>Converts the unit code of axis parameter 1 (position command unit) to PositionOrderUnit.</summary>
    public static class UnitConvert
    {
        public static PositionOrderUnit ToEnum(uint uiUnitCode)
        {
            if (uiUnitCode < (uint)PositionOrderUnit.posorderunit_max)
            {
                return (PositionOrderUnit)uiUnitCode;
            }
            return PositionOrderUnit.none;
        }
    }

    /// <summary>Default encoder resolution (pulses per motor turn) of a servo amplifier model.</summary>
    public static class EncoderResolution
    {
        /// <summary>Used for every model (no per-model table is in the first commit).</summary>
        public const long DEFAULT = 4194304;

        public static long Get(ushort wSlaveModelCode)
        {
            return DEFAULT;
        }
    }

    /// <summary>A combo box entry: the value (Key) and its display text. Entries with the same Key are equal.</summary>
    public class CComboItem
    {
        public short Key { get; private set; }
        public string Text { get; private set; }

        public CComboItem(short key, string text)
        {
            Key = key;
            Text = text;
        }

        public override bool Equals(object obj)
        {
            CComboItem other = obj as CComboItem;
            return other != null && other.Key == Key;
        }

        public override int GetHashCode()
        {
            return Key;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The string IDs of the suite that this dialog names through its own StringID.</summary>
    internal partial class StringID
    {
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMON_APPNAME = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_APPNAME;
    }

    /// <summary>The string table of this assembly, made once.</summary>
    class ResourceControllerFactory : Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>
    {
        Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        ResourceControllerFactory()
        {
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<ResourceControllerFactory>(this);
        }

        internal Mileria.GXW3.Resource.StringTable.Managed.StringTable Create()
        {
            return m_stringTable;
        }
    }
}
