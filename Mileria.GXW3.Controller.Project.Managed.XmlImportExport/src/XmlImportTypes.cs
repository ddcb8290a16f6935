// The options and error bits of the XML import, written from their caller (the GID program
// converter, 132, which imports the XML it converted a GID project into).
using System;

namespace Mileria.GXW3.Controller.Project.Managed.XmlImportExport
{
    /// <summary>What an import does with the data it reads.</summary>
    [Flags]
    public enum XmlImportFlags
    {
        /// <summary>Replaces the project's data by what the GID program converter wrote.</summary>
        XIE_IF_REPLACE_MELSEC_XML_CONVERTER_IMPORT = 1,
    }

    /// <summary>Where an import was started from.</summary>
    public enum XmlImportModes
    {
        /// <summary>From the project explorer.</summary>
        XIE_IM_PROJECTEXPLORER = 0,
    }

    /// <summary>What went wrong in an import (bits).</summary>
    [Flags]
    public enum XmlImportErrors
    {
        /// <summary>The data the converter wrote came back with a problem.</summary>
        XIE_ERR_MELSEC_XML_CONVERTER_RETURNED = 1,
        /// <summary>A POU of a name the project already holds was kept, the file's one skipped.</summary>
        XIE_ERR_SAME_NAME_SKIPPED = 2,
    }
}
