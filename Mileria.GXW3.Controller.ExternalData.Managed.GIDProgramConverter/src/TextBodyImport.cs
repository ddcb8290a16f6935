/*
 * Finds IEC addresses, which start with '%', in a program line, skipping any that sit inside (* *)
 * comments or double-quoted strings. Each address found is either replaced by a MELSEC device, or
 * an error is logged with a computed line number.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public class TextBodyImport : ImportCommon
    {
        /// <summary>
        /// Find the next IEC address position.
        /// </summary>
        /// <param name="line">A program line. Not modified.</param>
        /// <param name="startPos">The starting position.</param>
        /// <returns>The position of the IEC address or -1 if not found</returns>
        public override int FindNextIECAddressPos(string line, int startPos)
        {
            int iecAddrPos;
            bool doubleQuoteFlag = false;
            // The flags carry over between passes because each pass scans only from startPos up to
            // the candidate '%'. The search assumes that startPos starts outside any comment or
            // string.
            bool commentFlag = false;;
            do
            {
                iecAddrPos = line.IndexOf("%", startPos);
                if (iecAddrPos != -1)
                {
                    // comment/string detect process
                    foreach (Match match in Regex.Matches(line.Substring(startPos,iecAddrPos-startPos), @"\(\*|\*\)|\x22"))
                    {
                        // Comment markers inside a string are ignored, and quotes inside a comment
                        // are ignored.
                        if (match.Value=="(*" && doubleQuoteFlag==false)
                        {
                            commentFlag = true;
                        }
                        else if (match.Value=="*)" && doubleQuoteFlag==false)
                        {
                            commentFlag = false;
                        }
                        else if (match.Value=="\"" && commentFlag==false)
                        {
                            doubleQuoteFlag = !doubleQuoteFlag;
                        }
                    }
                    // Example: in A := "%x" + %IX0, the first '%' comes after an opening quote, so
                    // the scan moves on. The closing quote then clears the flag, and the second
                    // '%' is returned.
                    if (!commentFlag && !doubleQuoteFlag)
                    {
                        break;
                    }
                    startPos = iecAddrPos + 1;
                }
            } while (iecAddrPos != -1);

            return iecAddrPos;
        }

        public override void ReplaceIECAddressWithMELSECAddress(ref string line, string IECAddress, string MDevice, ref int startPos, bool success)
        {
            if (success)
            {
                line = line.Remove(startPos, IECAddress.Length).Insert(startPos, MDevice);
            }
            else
            {
                SetProcessStatus(Utility.Managed.GIDProgramConverter.LogType.Error, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.SID1000214), IECAddress), CalculateLineNumber(line, startPos), -1);
                // Moves past the unconverted '%' so the next search does not find the same address
                // again.
                startPos = startPos + 1;
            }
        }

        private int CalculateLineNumber(string body, int pos)
        {
            string target = body.Substring(pos);

            // Subtracts the number of '\r' characters after pos from LineIndex. For example,
            // LineIndex 10 with two remaining '\r' gives 8. Text that uses only '\n' line breaks
            // always yields LineIndex.
            return LineIndex - target.Count(ch => ch == '\r');
        }
    }
}
