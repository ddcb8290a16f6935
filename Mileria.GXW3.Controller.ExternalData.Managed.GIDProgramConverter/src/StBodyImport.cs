using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using StringResource = Mileria.GXW3.Resource.StringTable.Managed.StringTableAccessor;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// ST import part of BODY element data.
    /// </summary>
    public class StBodyImport : TextBodyImport
    {
        /// <summary>
        /// Importer of ST language part of BODY element.
        /// </summary>
        /// <param name="stBody">Non-normalized ST body data which is imported</param>
        /// <param name="canImportBody">Should a continue to import the other BODY elements?</param>
        /// <param name="skipBody">True if reading current body is not necessary. For reading
        /// references of transitions and actions.</param>
        /// <returns>Result of import. (If an error occurs, false will be returned.)</returns>
        public virtual bool Import(Body stBody, out bool canImportBody, bool skipBody = false)
        {
            canImportBody = true;
            bool result = true;

            string line;

            // When skipping, the content is set to empty so the body still has a defined value,
            // and its lines are passed over.
            if (skipBody)
            {
                (stBody as StBody).Content = string.Empty;
                result = SkipToLine("END_BODY", out line, false, false);
            }
            else
            {
                IList<string> importLines = new List<string>();

                result = GetNextLine(out line, true);
                if (result)
                {
                    // The first line read must be "BODY". Anything else is a stop error for all
                    // following bodies.
                    if (line == "BODY")
                    {
                        // The index of the first code line is kept, so the control-character
                        // warning points at where the code starts.
                        int pos = GetCurrentLineIndex() + 1;

                        // read ST code lines until [end_body] section
                        while ((result = GetNextCodeLine(out line, false)) && line != "END_BODY")
                        {
                            importLines.Add(line);
                        }

                        if (result)
                        {
                            // Lines are joined with CRLF. End of input before END_BODY leaves
                            // Content unset and returns false.
                            string content = System.String.Join("\r\n", importLines);
                            // RemoveControlChar returns true when it changed the text. The cleaned
                            // text is still used, with a warning.
                            if (ImportCommon.RemoveControlChar(ref content, true, true, false))
                            {
                                SetProcessStatus(LogType.Warning,
                                     StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000219), pos, -1);
                            }

                            ConvertIECAddressesToMELSEC(ref content);
                            (stBody as StBody).Content = content;
                        }
                    }
                    else
                    {
                        SetProcessStatus(LogType.Error,
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000311));
                        canImportBody = false;
                    }
                }

                if (result && line != "END_BODY")
                {
                    // After a stop error no second warning is logged, but the rest of the body is
                    // still skipped.
                    if (canImportBody)
                    {
                        SetProcessStatus(LogType.Warning,
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_1000200));
                    }
                    result = SkipToLine("END_BODY", out line, false, false);
                }
            }

            return result;
        }
    }
}
