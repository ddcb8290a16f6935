/*
 * Reads the body section of a line-based program text into an LdFbdBody. Import checks for BODY,
 * hands WORKSPACE to ImportWorkspace, and then either builds a default network or walks the
 * NET_WORK blocks. Each block goes through its optional type, label, title and height lines and
 * then its element lines. The shared line field holds the text under the cursor: each parser
 * expects its keyword there on entry and advances it with GetNextLine. A structural error clears
 * continueImport, which stops later steps. Unexpected content logs a warning and skips ahead to
 * the matching END_ marker.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Forms;

using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Relies on the inherited reader members (GetNextLine, SkipToLine, DecreaseLineIndex,
    /// GetCurrentLineIndex) and on SetProcessStatus for logging, so every parse step moves through
    /// the same input position.
    /// </summary>
    public class LdFbdBodyImport : ImportCommon
    {
        /// <summary>
        /// Next box id. Each box takes the current value and increments it, even a box that is
        /// later rejected, so ids can have gaps. Lines take no id, and the value left after the
        /// body is written to nextId.
        /// </summary>
        protected int localId = 2;
        /// <summary>
        /// Shared cursor text: any GetNextLine or SkipToLine call here overwrites it, and
        /// GetAssignmentValue also shortens it in place.
        /// </summary>
        private string line; //the current selected line

        /// <summary>
        /// Splitting "L(1,0,1,4);" on these with empty entries removed gives exactly two parts, "L"
        /// and "1,0,1,4", which is the shape ImportLine accepts.
        /// </summary>
        protected static readonly char[] LdElementPartSeparators = new char[] { '(', ')', ';' };
        protected static readonly char[] LdElementPropertySeparator = new char[] { ',' };
        /// <summary>
        /// Separates the entries of a function or function block pin field, as in the example above
        /// ImportFunFbPins.
        /// </summary>
        protected static readonly char[] LdPinSeparator = new char[] { '?' };

        /// <summary>
        /// Once cleared, every later guarded step is skipped and Import reports it through
        /// canImportBody.
        /// </summary>
        private bool continueImport = true; //flag to continue import of remain lines (false if import is failed and needs to step out)

        public LdFbdBodyImport()
        {
        }

        /// <summary>
        /// ImportLdBody: Import Ladder-FBD program body  (Programming auxiliary file version 4.00)
        /// </summary>
        /// <param name="ldBody"></param>
        /// <param name="canImportBody"></param>
        /// <param name="skipBody"></param>
        public bool Import(Body ldBody, out bool canImportBody, bool skipBody = false)
        {
            // Starts as true and is overwritten at the end with the final state of continueImport.
            canImportBody = true;

            // A false result from any GetNextLine or SkipToLine call is passed back as the return
            // value of this method.
            bool ret = GetNextLine(out line, true);

            //paser "Body"
            if (ret)
            {
                if (line == "BODY")
                {
                    ret = GetNextLine(out line, true);
                }
                else
                {
                    // Only continueImport is cleared here, and ret stays true. The final block
                    // below then still skips to END_BODY, without adding a second message.
                    SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_ObjectError));
                    continueImport = false;
                }
            }

            if (ret && continueImport)
            {
                if (line == "WORKSPACE")
                {
                    // The body is assumed to be an LdFbdBody; the same cast is used for
                    // NetworkList below.
                    ret = ImportWorkspace(((LdFbdBody)ldBody).Workspace);
                }
                else
                {
                    SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_ObjectError));
                    continueImport = false;
                }
            }

            //get new line to import 
            if (ret && continueImport)
            {
                // Reads the line after END_WORKSPACE, which decides between an empty body, a
                // network list or an error.
                ret = GetNextLine(out line, true);
            }

            if (ret && continueImport)
            {
                // With skipBody set, a default network is created even when networks follow, and
                // their lines are skipped.
                if (line == "END_BODY" || skipBody)
                {
                    //It is possible that BODY does not have any netwrk, layout editor will create a new empty network for this case
                    CreateEmptyNetwork(ldBody);

                    if (skipBody)
                    {
                        ret = SkipToLine("END_BODY", out line);
                    }
                }
                else if (line == "NET_WORK")
                {
                    // ImportNetworks steps back onto END_BODY before returning, so the GetNextLine
                    // below reads END_BODY again and the check that follows matches.
                    ret = ImportNetworks(((LdFbdBody)ldBody).NetworkList);

                    //get new line 
                    if (ret && continueImport)
                    {
                        ret = GetNextLine(out line, true);
                    }
                }
                else
                {
                    SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_ObjectError));
                    continueImport = false;
                }
            }

            // Any successful path that does not end on END_BODY is realigned. A warning is added
            // only when no error was logged before.
            if (ret && line != "END_BODY")
            {
                if (continueImport)
                    SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
                ret = SkipToLine("END_BODY", out line);
            }
            
            // Reports whether parsing finished without a structural error. The return value only
            // says whether reading the input succeeded.
            canImportBody = continueImport;

            ((LdFbdBody)ldBody).nextId = (ulong)localId;
            return ret;
        }

        /// <summary>
        /// Entered with line on WORKSPACE. It accepts an optional NETWORK_LIST_TYPE line, then an
        /// optional ACTIVE_NETWORK line, then expects END_WORKSPACE.
        /// </summary>
        private bool ImportWorkspace(LdFbdWorkspace workspace)
        {
            bool bRet = GetNextLine(out line, true);

            if (bRet)
            {
                // Records the index of the first line inside the workspace block.
                workspace.LinePosition = GetCurrentLineIndex();

                //If "NETWORK_LIST_TYPE" is written, analyze it.
                string[] properties = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
                // If the first line is not NETWORK_LIST_TYPE, properties still holds its split, so
                // the ACTIVE_NETWORK check below tests that same line.
                if ((properties.Count() > 0) && properties[0] == "NETWORK_LIST_TYPE")
                {
                    if (properties.Count() > 1)
                    {
                        // After trimming, the first six characters are dropped and the remainder
                        // is compared with LD, FBD and IL. Any other remainder becomes Unknown.
                        var typeString = properties[1].Trim(ImportCommon.NetworkPropertyValueTrim).Substring(6).Trim();
                        switch (typeString)
                        {
                            case "LD":
                                workspace.NetListType = NetworkType.LD;
                                break;
                            case "FBD":
                                workspace.NetListType = NetworkType.FBD;
                                break;
                            case "IL":
                                workspace.NetListType = NetworkType.IL;
                                break;
                            default:
                                workspace.NetListType = NetworkType.Unknown;
                                break;
                        }
                    }
                    bRet = GetNextLine(out line, true);
                    if (bRet && continueImport)
                        properties = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
                }

                if (bRet && continueImport && (properties.Count() > 0) && properties[0] == "ACTIVE_NETWORK")
                {
                    if (properties.Count() > 1)
                    {
                        int activeNetwork;
                        // A failed parse leaves activeNetwork at 0, and that 0 is still stored.
                        int.TryParse(properties[1], out activeNetwork);
                        workspace.ActiveNetwork = activeNetwork;
                    }
                    bRet = GetNextLine(out line, true);
                }
            }

            // Any other closing line gets a warning, and reading moves forward to END_WORKSPACE.
            if (bRet && line != "END_WORKSPACE")
            {
                SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
                bRet = SkipToLine("END_WORKSPACE", out line);
            }

            return bRet;
        }

        /// <summary>
        /// Entered with line on the first NET_WORK. Each pass imports one block and then reads the
        /// next line, until END_BODY is reached or a step fails.
        /// </summary>
        private bool ImportNetworks(IList<LdFbdNetwork> networkList)
        {
            bool bRet = true;
            bool next;
            do
            {
                if (line == "NET_WORK")
                {
                    LdFbdNetwork network = new LdFbdNetwork();
                    network.LinePosition = GetCurrentLineIndex();

                    // Moves past NET_WORK. Each optional property parser below returns true and
                    // leaves line unchanged when its keyword is absent, so the next parser tests
                    // the same line.
                    bRet = GetNextLine(out line, true);

                    //parser "NETWORK_TYPE
                    if (bRet && continueImport)
                    {
                        bRet = ImportNetworkType(network);
                    }

                    //parse "NETWORK_LABEL"
                    if (bRet && continueImport)
                    {
                        bRet = ImportNetworkLabel(network);
                    }

                    //parse "NETWORK_TITLE"
                    if (bRet && continueImport)
                    {
                        bRet = ImportNetworkTitle(network);
                    }

                    //parse "NETWORK_HEIGHT"
                    if (bRet && continueImport)
                    {
                        bRet = ImportNetworkHeight(network);
                    }

                    //parse "NETWORK_BODY"
                    if (bRet && continueImport)
                    {
                        bRet = ImportNetworkBody(network);
                    }

                    // Extra or unknown lines before the block end are reported once and skipped.
                    if (bRet && line != "END_NET_WORK")
                    {
                        SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
                        bRet = SkipToLine("END_NET_WORK", out line);
                    }

                    // A network is added to the list only if its whole block was read without
                    // failure.
                    if (bRet && continueImport)
                    {
                        networkList.Add(network);
                    }
                }
                else
                {
                    // Anything other than NET_WORK between blocks is treated as a structural error
                    // and ends the loop.
                    SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_ObjectError));
                    continueImport = false;
                }

                if (!bRet || !continueImport)
                    break;

                next = GetNextLine(out line, true);
                bRet = next; //If GetNextLine returns false, it means that the END_NET_WORK is missing!
            } while (next && line != "END_BODY");

            // The index is stepped back one line even when END_BODY was reached after an error, so
            // the caller sees it again.
            if (line == "END_BODY")
            {
                DecreaseLineIndex(); //Otherwise END_BODY might get skipped in the import process
            }

            return bRet;
        }

        //==================================================================================================================================================================

        protected virtual bool ImportNetworkType(LdFbdNetwork network)
        {
            // Matches a NETWORK_TYPE line. As in ImportWorkspace, six leading characters of the
            // value are dropped, but here without trimming first.
            bool bRet = true;

            string[] properties = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
            if ((properties.Count() > 0) && properties[0] == "NETWORK_TYPE")
            {
                if (properties.Count() > 1)
                {
                    var typeString = properties[1].Substring(6).Trim();
                    switch (typeString)
                    {
                        case "LD":
                            network.NetType = NetworkType.LD;
                            break;
                        case "FBD":
                            network.NetType = NetworkType.FBD;
                            break;
                        case "IL":
                            network.NetType = NetworkType.IL;
                            break;
                        default:
                            network.NetType = NetworkType.Unknown;
                            break;
                    }
                }

                bRet = GetNextLine(out line, true);
            }
            return bRet;
        }

        /// <summary>
        /// Returns true and sets result when the line reads keyword, then ":=", then a value, then
        /// ";". Whenever the keyword matches, the shared line is shortened to the text after it,
        /// even if no assignment follows.
        /// </summary>
        protected bool GetAssignmentValue(string keyword, ref string result)
        {
            bool foundAssignment = false;
            if (line.StartsWith(keyword, StringComparison.InvariantCulture))
            {
                //Get the value of the given keyword
                line = line.Remove(0, keyword.Length).Trim();
                if (line.StartsWith(":=", StringComparison.InvariantCulture) && line.EndsWith(";", StringComparison.InvariantCulture))
                {
                    // The offset skips ":=" plus one optional space, and the length drops ";" plus
                    // one optional space. For "NETWORK_LABEL := abc ;", the remainder ":= abc ;"
                    // (8 chars) gives offset 3 and length 8-3-2=3, so "abc". For ":= ;", the
                    // length is -1, so the result is empty.
                    int offset = line[2] == ' ' ? 3 : 2;
                    int length = line.Length - offset - ((line[line.Length - 2] == ' ') ? 2 : 1);
                    result = (length > 0) ? line.Substring(offset, length) : string.Empty;
                    foundAssignment = true;
                }
            }
            return foundAssignment;
        }

        /// <summary>
        /// Label and title are optional: without their keyword, nothing is stored and the cursor
        /// stays in place.
        /// </summary>
        protected virtual bool ImportNetworkLabel(LdFbdNetwork network)
        {
            bool bRet = true;
            string result = "";
            if (GetAssignmentValue("NETWORK_LABEL", ref result))
            {
                network.Label = result;
                bRet = GetNextLine(out line, true);
            }
            return bRet;
        }

        protected virtual bool ImportNetworkTitle(LdFbdNetwork network)
        {
            bool bRet = true;
            string result = "";
            if (GetAssignmentValue("NETWORK_TITLE", ref result))
            {
                network.Title = result;
                bRet = GetNextLine(out line, true);
            }
            return bRet;
        }

        protected virtual bool ImportNetworkHeight(LdFbdNetwork network)
        {
            bool bRet = true;
            //Check if the current line contains network height
            string[] networkHeightString = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
            // The value is taken from the second split part and trimmed. Text that does not parse
            // as a number stores 0 instead of failing.
            if ((networkHeightString.Count() > 0) && networkHeightString[0] == "NETWORK_HEIGHT")
            {
                int _networkHeight;
                if (int.TryParse(networkHeightString[1].Trim(ImportCommon.NetworkPropertyValueTrim), out _networkHeight))
                {
                    network.Height = _networkHeight;
                }
                else
                {
                    network.Height = 0; // Set the standard value if no number was found.
                }

                bRet = GetNextLine(out line, true);
            }
            return bRet;
        }

        /// <summary>
        /// Only a NETWORK_BODY line starts element parsing. After the elements, the line following
        /// END_NETWORK_BODY is read for the END_NET_WORK check.
        /// </summary>
        protected virtual bool ImportNetworkBody(LdFbdNetwork network)
        {
            bool bRet = true;
            string[] networkPropertyBody = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
            if ((networkPropertyBody.Count() > 0) && networkPropertyBody[0] == "NETWORK_BODY")
            {
                bRet = ImportLdNetworkBody(network.NetworkBody);
                if (bRet && continueImport)
                {
                    //get new line
                    bRet = GetNextLine(out line, true);
                }
            }

            return bRet;
        }

        protected virtual bool ImportLdNetworkBody(IList<LdFbdElement> networkBody)
        {
            bool bRet = true;
            // Each pass reads the next line before testing it, so the NETWORK_BODY line itself is
            // never treated as an element.
            while (bRet && continueImport && (bRet = GetNextLine(out line, true)) && line != "END_NETWORK_BODY")
            {
                // Only the first character picks the handler. A failed box or line logs its own
                // warning and the loop continues. Power lines and unknown lines are dropped
                // without any message.
                switch (line.Substring(0, 1))
                {
                    case "B": //Box (e.g. contact, coil, comment, etc)
                        ImportBox(networkBody);
                        break;
                    case "L": //Line
                        ImportLine(networkBody);
                        break;
                    case "P": //Power line --> we can ignore
                        break;
                    default:
                        break;
                }
            }

            // If the loop stopped before END_NETWORK_BODY while reading still works, reading moves
            // forward to that marker.
            if (bRet && line != "END_NETWORK_BODY")
            {
                SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
                bRet = SkipToLine("END_NETWORK_BODY", out line);
            }
            return bRet;
        }

        /// <summary>
        /// Builds a box from the text between the first '(' and the last ')'. The comma-split
        /// fields are type, function name, caption, four coordinates, then either a signal flag or,
        /// for F/FB, the pin signal string and the pin list.
        /// </summary>
        private void ImportBox(IList<LdFbdElement> networkBody)
        {
            LdFbdBox box = new LdFbdBox();
            box.LocalId = localId++;

            box.LinePosition = GetCurrentLineIndex();

            bool bRet = true;

            //Generate box from string
            int firstBrace = line.IndexOf('(');
            int secondBrace = line.LastIndexOf(')');

            // Taking the last ')' keeps parentheses inside the caption from cutting the field list
            // short. Text without a valid brace pair is rejected.
            if (firstBrace < secondBrace && -1 < firstBrace && -1 < secondBrace)
            {
                // Empty fields are kept (StringSplitOptions.None), so field positions stay fixed
                // when a value such as the function name is blank.
                var boxProperties = line.Substring(firstBrace + 1, secondBrace - firstBrace - 1).Split(LdElementPropertySeparator, StringSplitOptions.None);

                if (boxProperties.Count() >= 8)
                {
                    // An unrecognised type rejects the whole box. Name and caption import always
                    // succeed, so after this only the coordinates or pins can reject it.
                    bRet = ImportBoxType(boxProperties[0].Trim(), box);

                    if (bRet)
                        ImportFunFbName(boxProperties[1].Trim(), box);

                    if (bRet)
                        ImportBoxCaption(boxProperties[2], box);

                    if (bRet)
                        bRet = box.SetElementCoordinates(boxProperties[3], boxProperties[4], boxProperties[5], boxProperties[6]);

                    if (bRet)
                    {
                        if (box.Type == BoxType.F || box.Type == BoxType.FB)
                        {
                            // An F/FB box with exactly eight fields is still added, but without
                            // pins.
                            if (boxProperties.Count() >= 9)
                                bRet = ImportFunFbPins(boxProperties[7].Trim(), boxProperties[8].Trim(), box);
                        }
                        else
                        {
                            bRet = ImportBoxSignalConfiguration(boxProperties[7].Trim(), box);
                        }
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            // A rejected box is not added, but its id has already been used.
            if (bRet)
                networkBody.Add(box);
            else
                SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
        }

        /// <summary>
        /// Always succeeds: any flag other than N, S, R or E, including an empty one, gives Normal.
        /// </summary>
        private static bool ImportBoxSignalConfiguration(string signalConf, LdFbdBox box)
        {
            //'N' is used to mark the box as NONBLOCKING 
            //'S' is used to mark the box as EXTERNAL  
            //'R' or 'E' is used to mark the box as REVERSE

            switch (signalConf)
            {
                case "N":
                    box.SignalConf = BoxSignalConf.NONBLOCKING;
                    break;
                case "S":
                    box.SignalConf = BoxSignalConf.EXTERNAL;
                    break;
                case "R":
                case "E":
                    box.SignalConf = BoxSignalConf.REVERSE;
                    break;
                default:
                    box.SignalConf = BoxSignalConf.Normal;
                    break;
            }

            return true;
        }

        //pin="I1?I2?i3?"

        private static bool ImportFunFbPins(string signalConf, string pins, LdFbdBox box)
        {
            int signalConfIndex = 0;
            foreach (var pin in pins.Split(LdPinSeparator, StringSplitOptions.RemoveEmptyEntries))
            {
                Pin _pin = new Pin();

                //The first character shows if the pin is an input or an output --> its offset from 'A' is even for an input and odd for an output
                _pin.PinType = ((((ushort)pin.ElementAt(0)) - 'A') & 0x1) == 0x1 ? PinType.Output : PinType.Input; //odd is an output; even is an input
                _pin.Name = pin.Remove(0, 1);
                var EPIndex = _pin.Name.IndexOf('|'); //cut off trailing "external pin" marker
                if (-1 != EPIndex)
                    _pin.Name = _pin.Name.Substring(0, EPIndex);
                // The flags are matched by position to the non-empty pin entries. A missing
                // character or '0' means Normal, and any other character means NONBLOCKING.
                _pin.SignalConf = signalConf.Length > signalConfIndex && signalConf[signalConfIndex] != '0'
                                    ? BoxSignalConf.NONBLOCKING
                                    : BoxSignalConf.Normal;

                signalConfIndex++;
                box.Pins.Add(_pin);
            }

            return true;
        }

        /// <summary>
        /// Fixes up caption text before it is stored as the box name. Comment captions and all
        /// other captions are handled differently.
        /// </summary>
        private bool ImportBoxCaption(string boxName, LdFbdBox box)
        {
            //Replace for legacy handling of IEC address
            if (box.Type == BoxType.Contact || box.Type == BoxType.Coil || box.Type == BoxType.VarIn || box.Type == BoxType.VarOut)
            {
                ConvertIECAddressesToMELSEC(ref boxName);
            }

            if (box.Type == BoxType.Comment)
            {
                // Comment captions carry line breaks and commas as escape characters. A raw comma
                // would be taken as a field separator when ImportBox splits the field list.
                boxName = boxName.Replace("\u008F\u0090", "\r\n");
                boxName = boxName.Replace("\u008D", ",");
                // When RemoveControlChar reports a change, a warning is logged with the box's line
                // position and id.
                if (RemoveControlChar(ref boxName, true, true, false))
                    SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Ld_CommentInvalidCharacter), box.LinePosition, box.LocalId);
            }
            else
            {
                //Was for IL in gxw2.0 --> now also used to identify IL function and function block calls
                boxName = boxName.Replace("~", ",");
                //Change delimiter to trigger box editor to reduce it to one quotation mark
                if (boxName.StartsWith("\"") && boxName.EndsWith("\""))
                {
                    // Every double quote in the caption is replaced, not only the outer pair, so
                    // "\"a\"" becomes "'a'".
                    boxName = boxName.Replace("\"", "'");
                }
                // Only non-comment captions are trimmed; comment text keeps its surrounding
                // spaces.
                boxName = boxName.Trim();
            }

            box.Name = boxName;
            return true;
        }

        /// <summary>
        /// The function name field is used only for F and FB boxes and is ignored for all other
        /// types.
        /// </summary>
        private static bool ImportFunFbName(string name, LdFbdBox box)
        {
            if (box.Type == BoxType.F || box.Type == BoxType.FB)
            {
                //FUN_FB_NAME
                box.FunctionType = name;

                //Workaround for missing '@' in old files
                if ((box.FunctionType[0] != '@') && (-1 != box.FunctionType.IndexOf('-')))
                {
                    box.FunctionType = "@" + box.FunctionType;
                }
            }

            return true;
        }

        /// <summary>
        /// The only unknown value rejected here is the type: anything outside the nine B_
        /// specifiers returns false, and ImportBox then drops the box.
        /// </summary>
        private static bool ImportBoxType(string typeSpec, LdFbdBox box)
        {
            bool bRet = true;
            //TYPESPEC
            switch (typeSpec)
            {
                case "B_F":
                    box.Type = BoxType.F;
                    break;
                case "B_FB":
                    box.Type = BoxType.FB;
                    break;
                case "B_CONTACT":
                    box.Type = BoxType.Contact;
                    break;
                case "B_COIL":
                    box.Type = BoxType.Coil;
                    break;
                case "B_VARIN":
                    box.Type = BoxType.VarIn;
                    break;
                case "B_VAROUT":
                    box.Type = BoxType.VarOut;
                    break;
                case "B_JUMP":
                    box.Type = BoxType.Jump;
                    break;
                case "B_RETURN":
                    box.Type = BoxType.Return;
                    break;
                case "B_COMMENT":
                    box.Type = BoxType.Comment;
                    break;
                default:
                    box.Type = BoxType.Unknown;
                    bRet = false;
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// The local variable shadows the field, so the text being parsed is read through
        /// this.line.
        /// </summary>
        private void ImportLine(IList<LdFbdElement> networkBody)
        {
            LdFbdLine line = new LdFbdLine();

            line.LinePosition = GetCurrentLineIndex();

            bool bRet = false;

            //Generate line from string
            var lineParts = this.line.Split(LdElementPartSeparators, StringSplitOptions.RemoveEmptyEntries);

            // Needs exactly the tag part and one coordinate part with four comma fields. Text
            // after the final ';' would add a third part and reject the line with a warning.
            if (lineParts.Count() == 2)
            {
                var lines = lineParts[1].Split(LdElementPropertySeparator, StringSplitOptions.None);
                if (lines.Count() == 4)
                {
                    bRet = line.SetElementCoordinates(lines[0], lines[1], lines[2], lines[3]);
                }
            }

            if (bRet)
                networkBody.Add(line);
            else
                SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.ImportMsg_Def_DataWarning));
        }

        //==================================================================================================================================================================

        protected void CreateEmptyNetwork(Body ldBody)
        {
            LdFbdNetwork network = new LdFbdNetwork();
            network.NetType = NetworkType.LD;
            network.Height = 4;

            LdFbdLine line = new LdFbdLine();
            line.LinePosition = GetCurrentLineIndex();
            line.Left = 1;
            line.Top = 0;
            line.Right = 1;
            line.Bottom = 4;

            network.NetworkBody.Add(line);

            ((BaseLdBody)ldBody).NetworkList.Add(network);
        }
    }
}
