namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>Editor type IDs of an intelligent parameter group or item (dwEditorType), beside IntelliEditor_Type and IntelliParameterData.EditorType_AutoRefresh.</summary>
    public static class IntelliParameterEditorType
    {
        public const uint EDIT_TYPE_POSITION_DATA = (uint)IntelliEditor_Type.Type_PositionData;
        public const uint EDIT_TYPE_UNIT_SETTING = 6;
        public const uint EDIT_TYPE_CYCLIC_DATA = 7;
    }

    /// <summary>Group editors with their own handling in the intelligent parameter window.</summary>
    public enum GroupEditorType : uint
    {
        IntelliPositionProfileEditor = 8,
        IntelliInformationEditor = 9,
        IntelliHomingEditor = 10,
    }

    /// <summary>What a condition row of an item sets (its condition data type).</summary>
    public enum IntelliParameterConditionDataType : uint
    {
        TYPE_SET_DEFAULT = 0,
        TYPE_SET_RANGE = 1,
        TYPE_SET_MIN_INC = 2,
        TYPE_SET_ENGUNIT = 3,
        TYPE_SET_ACCESS = 4,
        TYPE_SET_INPUTFORMAT = 5,
    }

    /// <summary>The kind of a condition's result item.</summary>
    public enum IntelliParameterConditionItemType : uint
    {
        TYPE_PARAM_EMPTY = 0,
        TYPE_PARAM_VALUE = 1,
        TYPE_PARAM_RANGE = 2,
        TYPE_PARAM_COMBO = 3,
    }

    /// <summary>Condition rows the parameter check walks through, in check order.</summary>
    public enum ConditionRowIndicator : uint
    {
        Ref_AlarmSensitivity = 6,
        Ref_Range = 7,
        Ref_GrossWeightCondition = 8,
        Ref_RefRange = 9,
        Other_Condition = 10,
    }

    public partial class IntelliParameterControl
    {
        /// <summary>Editor types of a parameter group (dwEditorType): the grid layouts, then the special editors.</summary>
        public enum EditorType : uint
        {
            EDITOR_TYPE_LIST = IntelliParameterData.EditorTypeDefaultId,
            EDITOR_TYPE_TABLE = 11,
            EDITOR_TYPE_CHANNEL = 12,
            EditorType_InterruptModuleFst = 13,
            EditorType_InterruptModuleSnd = 14,
            EditorType_SlotStatus = 15,
        }
    }

    /// <summary>Item numbers of a positioning axis' settings (within the axis' item IDs).</summary>
    public enum AXIS_ITEM_NO
    {
        Magni = 1,
        MovementAmountUnit = 2,
        ImmationsPerRotation = 3,
        MovementAmountPerRotation = 4,
        PulsesPerMovementAmount = 5,
        MovementAmountPerMovementAmount = 6,
    }

    /// <summary>Refresh patterns of a material-synchro unit's auto refresh (its refresh type).</summary>
    public static class MaterialSynchroRefreshUIInfo
    {
        public static class RefreshPatternInfo
        {
            public const int JustUnit = 1;
            public const int ShortCircuitingWork = 2;
            public const int IncorrectWiring = 3;
        }
    }

    /// <summary>Tool part-label groups of the special tools (the category a tool list is taken from).</summary>
    public enum PARTLABEL_TYPTE : ushort
    {
        EXT_INPUT = 1,
    }
}
