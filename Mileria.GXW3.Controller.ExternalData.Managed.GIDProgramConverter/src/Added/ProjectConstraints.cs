// The project limits the XML export counts its data against (XmlExportManager.Constraints),
// written from their callers. The CPU's own limits are in no catalogue record the suite's
// hardware information holds here, so every limit is "no limit" (int.MaxValue) and the export
// writes all the data it has.
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>The limits of a project of one CPU.</summary>
    public class ProjectConstraints
    {
        public ProjectConstraints(int cpuTypeId)
        {
            this.CpuTypeId = cpuTypeId;
            this.PrgFileMaxNumber = int.MaxValue;
            this.SdtMaxNumber = int.MaxValue;
            this.PrgPouMaxNumber = int.MaxValue;
            this.FunFbPouMaxNumber = int.MaxValue;
        }

        /// <summary>The CPU the limits are of.</summary>
        public int CpuTypeId { get; private set; }

        /// <summary>How many program files the project may hold.</summary>
        public int PrgFileMaxNumber { get; private set; }

        /// <summary>How many structured data types the project may hold.</summary>
        public int SdtMaxNumber { get; private set; }

        /// <summary>How many program POUs the project may hold.</summary>
        public int PrgPouMaxNumber { get; private set; }

        /// <summary>How many function and function block POUs the project may hold.</summary>
        public int FunFbPouMaxNumber { get; private set; }
    }
}
