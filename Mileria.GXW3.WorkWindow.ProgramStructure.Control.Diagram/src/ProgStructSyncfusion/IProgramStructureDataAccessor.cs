/*
 * Exposes the structure data that a diagram element belongs to.
 */
namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal interface IProgramStructureDataAccessor
    {
        /// <summary>
        /// プログラム構成図データ
        /// </summary>
        IProgramStructureData ProgramStructureData { get; }
    }
}
