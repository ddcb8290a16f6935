// Missing from this assembly's files: the event history filter grid's columns, the error
// positions its item info records per row (from its own empty-input check and the checker's
// results) and the input check results its controller reports, written from
// EventHistoryFilterItemInfo, EventHistoryFilterController and EventHistoryFilterSettingControl.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The grid's columns as BuildForm lays them out: row name, module flag, start address, range
    /// flag, start event, the "from" marker, end event, excluded codes.
    /// </summary>
    public enum EventHistoryFilterItemColPosition
    {
        SpecifyName = 0,
        SpecifyModule = 1,
        StartXY = 2,
        SpecifyRange = 3,
        StartEvent = 4,
        FromCaption = 5,
        EndEvent = 6,
        ExceptEvent = 7,
    }

    /// <summary>A row's error positions; non-zero, as IsError sums the ones it finds.</summary>
    public enum EventHistoryFilterItemErrorPosition : uint
    {
        XY = 1,
        Start = 2,
        End = 3,
        Exclusion = 4,
    }

    /// <summary>
    /// Why a typed or pasted value was refused (EventHistoryFilterController.CheckInputString_*):
    /// the editor shows the message of that number (DispErrMsg). A start address that is no
    /// multiple of 16 is invalid data, one that is no hex number or out of range is out of the
    /// setting range, an event code that is no hex number or out of range is out of the event code
    /// range.
    /// </summary>
    public enum CheckInputType
    {
        MODADR_ENTRYTYPE = 0,
        MODADR_ILLEGALCHARACTER = 1,
        EVENTCODE_ILLEGALCHARACTER = 5,
    }
}
