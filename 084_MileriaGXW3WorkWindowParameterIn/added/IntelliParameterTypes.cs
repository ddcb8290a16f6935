namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>Editor type IDs of an intelligent parameter group or item (dwEditorType).</summary>
    public static class IntelliParameterEditorType
    {
        public const uint EDIT_TYPE_POSITION_DATA = 1;
        public const uint EDIT_TYPE_UNIT_SETTING = 2;
        public const uint EDIT_TYPE_CYCLIC_DATA = 3;
    }

    /// <summary>Group editors with their own handling in the intelligent parameter window.</summary>
    public enum GroupEditorType : uint
    {
        IntelliPositionProfileEditor = 4,
        IntelliInformationEditor = 5,
        IntelliHomingEditor = 6,
    }

    /// <summary>Editors of the interrupt-pointer and slot-status groups.</summary>
    public enum EditorType : uint
    {
        EditorType_InterruptModuleFst = 7,
        EditorType_InterruptModuleSnd = 8,
        EditorType_SlotStatus = 9,
    }

    /// <summary>What a condition row of an item sets (its condition data type).</summary>
    public enum IntelliParameterConditionDataType : uint
    {
        TYPE_SET_DEFAULT = 0,
        TYPE_SET_RANGE = 1,
        TYPE_SET_MIN_INC = 2,
        TYPE_SET_ENGUNIT = 3,
        TYPE_SET_ACCESS = 4,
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
        Ref_AlarmSensitivity = 5,
        Ref_Range = 6,
        Ref_GrossWeightCondition = 7,
        Ref_RefRange = 8,
        Other_Condition = 9,
    }
}
