/*
 * Reads a configuration block line by line up to END_CONFIGURATION, after first collecting its
 * comment into the given list. A line whose first word is RESOURCE hands parsing to a new
 * ResourceImport, which gets the shared task list and GVL. Any other line logs a warning and is
 * passed over, and a failed read stops the loop and returns false.
 */
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public class ConfigurationImport : ImportCommon
    {
        public bool Import(IList<Task> tasks, GVL gvl, IList<string> comment)
        {
            SetProgressLoggerMainType(ProjectElementType.Resource);
            bool success = true;
            success = GetComment(comment, false);
            string line;
            while (success && (success = GetNextLine(out line)) && line != "END_CONFIGURATION")
            {
                // The first word is the text before the first space, or the whole line if it has
                // none, so "RESOURCE R1" gives "RESOURCE".
                string firstWord = (line.IndexOf(" ") > -1) ? line.Substring(0, line.IndexOf(" ")) : line;
                if (firstWord == "RESOURCE")
                {
                    ResourceImport resource = new ResourceImport();
                    success = resource.Import(tasks, gvl);
                }
                else
                {
                    SetProcessStatus(LogType.Warning, Singleton<StringResource>.Instance.GetString(GXW3StringID.Controller_ProjectImporter_GidProgConvert_ConfigurationImport_Invalid_Description));
                }
            }
            return success;
        }
    }
}
