namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// LabelMode
    /// </summary>
    public enum LabelMode
    {
        /// <summary>ノーマルでもラベル通信でもない状態</summary>
        None = 0x0000,
        /// <summary>ノーマル</summary>
        Normal = 0x0001,
        /// <summary>セーフティー</summary>
        Safety = 0x0002,
        /// <summary>セーフティーコモン</summary>
        SafetyCommon = 0x0003,
        // Names another version of the label storage (220) uses, appended so that no earlier value moves, numbered on from the last one above.
        Common,
        // Timer and counter current value labels, named by the conditional device test (023).
        TimerPV,
        CounterPV,
        // The label modes of a project with safety enabled, as the ladder editor (089) maps them to its
        // device label safety types (normal, safety, safety common); numbered on from the last one above.
        EnableSafety,
        EnableSafety_Safety,
        EnableSafety_SafetyCommon,
    }
}
