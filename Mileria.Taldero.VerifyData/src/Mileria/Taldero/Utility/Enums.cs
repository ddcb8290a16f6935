namespace Mileria.Taldero.Utility
{
    /// <summary>Program that started the viewer (option /O:).</summary>
    public enum Caller
    {
        Unknown,
        Others,
        GXWorks3,
        GXWorks3MultiUser,
    }

    /// <summary>Kind of data in the verify files (option /D: or the file contents).</summary>
    public enum DataType
    {
        Unknown,
        Fbd,
        Ladder,
        Sfc,
        DevComment,
        LabelGlobal,
        LabelProg,
        LabelFB,
        LabelFUN,
        LabelStruct,
        St,
    }

    /// <summary>A control whose layout is suspended while a LayoutSuspenderToken lives.</summary>
    internal interface ILayoutSuspender
    {
        void SuspendControl();
        void ResumeControl();
    }
}
