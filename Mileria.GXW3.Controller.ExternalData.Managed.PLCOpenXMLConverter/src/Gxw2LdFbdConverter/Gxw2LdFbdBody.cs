/*
 * Converts the ladder bodies of a PLCopen XML document into an in-memory graph of boxes, lines and
 * fix points, rewrites parts of that graph, and writes it out again through Export. ImportNetwork
 * runs once per network. It places each XML element at grid coordinates shifted down by
 * m_networkOffset, which grows after every network, and attaches pins to the left power rail. When
 * IsGidImport or IsGXW2FXConversion is set, it also reshapes function boxes through the
 * ConvertFunctionBoxes steps. ConvertNetworkCmd applies CmdCnvTable to the boxes in m_elements.
 * ConvertBody then builds a coordinate-keyed node graph from m_elements, walks it breadth-first to
 * record connections on input pins, and, under narrow import, spreads contacts and coils apart.
 * These steps share m_elements, m_networkElements, m_nodes and the ID counter, so ConvertBody and
 * Export work on whatever m_elements holds when they run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    /// <summary>
    /// One instance holds every network of a body, because m_elements and the ID counter outlive
    /// each ImportNetwork call and later passes read them across networks.
    /// </summary>
    public class Gxw2LdFbdBody
    {
        /// <summary>
        /// Shared ID counter for elements, parameters and pins. GetNextObjectID post-increments it,
        /// so a fresh body hands out 1, 2, 3 and so on.
        /// </summary>
        protected int m_nextObjectID = 1;
        /// <summary>
        /// Y position at which the next network's content starts. GetElemCoordinates adds it to
        /// every imported y. ImportNetwork advances it by 4 for a worksheet-name comment, 4 for a
        /// network label, then the network height, plus another 4 under narrow import.
        /// </summary>
        protected int m_networkOffset = 4;
        /// <summary>
        /// Set by InitializeNextObjectID. When true, the Import* methods overwrite the generated ID
        /// with the element's localId attribute, so IDs stored in the file are kept.
        /// </summary>
        protected bool m_reuseObjectIdsFromXml;
        /// <summary>
        /// Every element of every imported network, keyed by m_id. Dictionary.Add throws on a
        /// duplicate key, so reused localIds must be unique across the whole body. Export and
        /// BuildConnectionGraph read only this dictionary.
        /// </summary>
        protected Dictionary<int, Gxw2LdFbdElement> m_elements = new Dictionary<int, Gxw2LdFbdElement>();
        /// <summary>
        /// Elements of the network currently being imported. The function-box conversions and
        /// FindConnectedBox search only this list, so their lookups stay inside one network.
        /// </summary>
        protected List<Gxw2LdFbdElement> m_networkElements = new List<Gxw2LdFbdElement>();
        /// <summary>
        /// Filled only when narrow import is enabled, with one list per network.
        /// AdjustContactCoilPlacement iterates it to adjust spacing network by network.
        /// </summary>
        protected List<List<Gxw2LdFbdElement>> m_networks = new List<List<Gxw2LdFbdElement>>();
        /// <summary>
        /// Connection nodes keyed by coordinate, so pins and line ends that share a point collapse
        /// into one node. BuildConnectionGraph fills the map and AddConnections walks it.
        /// </summary>
        protected Dictionary<Point, Gxw2LdFbdNode> m_nodes = new Dictionary<Point, Gxw2LdFbdNode>();

        // GXW2 model area ESPCType
        public const uint CPU_FX3SCPU = 0x0000020A;

        private const long GXW2FXVConvertType_CpuUnit = 1L;
        private const long GXW2FXVConvertType_CpuBusUnit = 2L;

        /// <summary>
        /// Optional sink for warnings. SetProcessStatus treats a null logger as success and drops
        /// the message.
        /// </summary>
        public IProgressLogger ProgressLogger { get; set; }
        /// <summary>
        /// Optional source of message templates. GetCommonString returns an empty string when it is
        /// null. MoveConnectingVariable calls it directly inside a try block, so a null there
        /// silently skips that warning.
        /// </summary>
        public ICommonString CommonString { get; set; }

        /// <summary>
        /// Is GIDData
        /// </summary>
        public bool IsGidImport { get; set; }

        /// <summary>
        /// Is ILData
        /// </summary>
        public bool IsGXW2FXConversion { get; set; }

        /// <summary>
        /// Replaced instruction information
        /// </summary>
        public Dictionary<string, string> DicReplacedInstruction { get; set; }

        /// <summary>
        /// PC Type
        /// </summary>
        public uint m_esPcType { get; set; }

        #region Ladder_Convert_Setting ↓
        // 時間D設定逃し用リスト数（使用予定値：１つ）
        private List<Dictionary<string, string>> m_timeDevTbl = new List<Dictionary<string, string>>();        //!< 時間Ｄ設定逃し用リスト変数
        /// <summary>
        /// Amount that DevUnitNumberPlus adds to the second argument of the transfer instructions
        /// listed in szUnitNumberPlusArg2. It defaults to 1, and AddConnections replaces it with
        /// the project's GXW2FXVConvertAddUnitNumber when the environment check returns 1.
        /// </summary>
        private Int64 m_lAddUnitNumber = 1;     //!< 現在の単位元件数[word]

        //!<  転送要求（TO/TOP/DTO/DTOP/TO_M/TOP_M/DTO_M/DTOP_M）
        //!<  転送要求（FROM/FROMP/DFROM/DFROMP/RBFM/WBFM/FROM_M/FROMP_M/DFROM_M/DFROMP_M/RBFM_M/WBFM_M）

        public static string[]  szUnitNumberPlusArg2 = {"TO","TOP","DTO","DTOP","TO_M","TOP_M","DTO_M","DTOP_M",
                                   "FROM","FROMP","DFROM","DFROMP","RBFM","WBFM","FROM_M","FROMP_M","DFROM_M","DFROMP_M","RBFM_M","WBFM_M"};

        public struct ConvertTable {
            public String szPreCnvIL;    //!< IL命令に「Long_AddUnitNumber」命令を挿入する命令
            public String szAftCnvIL;    //!< IL命令に「Long_AddUnitNumber」命令が挿入後に渡す命令
        };
        //!< OUT_TをOUTH/OUTHSに切替

        public static string[] TCnvTable = new string[]{
            "T200","T201","T202","T203","T204","T205","T206","T207","T208","T209",
            "T210","T211","T212","T213","T214","T215","T216","T217","T218","T219",
            "T220","T221","T222","T223","T224","T225","T226","T227","T228","T229",
            "T230","T231","T232","T233","T234","T235","T236","T237","T238","T239",
            "T240","T241","T242","T243","T244","T245","T246","T247","T248","T249",
            "T250","T251","T252","T253","T254","T255","T256","T257","T258","T259",
            "T260","T261","T262","T263","T264","T265","T266","T267","T268","T269",
            "T270","T271","T272","T273","T274","T275","T276","T277","T278","T279",
            "T280","T281","T282","T283","T284","T285","T286","T287","T288","T289",
            "T290","T291","T292","T293","T294","T295","T296","T297","T298","T299",
            "T300","T301","T302","T303","T304","T305","T306","T307","T308","T309",
            "T310","T311","T312","T313","T314","T315","T316","T317","T318","T319",
            "T320","T321","T322","T323","T324","T325","T326","T327","T328","T329",
            "T330","T331","T332","T333","T334","T335","T336","T337","T338","T339",
            "T340","T341","T342","T343","T344","T345","T346","T347","T348","T349",
            "T350","T351","T352","T353","T354","T355","T356","T357","T358","T359",
            "T360","T361","T362","T363","T364","T365","T366","T367","T368","T369",
            "T370","T371","T372","T373","T374","T375","T376","T377","T378","T379",
            "T380","T381","T382","T383","T384","T385","T386","T387","T388","T389",
            "T390","T391","T392","T393","T394","T395","T396","T397","T398","T399",
            "T400","T401","T402","T403","T404","T405","T406","T407","T408","T409",
            "T410","T411","T412","T413","T414","T415","T416","T417","T418","T419",
            "T420","T421","T422","T423","T424","T425","T426","T427","T428","T429",
            "T430","T431","T432","T433","T434","T435","T436","T437","T438","T439",
            "T440","T441","T442","T443","T444","T445","T446","T447","T448","T449",
            "T450","T451","T452","T453","T454","T455","T456","T457","T458","T459",
            "T460","T461","T462","T463","T464","T465","T466","T467","T468","T469",
            "T470","T471","T472","T473","T474","T475","T476","T477","T478","T479",
            "T480","T481","T482","T483","T484","T485","T486","T487","T488","T489",
            "T490","T491","T492","T493","T494","T495","T496","T497","T498","T499",
            "T500","T501","T502","T503","T504","T505","T506","T507","T508","T509",
            "T510","T511"
        };

        /// <summary>
        /// Index bounds into TCnvTable used by Outt_ConvCommand, where TCnvTable[i] is "T" followed
        /// by 200+i. Indices 0..45 (T200..T245) become OUTH and 46..49 (T246..T249) become OUTHS.
        /// Indices 50..55 (T250..T255) match no range and stay OUT_T. Indices 56..311 (T256..T511)
        /// become OUTHS.
        /// </summary>
        public const int OUTHMax = 45;
        public const int OUTHSStMax = 49;
        public const int OUTStMax = 55;
        public const int OUTHSMax = 311;

        /// <summary>
        /// Used instead of TCnvTable when m_esPcType equals CPU_FX3SCPU. Any name found in it, T63
        /// through T131, turns the instruction into OUTHS.
        /// </summary>
        public static string[] TCnvTable_FX3S = new string[]{
            "T63","T64","T65","T66","T67","T68","T69","T70","T71","T72","T73",
            "T74","T75","T76","T77","T78","T79","T80","T81","T82","T83","T84","T85",
            "T86","T87","T88","T89","T90","T91","T92","T93","T94","T95","T96","T97",
            "T98","T99","T100","T101","T102","T103","T104","T105","T106","T107","T108",
            "T109","T110","T111","T112","T113","T114","T115","T116","T117","T118","T119",
            "T120","T121","T122","T123","T124","T125","T126","T127","T128","T129","T130","T131"
        };

        #endregion

        public Gxw2LdFbdBody()
        {
        }

        // Return value is an object ID.
        public int GetNextObjectID()
        {
            // Post-increment: the caller gets the current value and the next caller gets one more.
            return m_nextObjectID++;
        }

        /// <summary>
        /// A start of 1 means fresh numbering. Any other value turns on localId reuse. For example,
        /// 500 keeps file IDs for imported elements while generated parameters, pins and boxes are
        /// numbered from 500 upward.
        /// </summary>
        public void InitializeNextObjectID(int startId)
        {
            m_nextObjectID = startId;
            m_reuseObjectIdsFromXml = (1 != startId);
        }

        /// <summary>
        /// Registers an element in both m_elements and the current network list and sets its
        /// parent. An m_id of -1 means the element has no ID yet and takes the next counter value.
        /// The returned ID lets AddLeftPowerRailPins find the element again.
        /// </summary>
        protected int AddElement(Gxw2LdFbdElement element)
        {
            if (-1 == element.m_id)
            {   // If myself doesn't computed my ID, I get the ID from my parent body. 
                element.m_id = GetNextObjectID();
            }
            element.m_parentBody = this;
            m_elements.Add(element.m_id, element);
            m_networkElements.Add(element);
            return element.m_id;
        }

        /// <summary>
        /// Imports one network in three passes: an optional worksheet-name comment and label box, a
        /// search for the left power rail, then every child of the LD element in document order.
        /// The element loop stops at the first Import* or pin step that returns false, and that
        /// false is returned. Function-box conversion and offset advancement still run after such a
        /// stop.
        /// </summary>
        public bool ImportNetwork(XElement body)
        {
            bool importResult = true;
        
            // Under narrow import each network gets its own list, which is recorded in m_networks
            // for later spacing adjustment. Otherwise the single list is cleared and reused, and
            // earlier networks stay reachable only through m_elements.
            if (Gxw2LdFbdBodyImportData.IsNarrowImportEnabledByRegistry)
            {
                // When the new network layout is enabled and a read is performed, a new network list is generated. 
                m_networkElements = new List<Gxw2LdFbdElement>();
                m_networks.Add(m_networkElements);
            }
            else
            {
                m_networkElements.Clear();
            }

            string descriptionText = (String)body.Attribute("WorksheetName");
            XElement graphicBody = body.Element(Gxw2LdFbdConstants.nameSpace + "LD");
            int maxHeight = 0;
            String networkLabelText = null;

            XElement addData = body.Element(Gxw2LdFbdConstants.nameSpace + "addData");
            if (null != addData)
            {
                XElement data = addData.Element(Gxw2LdFbdConstants.nameSpace + "data");
                if (null != data)
                {
                    XElement bodyData = data.Element(Gxw2LdFbdConstants.nameSpace + "bodyData");
                    if (null != bodyData)
                    {
                        // Rows are converted to Y units by multiplying by 4, the same factor
                        // GetElemCoordinates uses. For example, height 5 gives maxHeight 20.
                        // Casting a missing attribute to int throws ArgumentNullException.
                        maxHeight = (int)bodyData.Attribute("height") * 4;
                        networkLabelText = (String)bodyData.Attribute("label");
                    }
                }
            }

            // The worksheet name becomes a comment box 8 grid columns wide and 4 units tall at the
            // current offset. The offset then moves down by 4 so the graphical elements start
            // below it.
            if (!string.IsNullOrEmpty(descriptionText))
            {
                int descriptionHeight = 4;
                int width = Gxw2LdFbdBodyImportData.GridSizeW * 8;
                Gxw2LdFbdBox comment = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Comment, 0, m_networkOffset, width, m_networkOffset + descriptionHeight);
                comment.m_content = descriptionText;
                AddElement(comment);
                m_networkOffset += descriptionHeight;
            }

            // The network label becomes a 4-column label box below any description. A trailing
            // colon is dropped, so "L10:" is stored as "L10".
            if (!string.IsNullOrEmpty(networkLabelText))
            {
                int descriptionHeight = 4;
                int width = Gxw2LdFbdBodyImportData.GridSizeW * 4;
                Gxw2LdFbdBox comment = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Label, 0, m_networkOffset, width, m_networkOffset + descriptionHeight);
                comment.m_content = networkLabelText.Trim();
                if (':' == comment.m_content[comment.m_content.Length - 1])
                {   // Remove ':' from the last of characters string. 
                    comment.m_content = comment.m_content.Remove(comment.m_content.Length - 1);
                }
                AddElement(comment);
                m_networkOffset += descriptionHeight;
            }

            // The left power rail is the first LINE vendor element that is vertical at x =
            // GridSizeW and exactly maxHeight tall. Both ends carry the same offset, so the height
            // test ignores m_networkOffset. When nothing matches, the rail stays null and no rail
            // pins are added.
            Gxw2LdFbdBox leftPowerRail = null;
            foreach (XElement elem in graphicBody.Elements(Gxw2LdFbdConstants.nameSpace + "vendorElement"))
            {
                if (Gxw2LdFbdElemType.Line == GetVendorElementType(elem))
                {
                    int xs, ys, xe;
                    int ye = 0;
                    GetElemCoordinates(elem, out xs, out ys, out xe, out ye);
                    if ((Gxw2LdFbdBodyImportData.GridSizeW == xs) &&
                        (Gxw2LdFbdBodyImportData.GridSizeW == xe) &&
                        ((ye - ys) == maxHeight) )
                    {   // If it's the first vertical left power rail, add it to left power rail. 
                        // The rail box spans x 0..GridSizeW with the same y range as the line, so
                        // its right edge lies on the x where connected elements begin.
                        leftPowerRail = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.LeftPowerRail,
                                                         0, ys, 
                                                         Gxw2LdFbdBodyImportData.GridSizeW, ye);
                        AddElement(leftPowerRail);

                        break;
                    }
                }
            }

            // GetElemCoordinates runs before the switch for every child, so each child needs width
            // and height attributes. Children with other names add nothing and keep addedElemId at
            // 0.
            foreach (XElement elem in graphicBody.Elements())
            {
                int addedElemId = 0;
                int xs, ys, xe, ye;
                GetElemCoordinates(elem, out xs, out ys, out xe, out ye);

                switch (elem.Name.LocalName)
                {
                    case "contact":
                        {
                            importResult = ImportContact(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "coil":
                        {
                            importResult = ImportCoil(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "block":
                        {
                            importResult = ImportBlock(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "inVariable":
                        {
                            // The reason for performing processing of some modification of x-coordinate for 
                            // input variables at the time of import is as follows. 

                            //  * Improvement of display fidelity for import
                            //    It is to import letting text bounding box derived from the character string of 
                            //    input variables.

                            if (Gxw2LdFbdBodyImportData.IsNarrowImportEnabledByRegistry)
                            {
                                // Keeps the XML right edge and recomputes the left edge from the
                                // measured text width, so the box is as wide as its text.
                                xs = RepositionInputVariable(xe, elem.Value);
                            }

                            importResult = ImportInVariable(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "outVariable":
                        {
                            importResult = ImportOutVariable(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "jump":
                        {
                            importResult = ImportJump(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "return":
                        {
                            importResult = ImportReturn(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "comment":
                        {
                            importResult = ImportComment(elem, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                    case "vendorElement":
                        {
                            // The rail is passed in so that ImportVendorElement can skip the line
                            // it came from instead of adding it a second time.
                            importResult = ImportVendorElement(elem, leftPowerRail, xs, ys, xe, ye, out addedElemId);
                            break;
                        }
                }

                // Pins are added right after each element is created, so the rail collects one pin
                // for every element whose left connection lies on its right edge.
                if (importResult)
                {   
                    // ********************************************
                    //   Add pin of left power rail
                    // ********************************************
                    importResult = AddLeftPowerRailPins(leftPowerRail, addedElemId);
                }

                if (!importResult)
                {
                    break;
                }
            }

            // ********************************************
            //        Converting Function Boxes
            // ********************************************
            if (IsGidImport || IsGXW2FXConversion)
            {
                // Function boxes can grow taller when parameters are appended, so the network
                // height is passed by reference and may increase before the offset is advanced.
                ConvertFunctionBoxes(ref maxHeight);
            }

            // Advances the offset past this network. For example, an offset of 12 and a height of
            // 40 leave 52, or 56 under narrow import, for the next network.
            m_networkOffset += maxHeight;
            if (Gxw2LdFbdBodyImportData.IsNarrowImportEnabledByRegistry)
            {
                m_networkOffset += 4;
            }
            return importResult;
        }

        /// <summary>
        /// The order matters. ConvertParameterLists renames parameters and records output counts,
        /// and the later steps still look boxes up by their old m_typeName. ConvertBoxTypeName
        /// renames the boxes last. New and deleted elements are collected and applied afterwards,
        /// because the passes enumerate m_networkElements, which AddElement would modify.
        /// </summary>
        private void ConvertFunctionBoxes(ref int networkHeight)
        {
            List<Gxw2LdFbdElement> addElements = new List<Gxw2LdFbdElement>();
            List<Gxw2LdFbdElement> delElements = new List<Gxw2LdFbdElement>();

            // Normalization of parameter list (Adding and Changing the name of parameters list)
            ConvertParameterLists(ref networkHeight, delElements);

            // Change connecting variables of SCMP set comparison functions
            ConvertFunctionBoxesSCMP(addElements, delElements);

            // Dealing with output variables (Changing output order and creating output comments) 
            ConvertFunctionBoxesDuplicatedParam(addElements, delElements);

            // Change connecting variables of parameters in some functions
            ConvertFunctionBoxesMovedParam(ref delElements);

            // Add connecting variables to some functions parameters
            ConvertFunctionBoxesAddedParam(addElements, delElements);

            // New boxes and lines join m_elements and the current network list, taking fresh IDs
            // if they have none.
            foreach (var e in addElements)
            {
                AddElement(e);
            }
            // Deletion touches only m_elements. Deleted lines stay in m_networkElements but are
            // left out of BuildConnectionGraph and Export.
            foreach (var e in delElements)
            {
                m_elements.Remove(e.m_id);
            }

            // Change box type name 
            ConvertBoxTypeName();
        }
        
        /// <summary>
        /// Called just before a parameter is appended at position paramNumber+1, so paramNumber
        /// addresses the last existing parameter of that direction. For example, a box with 2
        /// inputs and a target list of 3 checks input 2. If that wire leaves the pin with a
        /// vertical segment, it is re-laid onto the same slot with its stored negation.
        /// </summary>
        private void ConvertFunctionBoxesInputCheck(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int paramNumber,
                                                    List<Gxw2LdFbdElement> delElements)
        {
            List<Gxw2LdFbdLine> lines;
            var connectedBox = FindConnectedBox(box, paramDirection, paramNumber,out lines);

            // A wire that starts horizontally is left alone. Only a vertical first segment
            // triggers the re-route.
            var hasVerticalLine = lines.Any() && IsVerticalLine(lines[0]);
            if (hasVerticalLine)
            {
                Gxw2LdFbdBodyImportData.functionParamMoveInfo moveInfo = new Gxw2LdFbdBodyImportData.functionParamMoveInfo()
                {
                    moveFromNum = paramNumber,
                    moveToNum = paramNumber,
                    moveFromType = paramDirection,
                    moveToType = paramDirection
                };
                bool isNegated = IsParameterNegated(box, moveInfo.moveFromType, moveInfo.moveFromNum);
                MoveConnectingVariable(box, moveInfo, connectedBox, lines, isNegated, ref delElements);

            }
        }

        /// <summary>
        /// For each SCMP box, selected by its old type name, the variable on output 1 moves to slot
        /// 0. GetYPosOfParameterPin falls back to m_ys+4 for slot 0, and SetNegatedFlag ignores it.
        /// Output 2 then moves to slot 1 with its negation. Two added lines join the left side at
        /// m_ys+4 down to m_ys+8. SCMP_P_MD also gets an MEP box and its three inputs shifted left.
        /// </summary>
        private void ConvertFunctionBoxesSCMP(List<Gxw2LdFbdElement> addElements, List<Gxw2LdFbdElement> delElements)
        {
            var targetBoxList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(b => (b.m_boxType == Gxw2LdFbdBoxType.Function) && Gxw2LdFbdBodyImportData.SCMPFunctionsList.ContainsKey(b.m_typeName));
            foreach (var externalResultLine in targetBoxList)
            {
                //<External result line>
                List<Gxw2LdFbdLine> linesExternalResult;
                // Output 1 is traced before anything moves, so the trace follows the wires as
                // imported.
                var connectedBoxExternalResult = FindConnectedBox(externalResultLine, Gxw2LdFbdParamDirection.Out, 1, out linesExternalResult);
                Gxw2LdFbdBodyImportData.functionParamMoveInfo moveInfo = new Gxw2LdFbdBodyImportData.functionParamMoveInfo()
                {
                    moveFromNum = 1,
                    moveToNum = 0,
                    moveFromType = Gxw2LdFbdParamDirection.Out,
                    moveToType = Gxw2LdFbdParamDirection.Out
                };
                MoveConnectingVariable(externalResultLine, moveInfo, connectedBoxExternalResult, linesExternalResult, false, ref delElements);

                // Extra width to the left for the MEP box on SCMP_P_MD. It stays 0 for the other
                // SCMP names, so their added lines start at the box's left edge.
                int XCoordinateForOffset = 0;
                if (externalResultLine.m_typeName.Equals("SCMP_P_MD"))
                {
                    //<Drawing MEP instruction>
                    const int NegationLineLength = 15;

                    // Increase the width of drawing area for the negation parameters
                    XCoordinateForOffset = NegationLineLength + Gxw2LdFbdBodyImportData.GridSizeW;

                    // The MEP box sits directly left of the function box and is added to the
                    // network through addElements.
                    Gxw2LdFbdBox box = AddMEP(externalResultLine);
                    addElements.Add(box);

                    //EN
                    int pinNumber = 1;

                    List<Gxw2LdFbdLine> linesDevice;
                    // The EN wire is traced first. MoveConnectingVariableLeft then pushes its
                    // source left of the MEP box at y = m_ys+8.
                    var deviceBox = FindConnectedBox(externalResultLine, Gxw2LdFbdParamDirection.In, pinNumber, out linesDevice);

                    MoveConnectingVariableLeft(externalResultLine, deviceBox, pinNumber, linesDevice, ref delElements);
                    // Joins the shifted EN wire to the MEP box's left edge at m_ys+8, the same
                    // height as the MEP's EN pin.
                    addElements.Add(new Gxw2LdFbdLine(externalResultLine.m_xs - XCoordinateForOffset, externalResultLine.m_ys + 8, box.m_xs, externalResultLine.m_ys + 8));

                    pinNumber++;
                    // Inputs 2 and 3 move left and get new lines at m_ys+12 and m_ys+16, which
                    // FindAndMoveConnectingVariableLeft derives from the pin number.
                    FindAndMoveConnectingVariableLeft(externalResultLine, pinNumber, addElements, delElements);
                    pinNumber++;
                    FindAndMoveConnectingVariableLeft(externalResultLine, pinNumber, addElements, delElements);
                }

                // Drawing lines for negative parameters
                addElements.Add(new Gxw2LdFbdLine(externalResultLine.m_xs - XCoordinateForOffset, externalResultLine.m_ys + 4, externalResultLine.m_xe, externalResultLine.m_ys + 4));
                // Vertical drop from m_ys+4 to m_ys+8 at the widened left edge, joining the
                // horizontal line above to the EN height.
                addElements.Add(new Gxw2LdFbdLine(externalResultLine.m_xs - XCoordinateForOffset, externalResultLine.m_ys + 4, externalResultLine.m_xs - XCoordinateForOffset, externalResultLine.m_ys + 8));

                //<Internal comparison line>
                moveInfo.moveFromNum = 2;
                // Second move, output 2 into slot 1. It reuses the same direction fields and is
                // traced after the first move was applied.
                moveInfo.moveToNum = 1;
                connectedBoxExternalResult = FindConnectedBox(externalResultLine, Gxw2LdFbdParamDirection.Out, 2, out linesExternalResult);

                bool isNegated = IsParameterNegated(externalResultLine, moveInfo.moveFromType, moveInfo.moveFromNum);
                MoveConnectingVariable(externalResultLine, moveInfo, connectedBoxExternalResult, linesExternalResult, isNegated, ref delElements);
            }
        }

        /// <summary>
        /// Add MEP
        /// </summary>
        /// <param name="box">The Box</param>
        /// <returns>MEP box</returns>
        private Gxw2LdFbdBox AddMEP(Gxw2LdFbdBox box)
        {
            int MEPWidth = 15;          //!< Width of MEP
            Gxw2LdFbdBox outputBox = new Gxw2LdFbdBox();
            outputBox.m_typeName = "MEP";
            outputBox.m_boxType = Gxw2LdFbdBoxType.Function;

            outputBox.m_xs = box.m_xs - MEPWidth;
            outputBox.m_xe = box.m_xs;
            outputBox.m_ys = box.m_ys;
            outputBox.m_ye = box.m_ys + 8;

            // EN
            var parameter = new Gxw2LdFbdParameter(GetNextObjectID(), Gxw2LdFbdParamDirection.In, "EN");
            var pin = new Gxw2LdFbdPin(0, 8, Gxw2LdFbdPinDirection.In, Gxw2LdFbdPinFlags.Void);
            parameter.AddPin(pin);
            outputBox.AddParameter(parameter);

            // ENO
            parameter = new Gxw2LdFbdParameter(GetNextObjectID(), Gxw2LdFbdParamDirection.Out, "ENO");
            pin = new Gxw2LdFbdPin(MEPWidth, 8, Gxw2LdFbdPinDirection.Out, Gxw2LdFbdPinFlags.Void);
            parameter.AddPin(pin);
            outputBox.AddParameter(parameter);

            return outputBox;
        }

        /// <summary>
        /// Applies the renaming last, so the earlier passes could still match boxes by their
        /// original names. Boxes with no mapping keep their name.
        /// </summary>
        private void ConvertBoxTypeName()
        {
            var FunctionList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(b => b.m_boxType == Gxw2LdFbdBoxType.Function);
            foreach (var box in FunctionList)
            {
                var newName = GetNewName(box);
                if (String.Empty != newName)
                {
                    box.m_typeName = newName;
                }
            }
        }

        /// <summary>
        /// Looks up the new name in this order: ILConverterData.dictChangedParamFunctions, unless
        /// the name is in handledFunctionsList, then dictChangedParamFunctionsGxw2, then
        /// SCMPFunctionsList. If the first lookup succeeds but the name is handled, the second
        /// TryGetValue runs and overwrites newName. An empty string means no mapping.
        /// </summary>
        private static string GetNewName(Gxw2LdFbdBox box)
        {
            string newName;
            if( (ILConverterData.dictChangedParamFunctions.TryGetValue(box.m_typeName, out newName) && !Gxw2LdFbdBodyImportData.handledFunctionsList.Contains(box.m_typeName))
                || Gxw2LdFbdBodyImportData.dictChangedParamFunctionsGxw2.TryGetValue(box.m_typeName, out newName) )
            {
                return newName;
            }

            if (Gxw2LdFbdBodyImportData.SCMPFunctionsList.ContainsKey(box.m_typeName))
            {
                return Gxw2LdFbdBodyImportData.SCMPFunctionsList[box.m_typeName];
            }

            return String.Empty;
        }

        /// <summary>
        /// For each function box with a new name, it aligns the existing parameters with the target
        /// pin list by position within each direction. The i-th target input renames the i-th
        /// existing input, missing ones are appended, and extra ones are removed. Outputs are
        /// treated the same way and also take the Hidden flag. The box height is then recomputed
        /// and networkHeight is raised to cover the box bottom.
        /// </summary>
        private void ConvertParameterLists(ref int networkHeight, List<Gxw2LdFbdElement> delElements)
        {
            var FunctionList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(b => b.m_boxType == Gxw2LdFbdBoxType.Function);
            foreach (var box in FunctionList)
            {
                var newName = GetNewName(box);
                if (String.Empty == newName)
                {
                    // Return if GIDData (IL command information) newname does not exist.
                    continue;
                }

                // The first mapping recorded for an old name wins. Later boxes with the same name
                // do not add it again.
                if (DicReplacedInstruction != null && !DicReplacedInstruction.ContainsKey(box.m_typeName))
                {
                    // Adds an instruction mapping to a conversion result instruction name
                    DicReplacedInstruction.Add(box.m_typeName, newName);
                }

                // Get and hold parameter negative information before conversion
                box.StoreParameterNegatedFlags();

                // Acquisition of pin information after command conversion
                List<Pin> pinsList = PinList.GetGxw3FunctionPinList(newName);

                // Return if it is a target command and there are three outputs after conversion
                if (Gxw2LdFbdBodyImportData.copyParamFunctionsDict.ContainsKey(box.m_typeName))
                {
                    // Boxes listed in copyParamFunctionsDict are converted only when they have
                    // exactly 2 outputs. Other output counts skip the whole box.
                    if (box.GetParameters().Count(p => p.m_direction == Gxw2LdFbdParamDirection.Out) != 2)
                    {
                        continue;
                    }
                }

                // Return if the instruction information could not get
                if (null == pinsList)
                {
                    continue;
                }

                var boxParametersIn = (from p in box.GetParameters() where p.m_direction == Gxw2LdFbdParamDirection.In select p).ToList();
                var boxParametersOut = (from p in box.GetParameters() where p.m_direction == Gxw2LdFbdParamDirection.Out select p).ToList();
                int paramsIn = 0;
                int paramsOut = 0;
                // The output count is stored before parameters change.
                // ConvertFunctionBoxesMovedParam matches move rules against it.
                box.m_originalNoOfOut = boxParametersOut.Count;
                for (int i = 0; i < pinsList.Count(); i++)
                {
                    if (PinType.Input == pinsList[i].PinType)
                    {
                        if (boxParametersIn.Count() == paramsIn)
                        {
                            // Check and process the connected object for input
                            ConvertFunctionBoxesInputCheck(box, Gxw2LdFbdParamDirection.In, paramsIn, delElements);
                            // Add input parameters
                            Gxw2LdFbdParameter parameter = new Gxw2LdFbdParameter(GetNextObjectID(), Gxw2LdFbdParamDirection.In, pinsList[i].Name);
                            // A new input pin sits at y = (n+2)*4+1 from the box top, where n is
                            // the zero-based slot. For example, slot 2 gives 17.
                            Gxw2LdFbdPin pin = new Gxw2LdFbdPin(0, (((paramsIn + 2) * 4) + 1), Gxw2LdFbdPinDirection.In, Gxw2LdFbdPinFlags.Void);
                            parameter.AddPin(pin);
                            box.AddParameter(parameter);
                            boxParametersIn.Add(parameter);
                        }
                        else
                        {
                            // Overwrite the name of the pin
                            boxParametersIn[paramsIn].m_name = pinsList[i].Name;
                        }
                        paramsIn++;
                    }
                    else
                    {
                        if (boxParametersOut.Count() == paramsOut)
                        {
                            // Check and process the connected object for output
                            ConvertFunctionBoxesInputCheck(box, Gxw2LdFbdParamDirection.Out, paramsOut, delElements);
                            // Add output parameters
                            Gxw2LdFbdParameter parameter = new Gxw2LdFbdParameter(GetNextObjectID(), Gxw2LdFbdParamDirection.Out, pinsList[i].Name);
                            // Output pins sit on the right edge, at x = box width, using the same
                            // y formula as inputs.
                            Gxw2LdFbdPin pin = new Gxw2LdFbdPin(box.m_xe - box.m_xs, (((paramsOut + 2) * 4) + 1), Gxw2LdFbdPinDirection.Out, Gxw2LdFbdPinFlags.Void);
                            parameter.AddPin(pin);
                            parameter.SetParamFlag(Gxw2LdFbdParamFlags.Hidden, pinsList[i].Hidden);
                            box.AddParameter(parameter);
                            boxParametersOut.Add(parameter);
                        }
                        else
                        {
                            // Overwrite the name of the pin and  Hidden flag 
                            boxParametersOut[paramsOut].m_name = pinsList[i].Name;
                            boxParametersOut[paramsOut].SetParamFlag(Gxw2LdFbdParamFlags.Hidden, pinsList[i].Hidden);
                        }
                        paramsOut++;
                    }
                }

                // Remove excess input parameters
                while (paramsIn < boxParametersIn.Count())
                {
                    // Walks forward from the first unmatched index, so only parameters beyond the
                    // target count are removed.
                    box.RemoveParameter(boxParametersIn[paramsIn++].m_id);
                }

                // Remove excess output parameter
                while (paramsOut < boxParametersOut.Count())
                {
                    box.RemoveParameter(boxParametersOut[paramsOut++].m_id);
                }

                // The height covers the larger side plus two rows. For example, 3 inputs and 1
                // output give (3+2)*4 = 20.
                box.m_ye = box.m_ys + ((Math.Max(paramsIn, paramsOut) + 2) * 4);
                // The height is measured from the network's top offset, not from the box top. For
                // example, offset 100, m_ys 108 and m_ye 128 give 28.
                var elementHeight = box.m_ye - m_networkOffset;
                networkHeight = Math.Max(networkHeight, elementHeight);
            }
        }

        /// <summary>
        /// paramNo is 1-based within one direction. If there are fewer parameters, it returns false
        /// with an empty name. For 0 the count test passes and ElementAt(-1) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private bool GetParameterName(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int paramNo,
                                      out string parameterName)
        {
            var parameters = box.GetParameters().Where(p => p.m_direction == paramDirection).ToList();
            var retVar = false;
            if (parameters.Count() >= paramNo)
            {
                parameterName = parameters.ElementAt(paramNo - 1).m_name;
                retVar = true;
            }
            else
            {
                parameterName = String.Empty;
            }
            
            return retVar;
        }

        /// <summary>
        /// For copyParamFunctionsDict boxes, the variable on input 2 moves to input 3. If output 2
        /// leads to a box, a new VarIn with that box's content is placed at the left edge, with a
        /// warning. Otherwise a warning asks for the value to be copied by hand. Both warnings name
        /// the box's new type and input 2's name.
        /// </summary>
        private void ConvertFunctionBoxesDuplicatedParam(List<Gxw2LdFbdElement> addElements, List<Gxw2LdFbdElement> delElements)
        {
            var FunctionList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(b => (b.m_boxType == Gxw2LdFbdBoxType.Function) && 
                (Gxw2LdFbdBodyImportData.copyParamFunctionsDict.ContainsKey(b.m_typeName)));
            foreach (var functionBox in FunctionList)
            {
                List<Gxw2LdFbdLine> lines;
                // Input 2 is traced before the move. The trace for output 2 below runs after it.
                Gxw2LdFbdBox connectedBox = FindConnectedBox(functionBox, Gxw2LdFbdParamDirection.In, 2, out lines);

                Gxw2LdFbdBodyImportData.functionParamMoveInfo moveInfo = new Gxw2LdFbdBodyImportData.functionParamMoveInfo()
                {
                    moveFromNum = 2,
                    moveToNum = 3,
                    moveFromType = Gxw2LdFbdParamDirection.In,
                    moveToType = Gxw2LdFbdParamDirection.In
                };
                MoveConnectingVariable(functionBox, moveInfo, connectedBox, lines, false, ref delElements);

                connectedBox = FindConnectedBox(functionBox, Gxw2LdFbdParamDirection.Out, 2, out lines);

                string outputVarName;
                GetParameterName(functionBox, Gxw2LdFbdParamDirection.In, 2, out outputVarName);
                if (null != connectedBox)
                {
                    // The new variable is 4 tall with its top at m_ys+10, so its middle lies at
                    // m_ys+12. It takes the connected box's width and ends at the function box's
                    // left edge. For example, m_xs 40, m_ys 20 and width 15 give x 25..40 and y
                    // 30..34.
                    var newY = functionBox.m_ys + 12 - 2;
                    var newX = functionBox.m_xs - (connectedBox.m_xe - connectedBox.m_xs);
                    Gxw2LdFbdBox box = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.VarIn, newX, newY, functionBox.m_xs, newY + 4);
                    box.m_content = connectedBox.m_content;
                    box.m_id = GetNextObjectID();

                    addElements.Add(box);

                    SetProcessStatus(LogType.Warning, String.Format(GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_AUTO), GetNewName(functionBox), outputVarName), box.m_id);
                }
                else
                {
                    SetProcessStatus(LogType.Warning, String.Format(GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_COPY), GetNewName(functionBox), outputVarName), functionBox.m_id);
                }

            }
        }

        /// <summary>
        /// Reads the flags saved by StoreParameterNegatedFlags before conversion, so moves can
        /// carry the original negation to the new slot. Numbers are 1-based. Zero, negative or
        /// out-of-range numbers return false.
        /// </summary>
        private bool IsParameterNegated(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int paramNumber)
        {
            // Acquisition of negation information stored before conversion  
            if (paramNumber > 0)
            {    
                if ((paramDirection == Gxw2LdFbdParamDirection.In) && (paramNumber <= box.m_inputNegatedFlags.Count))
                {
                    return box.m_inputNegatedFlags[paramNumber - 1];
                }
                else if(paramNumber <= box.m_outputNegatedFlags.Count)
                {
                    return box.m_outputNegatedFlags[paramNumber - 1];
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the move rules in functionParamMoveInfoList whose name matches and whose
        /// originalNoOfOut is -1 or equals the box's stored count. Every trace and negation is
        /// captured before any move, so moving one variable cannot change where another trace ends.
        /// The negation flags are saved again afterwards for later steps.
        /// </summary>
        private void ConvertFunctionBoxesMovedParam(ref List<Gxw2LdFbdElement> delElements)
        {
            foreach (Gxw2LdFbdBox box in m_networkElements.OfType<Gxw2LdFbdBox>())
            {
                // Get matched informations that function type name of functionParamMoveInfoList in GID data
                var moveList = Gxw2LdFbdBodyImportData.functionParamMoveInfoList.Where(item => item.name.Equals(box.m_typeName) && 
                                                ((-1 == item.originalNoOfOut) || (item.originalNoOfOut == box.m_originalNoOfOut))).ToList();
                // If functionParamMoveInfoList is not empty, move parameters
                if (moveList.Any())
                {
                    var moveVarDataList = new List<Gxw2LdFbdBodyImportData.MoveVariableData>();
                    var inputCount = box.GetParameters().Count(p => p.m_direction == Gxw2LdFbdParamDirection.In);
                    var outputCount = box.GetParameters().Count(p => p.m_direction == Gxw2LdFbdParamDirection.Out);

                    foreach (var moveInfo in moveList)
                    {
                        // One target beyond the current parameter count abandons every move for
                        // this box. Warnings already written for earlier rules stay in the log.
                        if (moveInfo.moveToNum > ((moveInfo.moveToType == Gxw2LdFbdParamDirection.In) ? inputCount : outputCount))
                        {
                            moveVarDataList.Clear();
                            break;
                        }
                        List<Gxw2LdFbdLine> outLines;
                        Gxw2LdFbdBox boxMove = FindConnectedBox(box, moveInfo.moveFromType, moveInfo.moveFromNum, out outLines);
                        Boolean isNegated = IsParameterNegated(box, moveInfo.moveFromType, moveInfo.moveFromNum);
                        moveVarDataList.Add(new Gxw2LdFbdBodyImportData.MoveVariableData(moveInfo, boxMove, outLines, isNegated));

                        if (moveInfo.warningMessage)
                        {
                            // Output numbers in the warning are shifted by the input count to form
                            // one continuous numbering. For example, with 3 inputs, output 1 is
                            // reported as 4.
                            SetProcessStatus(LogType.Warning
                                             , String.Format(GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_SWAP)
                                                            , moveInfo.moveFromNum + ((moveInfo.moveFromType == Gxw2LdFbdParamDirection.Out) ? inputCount : 0)
                                                            , moveInfo.moveToNum + ((moveInfo.moveToType == Gxw2LdFbdParamDirection.Out) ? inputCount : 0)
                                                            , GetNewName(box)
                                                            , box.m_typeName)
                                             , box.m_id);
                        }
                    }

                    foreach (var varData in moveVarDataList)
                    {
                        MoveConnectingVariable(box, varData.MoveInfo, varData.BoxMove, varData.Lines, varData.isNegated, ref delElements);
                    }
                    box.StoreParameterNegatedFlags();
                }
            }
        }

        /// <summary>
        /// For boxes whose old name has a fixed second argument, inputs from the last down to 2
        /// each shift one slot down. A VarIn holding the fixed value is then placed at input 2,
        /// with a warning. The IL table is checked before the Gxw2 table, and the negation flags
        /// are saved again at the end.
        /// </summary>
        private void ConvertFunctionBoxesAddedParam(List<Gxw2LdFbdElement> addElements, List<Gxw2LdFbdElement> delElements)
        {
            var FunctionList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(b => (b.m_boxType == Gxw2LdFbdBoxType.Function) && 
                (ILConverterData.dictAddedFixedSecondParamFunctions.ContainsKey(b.m_typeName) || Gxw2LdFbdBodyImportData.dictAddedFixedSecondParamFunctionsGxw2.ContainsKey(b.m_typeName)));
            foreach (var box in FunctionList)
            {
                var moveVarDataList = new List<Gxw2LdFbdBodyImportData.MoveVariableData>();
                // Counts down, so the highest input is queued first. With 3 inputs, the moves are
                // 3→4 and then 2→3. Slot 4 does not exist, so GetYPosOfParameterPin falls back to
                // m_ys+20.
                for (int i = box.GetParameters().Count(p => p.m_direction == Gxw2LdFbdParamDirection.In) - 1; i >= 2; i--)
                {
                    List<Gxw2LdFbdLine> lines;
                    Gxw2LdFbdBox connectedBox = FindConnectedBox(box, Gxw2LdFbdParamDirection.In, i, out lines);
                    Gxw2LdFbdBodyImportData.functionParamMoveInfo moveInfo = new Gxw2LdFbdBodyImportData.functionParamMoveInfo()
                    {
                        moveFromNum = i,
                        moveToNum = i + 1,
                        moveFromType = Gxw2LdFbdParamDirection.In,
                        moveToType = Gxw2LdFbdParamDirection.In
                    };

                    Boolean isNegated = IsParameterNegated(box, moveInfo.moveFromType, moveInfo.moveFromNum);
                    moveVarDataList.Add(new Gxw2LdFbdBodyImportData.MoveVariableData(moveInfo, connectedBox, lines, isNegated));
                }

                foreach (var varData in moveVarDataList)
                {
                    MoveConnectingVariable(box, varData.MoveInfo, varData.BoxMove, varData.Lines, varData.isNegated, ref delElements);
                }

                string paramName;
                // Boxes with fewer than 2 inputs get no fixed-value variable.
                if (GetParameterName(box, Gxw2LdFbdParamDirection.In, 2, out paramName))
                {
                    const int voidLineWidth = 15;   //!< Void line width
                    const int pinNumber = 2;        //!< Pin number added in the IN side of the function box
                    // The variable is centred on input 2's pin. It is 15 wide and 4 tall, with its
                    // right edge on the box's left edge.
                    int newY = GetYPosOfParameterPin(box, Gxw2LdFbdParamDirection.In, pinNumber) - 2;
                    Gxw2LdFbdBox box1 = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.VarIn, box.m_xs - voidLineWidth, newY, box.m_xs, newY + 4);
                    box1.m_id = GetNextObjectID();
                    box1.m_content = ILConverterData.dictAddedFixedSecondParamFunctions.ContainsKey(box.m_typeName) ?
                                        ILConverterData.dictAddedFixedSecondParamFunctions[box.m_typeName] : Gxw2LdFbdBodyImportData.dictAddedFixedSecondParamFunctionsGxw2[box.m_typeName];
                    SetProcessStatus(LogType.Warning, String.Format(GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_ADD), GetNewName(box), box.m_typeName, paramName), box1.m_id);

                    addElements.Add(box1);
                }

                // Retention process of negation information of function box parameter
                box.StoreParameterNegatedFlags();
            }
        }

        /// <summary>
        /// Lines are axis-aligned, so equal end y means horizontal and equal end x means vertical.
        /// A zero-length line passes both tests.
        /// </summary>
        private bool IsHorizontalLine(Gxw2LdFbdLine line)
        {
            return (line.m_ye == line.m_ys);
        }
        
        private bool IsVerticalLine(Gxw2LdFbdLine line)
        {
            return (line.m_xe == line.m_xs);
        }

        /// <summary>
        /// Only contacts, coils and variable boxes end a wire trace. FindConnectedBox passes
        /// through other elements without stopping.
        /// </summary>
        private bool IsValidElemTypeForMove(Gxw2LdFbdBox box)
        {
            return ((box.m_boxType == Gxw2LdFbdBoxType.Coil)
                  || (box.m_boxType == Gxw2LdFbdBoxType.Contact)
                  || (box.m_boxType == Gxw2LdFbdBoxType.VarIn)
                  || (box.m_boxType == Gxw2LdFbdBoxType.VarOut));
        }
   
        /// <summary>
        /// Walks the wire from a parameter pin, starting at the left edge for inputs and the right
        /// edge for outputs. At each point it stops on a valid box whose facing edge is there,
        /// follows a single unvisited horizontal line, else a single unvisited vertical one, and
        /// otherwise ends. It returns the box or null, and linesOut holds the lines walked, in
        /// order, even when no box was found.
        /// </summary>
        private Gxw2LdFbdBox FindConnectedBox(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int varNumber, 
                                              out List<Gxw2LdFbdLine> linesOut)
        {
            bool inputSide = paramDirection == Gxw2LdFbdParamDirection.In;
            Gxw2LdFbdBox connectedBox = null;
            var yPos = GetYPosOfParameterPin(box, paramDirection, varNumber);
            List<Gxw2LdFbdLine> lines = new List<Gxw2LdFbdLine>();
            var elementsList = m_networkElements.OfType<Gxw2LdFbdBox>().Where(IsValidElemTypeForMove).ToList();
            var horizontalLines = m_networkElements.OfType<Gxw2LdFbdLine>().Where(IsHorizontalLine).ToList();
            var verticalLines = m_networkElements.OfType<Gxw2LdFbdLine>().Where(IsVerticalLine).ToList();

            var currentX = inputSide ? box.m_xs : box.m_xe;
            var currentY = yPos;

            while (true)
            {
                // The pin must lie strictly inside the box's y range. A contact imported at
                // ys+2..ys+6 matches y = ys+4 but not its top or bottom edge.
                connectedBox = elementsList.FirstOrDefault(v => ((inputSide ? v.m_xe : v.m_xs) == currentX) && (v.m_ys < currentY && v.m_ye > currentY));
                if (null != connectedBox)
                {
                    break;
                }

                //one horizontal line from current position?
                var horizontalLinesFromPosition = horizontalLines.Where(l => ((l.m_ys == currentY) 
                    && ((l.m_xs == currentX) || (l.m_xe == currentX)) 
                    && !lines.Contains(l))).ToList();
                // Vertical candidates must share the current x and end at the current y. Lines
                // already walked are excluded, so the walk cannot turn back.
                var verticalLinesFromPosition = verticalLines.Where(l => ( (l.m_xs == currentX)
                    && ((l.m_ye == currentY) || (l.m_ys == currentY))
                    && !lines.Contains(l))).ToList();
           
                // Break the line count search and follow the variable path if there are multiple lines branched out from the input / output parameter line position.
                if (horizontalLinesFromPosition.Any() && verticalLinesFromPosition.Any())
                {
                    // A point with both horizontal and vertical continuations is a branch. The
                    // trace stops there and returns null with the lines gathered so far.
                    break;
                }

                if (1 == horizontalLinesFromPosition.Count())
                {
                    var refLine = horizontalLinesFromPosition[0];
                    lines.Add(refLine);
                    // Moves to the other end of the horizontal line, whichever way it was drawn.
                    currentX = (refLine.m_xs == currentX) ? refLine.m_xe : refLine.m_xs;
                    continue;
                }

                if (1 == verticalLinesFromPosition.Count())
                {
                    var refLine = verticalLinesFromPosition[0];
                    lines.Add(refLine);
                    currentY = (refLine.m_ye == currentY) ? refLine.m_ys : refLine.m_ye;
                    continue;
                }
                // No continuation, or several of the same orientation, ends the trace.
                break;
            }
  
            linesOut = lines;

            return connectedBox;
        }

        /// <summary>
        /// Returns true without logging when no logger is set. Otherwise it returns the logger's
        /// result, with refId tying the message to an element.
        /// </summary>
        private bool SetProcessStatus(LogType type, string statusMsg,int refId)
        {
            return (ProgressLogger == null) ? (true) : (ProgressLogger.Write(type, -1, statusMsg, false, refId));
        }

        private string GetCommonString(CommonStringId stringId)
        {
            return (CommonString != null) ? CommonString.GetCommonString(stringId) : string.Empty;
        }

        /// <summary>
        /// Acquisition of Y coordinate of parameter PIN
        /// </summary>
        /// <param name="box">Object box</param>
        /// <param name="paramDirection">Parameter direction</param>
        /// <param name="parameterNo">Acquisition target parameter number</param>
        /// <returns>Parameter pin coordinates (Y coordinate): If the parameter information can not be acquired, it returns the position calculated from the parameter number</returns>
        private int GetYPosOfParameterPin(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int parameterNo)
        {
            // Position lookup is 1-based within one direction. It adds the pin's relative y to the
            // box top. When the parameter is missing, it falls back to m_ys + (n+1)*4. For
            // example, n = 0 gives m_ys+4 and n = 4 gives m_ys+20.
            var parameters = box.GetParameters().Where(p => p.m_direction == paramDirection).ToList();
            // Return the position calculated from the parameter number if the parameter can not be acquired
            if ((1 <= parameterNo) && (parameters.Count >= parameterNo))
            {
                return parameters[(parameterNo - 1)].GetPin((paramDirection == Gxw2LdFbdParamDirection.In) ? Gxw2LdFbdPinDirection.In : Gxw2LdFbdPinDirection.Out).m_y + box.m_ys;
            }
            return (box.m_ys + ((parameterNo + 1) * 4));
        }

        /// <summary>
        /// Out-of-range numbers, including 0, are ignored, so a move into a slot that does not
        /// exist carries no negation.
        /// </summary>
        private void SetNegatedFlag(Gxw2LdFbdBox box, Gxw2LdFbdParamDirection paramDirection, int parameterNo, bool isNegated)
        {
            var parameters = box.GetParameters().Where(p => p.m_direction == paramDirection).ToList();
            if ((1 <= parameterNo) && (parameters.Count >= parameterNo))
            {
                parameters[(parameterNo - 1)].GetPin((paramDirection == Gxw2LdFbdParamDirection.In) ? Gxw2LdFbdPinDirection.In : Gxw2LdFbdPinDirection.Out).SetPinFlag(Gxw2LdFbdPinFlags.Negated, isNegated);
            }
        }

        /// <summary>
        /// Re-lays a traced connection onto slot moveToNum. If the traced box is a contact or coil
        /// that stays on the same side with a horizontal first line, it is kept and that line is
        /// re-aimed. Otherwise it becomes a VarIn or VarOut placed against the box edge, and its
        /// lines are deleted. With no box, only the first line is adjusted. If nothing was drawn, a
        /// warning names the target parameter.
        /// </summary>
        private void MoveConnectingVariable(Gxw2LdFbdBox box, Gxw2LdFbdBodyImportData.functionParamMoveInfo moveInfo, Gxw2LdFbdBox boxMove, List<Gxw2LdFbdLine> lines, bool isNegated, ref List<Gxw2LdFbdElement> delElements)
        {
            bool lineDrawn = false;

            var yPos = GetYPosOfParameterPin(box, moveInfo.moveToType, moveInfo.moveToNum);

            // Set negated information in the position of original negative parameter information.
            SetNegatedFlag(box, moveInfo.moveToType, moveInfo.moveToNum, isNegated);

            if (null != boxMove)
            {
                // Placed variables are at least 15 wide.
                var width = Math.Max(15, boxMove.m_xe - boxMove.m_xs);
                // OUT case in OUT if it is not a variable box. If it was connected by one horizontal line, redraw it by shifting in Y.
                // IN case in IN if it is not a variable box. If it was connected by one horizontal line, redraw it by shifting in Y.
                if ((boxMove.m_boxType != Gxw2LdFbdBoxType.VarIn) && (boxMove.m_boxType != Gxw2LdFbdBoxType.VarOut)
                  && (moveInfo.moveFromType == moveInfo.moveToType) && lines.Any() && IsHorizontalLine(lines[0]))
                {
                    if (1 == lines.Count())
                    {
                        // Overwrite Y of connecting line
                        lines[0].m_ys = lines[0].m_ye = yPos;
                        // Redraw the connecting variable until the pad is aligned
                        boxMove.m_ys = yPos - 2;
                        // A single horizontal line is moved to the target pin's y, and the box is
                        // recentred 4 tall around it, so the whole connection shifts vertically.
                        boxMove.m_ye = boxMove.m_ys + 4;
                    }
                    else
                    {
                        // With several lines only the first one changes: its end y for inputs, its
                        // start y for outputs. The rest of the path keeps its coordinates.
                        if ((Gxw2LdFbdParamDirection.In == moveInfo.moveToType))
                        {
                            lines[0].m_ye = yPos;
                        }
                        else
                        {
                            lines[0].m_ys = yPos;
                        }
                    }
                    lineDrawn = true;
                }
                else
                {
                    // Example for an input: function box m_xs 40, yPos 33, width 15. The variable
                    // ends at x 25..40, y 31..35, of type VarIn, touching the pin directly, which
                    // is why its lines are deleted.
                    boxMove.m_ys = yPos - 2;
                    boxMove.m_ye = boxMove.m_ys + 4;
                    boxMove.m_xs = (moveInfo.moveToType == Gxw2LdFbdParamDirection.In) ? box.m_xs - width : box.m_xe;
                    boxMove.m_xe = boxMove.m_xs + width;
                    boxMove.m_boxType = (moveInfo.moveToType == Gxw2LdFbdParamDirection.In) ? Gxw2LdFbdBoxType.VarIn : Gxw2LdFbdBoxType.VarOut;
                    delElements.AddRange(lines);
                }
                // When the move crosses sides, the variable's pins are replaced by one pin at y 2,
                // the middle of a 4-tall box. It faces the function box: on the right edge for a
                // VarIn, on the left edge for a VarOut.
                if (moveInfo.moveFromType != moveInfo.moveToType)
                {
                    // FromType of IN and OUT if it is variable box, to the variable box to change to either IN or OUT
                    boxMove.m_pins.Clear();
                    boxMove.AddPin(new Gxw2LdFbdPin((moveInfo.moveToType == Gxw2LdFbdParamDirection.In) ? width : 0, 2, (moveInfo.moveToType == Gxw2LdFbdParamDirection.In) ? Gxw2LdFbdPinDirection.Out : Gxw2LdFbdPinDirection.In, Gxw2LdFbdPinFlags.Void));
                }
                lineDrawn = true;
            }
            else
            {
                // move from In parameter can be done by same type only
                if (moveInfo.moveFromType == moveInfo.moveToType)
                {
                    if (lines.Any() && IsHorizontalLine(lines[0]))
                    {
                        var refLine = lines[0];
                        if ((Gxw2LdFbdParamDirection.In == moveInfo.moveToType))
                        {
                            refLine.m_ye = yPos;
                        }
                        else
                        {
                            refLine.m_ys = yPos;
                        }
                        lineDrawn = true;
                    }
                    else if (lines.Any() && IsVerticalLine(lines[0]))
                    {
                        var refLine = lines[0];
                        // A vertical first line has one end picked by comparing its start y with
                        // m_ys + moveFromNum + 1. That end is moved to the target y, otherwise the
                        // other end is.
                        if (refLine.m_ys == (box.m_ys + moveInfo.moveFromNum + 1) )
                        {
                            refLine.m_ys = yPos;
                        }
                        else
                        {
                            refLine.m_ye = yPos;
                        }
                        lineDrawn = true;
                    }
                }
            }
            
            // Reached when the case had no box to move and the first line was neither horizontal
            // nor vertical, or when the move crossed sides. Exceptions raised while building the
            // message are swallowed.
            if ( !lineDrawn )
            {
                //Output warning
                try
                {
                    string varName;
                    if( GetParameterName( box, moveInfo.moveToType, moveInfo.moveToNum, out varName ) )
                    {
                        string newBoxName = GetNewName(box);
                        SetProcessStatus(LogType.Warning, string.Format(CommonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_MOVE), newBoxName, varName), box.m_id);
                    }
                }
                catch
                {
                    //Nothing but recovery
                }
            }
        }

        /// <summary>
        /// Makes room for the MEP box by moving a pin's source to x = box.m_xs - 15 - GridSizeW at
        /// y = m_ys + (pin+1)*4. For pin 1 that is m_ys+8, the MEP pin height. A contact or coil
        /// with a horizontal first line keeps its place and only the line end moves. Other boxes
        /// are moved and their lines deleted. Without a box, one line end is moved.
        /// </summary>
        private void MoveConnectingVariableLeft(Gxw2LdFbdBox box, Gxw2LdFbdBox boxIn, int pinNumber, List<Gxw2LdFbdLine> lines, ref List<Gxw2LdFbdElement> delElements)
        {
            const int voidLineWidth = 15;   //!< Void line width

            int newX = box.m_xs - voidLineWidth;
            int newY = box.m_ys + ((pinNumber + 1) * 4);
            if (null != boxIn)
            {
                // Overwrite parameters and connecting variable branch point as vacant lines was added 
                if ((boxIn.m_boxType != Gxw2LdFbdBoxType.VarIn) && (boxIn.m_boxType != Gxw2LdFbdBoxType.VarOut) 
                    && lines.Any() && IsHorizontalLine(lines[0]))
                {   // When the first line is horizontal, just the x-coordinates moved
                    lines[0].m_xe = newX - Gxw2LdFbdBodyImportData.GridSizeW;
                    lines[0].m_ye = newY;
                    return;
                }
                var width = Math.Max(15, boxIn.m_xe - boxIn.m_xs);
                var height = boxIn.m_ye - boxIn.m_ys;
                // The box keeps its height, with a width of at least 15, and is centred on the new
                // y. Example: height 4, newY 28 gives y 26..30.
                boxIn.m_xe = newX - Gxw2LdFbdBodyImportData.GridSizeW;
                boxIn.m_xs = boxIn.m_xe - width;
                boxIn.m_ys = newY - (height / 2);
                boxIn.m_ye = boxIn.m_ys + height;
                delElements.AddRange(lines);
                return;
            }
            else
            {
                // Variable flow display
                if (lines.Any() && IsVerticalLine(lines[0]))
                {   // When the first line is vertical, the first is shifted if second is horizontal
                    var refLine = lines[0];
                    // A vertical segment followed by a horizontal one is replaced by just the
                    // horizontal one, with its end moved to the new point.
                    if (1 < lines.Count() && IsHorizontalLine(lines[1]))
                    {
                        var refLine2 = lines[1];
                        delElements.Add(refLine);
                        refLine2.m_xe = newX - Gxw2LdFbdBodyImportData.GridSizeW;
                        refLine2.m_ye = newY;
                        return;
                    }
                    refLine.m_xe = newX - Gxw2LdFbdBodyImportData.GridSizeW;
                    refLine.m_ye = newY;
                    return;
                }
                else if (lines.Any() && IsHorizontalLine(lines[0]))
                {   // Redraw the first horizontal line by shifting in Y
                    var refLine = lines[0];
                    refLine.m_xe = newX - Gxw2LdFbdBodyImportData.GridSizeW;
                    refLine.m_ye = newY;
                }
            }
        }

        /// <summary>
        /// Moves one input's source left and adds a horizontal line at m_ys + (pin+1)*4 from the
        /// source's right edge to the box's left edge. For pins 2 and 3 that is m_ys+12 and
        /// m_ys+16. Nothing happens when the trace finds no box.
        /// </summary>
        private void FindAndMoveConnectingVariableLeft(Gxw2LdFbdBox box, int pinNumber, List<Gxw2LdFbdElement> addElements,
                                                       List<Gxw2LdFbdElement> delElements)
        {
            List<Gxw2LdFbdLine> lines;
            var deviceBox = FindConnectedBox(box, Gxw2LdFbdParamDirection.In, pinNumber, out lines);
            if (deviceBox != null)
            {
                MoveConnectingVariableLeft(box, deviceBox, pinNumber, lines, ref delElements);

                int newY = box.m_ys + ((pinNumber + 1) * 4);
                // The right edge is read after the move. When only the line end moved, the box was
                // not moved and the line starts at its original right edge.
                addElements.Add(new Gxw2LdFbdLine(deviceBox.m_xe, newY, box.m_xs, newY));
            }
        }

        /// <summary>
        /// Applies CmdCnvTable to every box in m_elements, across all networks imported so far.
        /// Each row whose szCmdNameGxw2 matches the type name is handled, and several rows can
        /// match one name, as IVCK does. Renames and new variables are applied only after the scan,
        /// so later rows still match the old name and m_elements is not modified while it is being
        /// enumerated.
        /// </summary>
        public bool ConvertNetworkCmd()
        {
            bool retVar = true;
            Dictionary<Gxw2LdFbdBox, string> convertCmdNames = new Dictionary<Gxw2LdFbdBox, string>();
            Dictionary<Gxw2LdFbdElement, bool> convertVars = new Dictionary<Gxw2LdFbdElement, bool>();

            //Command search
            foreach (Gxw2LdFbdElement elem in m_elements.Values)
            {
                if (elem.m_ElemType == Gxw2LdFbdElemType.Box)
                {
                    Gxw2LdFbdBox box = elem as Gxw2LdFbdBox;
                    for (int i = 0; i < CmdCnvTable.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(CmdCnvTable[i].szCmdNameGxw2) && (0 == string.Compare(box.m_typeName, CmdCnvTable[i].szCmdNameGxw2)))
                        {
                            retVar = GetElemCoordinates(box, CmdCnvTable[i], ref convertCmdNames, ref convertVars);
                        }
                    }
                }
            }
            foreach (var convertVar in convertVars)
            {
                // New variable boxes join m_elements and whichever network list is current when
                // this runs.
                AddElement(convertVar.Key);
            }
            foreach (var convertCmdName in convertCmdNames)
            {
                convertCmdName.Key.m_typeName = convertCmdName.Value;
            }
            return retVar;
        }

        /// <summary>
        /// Handles one table row for one box. A non-empty szCmdNameGxw3 queues a rename.
        /// Dictionary.Add needs at most one such row per box, and the table keeps to that. A Null
        /// direction stops here. Otherwise a parameter named szCmdParameNameGxw3 and a VarOut
        /// holding szVarNameGxw3 are added 4 units below the selected parameter's pin.
        /// </summary>
        private bool GetElemCoordinates(Gxw2LdFbdBox box, LDFbdConvertTable CmdCnvData,
                                        ref Dictionary<Gxw2LdFbdBox, string> convertCmdNames, ref Dictionary<Gxw2LdFbdElement, bool> convertVars)
        {
            bool retVar = true;
            if (!string.IsNullOrEmpty(CmdCnvData.szCmdNameGxw3))
            {
                convertCmdNames.Add(box, CmdCnvData.szCmdNameGxw3); //Conversion command notation
            }
            if (Gxw2LdFbdParamDirection.Null == CmdCnvData.eCmdParamDirection)
            {
                return true;
            }
            Gxw2LdFbdParameter outParam = null;
            foreach (Gxw2LdFbdParameter param in box.GetParameters())
            {
                // outParam is set only when the row's szCmdParameNameGxw2 is empty. It ends as the
                // last parameter with the row's direction, so rows naming a source parameter add
                // nothing.
                if ((CmdCnvData.eCmdParamDirection == param.m_direction) && (string.IsNullOrEmpty(CmdCnvData.szCmdParameNameGxw2)))
                {
                    outParam = param;
                }
            }

            if (null != outParam)
            {
                Gxw2LdFbdParameter addParam = new Gxw2LdFbdParameter(GetNextObjectID(), CmdCnvData.eCmdParamDirection, CmdCnvData.szCmdParameNameGxw3);
                Gxw2LdFbdPinDirection dir = (Gxw2LdFbdParamDirection.In == CmdCnvData.eCmdParamDirection) ? Gxw2LdFbdPinDirection.In : Gxw2LdFbdPinDirection.Out;
                Gxw2LdFbdPin outPin = outParam.GetPin(dir);
                if (null == outPin)
                {
                    return false;
                }
                // The new pin copies the x and direction of the selected pin and is placed 4 below
                // it. For example, a pin at (30,9) yields one at (30,13).
                Gxw2LdFbdPin addPin = new Gxw2LdFbdPin(outPin.m_x, (outPin.m_y + 4), outPin.m_pinDirection, Gxw2LdFbdPinFlags.Void);
                addParam.AddPin(addPin);
                box.AddParameter(addParam);

                //Add device
                int addX = box.m_xs + addPin.m_x;
                int addY = box.m_ys + addPin.m_y;
                // The variable is centred 4 tall on the new pin's absolute position.
                Gxw2LdFbdBox outputBox = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.VarOut, addX, (addY - 2), 0, (addY + 2));
                outputBox.m_content = CmdCnvData.szVarNameGxw3;
                if (-1 == outputBox.m_id)
                {
                    outputBox.m_id = GetNextObjectID();
                }
                convertVars.Add(outputBox, true);
            }
            return retVar;
        }

        /// <summary>
        /// Converts XML grid positions to body units: x times GridSizeW, y times 4 plus the network
        /// offset. For example, x 3, y 2, width 4, height 1 at offset 10 give xs 3G, ys 18, xe 7G
        /// and ye 22. A missing position yields 0,0 without the offset. Comments under narrow
        /// import are one unit narrower per column.
        /// </summary>
        private void GetElemCoordinates(XElement elem, out int xs, out int ys, out int xe, out int ye)
        {
            XElement position = elem.Element(Gxw2LdFbdConstants.nameSpace + "position");
            if (position != null)
            {
                xs = ((int)position.Attribute("x")) * Gxw2LdFbdBodyImportData.GridSizeW;
                ys = ((int)position.Attribute("y")) * 4 + m_networkOffset;
            }
            else
            {
                xs = 0;
                ys = 0;
            }
            xe = xs + ((int)elem.Attribute("width") * (Gxw2LdFbdBodyImportData.GridSizeW - GetAdditionalReductionValueForWidth(elem)));
            ye = ys + (int)elem.Attribute("height") * 4;
        }

        /// <summary>
        /// Reads addData/data/vendorElemConf@elemType. "LINE" and "FIXPOINT" map to Line and
        /// FixPoint. Anything else, or a missing element, gives Void, which ImportVendorElement
        /// ignores.
        /// </summary>
        private static Gxw2LdFbdElemType GetVendorElementType(XElement elem)
        {
            Gxw2LdFbdElemType retElemType = Gxw2LdFbdElemType.Void;
            XElement addData = elem.Element(Gxw2LdFbdConstants.nameSpace + "addData");
            if (addData != null)
            {
                XElement data = addData.Element(Gxw2LdFbdConstants.nameSpace + "data");
                if (data != null)
                {
                    XElement vendorElemConf = data.Element(Gxw2LdFbdConstants.nameSpace + "vendorElemConf");
                    if (vendorElemConf != null)
                    {
                        string elemType = (string)vendorElemConf.Attribute("elemType");
                        if (elemType != null)
                        {
                            if ("LINE" == elemType)
                            {
                                retElemType = Gxw2LdFbdElemType.Line;
                            }
                            else if ("FIXPOINT" == elemType)
                            {
                                retElemType = Gxw2LdFbdElemType.FixPoint;
                            }
                        }
                    }
                }
            }

            return retElemType;
        }

        /// <summary>
        /// Contacts are stored 4 tall from ys+2 to ys+6, whatever the XML height, so a pin at ys+4
        /// falls strictly inside them. negated is read as an XML boolean. An edge value of
        /// "falling" or "rising" sets the matching flag, and other values set none.
        /// </summary>
        protected bool ImportContact(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Contact, xs, ys + 2, xe, ys + 6);
            newElem.m_content = (String)elem.Element(Gxw2LdFbdConstants.nameSpace + "variable");

            if (m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                // localId is required whenever IDs are reused. Casting a missing attribute to int
                // throws.
                newElem.m_id = (int)elem.Attribute("localId");
            }

            XAttribute negatedAttrib = elem.Attribute("negated");
            bool negated = ((negatedAttrib != null) && ((bool)negatedAttrib));
            string edge = (string)elem.Attribute("edge") ?? string.Empty;

            if (negated)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Negated, true);
            }
            if ("falling" == edge)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.FallingEdge, true);
            }
            else if ("rising" == edge)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.RisingEdge, true);
            }
            
            addedElemID = AddElement(newElem);
            return retVar;
        }

        /// <summary>
        /// Coils use the same 4-tall placement as contacts. A storage value of "set" or "reset"
        /// sets the matching flag, and other values set none.
        /// </summary>
        protected bool ImportCoil(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Coil, xs, ys + 2, xe, ys + 6);
            newElem.m_content = (String)elem.Element(Gxw2LdFbdConstants.nameSpace + "variable");
            if (m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }
            XAttribute negatedAttrib = elem.Attribute("negated");
            bool negated = ((negatedAttrib != null) && ((bool)negatedAttrib));
            string storage = (string)elem.Attribute("storage") ?? string.Empty;

            if (negated)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Negated, true);
            }
            if ("set" == storage)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Set, true);
            }
            if ("reset" == storage)
            {
                newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Reset, true);
            }
            addedElemID = AddElement(newElem);
            return retVar;
        }

        /// <summary>
        /// A block with instanceName becomes a FunctionBlock, otherwise a Function, and keeps its
        /// full XML height. typeName must be present and non-empty because its first character is
        /// read. Parameters get counter IDs in XML order, inputs then outputs then inOuts, and
        /// later passes address them by that position.
        /// </summary>
        protected bool ImportBlock(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            string instanceName = (String)elem.Attribute("instanceName");
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox((null == instanceName) ? Gxw2LdFbdBoxType.Function : Gxw2LdFbdBoxType.FunctionBlock, xs, ys, xe, ye);
            newElem.m_instanceName = instanceName;
            newElem.m_typeName = (String)elem.Attribute("typeName");
            if (m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }

            bool isExtensionBox = false;
            if ('@' == newElem.m_typeName[0])
            {   // Processing of the extended FB wizard
                // A leading '@' is always stripped. The extensible case applies only when a '-' is
                // followed by digits to the end. For example, "@ADD-3" becomes "ADD" with the
                // Extensible flag, while "@ADD-x" keeps "ADD-x" without it.
                newElem.m_typeName = newElem.m_typeName.TrimStart(new char[] { '@' });
                int pos = newElem.m_typeName.LastIndexOf('-');
                if ((-1 != pos) && ((newElem.m_typeName.Length - 1) != pos))
                {
                    isExtensionBox = true;
                    for (int j = pos + 1; j < newElem.m_typeName.Length; j++)
                    {
                        if ('0' > newElem.m_typeName[j] || '9' < newElem.m_typeName[j])
                        {
                            isExtensionBox = false;
                            break;
                        }
                    }
                    if (isExtensionBox)
                    {
                        newElem.m_typeName = newElem.m_typeName.Substring(0, pos);
                        newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Extensible, true);
                    }
                }
            }

            //Get the input variables
            XElement inputVarsElem = elem.Element(Gxw2LdFbdConstants.nameSpace + "inputVariables");
            if (null != inputVarsElem)
            {
                foreach (XElement varElem in inputVarsElem.Elements(Gxw2LdFbdConstants.nameSpace + "variable"))
                {
                    newElem.AddParameter(varElem, Gxw2LdFbdParamDirection.In, GetNextObjectID());
                }
            }
            //Get the output variables
            XElement outputVarsElem = elem.Element(Gxw2LdFbdConstants.nameSpace + "outputVariables");
            if (null != outputVarsElem)
            {
                foreach (XElement varElem in outputVarsElem.Elements(Gxw2LdFbdConstants.nameSpace + "variable"))
                {
                    newElem.AddParameter(varElem, Gxw2LdFbdParamDirection.Out, GetNextObjectID());
                }
            }
            //Get the input/output variables
            XElement inOutVarsElem = elem.Element(Gxw2LdFbdConstants.nameSpace + "inOutVariables");
            if (null != inOutVarsElem)
            {
                foreach (XElement varElem in inOutVarsElem.Elements(Gxw2LdFbdConstants.nameSpace + "variable"))
                {
                    newElem.AddParameter(varElem, Gxw2LdFbdParamDirection.InOut, GetNextObjectID());
                }
            }

            newElem.ConvertParameterNames();

            addedElemID = AddElement(newElem);
            return retVar;
        }

        protected bool ImportInVariable(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            // An input variable's content comes from its expression child, and its box is 4 tall
            // like contacts.
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.VarIn, xs, ys + 2, xe, ys + 6);
            newElem.m_content = (String)elem.Element(Gxw2LdFbdConstants.nameSpace + "expression");
            if(m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }

            addedElemID = AddElement(newElem);
            return retVar;
        }

        protected bool ImportOutVariable(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.VarOut, xs, ys + 2, xe, ys + 6);
            newElem.m_content = (String)elem.Element(Gxw2LdFbdConstants.nameSpace + "expression");
            if(m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }

            addedElemID = AddElement(newElem);
            return retVar;
        }

        /// <summary>
        /// Jumps store their target label as content. Negation comes from addData ldFbdElemConf,
        /// and only the exact string "true" sets it.
        /// </summary>
        protected bool ImportJump(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Jump, xs, ys + 2, xe, ys + 6);
            newElem.m_content = (String)elem.Attribute("label");
            if(m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }

            XElement addData = elem.Element(Gxw2LdFbdConstants.nameSpace + "addData");
            if (null != addData)
            {
                XElement data = addData.Element(Gxw2LdFbdConstants.nameSpace + "data");
                if (null != data)
                {
                    XElement jumpConf = data.Element(Gxw2LdFbdConstants.nameSpace + "ldFbdElemConf");
                    if (null != jumpConf)
                    {
                        string negatedStr = (string)jumpConf.Attribute("negated");
                        newElem.SetBoxFlag( Gxw2LdFbdBoxFlags.Negated, ( "true" == negatedStr ) );
                    }
                }
            }
            addedElemID = AddElement(newElem);
            return retVar;
        }

        /// <summary>
        /// Returns carry no content. Unlike the other Import* methods, this one does not copy
        /// localId, so it always takes a counter ID.
        /// </summary>
        protected bool ImportReturn(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Return, xs, ys + 2, xe, ys + 6);

            XElement addData = elem.Element(Gxw2LdFbdConstants.nameSpace + "addData");
            if (null != addData)
            {
                XElement data = addData.Element(Gxw2LdFbdConstants.nameSpace + "data");
                if (null != data)
                {
                    XElement returnConf = data.Element(Gxw2LdFbdConstants.nameSpace + "ldFbdElemConf");
                    if (null != returnConf)
                    {
                        string negatedStr = (string)returnConf.Attribute("negated");
                        newElem.SetBoxFlag(Gxw2LdFbdBoxFlags.Negated, ("true" == negatedStr));
                    }
                }
            }
            addedElemID = AddElement(newElem);
            return retVar;
        }

        protected bool ImportComment(XElement elem, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            // Comments keep their full XML rectangle, so their text area matches the source size.
            Gxw2LdFbdBox newElem = new Gxw2LdFbdBox(Gxw2LdFbdBoxType.Comment, xs, ys, xe, ye);
            newElem.m_content = (String)elem.Element(Gxw2LdFbdConstants.nameSpace + "content");
            if(m_reuseObjectIdsFromXml)
            {   // If a project file is used, reuse object IDs stored in the file. 
                newElem.m_id = (int)elem.Attribute("localId");
            }
            
            addedElemID = AddElement(newElem);
            return retVar;
        }

        /// <summary>
        /// Lines whose ys, xe and ye equal the rail's are skipped, because the rail box already
        /// represents them. A skipped line or a Void type leaves addedElemID at -1, which
        /// AddLeftPowerRailPins ignores. Fix points keep only their start point.
        /// </summary>
        protected bool ImportVendorElement(XElement elem, Gxw2LdFbdBox leftPowerRail, int xs, int ys, int xe, int ye, out int addedElemID)
        {
            bool retVar = true;
            addedElemID = -1;
            Gxw2LdFbdElemType elemType = GetVendorElementType(elem);
            
            if (Gxw2LdFbdElemType.Line == elemType)
            {
                if (((null == leftPowerRail) || ((leftPowerRail.m_ys != ys) || (leftPowerRail.m_xe != xe) || (leftPowerRail.m_ye != ye))))
                {
                    Gxw2LdFbdLine newLine = new Gxw2LdFbdLine(xs, ys, xe, ye);
                    addedElemID = AddElement(newLine);
                    return retVar;
                }
            }
            else if (Gxw2LdFbdElemType.FixPoint == elemType)
            {
                Gxw2LdFbdFixPoint newPoint = new Gxw2LdFbdFixPoint(xs, ys);
                addedElemID = AddElement(newPoint);
            }
            return retVar;
        }

        /// <summary>
        /// Adds a pin on the rail's right edge for each connection point of the element that lies
        /// on that edge. Pin coordinates are relative to the rail. For example, rail ys 10 and an
        /// element pin at absolute y 14 give a rail pin at (GridSizeW, 4). Each pin gets the HasID
        /// flag and a counter ID.
        /// </summary>
        protected bool AddLeftPowerRailPins(Gxw2LdFbdBox leftPowerRail, int elemID)
        {
            if (null == leftPowerRail || (-1 == elemID))
            {   // If left power rail ahas not been created yet or element has not been added yet, return without any process. 
                return true;
            }

            bool retVar = true;
            Gxw2LdFbdElement elem;

            if (m_elements.TryGetValue(elemID, out elem))
            {
                if (Gxw2LdFbdElemType.Box == elem.m_ElemType)
                {
                    Gxw2LdFbdBox box = elem as Gxw2LdFbdBox;
                    switch (box.m_boxType)
                    {
                        case Gxw2LdFbdBoxType.Contact:
                        case Gxw2LdFbdBoxType.Coil:
                        case Gxw2LdFbdBoxType.Jump:
                        case Gxw2LdFbdBoxType.Return:
                        case Gxw2LdFbdBoxType.VarOut:
                        case Gxw2LdFbdBoxType.RightPowerRail:
                            {
                                // Get the IN(=Output) pin because all of these elements only have an OUT(=Input) pin. 
                                Gxw2LdFbdPin elemOutPin = box.GetPin(Gxw2LdFbdPinDirection.In);
                                // These box types are expected to have an In pin. Its absolute x
                                // must equal the rail's right edge for a rail pin to be added.
                                int pinCoordX = box.m_xs + elemOutPin.m_x;
                                int pinCoordY = box.m_ys + elemOutPin.m_y;
                                if (pinCoordX == leftPowerRail.m_xe)
                                {   // If this element is located at the just right of the left power rail, add pin to the left power rail. 
                                    Gxw2LdFbdPin newPin = new Gxw2LdFbdPin((leftPowerRail.m_xe - leftPowerRail.m_xs),
                                                                           (pinCoordY - leftPowerRail.m_ys),
                                                                           Gxw2LdFbdPinDirection.Out,
                                                                           Gxw2LdFbdPinFlags.HasID);
                                    newPin.m_id = GetNextObjectID();
                                    leftPowerRail.AddPin(newPin);
                                }
                                break;
                            }
                        case Gxw2LdFbdBoxType.Function:
                        case Gxw2LdFbdBoxType.FunctionBlock:
                            {
                                // Function boxes must start on the rail edge. Each input or inOut
                                // pin that also lies there gets its own rail pin.
                                if (box.m_xs == leftPowerRail.m_xe)
                                {   // If first horizontal line of this function box starts at the just right of the left power rail, add pins to the left power rail. 

                                    foreach (Gxw2LdFbdParameter param in box.GetParameters())
                                    {
                                        if ((Gxw2LdFbdParamDirection.In == param.m_direction) || (Gxw2LdFbdParamDirection.InOut == param.m_direction))
                                        {
                                            // Get the IN(-Output) pin because function box having the connection with left power rail must be the IN(=Output) pin.
                                            Gxw2LdFbdPin elemOutPin = param.GetPin(Gxw2LdFbdPinDirection.In);
                                            int pinCoordX = box.m_xs + elemOutPin.m_x;
                                            int pinCoordY = box.m_ys + elemOutPin.m_y;
                                            if (pinCoordX == leftPowerRail.m_xe)
                                            {   // If this element is located at the just right of the left power rail, add pin to the left power rail. 
                                                Gxw2LdFbdPin newPin = new Gxw2LdFbdPin((leftPowerRail.m_xe - leftPowerRail.m_xs),
                                                                                       (pinCoordY - leftPowerRail.m_ys),
                                                                                       Gxw2LdFbdPinDirection.Out,
                                                                                       Gxw2LdFbdPinFlags.HasID);
                                                newPin.m_id = GetNextObjectID();
                                                leftPowerRail.AddPin(newPin);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                else if (Gxw2LdFbdElemType.Line == elem.m_ElemType)
                {
                    // Only lines drawn left to right that begin on the rail edge get a pin, at the
                    // line's y.
                    if ((elem.m_xs < elem.m_xe) && (elem.m_xs == leftPowerRail.m_xe))
                    {   // If this horizontal line has a connection with left power rail at its left-most x coordinate, add a pin to left power rail
                        Gxw2LdFbdPin newPin = new Gxw2LdFbdPin((leftPowerRail.m_xe - leftPowerRail.m_xs),
                                                               (elem.m_ys - leftPowerRail.m_ys),
                                                               Gxw2LdFbdPinDirection.Out,
                                                               Gxw2LdFbdPinFlags.HasID);
                        newPin.m_id = GetNextObjectID();
                        leftPowerRail.AddPin(newPin);
                    }
                }
            }
            return retVar;
        }

        /// <summary>
        /// Builds the node graph from m_elements first, because AddConnections walks it. Contact
        /// and coil spacing runs last because MoveBox follows the recorded connections to move
        /// attached variables.
        /// </summary>
        public bool ConvertBody()
        {
            bool retVar = true;
            if(retVar) retVar = BuildConnectionGraph();
            if (retVar)
            {
                retVar = AddConnections();

                AdjustContactCoilPlacement();
            }

            return retVar;
        }

        /// <summary>
        /// Runs only under narrow import, network by network. Each contact or coil probes a 13-wide
        /// strip (8+2+3) from its left edge. Any other box that intersects it pushes every box at
        /// or right of that box by 7 minus the gap. Example: xe 20 and box2 m_xs 23 give a gap of 3
        /// and a push of 4. Only boxes move; lines and fix points keep their coordinates.
        /// </summary>
        protected void AdjustContactCoilPlacement()
        {
            if (Gxw2LdFbdBodyImportData.IsNarrowImportEnabledByRegistry)
            {
                foreach (var nw in m_networks)
                {
                    var boxes = nw.OfType<Gxw2LdFbdBox>().Where(b => ((b.m_boxType == Gxw2LdFbdBoxType.Contact) || (b.m_boxType == Gxw2LdFbdBoxType.Coil)));
                    var baseRectIntersection = 8 /* C/WWW or I/WWW*/+ 2;
                    var baseRectDisplacement = baseRectIntersection + 3 /* █/C */;

                    foreach (var box in boxes)
                    {
                        var boxes2 = nw.OfType<Gxw2LdFbdBox>().Where(X => X != box).ToList();
                        foreach (var box2 in boxes2)
                        {
                            // The probe is rebuilt inside the inner loop so it uses the box's
                            // current position after earlier pushes. Rectangle.IntersectsWith
                            // needs a real overlap; touching edges do not count.
                            var baseRect = new Rectangle(box.m_xs, box.m_ys, baseRectDisplacement, box.m_ye - box.m_ys);
                            var testRect = new Rectangle(box2.m_xs, box2.m_ys, box2.m_xe - box2.m_xs, box2.m_ye - box2.m_ys);

                            if (baseRect.IntersectsWith(testRect))
                            {
                                var diff = box2.m_xs - box.m_xe;

                                // Compute required adjust width to keep required minimal interval
                                MoveBoxes(box2.m_xs, 7 - diff, nw);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shifts every box in the network whose left edge is at or right of the insert position by
        /// the same offset.
        /// </summary>
        protected void MoveBoxes(int offsetInsertPos, int offset, List<Gxw2LdFbdElement> nw)
        {
            nw.OfType<Gxw2LdFbdBox>().Where(b => (b.m_xs >= offsetInsertPos)).ToList().ForEach(b => MoveBox(b, offset, offsetInsertPos, nw));
        }

        /// <summary>
        /// Function and function-block boxes also pull VarIn boxes connected to their input pins
        /// that lie left of the insert position. This keeps those variables beside the pins. It
        /// relies on connections recorded by AddConnections.
        /// </summary>
        protected void MoveBox(Gxw2LdFbdBox box, int offset, int offsetInsertPos, List<Gxw2LdFbdElement> nw)
        {

            if ( (box.m_boxType == Gxw2LdFbdBoxType.Function) || (box.m_boxType == Gxw2LdFbdBoxType.FunctionBlock) )
            { 
                // Move the aligned variable boxes.
                foreach (var param in box.GetParameters().Where(p => p.GetPin(Gxw2LdFbdPinDirection.In) != null))
                {
                    foreach (var connection in param.GetPin(Gxw2LdFbdPinDirection.In).m_connections) {
                        nw.OfType<Gxw2LdFbdBox>().Where(x => (x.m_boxType == Gxw2LdFbdBoxType.VarIn) && (connection.m_refId == x.m_id) && (x.m_xs < offsetInsertPos)).ToList().ForEach(p => MoveBox(p, offset, offsetInsertPos, nw));
                    }
                }
            }

            box.m_xs += offset;
            box.m_xe += offset;
        }

        
        /// <summary>
        /// Gathers nodes from every element in m_elements. Lines longer than one grid step across
        /// or 4 units down are then checked for nodes lying strictly inside them. Such a node is
        /// spliced in, so a line (0,10)-(20,10) with a node at (10,10) links both ends through that
        /// node instead of to each other.
        /// </summary>
        protected bool BuildConnectionGraph()
        {
            bool retVar = true;
            foreach (Gxw2LdFbdElement elem in m_elements.Values)
            {
                elem.AddNodeList(m_nodes);
            }
            foreach (Gxw2LdFbdElement elem in m_elements.Values)
            {
                if (Gxw2LdFbdElemType.Line == elem.m_ElemType)
                {
                    if ((Gxw2LdFbdBodyImportData.GridSizeW < (elem.m_xe - elem.m_xs)) || (4 < (elem.m_ye - elem.m_ys)))
                    {
                        foreach (Gxw2LdFbdNode node in m_nodes.Values)
                        {
                            if ((elem.m_xs < node.m_coords.X && node.m_coords.X < elem.m_xe && elem.m_ys == node.m_coords.Y) ||
                                (elem.m_ys < node.m_coords.Y && node.m_coords.Y < elem.m_ye && elem.m_xs == node.m_coords.X))
                            {
                                Gxw2LdFbdNode nodeStart = null;
                                Gxw2LdFbdNode nodeEnd = null;
                                Point ptStart = new Point(elem.m_xs, elem.m_ys);
                                Point ptEnd = new Point(elem.m_xe, elem.m_ye);
                                m_nodes.TryGetValue(ptStart, out nodeStart);
                                m_nodes.TryGetValue(ptEnd, out nodeEnd);
                                // The splice happens only when both line ends already exist as
                                // nodes.
                                if (nodeStart != null && nodeEnd != null)
                                {
                                    nodeStart.RemoveEdge(ptEnd);
                                    nodeEnd.RemoveEdge(ptStart);
                                    nodeStart.AddEdge(node.m_coords);
                                    node.AddEdge(nodeStart.m_coords);
                                    nodeEnd.AddEdge(node.m_coords);
                                    node.AddEdge(nodeEnd.m_coords);
                                }
                            }
                        }
                    }
                }
            }
            return retVar;
        }

        //@return       変換結果
        protected bool AddConnections()
        {
            // When the host service reports 1, loads the project's timer label tables and
            // unit-number amount. It then starts a breadth-first search from each node owned by an
            // input pin. Every reached node owned by an output pin adds a connection on the input
            // box, with its path and the function output's name or the rail pin ID. In that mode
            // OUT_T and TIMER_M names are rewritten from the timer device, and unit numbers are
            // added.
            bool retVar = true;

            IHWInfoProvider serviceHwInfo;

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService( out serviceHwInfo );
            int spCheck1 = serviceHwInfo.GetSupportInfo((ulong)CommandID.CID_OperatingEnvironment_State, (ulong)DiagnosticsResultID.DRID_OperatingEnvironment_GXW3);
            
            string PreCmdName = "";                 //!< 前の命令名
            string AftCmdName = "";                 //!< 命令名
            
            if (1 == spCheck1)
            {                 //!< GXWの場合（1：GXW、2：GXDW、99以降：予約）

                //!< FXVコンバート用確保処理
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = null;
                using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    //Get root element
                    root = entityProvider.FindRoot("Project");
                }
                if(null != root)
                {
                    var tmpglobalLabelList = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
                    if( null != tmpglobalLabelList )
                    {
                        //Collect the timer device label table of each global label.
                        foreach(var tmpglobalLabel in tmpglobalLabelList)
                        {
                            var globalLabel = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel)tmpglobalLabel;
                            
                            m_timeDevTbl.Add(globalLabel.GetTimerDeviceLabelTable());
                        }
                    }

                    //Get project element
                    var tmpproject = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    var project = tmpproject as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                    
                    // Overrides the default of 1 with the project's value for DevUnitNumberPlus.
                    m_lAddUnitNumber = (Int64)project.GXW2FXVConvertAddUnitNumber;	//!< UnitNumberPlus数取得
                }
            }

            var nodes = new Queue<Gxw2LdFbdNode>();
            var nodeConnections = new Dictionary<Point, List<Point>>();

            foreach (Gxw2LdFbdNode node in m_nodes.Values)
            {
                // Find the parent information with input/output parameters for starting point.
                Gxw2LdFbdNodeParent parentInput = null;
                foreach (Gxw2LdFbdNodeParent nodeParent in node.m_parents)
                {   // Find the refId of the input variable for the branch path. 
                    if ((Gxw2LdFbdPinDirection.In == nodeParent.m_pinDirection))
                    {
                        parentInput = nodeParent;
                        break;
                    }
                }
                // Do the following container processing only when the parent information can be acquired.
                if (null != parentInput)
                {
                    nodes.Clear();
                    nodeConnections.Clear();

                    // The search is done separately from every start node. nodeConnections maps
                    // each reached coordinate to the path from the start, and a coordinate already
                    // mapped is not enqueued again, so cycles end the search.
                    nodes.Enqueue(node);

                    List<Point> connectionPoints = new List<Point>();
                    connectionPoints.Add(node.m_coords);

                    // To avoid cyclic branch paths, use a dictionary to manage processed nodes using coordinates as keys.
                    nodeConnections.Add(node.m_coords, connectionPoints);

                    // Breadth first search to find connected boxes using input and output parameters
                    while (0 < nodes.Count())
                    {
                        // Declared inside the loop, it is 1 whenever the test below reads it. That
                        // test therefore always sets PreCmdName and raises it to 2, so the OUT_T
                        // and TIMER_M rewrite runs for every connection reached.
                        int countDevToTimeCount = 1;	//!< OUT_T変換待ち命令名称重複カウント数
                        Gxw2LdFbdNode nodeToVisit = nodes.Dequeue();

                        // Get the node connection information that stored end point information of visited.
                        List<Point> nodeConnection = null;
                        nodeConnections.TryGetValue(nodeToVisit.m_coords, out nodeConnection);

                        // Find the parent information with input/output parameters for branch path destination.
                        Gxw2LdFbdNodeParent parentOutput = null;
                        foreach (Gxw2LdFbdNodeParent nodeParent in nodeToVisit.m_parents)
                        {   // Find the refId of the output variable for the branch path. 
                            if (Gxw2LdFbdPinDirection.Out == nodeParent.m_pinDirection)
                            {
                                parentOutput = nodeParent;
                                break;
                            }
                        }
                        // Do the following only when the parent informations for input/output variables can be found.
                        if (null != parentOutput)
                        {
                            // Container process to set the type name after the FXV converting
                            Gxw2LdFbdBox  inputBox = (Gxw2LdFbdBox)m_elements[parentInput.m_idParent];
                            Gxw2LdFbdBox  outputBox = (Gxw2LdFbdBox)m_elements[parentOutput.m_idParent];
                            Gxw2LdFbdConnection connection = new Gxw2LdFbdConnection();
                            // The connection points at the box owning the output. For functions it
                            // names the output parameter; for the rail it uses the pin ID as text.
                            connection.m_refId = parentOutput.m_idParent;
                            if ((Gxw2LdFbdBoxType.Function == outputBox.m_boxType)|| (Gxw2LdFbdBoxType.FunctionBlock == outputBox.m_boxType) )
                            {
                                Gxw2LdFbdParameter outputFunction = outputBox.GetParameter(parentOutput.m_idConnPoint);
                                if(null != outputFunction)
                                {
                                    connection.m_refParameter = outputFunction.m_name;
                                }
                            }
                            else if (Gxw2LdFbdBoxType.LeftPowerRail == outputBox.m_boxType)
                            {
                                connection.m_refParameter = parentOutput.m_idConnPoint.ToString();
                            }

                            foreach (Point positionInThePath in nodeConnection)
                            {
                                connection.AddPathPosition(positionInThePath);
                            }
                            inputBox.AddConnection(parentInput, connection);

                            //Before the FXV Lad converter
                            if (1 == spCheck1)
                            {
                               //Change command
                                if (1 == countDevToTimeCount || PreCmdName == inputBox.m_typeName)
                                {
                                    PreCmdName = inputBox.m_typeName;
                                    countDevToTimeCount++;
                                    
                                }
                                else
                                {
                                    countDevToTimeCount = 1;
                                }

                                // After a rewrite the box no longer carries OUT_T or TIMER_M, so
                                // later connections on the same box skip this block.
                                if( ("OUT_T" == inputBox.m_typeName) || ("TIMER_M" == inputBox.m_typeName) )
                                {
                                    if (2 == countDevToTimeCount)
                                    {
                                        if(null != outputBox.m_content)
                                        {
                                            AftCmdName = ConvertDevAddr(outputBox.m_content);
                                        }
                                            
                                        if(Gxw2LdFbdBoxType.VarIn == outputBox.m_boxType)
                                        {
                                            // Label names have index zeros normalised, are looked
                                            // up in the timer tables with the first table holding
                                            // the key winning, and then have TS or TC replaced by
                                            // T. For example, "TS200" becomes "T200", which
                                            // Outt_ConvCommand turns into OUTH.
                                            AftCmdName = SmtLabelNameForTableSearch(AftCmdName);
                                            //Exist TS or TC
                                            for (int i = 0 ; i < m_timeDevTbl.Count; i++)
                                            {
                                                if (m_timeDevTbl.ElementAt(i).ContainsKey(AftCmdName))
                                                {
                                                      AftCmdName = m_timeDevTbl.ElementAt(i)[AftCmdName];
                                                      break;
                                                 }
                                            }
                                            
                                            if (AftCmdName.Contains("TS"))
                                            {
                                                AftCmdName = AftCmdName.Replace("TS", "T");
                                            }
                                            else if (AftCmdName.Contains("TC"))
                                            {
                                                AftCmdName = AftCmdName.Replace("TC", "T");
                                            }
                                            inputBox.m_typeName = Outt_ConvCommand(AftCmdName);
                                        }
                                    }
                                }
                                
                                //Unit number
                                int IsArg;
                                // For the transfer instructions the second parameter is the
                                // target. The VarIn is changed only when it is that parameter's
                                // first connection, as JudgeParamID checks.
                                if (true == JudgeDevUnitNumberPlus(inputBox.m_typeName, out IsArg))
                                {
                                    if (Gxw2LdFbdBoxType.VarIn == outputBox.m_boxType)
                                    {
                                        if (JudgeParamID(IsArg, outputBox.m_id, inputBox))
                                        {
                                            DevUnitNumberPlus(inputBox, outputBox);
                                        }
                                    }
                                }
                            }   //!< GXW設定確認
                        }

                        // Add connected box's points in the path in the queue
                        foreach (Point point in nodeToVisit.m_edges)
                        {
                            Gxw2LdFbdNode connectedNode = null;
                            if (!nodeConnections.ContainsKey(point))
                            {
                                if (m_nodes.TryGetValue(point, out connectedNode))
                                {
                                    // Each newly reached node gets a copy of its parent's path
                                    // plus its own point, so paths from different branches stay
                                    // separate.
                                    nodes.Enqueue(connectedNode);
                                    List<Point> connectionPointsAdded = new List<Point>();
                                    foreach (Point positionInThePath in nodeConnection)
                                    {
                                        connectionPointsAdded.Add(positionInThePath);
                                    }
                                    connectionPointsAdded.Add(connectedNode.m_coords);
                                    nodeConnections.Add(connectedNode.m_coords, connectionPointsAdded);
                                }
                            }
                        }
                    }

                }
            }
            
            // The tables are emptied after the pass, so another AddConnections call reloads them
            // from the project.
            if (1 == spCheck1)
            {       //!< GXWの場合
                for (int i = 0 ; i < m_timeDevTbl.Count; i++)
                {
                    m_timeDevTbl.ElementAt(i).Clear();
                }
                m_timeDevTbl.Clear();
            }

            return retVar;
        }

        /// <summary>
        /// Writes each element left in m_elements. Deleted elements are absent, while elements from
        /// every network are included.
        /// </summary>
        public bool Export(XmlWriter xmlWriter)
        {
            foreach (Gxw2LdFbdElement elem in m_elements.Values)
            {
                // Export element for ld fbd.
                elem.Export(xmlWriter, IsGidImport);
            }
            return true;
        }

        /// <summary>
        /// Console dump of every node with its parents and edges, for debugging the graph that
        /// BuildConnectionGraph builds.
        /// </summary>
        public void DebugOutputNodeList()
        {
            System.Console.WriteLine("### NODES ###");
            int i = 0;
            foreach (Gxw2LdFbdNode node in m_nodes.Values)
            {
                System.Console.WriteLine("--- Node #" + i.ToString());
                System.Console.WriteLine("X = " + node.m_coords.X.ToString() + " Y = " + node.m_coords.Y.ToString());

                int j = 0;
                foreach (Gxw2LdFbdNodeParent parent in node.m_parents)
                {
                    System.Console.WriteLine("Parent #" + j.ToString() + " Parent ID = " + parent.m_idParent.ToString() + " Pin ID = " + parent.m_idConnPoint.ToString() + " Direction = " + parent.m_pinDirection.ToString());
                    j++;
                }

                foreach (Point point in node.m_edges)
                {
                    System.Console.WriteLine("Edge to (" + point.X.ToString() + ", " + point.Y.ToString() + ")");
                }

                i++;
            }
        }

        /// <summary>
        /// Change device address is capital letter lower case (GPPW support)
        /// </summary>
        /// <param name="DevName">Device name</param>
        /// <returns>Change device address</returns>
        private String ConvertDevAddr(String DevName)
        {
            String strDigitInitOut = @"\d+";
            Match matTSMatch;
            Match matTCMatch;
            String strTSInitOut = @"TS\d+";
            String strTCInitOut = @"TC\d+";

            matTSMatch = Regex.Match(DevName, strTSInitOut);
            matTCMatch = Regex.Match(DevName, strTCInitOut);

            //!< TS100しか通さない．TS20_D5とか引っかかると困る
            if ((true == matTSMatch.Success) || (true == matTCMatch.Success))
            {
                // The match must cover the whole string, so "TS100" qualifies but "TS20_D5" does
                // not.
                if ((matTSMatch.Length == DevName.Length) || (matTCMatch.Length == DevName.Length))
                {
                    if (String.Equals(DevName.ToUpper(GXW3CultureInfo.CurrentCulture), DevName))
                    {
                        foreach (Match MatchItem in Regex.Matches(DevName, strDigitInitOut))
                        {
                            if (true == MatchItem.Success)
                            {
                                // Leading zeros are dropped by parsing and re-printing, so
                                // "TS0050" becomes "TS50". A digit run beyond UInt64 range throws
                                // OverflowException.
                                UInt64 tmpValue = UInt64.Parse(MatchItem.Value);
                                String StrValue = tmpValue.ToString();

                                DevName = DevName.Replace(MatchItem.Value, StrValue);
                            }
                        }
                    }
                }
            }

            return DevName;
        }

        /// <summary>
        /// OUT_T命令の変換（GPPW support）
        /// </summary>
        /// <param name="DevName">デバイス名</param>
        /// <returns>変換命令</returns>
        private String Outt_ConvCommand(String DevName)
        {
            // The default is OUT_T, which is kept when the device is in neither table or falls in
            // an unlisted range. For example, T250 stays OUT_T, T230 becomes OUTH and T300 becomes
            // OUTHS.
            String strCmdName = "OUT_T";

            if (CPU_FX3SCPU == m_esPcType)
            {
                for (int i = 0; i < TCnvTable_FX3S.Length; i++)
                {
                    if (true == String.Equals(DevName, TCnvTable_FX3S[i]))
                    {
                        strCmdName = "OUTHS";
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < TCnvTable.Length; i++)
                {
                    if (true == String.Equals(DevName, TCnvTable[i]))
                    {
                        if (0 <= i && OUTHMax >= i)
                        {
                            strCmdName = "OUTH";
                            break;
                        }
                        else if (OUTHMax < i && OUTHSStMax >= i)
                        {
                            strCmdName = "OUTHS";
                            break;
                        }
                        else if (OUTStMax < i && OUTHSMax >= i)
                        {
                            strCmdName = "OUTHS";
                            break;
                        }
                    }
                }
            }

            return strCmdName;
        }

        /// <summary>
        /// 命令を判定して、UnitNumberPlusの値をセット（GPPW support）
        /// </summary>
        /// <param name="ComandName">命令名</param>
        /// <param name="ArgNumber">FBの何番目の引数にUnitNumberPlus数をセットするか</param>
        /// <returns>true：セット対象ブロック命令／false：対象外</returns>
        private Boolean JudgeDevUnitNumberPlus(String ComandName, out int ArgNumber)
        {
            // Every name in szUnitNumberPlusArg2 targets argument 2. Unknown or null names return
            // false with 0.
            ArgNumber = 0;	//!< stack wallとして0をセット．

            if (null == ComandName)
            {
                return false;
            }

            //!< 2番引数
            for (int i = 0; i < szUnitNumberPlusArg2.Length; i ++)
            {
                if (0 == string.Compare(ComandName, szUnitNumberPlusArg2[i]))
                {
                    ArgNumber = 2;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスにUnitNumberPlus数を足し算（GPPW support）
        /// </summary>
        /// <param name="input">入力変数の入った命令(FB)オブジェクト</param>
        /// <param name="output">足したデバイスを格納する変換データの出力側</param>
        protected void DevUnitNumberPlus(Gxw2LdFbdBox input, Gxw2LdFbdBox output)
        {
            //!< "X500" , "M=123", "K123", "Hfa" , "H6B" , "-619", "123", "K-1234", "123="
            //!< ↓これは整数のみ通過
            String strInitOut = @"^(K?-?[0-9]+)|(H[0-9A-Fa-f]+)$";
            // The pattern accepts values starting with an optional K, an optional minus and
            // digits, or ending in H and hex digits. A match with leftover text, such as "123=",
            // then fails TryParse and is left unchanged.
            String strTmpOut;           //!< prefixを外した文字列を一時的に格納
            Int64 intTmpOut;            //!< 足し算の結果（計算用）
            NumberStyles eNumberStyles = NumberStyles.Number;
            
            //!< 判定
            if (Regex.Match(output.m_content, strInitOut).Success)
            {
                //!< 頭部分を外す
                if (true == output.m_content.Contains("H"))
                {
                    // The prefix is assumed to be the first character. H values parse as hex, so a
                    // minus sign makes them fail and stay unchanged.
                    strTmpOut = output.m_content.Remove(0, 1);    //!< ローカル変数に詰めなおす
                    eNumberStyles = NumberStyles.HexNumber;
                }
                else if (true == output.m_content.Contains("K"))
                {
                    strTmpOut = output.m_content.Remove(0, 1);    //!< ローカル変数に詰めなおす
                }
                else
                {
                    strTmpOut = output.m_content;  //!< stack wall
                }

                // The digit count, without a minus sign, becomes the minimum output width, so zero
                // padding survives. For example, "K0010" plus 1 gives "K0011", and "H00FF" plus 1
                // gives "H0100".
                int plenOut = strTmpOut.Length;
                if (true == strTmpOut.Contains("-"))
                {
                    plenOut--;
                }

                //!< UnitNumberPlus値を足す 
                if(true == Int64.TryParse(strTmpOut, eNumberStyles, null, out intTmpOut))
                {
                    // Only values in Int16 range are changed. A sum that would pass Int16.MaxValue
                    // is clamped to it. With an amount of 1, 32767 stays 32767 and -5 becomes -4.
                    if ((Int16.MaxValue >= intTmpOut) && (Int16.MinValue <= intTmpOut)) 
                    {
                        //!<※最大・最小値のチェックをする前に、足して良いかをチェックしています
                        if ((Int16.MaxValue - m_lAddUnitNumber)< intTmpOut)
                        {
                            intTmpOut = Int16.MaxValue;
                        }
                        else
                        {
                            intTmpOut = (intTmpOut + m_lAddUnitNumber);
                        }

                        if (true == output.m_content.Contains("H"))
                        {
                            output.m_content = "H" + intTmpOut.ToString("X" + plenOut);
                        }
                        else if (true == output.m_content.Contains("K"))
                        {
                            output.m_content = "K" + intTmpOut.ToString("D" + plenOut);
                        }
                        else
                        {
                            output.m_content = (intTmpOut.ToString("D" + plenOut));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 出力されているオブジェクトのIDと接続している引数が同じか判定する（SMC support）
        /// </summary>
        /// <param name="iArgNum">引数指定</param>
        /// <param name="iOutputId">出力IDの取得</param>
        /// <param name="input">入力変数の入った命令(FB)オブジェクト</param>
        /// <returns>true：同じID／false：ID相違</returns>
        protected Boolean JudgeParamID(int iArgNum, int iOutputId, Gxw2LdFbdBox input)
        {
            // iArgNum is 1-based over all parameters in GetParameters order, not only inputs. Only
            // the pin's first connection is compared. A missing parameter or pin causes an
            // exception, which returns false.
            try
            {
                Boolean bRet = false;
 
                Gxw2LdFbdPin pinObject = input.GetParameters().ElementAt(iArgNum - 1).GetPin(Gxw2LdFbdPinDirection.In);
                if (0 < pinObject.m_connections.Count)
                {
                    //input変数－output変数のID差異確認のみ．増えたら構文を変更
                    if (pinObject.m_connections[0].m_refId == iOutputId)
                    {
                        bRet = true;
                    }
                }
                
                return bRet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ラベル名を変数名検索用に整形する
        /// </summary>
        /// <param name="sLabelName">label name</param>
        /// <returns>スマート整形後のグローバルラベル名称</returns>
        /// <remarks>
        /// 本関数は以下の処理のみを行います。インデックスの先頭が0つまりは"T[000]"形式のインデックス情報の"0"のみを除去します
        /// "T[000]" -> "T0"
        /// ".的なの.sample[014].t1[t].t2[0].t3[0t] " -> ".的なの.sample[14].t1[t].t2[0].t3[0t] "
        /// 
        /// 不正なインデックス情報や、数値じゃないインデックスの場合は、その部分を無視して、
        /// そこから先を変更しません。
        /// ex.) "T[000" -> "T[000", "t0[a00]"-> "t0[a00]"
        /// </remarks>
        protected String SmtLabelNameForTableSearch(String sLabelName)
        {
            // Each pass consumes one dot-separated segment: a name, an optional bracketed index
            // and a terminating dot or end. Surrounding whitespace is dropped, and 0*(\d+) removes
            // leading zeros while keeping one digit, so "T[007]" becomes "T[7]" and "T[000]"
            // becomes "T[0]". If any segment fails to match, the whole original string is
            // returned.
            const string preg_InitIn = @"^\s*(\S+?)\s*(?:\[\s*(?:0*(\d+)|(\S+?))\s*\])?\s*(\.|$)";
            String retStr = "";     //!< 返却用文字列
            int intNowPos = 0;      //!< 現在処理中のポジション
            Match matChH;

            while (intNowPos < sLabelName.Length)
            {
                matChH = Regex.Match(sLabelName.Substring(intNowPos), preg_InitIn);
                if (true == matChH.Success)
                {
                    retStr += matChH.Groups[1].Value;
                    String idxStr = matChH.Groups[2].Value + matChH.Groups[3].Value;
                    if (false == String.IsNullOrEmpty(idxStr))
                    {
                        retStr += ('[' + idxStr + ']');
                    }
                    retStr += matChH.Groups[4].Value;
                    // Each match consumes at least one character because the name group needs one,
                    // so the loop ends.
                    intNowPos += matChH.Value.Length;
                }
                else
                {
                    retStr = sLabelName;
                    break;
                }
            }
            return retStr;
        }

        /// <summary>
        /// 横幅を調整するための追加縮小値を取得（パフォーマンス向上のため精度尺を緩く設計しています）
        /// </summary>
        /// <param name="element">XpathElem</param>
        /// <returns>ノイズを減らすための追加すか（0 / 1）</returns>
        public int GetAdditionalReductionValueForWidth(XElement element)
        {
            // Returns 1 only for comment elements under narrow import. GetElemCoordinates
            // subtracts it from GridSizeW per width column.
            var additionalReductionValue = 0;
            
            if (Gxw2LdFbdBodyImportData.IsNarrowImportEnabledByRegistry)
            {
                if ( element.Name.LocalName == "comment")
                {
                    additionalReductionValue = 1;
                }
            }
            
            return additionalReductionValue;
        }

        //Reposition variable box depending on length of characters
        private int RepositionInputVariable(int xe, string value)
        {   // Normalize excess padding
            // Keeps the right edge and moves the left edge by the text width, clamped at 0. For
            // example, xe 40 and width 25 give 15.
            var newPosition = xe - GetVariableWidth(value);

            if (newPosition < 0)
            {
                newPosition = 0;
            }

            return newPosition;
        }

        private int GetVariableWidth(string name)
        {   // Calculate the width of text and round it up
            // Measure scaling & round up     5px per GridSizeW + 2px text margin - 2px more margin on right side
            var textSize = TextRenderer.MeasureText(name, Gxw2LdFbdConstants.FontDefaultFbdFont);
            // Converts the measured pixel width to body units by dividing by 6.25 and rounding up.
            // It then adds 2, rounds up to a multiple of 5 and subtracts 2, with 13 as the
            // minimum. For example, 100 px gives 16, 18, 20 and then 18, while 20 px ends at 13.
            var textWidth = (int)Math.Ceiling(textSize.Width / 6.25);
            return Math.Max(13, RoundUpToNextGridWidth(textWidth + 2) - 2);
        }

        private int RoundUpToNextGridWidth(int x)
        {   // 5px per grid but one grid should not be just one unit
            // Integer ceiling to a multiple of 5. For example, 6 and 10 both give 10, and 0 stays
            // 0.
            return ((x + 5 - 1) / 5) * 5;
        }

        /// <summary>
        /// One CmdCnvTable row: the source name, an optional new name, and the direction of the
        /// parameter to add (Null means rename only). It also holds the source parameter name, the
        /// name of the added parameter and the content of the variable created for it.
        /// </summary>
        public struct LDFbdConvertTable
        {
            public String szCmdNameGxw2;
            public String szCmdNameGxw3;
            public Gxw2LdFbdParamDirection eCmdParamDirection;
            public String szCmdParameNameGxw2;
            public String szCmdParameNameGxw3;
            public String szVarNameGxw3;

            public LDFbdConvertTable(String v1,String v2,Gxw2LdFbdParamDirection v3,String v4,String v5,String v6)
            {
                this.szCmdNameGxw2 = v1;
                this.szCmdNameGxw3 = v2;
                this.eCmdParamDirection = v3;
                this.szCmdParameNameGxw2 = v4;
                this.szCmdParameNameGxw3 = v5;
                this.szVarNameGxw3 = v6;
            }
        };

        /// <summary>
        /// Rows are tried in order for each box, so IVCK, IVRD and IVMC each apply two rows. Rows
        /// with a non-empty fourth field select no parameter in GetElemCoordinates and add nothing.
        /// Rows with a second field also rename the box.
        /// </summary>
        public static LDFbdConvertTable[] CmdCnvTable = new LDFbdConvertTable[]
        {
            new LDFbdConvertTable("IVCK","",Gxw2LdFbdParamDirection.Out,"d","d1",""),
            new LDFbdConvertTable("IVCK","",Gxw2LdFbdParamDirection.Out,"","d2","SM4095"),
            new LDFbdConvertTable("IVDR","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            new LDFbdConvertTable("IVRD","",Gxw2LdFbdParamDirection.Out,"d","d1",""),
            new LDFbdConvertTable("IVRD","",Gxw2LdFbdParamDirection.Out,"","d2","SM4095"),
            new LDFbdConvertTable("IVWR","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),

            new LDFbdConvertTable("IVBWR","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            new LDFbdConvertTable("IVMC","",Gxw2LdFbdParamDirection.Out,"d","d1",""),      

            new LDFbdConvertTable("IVMC","",Gxw2LdFbdParamDirection.Out,"","d2","SM4095"),
            new LDFbdConvertTable("ADPRW","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),

            // モニタデータ格納先指定命令
            new LDFbdConvertTable("IVCK_M","",Gxw2LdFbdParamDirection.Out,"d","d1",""),
            new LDFbdConvertTable("IVCK_M","",Gxw2LdFbdParamDirection.Out,"","d2","SM4095"),
            new LDFbdConvertTable("IVDR_M","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            new LDFbdConvertTable("IVRD_M","",Gxw2LdFbdParamDirection.Out,"d","d1",""),
            new LDFbdConvertTable("IVRD_M","",Gxw2LdFbdParamDirection.Out,"","d2","SM4095"),
            new LDFbdConvertTable("IVWR_M","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            new LDFbdConvertTable("IVBWR_M","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            new LDFbdConvertTable("ADPRW_M","",Gxw2LdFbdParamDirection.Out,"","d","SM4095"),
            
            //エラーデータ格納先指定命令
            new LDFbdConvertTable("LOADR","ERREAD",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("LOADRP","ERREAD",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("RWER","ERWRITE",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("RWERP","ERWRITE",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("INITER","ERINIT",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("INITERP","ERINIT",Gxw2LdFbdParamDirection.Out,"","d","?"),

            new LDFbdConvertTable("LOADR_M","ERREAD",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("LOADRP_M","ERREAD",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("RWER_M","ERWRITE",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("RWERP_M","ERWRITE",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("INITER_M","ERINIT",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("INITERP_M","ERINIT",Gxw2LdFbdParamDirection.Out,"","d","?"),

            new LDFbdConvertTable("STL","STL",Gxw2LdFbdParamDirection.Out,"","d","?"),
            new LDFbdConvertTable("STL_M","STL",Gxw2LdFbdParamDirection.Out,"","d","?")

        };
    }
}
