namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    public partial class ImportBase
    {
        /// <summary>The POU kinds of a built-in instruction (stBuildinInstructionData.iPouKind).</summary>
        protected struct PouKind
        {
            internal const int Fb = 1;
            internal const int Function = 2;
        }
    }
}
