/*
 * Declares a CSV exporter that adds nothing to ExportBase except a public parameterless
 * constructor.
 */
using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    public class CsvExport : ExportBase
    {
        public CsvExport()
        {
        }
    }
}
