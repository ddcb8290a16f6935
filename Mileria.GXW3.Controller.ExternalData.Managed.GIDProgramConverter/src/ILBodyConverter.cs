/*
 * Turns a tree of parsed instruction-list nodes into function-block-diagram networks, building
 * boxes, pins, jumps, labels and comments with grid coordinates and appending them to a
 * caller-supplied network list. ConvertIlToFbdNetwork walks the tree depth first with an explicit
 * stack and hands each node to ConvertIlToFbdElement, which dispatches on the node type to
 * converters for variables, operators, functions, function blocks and jumps. The converters share
 * an evaluation stack of boxes (stackBox) with a parallel stack of negation flags
 * (stackSignalConf): loads push the current result, consumers pop it to wire their first input,
 * and producers push their own box. The x/y cursor, the localId counter, a pending temporary
 * variable and the comment bookkeeping are also kept between calls, so networks converted by one
 * instance share id numbering and layout state.
 */
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public partial class ILBodyConverter
    {
        // PLC Editor uses hardcoded value while someone might have changed the NewNetworkDistance in the "wnd.cfg" file.
        // Therefore we have to hardcoded as well.
        private const double scalingViewToModel = 6.25;

        // PLC Editor uses hardcoded margin for comments in FBD/LD views. Please change this value accordingly.
        // Intentionally different from GXW3 that saved files should not have comments overlapping boxes.
        // Otherwise PLC Editor will displace boxes shifting the comments.
        // For boxes that start with a vertical line (coils and outputs) the margin isn't needed.
        private const double commentMargin = 3.0;

        //a unique name to be added with the label under FBD/LD: like "FBLabel1", "FBLabel2".....
        private const string jumpLabelName = "FBLabel";

        /// <summary>
        /// Type name of the inversion box. CreateNegation adds a box of this type, and it does not
        /// invert the output pin of a box whose FunctionType already has this name.
        /// </summary>
        private const string notFunctionName = "NOT";

        /// <summary>
        /// Supplies the import mode (IsGidImport), the library reader, project data, the
        /// replaced-instruction map and SetProcessStatus, through which the conversion warnings are
        /// reported.
        /// </summary>
        private readonly XmlExportManager manager;

        /// <summary>
        /// POU whose Header receives the generated temporary variable in GID import mode (see
        /// AddLocalVariableToHeader).
        /// </summary>
        private readonly Pou pou;

        /// <summary>
        /// Font used to measure box names and pin names. GetTextWidth divides the measured width by
        /// scalingViewToModel to get model units.
        /// </summary>
        private readonly Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Font defaultFbdFont
            = new Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Font("MS Shell Dlg", 9.0);

        /// <summary>
        /// Font used to measure comment text, both for comment boxes and for the heading comment of
        /// the first network.
        /// </summary>
        private readonly Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Font defaultCommentFont
            = new Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Font("Arial", 11.0);

        /// <summary>
        /// Filled by the service provider in the constructor. It is asked whether a type name is a
        /// built-in FBD instruction, which decides whether pins come from the built-in instruction
        /// tables.
        /// </summary>
        private IHWInfoProvider hwInfoProvider;

        /// <summary>
        /// Source of the texts for the parameter swap, parameter add and parameter copy warnings.
        /// </summary>
        private CommonString commonString;


        /// <summary>
        /// The caller's list, taken over on each ConvertIlToFbdNetwork call. New networks are
        /// appended to it and all drawing goes into its last element, so it must hold at least one
        /// network before conversion starts.
        /// </summary>
        private List<LdFbdNetwork> networkList;

        /// <summary>
        /// Horizontal drawing cursor in model units. Boxes snap to a 5-unit grid, and
        /// InitializePosition resets the cursor to 5.
        /// </summary>
        private int x = 5;

        /// <summary>
        /// Vertical drawing cursor on a 4-unit grid. It marks the row being filled, and variable
        /// boxes connected at that row are drawn at y + 4 and below.
        /// </summary>
        private int y = 8;

        /// <summary>
        /// Line number passed with each warning so the warning can be traced to its source line. It
        /// is set per node from the network line position, startOfNetworkOffset and the node's own
        /// line.
        /// </summary>
        private int NetworkLinePosition;

        /// <summary>
        /// Added to the network's line position before the node's line number when
        /// NetworkLinePosition is computed.
        /// </summary>
        private const int startOfNetworkOffset = 7;

        /// <summary>
        /// Width of the text "false" in the FBD font, computed once in the constructor.
        /// GetTotalParameterMaxWidth uses it as the smallest width of any pin column, hidden pins
        /// included.
        /// </summary>
        private readonly int minParameterWidth;

        /// <summary>
        /// Next id to hand out. Each box added to a network takes localId++, so ids grow across all
        /// networks this instance converts. AddFunctionBlock relies on this: it writes the current
        /// value into a pin before AddVariableBox claims that value for the new box.
        /// </summary>
        public int localId = 1;

        /// <summary>
        /// Label database that receives the temporary variable outside GID import mode.
        /// AddLocalVariableToHeader calls Add on it directly, so it has to be supplied when that
        /// mode is used.
        /// </summary>
        private AbstractLabelDatabase localLabel = null;

        // Data for creation of temporary variable
        private string tmpVarName = "TmpVar";

        /// <summary>
        /// Pending temporary variable. SrcId is the id of the box whose value must be kept (-1 when
        /// none) and StackIdLevel is the stack depth at which it was recorded; the record also
        /// holds the insert position and formal parameter. AddedToHeader makes sure the variable is
        /// declared only once.
        /// </summary>
        private readonly TmpVarData tmpVar;

        /// <summary>
        /// Suffix of the last generated jump label. It only grows, so each CALC/CALCN gets a fresh
        /// label name.
        /// </summary>
        private int jumpLabelCount = 0;

        /// <summary>
        /// Set by ConvertCalcCalcn after it draws a jump. The next ConvertFunctionBlock places the
        /// matching label below the block and clears the flag.
        /// </summary>
        private bool jumpLabelFlag = false;

        /// <summary>
        /// Last comment box placed for a row, keyed by the y value after placement. ConvertComment
        /// uses it to put a following comment beside that one instead of below it.
        /// </summary>
        Dictionary<int, LdFbdBox> dictComments = new Dictionary<int, LdFbdBox>();

        /// <summary>
        /// For the same y keys, the lowest bottom edge reserved by the comments placed there. A new
        /// comment only pushes the layout down by the amount it extends past this value.
        /// </summary>
        Dictionary<int, int> dictCommentSpaceBottom = new Dictionary<int, int>();

        // comment, that stands alone, e.g. rung has no output
        // save this for later use and add it to next box
        BaseObject lastLineComment = null;

        /// <summary>
        /// Negation state belonging to the entries of stackBox, pushed and popped alongside them.
        /// Negation means the value on top must be inverted before it is used.
        /// </summary>
        Stack<BoxSignalConf> stackSignalConf = new Stack<BoxSignalConf>();

        /// <summary>
        /// Evaluation stack whose top box is the current result. Consumers take their first input
        /// from it through GetConnectBox, and producers push the box they create.
        /// </summary>
        Stack<LdFbdBox> stackBox = new Stack<LdFbdBox>();

        public ILBodyConverter(XmlExportManager manager, Pou pou, AbstractLabelDatabase localLabel = null)
        {
            this.manager = manager;

            this.pou = pou;

            this.localLabel = localLabel;

            // SrcId and StackIdLevel of -1 mean no temporary variable is pending. With
            // StackIdLevel at -1, the stack-depth check in GetConnectBox can never fire.
            tmpVar = new TmpVarData { SrcId = -1, StackIdLevel = -1, AddedToHeader = false };

            // Resolves hwInfoProvider through the out parameter.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hwInfoProvider);

            commonString = new CommonString();

            // Field initializers run before this body, so the FBD font is already set. The
            // comment-margin branch of GetTextWidth is not taken here.
            minParameterWidth = GetTextWidth("false");
        }

        /// <summary>
        /// Builds a placeholder function block whose type is the conversion-error text and whose
        /// comments wrap errorText between a begin and an end warning line. It is drawn like any
        /// other block, so the error appears as a box with a comment. AddFunctionBlock skips its
        /// unknown-block warning when the type equals this error text.
        /// </summary>
        private FunctionBlock CreateErrorFunction(string errorText)
        {
            FunctionBlock errorFunction = new FunctionBlock(BaseObject.ObjType.FunctionBlock, 0)
            {
                TypeName = Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_ERROR),
                CommentList = new List<string>()
                {
                    Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_FOR_THIS_BOX_BEGIN),
                    errorText,
                    Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_FOR_THIS_BOX_END),
                }
            };
            return errorFunction;
        }

        /// <summary>
        /// Draws the error placeholder into the last network of networkListIn by running it through
        /// the normal conversion.
        /// </summary>
        public void CreateErrorIndicationNetwork(string errorText, ref List<LdFbdNetwork> networkListIn)
        {
            FunctionBlock errorFunction = CreateErrorFunction(errorText);
            ConvertIlToFbdNetwork(errorFunction, ref networkListIn);
        }

        /// <summary>
        /// Converts one instruction tree into the last network of networkListIn, adding networks as
        /// load instructions require. Nodes are visited depth first: nested operator operands are
        /// drawn before their operator, and successors follow in list order. The list must hold at
        /// least one network. A count of exactly one marks the first network, which also gets the
        /// heading comment.
        /// </summary>
        public void ConvertIlToFbdNetwork(BaseObject baseObject, ref List<LdFbdNetwork> networkListIn)
        {
            networkList = networkListIn;

            // A count of one is taken as the first network of the body, which gets a heading
            // comment. The heading text depends on the import mode.
            if (networkList.Count() == 1)//first network
            {
                LdFbdBox boxDes = CreateLdFbdBox(BoxType.Comment, Singleton<StringResource>.Instance.GetString(manager.IsGidImport ? GXW3StringID.STR_DES_NETWORK_COMMENT : GXW3StringID.STR_NETWORK));
                // CreateLdFbdBox leaves Right unset for comments, so the width here is the text
                // width in the comment font plus one unit.
                boxDes.Right = boxDes.Left + GetTextWidth(boxDes.Name, true) + 1;
                networkList.Last().NetworkBody.Add(boxDes);
                // One grid row (4 units) down, below the heading.
                y += 4;
            }

            LdFbdNetwork network = networkList.Last();
            // Base for NetworkLinePosition until the first node sets it from its own line.
            NetworkLinePosition = network.LinePosition;

            bool titleLabelExist = false;
            //if title exist
            if (!string.IsNullOrEmpty(network.Title))
            {
                LdFbdBox boxTitle = CreateLdFbdBox(BoxType.Comment, network.Title);
                // Title comments get a fixed width of 35 units instead of a measured one.
                boxTitle.Right = boxTitle.Left + 35;
                network.NetworkBody.Add(boxTitle);
                y += 4;
                titleLabelExist = true;
            }
            //if label exist
            if (!string.IsNullOrEmpty(network.Label))
            {
                LdFbdBox boxLabel = CreateLdFbdBox(BoxType.Label, network.Label);
                // Labels get a fixed width of 12 (13 - 1), which replaces the text-based width set
                // by CreateLdFbdBox.
                boxLabel.Right = boxLabel.Left + 13 - 1;
                network.NetworkBody.Add(boxLabel);
                y += 4;
                titleLabelExist = true;
            }
            //if title or label existed, it will add another "\n", to part the des and its input box
            //the "\n" will be added to the position
            if (titleLabelExist)
            {
                // One more empty row separates the title and label from the first box.
                y += 4;
            }

            // An explicit stack gives a depth-first, pre-order walk without recursion.
            Stack<BaseObject> stackInstruction = new Stack<BaseObject>();
            stackInstruction.Push(baseObject);

            while (stackInstruction.Count > 0)
            {
                BaseObject item = stackInstruction.Pop();

                // An operator whose operands include nested operators is pushed back under them,
                // and those operators are removed from its list. The nested expressions are
                // therefore drawn first, and the operator comes back later with only plain
                // operands and takes the else branch.
                if ((item is Operator) && ((item as Operator).VariableList != null) && (item as Operator).VariableList.OfType<Operator>().Any())
                {
                    stackInstruction.Push(item);

                    // Pushed in reverse so the first nested operator is popped first.
                    // Enumerable.Reverse buffers the sequence, so removing items from VariableList
                    // inside this loop does not disturb the iteration.
                    foreach (Operator op in (item as Operator).VariableList.OfType<Operator>().Reverse())
                    {
                        stackInstruction.Push(op);
                        (item as Operator).VariableList.Remove(op);
                    }

                    // Each nested expression starts at the left edge, below the current network
                    // content.
                    InitializePosition();
                }
                else
                {
                    // Warnings raised while this node is drawn report this line.
                    NetworkLinePosition = network.LinePosition + startOfNetworkOffset + item.Line;
                    ConvertIlToFbdElement(item);

                    if (item.SuccessorList != null)
                    {
                        // Reversed so the successors are popped, and drawn, in list order after
                        // this node.
                        foreach (BaseObject instruction in Enumerable.Reverse(item.SuccessorList))
                        {
                            stackInstruction.Push(instruction);
                        }
                    }
                }
            }
            // Shifts referenced long variables, resets the cursor and clears any pending temporary
            // variable for the finished network.
            FinalizeNetwork();
            // A stand-alone line comment that no later node picked up is still emitted, at the
            // current x.
            if(lastLineComment != null)
            {
                ConvertComment(lastLineComment.CommentList,x);
                lastLineComment = null;
            }
        }

        /// <summary>
        /// Draws one node. Load instructions (LD, LDN, and functions listed in loadFunctions) first
        /// close the current network if it has content. When the left edge of the created box is
        /// known, it becomes the x of the node's comments; 0 lets ConvertComment use the left edge
        /// of the last drawn element.
        /// </summary>
        private void ConvertIlToFbdElement(BaseObject baseObject)
        {
            if(IsLoadInstruction(baseObject))
            {
                AddNewNetwork();
            }
                        
            int xPos = 0;
            bool isNegated = false;
            if(IsOperator(baseObject, out isNegated))
            {
                BaseObject.ObjType objType = baseObject.Type;
                string strType = objType.ToString();
                if (isNegated)
                {
                    // Negated operators end in N. Dropping the last character gives the box type,
                    // for example ANDN becomes AND, and the negation is applied to the second
                    // input instead.
                    strType = strType.Substring(0, strType.Length - 1);
                }
                xPos = AddOperatorBox(baseObject as Operator, strType, isNegated);
            }
            else
            {
                // Null for node types that are not Variable objects. Only the cases that read
                // operands use it.
                Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable variable = baseObject as Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable;
                switch (baseObject.Type)
                {
                    // A block comment draws no box. Its text is placed by ConvertComments below.
                    case BaseObject.ObjType.B_COMMENT:              // comment
                        {
                            break;
                        }
                    case BaseObject.ObjType.LD:
                        ConvertLd(variable, BoxSignalConf.Normal);

                        break;
                    case BaseObject.ObjType.LDN:
                        ConvertLd(variable, BoxSignalConf.Negation);

                        break;
                    // OUT with two operands becomes a timer or counter function; otherwise it
                    // behaves like ST.
                    case BaseObject.ObjType.OUT:
                        ConvertOut(variable);

                        break;
                    case BaseObject.ObjType.ST:
                    case BaseObject.ObjType.STN:
                        ConvertOutSt(variable);

                        break;
                    case BaseObject.ObjType.JMP:
                        ConvertJmpRet(variable, true);

                        break;
                    case BaseObject.ObjType.JMPC:
                    case BaseObject.ObjType.JMPCN:
                        ConvertJmpCRetC(variable, true);
                        break;

                    case BaseObject.ObjType.RET:
                        ConvertJmpRet(variable, false);
                        break;

                    case BaseObject.ObjType.RETC:
                    case BaseObject.ObjType.RETCN:
                        ConvertJmpCRetC(variable, false);
                        break;

                    // Starts a fresh network, and comments go to the current x.
                    case BaseObject.ObjType.EXFUNC_START:
                        AddNewNetwork();
                        xPos = x;
                        break;

                    case BaseObject.ObjType.CALC:
                    case BaseObject.ObjType.CALCN:
                        ConvertCalcCalcn(baseObject);
                        xPos = x;
                        break;

                    case BaseObject.ObjType.FunctionBlock:
                        ConvertFunctionBlock(baseObject);
                        break;

                    case BaseObject.ObjType.Function:
                        xPos = AddFunctionBox(baseObject as Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function);
                        break;

                    case BaseObject.ObjType.ANB:
                    case BaseObject.ObjType.ORB:
                        ConvertAnbOrb(baseObject);
                        break;

                    case BaseObject.ObjType.FUNC_DERIVATIVE:
                        xPos = AddFunctionBox(baseObject as Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function);
                        break;

                    // Pushes nothing onto the stack. The box is only drawn one row below the
                    // cursor.
                    case BaseObject.ObjType.INPUT_VARIABLE:
                        AddVariableBox(x, y + 4, BoxType.VarIn, variable);
                        break;

                    case BaseObject.ObjType.NestStartOperator:
                        ConvertNestStartOperator(baseObject as Operator);
                        break;

                }     // end of switch
            }
            // A line comment is held back and attached to the next node that places comments, or
            // it is emitted at the end of ConvertIlToFbdNetwork.
            if (baseObject.Type != BaseObject.ObjType.LCOMMENT)
            {
                ConvertComments(baseObject.CommentList, xPos);
            }
            else
            {
                lastLineComment = baseObject;
            }
        }

        /// <summary>
        /// Ends the current network if it holds anything other than comments and labels. It shifts
        /// long input variables, moves the cursor below the network and drops any pending temporary
        /// variable. An empty network is left without a placeholder box.
        /// </summary>
        private void FinalizeNetwork()
        {
            // Check if the network is empty
            List<LdFbdBox> boxes = networkList.Last().NetworkBody.OfType<LdFbdBox>().ToList();

            bool networkIsEmpty = !boxes.Any(o => o.Type != BoxType.Comment && o.Type != BoxType.Label);
            if (networkIsEmpty)
            {
                // Do not generate NOP - empty network without any content
            }
            else
            {
                ShiftLongerInputVariableToRight();
                InitializePosition();
                // Reset so GetConnectBox does not insert a temporary variable into the next
                // network.
                tmpVar.SrcId = tmpVar.StackIdLevel = -1;
            }
        }

        /// <summary>
        /// Starts a new network only when the current one already holds a drawn box. A network with
        /// only comments and labels is reused, so a title or comment placed before a load ends up
        /// in the same network as the load.
        /// </summary>
        private void AddNewNetwork()
        {
            if (networkList.Last().NetworkBody.OfType<LdFbdBox>().Any(o => o.Type != BoxType.Comment && o.Type != BoxType.Label))
            {
                FinalizeNetwork();
                networkList.Add(new LdFbdNetwork());
            }
        }

        /// <summary>
        /// Rejects a node that has no operand list. It draws an error placeholder named after the
        /// instruction type in a new network and returns false so the caller draws nothing else.
        /// </summary>
        private bool EnoughOperands(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject)
        {
            if (varObject.VariableList == null)
            {
                AddNewNetwork();
                ConvertIlToFbdElement(CreateErrorFunction(varObject.Type.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pushes the first operand as the new current result with the given negation. Any further
        /// operands are reported and drawn as loose variables below it.
        /// </summary>
        private void ConvertLd(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject, BoxSignalConf signalConf)
        {
            if (EnoughOperands(varObject))
            {
                stackSignalConf.Push(signalConf);
                // Variable boxes sit one row under y, where the first input of a following box
                // will be.
                stackBox.Push(AddVariableBox(x, y + 4, BoxType.VarIn, varObject.VariableList[0]));
                GenerateUnhandledVariableWarnings(varObject.VariableList, 1, varObject.Type.ToString(), 1);
            }
        }

        /// <summary>
        /// Chooses between a timer/counter function and a plain store by operand count. A null list
        /// counts as zero and falls through to ConvertOutSt, which reports it.
        /// </summary>
        private void ConvertOut(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject)
        {
            // Check if 2 arguments are given to convert it to a function (timer/counter)
            if (((varObject.VariableList != null) ? varObject.VariableList.Count : 0) == 2)
            {
                ConvertTimerCounterFunction(varObject);
                return;
            }
            ConvertOutSt(varObject);
        }

        /// <summary>
        /// Stores the current result into the first operand. Whether an inversion is needed depends
        /// on the popped flag and the instruction: ST of a negated value or STN of a plain value
        /// needs one, and two inversions cancel. Afterwards the output box is on top of the stack
        /// as a plain value, so further stores chain from it.
        /// </summary>
        private void ConvertOutSt(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject)
        {
            if (EnoughOperands(varObject))
            {
                BoxSignalConf signalConf = GetSignalConfFromStack();
                // The flag popped above is replaced with Normal, because any inversion is now
                // drawn by CreateNegation.
                stackSignalConf.Push(BoxSignalConf.Normal);

                if ((BaseObject.ObjType.STN != varObject.Type && signalConf == BoxSignalConf.Negation)
                    || (BaseObject.ObjType.STN == varObject.Type && signalConf == BoxSignalConf.Normal))
                {
                    // CreateNegation(false) may only invert the output pin of the function on top
                    // of the stack instead of adding a NOT box.
                    CreateNegation(false);
                }

                // Puts x right of the current result and moves y past any box already occupying
                // that spot.
                AdjustPositionForOutput();
                // For a VarOut box, AddVariableBox pops the current result and wires the output to
                // it.
                stackBox.Push(AddVariableBox(x, y + 4, BoxType.VarOut, varObject.VariableList[0]));
                stackSignalConf.Push(BoxSignalConf.Normal);
                GenerateUnhandledVariableWarnings(varObject.VariableList, 1, varObject.Type.ToString(), 1);
            }
        }

        /// <summary>
        /// Draws an unconditional jump (isJump) or a return. Unless the current result is a plain
        /// constant true, the element goes into a new network fed by a TRUE variable; otherwise it
        /// is wired to the current result and consumes it. RET needs no operand, so only jumps are
        /// checked for one.
        /// </summary>
        private void ConvertJmpRet(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject, bool isJump)
        {
            if (!isJump || EnoughOperands(varObject))
            {
                LdFbdBox connectedBox;
                // IsInputTrue only peeks at the box and puts the popped flag back.
                if (!IsInputTrue())
                {
                    AddNewNetwork();
                    ConvertComments(null, x);
                    connectedBox = AddVariableBox(x, y + 4, BoxType.VarIn, "TRUE");
                }
                else
                {
                    connectedBox = GetConnectBox();
                }

                // The jump or return starts at the grid column after its source.
                x = RoundUpToNextGridWidth(connectedBox.Right);

                // Returns have no name. A jump is named after its target label, which is the first
                // operand.
                LdFbdBox jumpBox = CreateLdFbdBox(isJump ? BoxType.Jump : BoxType.Return, isJump ? varObject.VariableList[0].Label : null);
                jumpBox.RefLocalId = connectedBox.LocalId;
                jumpBox.FormalParameter = GetOutputConnectionFormalParameter(connectedBox);
                // Moved down one row to line up with the variable boxes, which sit at y + 4.
                jumpBox.Top += 4;
                jumpBox.Bottom += 4;
                networkList.Last().NetworkBody.Add(jumpBox);

                GenerateUnhandledVariableWarnings(varObject.VariableList, 1, varObject.Type.ToString(), 1);
            }
        }

        /// <summary>
        /// Draws a conditional jump or return, then restores the current result so the condition
        /// value stays available to later instructions. A NOT box is inserted when JMPC or RETC
        /// sees a negated value, or when JMPCN or RETCN sees a plain one.
        /// </summary>
        private void ConvertJmpCRetC(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject, bool isJump)
        {
            if (!isJump || EnoughOperands(varObject))
            {
                int xPos = x;
                LdFbdBox connectedBox = PeekConnectBox();
                // No current result, so drawing starts at the left edge below the network.
                if (-1 == connectedBox.LocalId)
                {
                    InitializePosition();
                }

                BoxSignalConf signalConf = GetSignalConfFromStack();
                stackSignalConf.Push(BoxSignalConf.Normal);

                if ((BaseObject.ObjType.JMPC == varObject.Type && signalConf == BoxSignalConf.Negation)
                    || (BaseObject.ObjType.JMPCN == varObject.Type && signalConf == BoxSignalConf.Normal)
                    || (BaseObject.ObjType.RETC == varObject.Type && signalConf == BoxSignalConf.Negation)
                    || (BaseObject.ObjType.RETCN == varObject.Type && signalConf == BoxSignalConf.Normal))
                {
                    // Always a separate NOT box here, so the inverted value feeds only the jump.
                    CreateNegation(true);
                    // For JMPC/RETC on a negated value, the NOT output is the plain value. It
                    // replaces the original as the result restored afterwards, and x continues
                    // after it. For JMPCN/RETCN the NOT feeds only the jump, and the original
                    // plain value is restored.
                    if (signalConf == BoxSignalConf.Negation)
                    {
                        signalConf = BoxSignalConf.Normal;
                        connectedBox = PeekConnectBox();
                        xPos = x;
                    }
                }

                AdjustPositionForOutput();

                LdFbdBox jumpBox = CreateLdFbdBox(isJump ? BoxType.Jump : BoxType.Return, isJump ? varObject.VariableList[0].Label : null);
                // Pops the box the jump consumes: the NOT box if one was added, otherwise the
                // current result, or a -1 sentinel when the stack is empty.
                LdFbdBox sourceBox = GetConnectBox();
                if (-1 == sourceBox.LocalId)
                {
                    if (isJump)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_BOX), varObject.VariableList[0].Label), NetworkLinePosition, jumpBox.LocalId);
                    }
                    else
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_RETURN)), NetworkLinePosition, jumpBox.LocalId);
                    }
                }

                jumpBox.Top += 4;
                jumpBox.Bottom += 4;
                jumpBox.RefLocalId = sourceBox.LocalId;
                jumpBox.FormalParameter = GetOutputConnectionFormalParameter(sourceBox);
                networkList.Last().NetworkBody.Add(jumpBox);

                // Restores the flag and box taken off the stacks, and the earlier x, so the jump
                // neither consumes the value nor moves the cursor.
                stackSignalConf.Push(signalConf);
                stackBox.Push(connectedBox);
                x = xPos;

                GenerateUnhandledVariableWarnings(varObject.VariableList, 1, varObject.Type.ToString(), 1);
            }
        }

        /// <summary>
        /// Draws a conditional call (CALC or CALCN) as a jump to a generated label, which
        /// ConvertFunctionBlock places after the following block. SetTmpVar first records the
        /// current result, so instructions after the call can read it back through a temporary
        /// variable even though the jump consumes it. A NOT box is added when CALC sees a plain
        /// value or CALCN a negated one; for CALCN the record then moves to the NOT output.
        /// </summary>
        private void ConvertCalcCalcn(BaseObject baseObject)
        {
            SetTmpVar();

            BoxSignalConf signalConf = GetSignalConfFromStack();
            if ((BaseObject.ObjType.CALCN == baseObject.Type && signalConf == BoxSignalConf.Negation)
                || (BaseObject.ObjType.CALC == baseObject.Type && signalConf == BoxSignalConf.Normal))
            {
                stackSignalConf.Push(BoxSignalConf.Normal);
                CreateNegation(true);
                if (BaseObject.ObjType.CALCN == baseObject.Type)
                {
                    SetTmpVar();
                }
            }
            else
            {
                stackSignalConf.Push(signalConf);
            }

            while (FindVariable(jumpLabelName + (++jumpLabelCount).ToString()) != null && jumpLabelCount < 100000) ;

            AdjustPositionForOutput();

            // The loop above advanced jumpLabelCount until FindVariable found nothing for the
            // candidate name, or the count reached 100000. Because it pre-increments from the
            // current count, the first candidate is FBLabel1; if a variable FBLabel1 exists,
            // FBLabel2 is used.
            LdFbdBox jumpBox = CreateLdFbdBox(BoxType.Jump, jumpLabelName + jumpLabelCount.ToString());
            LdFbdBox connectedBox = GetConnectBox();
            // An empty stack yields the -1 sentinel. The jump is still drawn, unconnected, and a
            // warning is reported.
            if (-1 == connectedBox.LocalId)
            {
                manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_BOX), jumpBox.Name), NetworkLinePosition, jumpBox.LocalId);
            }

            jumpBox.RefLocalId = connectedBox.LocalId;
            jumpBox.FormalParameter = GetOutputConnectionFormalParameter(connectedBox);
            jumpBox.Top += 4;
            jumpBox.Bottom += 4;
            // Fixed jump width of 12, the same as the label drawn later.
            jumpBox.Right = jumpBox.Left + 13 - 1;
            networkList.Last().NetworkBody.Add(jumpBox);

            // Leaves the block call, which is drawn next, on a fresh row below the jump.
            InitializePosition();
            jumpLabelFlag = true;
        }

        /// <summary>
        /// Records the current result (peeked, not taken) as the source of the temporary variable.
        /// It stores the source's id and formal parameter, the stack depth with the source on top,
        /// and an insert point just right of it, 5 units further when the source is not a variable
        /// box. GetConnectBox inserts the variable when a later request finds the stack below that
        /// depth, which means the recorded box has been taken.
        /// </summary>
        private void SetTmpVar()
        {
            LdFbdBox connectedBox = PeekConnectBox();

            tmpVar.InsertPositionX = RoundUpToNextGridWidth(connectedBox.Right) + (!IsVar(connectedBox) ? 5 : 0);
            tmpVar.InsertPositionY = y;
            tmpVar.SrcId = connectedBox.LocalId;
            tmpVar.StackIdLevel = stackBox.Count;
            tmpVar.FormalParameter = GetOutputConnectionFormalParameter(connectedBox);
        }

        /// <summary>
        /// Draws the block. When a CALC/CALCN jump is pending, it also draws the target label on a
        /// fresh row below the block and then leaves two empty rows.
        /// </summary>
        private void ConvertFunctionBlock(BaseObject baseObject)
        {
            AddFunctionBlock(baseObject as FunctionBlock);

            if (jumpLabelFlag)
            {
                InitializePosition();
                LdFbdBox labelBox = CreateLdFbdBox(BoxType.Label, jumpLabelName + jumpLabelCount.ToString());
                labelBox.Right = labelBox.Left + 13 - 1;
                networkList.Last().NetworkBody.Add(labelBox);
                y += 8;
                jumpLabelFlag = false;
            }
        }

        /// <summary>
        /// Merges the network started by the second load back into the previous one and combines
        /// the two top stack values with an AND or OR box. The top flag is only peeked here;
        /// AddStandardPinsAndSetX pops it, and the peeked value decides whether the second input is
        /// inverted.
        /// </summary>
        private void ConvertAnbOrb(BaseObject baseObject)
        {
            CombineWithPreviousNetwork();
            BoxSignalConf signalConf = GetSignalConfFromStack(false);
            AddOperatorBox(null, baseObject.Type == BaseObject.ObjType.ANB ? "AND" : "OR", signalConf == BoxSignalConf.Negation);
        }

        /// <summary>
        /// Picks the function for OUT with two operands from the device of the first operand. A
        /// label that resolves to a global variable is replaced by its address. Counter device
        /// codes map to COUNTER_M and timer codes to TIMER_M, except on one CPU type, where the
        /// device number chooses between TIMER_M, OUTHS and OUTH. Anything else becomes the OUT
        /// function.
        /// </summary>
        private void ConvertTimerCounterFunction(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable varObject)
        {
            string deviceName = varObject.VariableList[0].Label;

            Variable variable = FindVariable(deviceName);
            if (variable is GlobalVariable)
            {
                deviceName = ((GlobalVariable)variable).MELSECAddr;
            }

            byte deviceCode = GetDeviceCode(deviceName);

            if (DevicePCode.DevicePCode_CN == deviceCode || DevicePCode.DevicePCode_CS == deviceCode || DevicePCode.DevicePCode_CC == deviceCode)
            {
                ConvertOperatorToFunction(varObject as Operator, "COUNTER_M");
                return;
            }

            if (DevicePCode.DevicePCode_TN == deviceCode || DevicePCode.DevicePCode_TS == deviceCode || DevicePCode.DevicePCode_TC == deviceCode)
            {
                if (ImportCommon.CpuType == CpuType.FX5U)
                {
                    ulong deviceNo = GetDeviceValue(deviceName);
                    // Worked through: number 100 or 252 gives TIMER_M, 248 or 300 gives OUTHS, and
                    // 220 gives OUTH.
                    if ((deviceNo >= 250 && deviceNo <= 255) || deviceNo <= 199)
                    {
                        ConvertOperatorToFunction(varObject as Operator, "TIMER_M");
                        return;
                    }
                    if (deviceNo >= 246)
                    {
                        ConvertOperatorToFunction(varObject as Operator, "OUTHS");
                        return;
                    }
                    ConvertOperatorToFunction(varObject as Operator, "OUTH");
                    return;
                }
                ConvertOperatorToFunction(varObject as Operator, "TIMER_M");
                return;
            }

            ConvertOperatorToFunction(varObject as Operator, "OUT");
        }

        /// <summary>
        /// Re-expresses the operator as a Function of the given type with the same line, comments,
        /// successors and operands, and draws it through AddFunctionBox. The successors are only
        /// carried over; they are not walked here.
        /// </summary>
        private void ConvertOperatorToFunction(Operator operatorObject, string functionName)
        {
            Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function(BaseObject.ObjType.Function, operatorObject.Line)
            {
                TypeName = functionName,
                CommentList = operatorObject.CommentList,
                SuccessorList = operatorObject.SuccessorList,
                VariableList = operatorObject.VariableList
            };
            AddFunctionBox(function);
        }

        /// <summary>
        /// Only an operator with exactly one operand pushes anything: that operand becomes a new
        /// plain current result. Any other shape draws nothing.
        /// </summary>
        private void ConvertNestStartOperator(Operator operatorObject)
        {
            if (operatorObject != null && operatorObject.VariableList != null && operatorObject.VariableList.Count == 1)
            {
                stackBox.Push(AddVariableBox(x, y + 4, BoxType.VarIn, operatorObject.VariableList[0]));
                stackSignalConf.Push(BoxSignalConf.Normal);
            }
        }

        /// <summary>
        /// A held-back line comment is placed first, at the same x, so it comes before the node's
        /// own comments.
        /// </summary>
        private void ConvertComments(List<string> commentList, int commentPosX)
        {
            if (lastLineComment != null)
            {
                ConvertComment(lastLineComment.CommentList, commentPosX);
                lastLineComment = null;
            }
            if (commentList != null)
            {
                ConvertComment(commentList, commentPosX);
            }
        }

        /// <summary>
        /// Places a comment box at row y and pushes everything at or below that row down to make
        /// room, unless the comment fits beside an earlier one on the same row. An x of 0 means the
        /// left edge of the last body element, or the cursor x when the body is empty.
        /// </summary>
        private void ConvertComment(List<string> commentList, int commentPosX)
        {
            int commentPosY = y;

            if (commentPosX == 0)
            {
                commentPosX = networkList.Last().NetworkBody.Any() ? networkList.Last().NetworkBody.Last().Left : x;
            }

            LdFbdBox previousComment = null;
            int previousSpaceBottom = 0;
            if (dictComments.ContainsKey(y) && dictCommentSpaceBottom.ContainsKey(y))
            {
                previousComment = dictComments[y];
                dictComments.Remove(y);
                previousSpaceBottom = dictCommentSpaceBottom[y];
                dictCommentSpaceBottom.Remove(y);

                // A comment that starts right of the earlier one reuses its top, so the two stand
                // side by side.
                if (commentPosX >= previousComment.Right)
                {
                    commentPosY = previousComment.Top;
                }
            }

            int commentHeight;
            LdFbdBox comment = CreateComment(commentList, commentPosX, commentPosY, out commentHeight);
            networkList.Last().NetworkBody.Add(comment);

            // Example: a first comment at y 8 with height 8 shifts non-comment boxes with top 8 or
            // more, and comments below 8, down by 8; y becomes 16, recorded with bottom 16. A
            // second comment at y 16 placed right of it goes to top 8, and with height 4 its
            // bottom of 12 stays above 16, so nothing moves.
            if (previousComment == null || comment.Bottom > previousSpaceBottom)
            {
                // With a neighbour on the row, only the overhang past the reserved bottom is
                // added.
                int verticalOffset = (previousComment == null) ? commentHeight : comment.Bottom - previousSpaceBottom;
                // Comments exactly at y stay put, so earlier comments on this row keep their
                // place; other boxes at y move down.
                foreach (LdFbdBox box in networkList.Last().NetworkBody.OfType<LdFbdBox>().Where(b => b.Type == BoxType.Comment ? b.Top > y : b.Top >= y))
                {
                    box.Top += verticalOffset;
                    box.Bottom += verticalOffset;
                }
                y += verticalOffset;
            }

            // Keyed by the possibly advanced y, which is where the next comment of this node will
            // look.
            dictComments[y] = comment;
            dictCommentSpaceBottom[y] = Math.Max(comment.Bottom, previousSpaceBottom);
        }

        /// <summary>
        /// Joins the trimmed lines with newlines into one comment box and sizes it from the comment
        /// font: the width is the text width plus one unit, and the height is rounded up to the
        /// 4-unit grid.
        /// </summary>
        private LdFbdBox CreateComment(List<string> commentList, int commentPosX, int commentPosY, out int commentHeight)
        {
            LdFbdBox comment = CreateLdFbdBox(BoxType.Comment, commentList.ConvertAll<string>(TrimCommentChars).Aggregate((lines, next) => lines + "\n" + next));

            System.Windows.Size textSize = GetTextSize(comment.Name, true);
            commentHeight = (int)textSize.Height;

            comment.Left = commentPosX;
            comment.Right = comment.Left + (int)textSize.Width + 1;
            comment.Top = commentPosY;
            comment.Bottom = comment.Top + commentHeight;
            return comment;
        }

        /// <summary>
        /// Inverts the current result. Unless forced, a function box on top of the stack (other
        /// than NOT) just gets its first output pin marked Negation. Otherwise a NOT function is
        /// drawn, which takes the current result and becomes the new one.
        /// </summary>
        private void CreateNegation(bool forceNot)
        {
            if (!forceNot && stackBox.Count > 0)
            {
                LdFbdBox box = stackBox.Peek();
                if (box != null && BoxType.F == box.Type && box.FunctionType != notFunctionName)
                {
                    Pin outputPin = box.Pins.FirstOrDefault(pin => pin.PinType == PinType.Output);
                    if (outputPin != null)
                    {
                        outputPin.SignalConf = BoxSignalConf.Negation;
                        return;
                    }
                }
            }

            Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function notFunction = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function(BaseObject.ObjType.Function, 0)
            {
                TypeName = notFunctionName
            };
            AddFunctionBox(notFunction);
        }

        /// <summary>
        /// Creates a one-unit-high box at the cursor with a fresh id and no connection. Comments
        /// and labels start on the grid line and other boxes one unit right of it, so x 7 gives
        /// left 10 for a label and 11 for a jump. Non-comment boxes are at least 13 wide or as wide
        /// as their text; callers size comments themselves.
        /// </summary>
        private LdFbdBox CreateLdFbdBox(BoxType type, string name = null)
        {
            LdFbdBox box = new LdFbdBox
            {
                Type = type,
                LocalId = localId++,
                Name = name,
                Top = y,
                Bottom = y + 1,
                RefLocalId = -1,
                FormalParameter = string.Empty
            };

            box.Left = RoundUpToNextGridWidth(x) + ((type == BoxType.Comment || type == BoxType.Label) ? 0 : 1);

            if (BoxType.Comment != type)
            {
                box.Right = box.Left + Math.Max(13, GetTextWidth(name));
            }
            return box;
        }

        /// <summary>
        /// Undoes the split caused by a second load: the last network is removed and its elements
        /// are appended to the previous one. If that network holds only the loaded variable, the
        /// variable is moved to the second-input row, placed relative to the value below it.
        /// Otherwise, if it contains no comment, its elements move up one row. A single network is
        /// left alone.
        /// </summary>
        private void CombineWithPreviousNetwork()
        {
            LdFbdNetwork network = networkList.Last();

            if (networkList.Count > 1)
            {
                networkList.Remove(network);
                LdFbdNetwork previousNetwork = networkList.LastOrDefault();

                if (previousNetwork != null)
                {
                    if (1 == network.NetworkBody.Count())
                    {
                        // Takes the loaded variable off the stack. The peek then sees the value
                        // under it, which the new position is based on, and the variable is pushed
                        // back afterwards.
                        LdFbdBox box = GetConnectBox();
                        AdjustPositionForInput(PeekConnectBox(), 2);
                        box.Top = y + 8;
                        box.Bottom = box.Top + 1;
                        box.Right = x + 1 + box.Right - box.Left;
                        box.Left = x + 1;
                        stackBox.Push(box);
                    }
                    else if (!network.NetworkBody.OfType<LdFbdBox>().Any(e => e.Type == BoxType.Comment))
                    {
                        foreach (LdFbdElement element in network.NetworkBody)
                        {
                            element.Top -= 4;
                            element.Bottom -= 4;
                        }
                    }
                    ((List<LdFbdElement>)previousNetwork.NetworkBody).AddRange(network.NetworkBody);
                }
            }
        }

        /// <summary>
        /// True for LD, LDN and derived functions whose type is listed in loadFunctions. Such nodes
        /// start a new network.
        /// </summary>
        private bool IsLoadInstruction(BaseObject baseObject)
        {
            bool isLoadInstruction = false;

            if (baseObject.Type == BaseObject.ObjType.LD || baseObject.Type == BaseObject.ObjType.LDN)
            {
                isLoadInstruction = true;
            }
            else if (baseObject.Type == BaseObject.ObjType.FUNC_DERIVATIVE)
            {
                Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function = baseObject as Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function;
                isLoadInstruction = ILConverterData.loadFunctions.Contains(function.TypeName);
            }
            return isLoadInstruction;
        }

        /// <summary>
        /// True when the current result is a plain constant true: the text TRUE in any case, the
        /// text 1, or one fixed device name whose choice depends on the CPU type. A negated value
        /// or an empty stack gives false. The popped flag is pushed back and the box is only
        /// peeked.
        /// </summary>
        private bool IsInputTrue()
        {
            LdFbdBox connectedBox = PeekConnectBox();

            if (-1 != connectedBox.LocalId)
            {
                BoxSignalConf signalConf = GetSignalConfFromStack();
                stackSignalConf.Push(signalConf);

                if (signalConf == BoxSignalConf.Normal)
                {
                    return string.Compare(connectedBox.Name, "TRUE", StringComparison.OrdinalIgnoreCase) == 0
                        || string.CompareOrdinal(connectedBox.Name, "1") == 0
                        || (ImportCommon.CpuType != CpuType.FX5U && string.Compare(connectedBox.Name, "SM400", StringComparison.OrdinalIgnoreCase) == 0)
                        || (ImportCommon.CpuType == CpuType.FX5U && string.Compare(connectedBox.Name, "M8000", StringComparison.OrdinalIgnoreCase) == 0);
                }
            }
            return false;
        }

        private bool IsVar(LdFbdBox box)
        {
            return box.Type == BoxType.VarIn || box.Type == BoxType.VarOut || box.Type == BoxType.VarInOut;
        }

        /// <summary>
        /// Load instructions, plus derived functions listed in alwaysTrueFunctions. AddFunctionBox
        /// feeds such a function a TRUE input in a new network unless the current result is already
        /// a constant true.
        /// </summary>
        private bool IsAlwaysTrueInstruction(BaseObject baseObject)
        {
            bool isAlwaysTrue = IsLoadInstruction(baseObject);

            if (!isAlwaysTrue && baseObject.Type == BaseObject.ObjType.FUNC_DERIVATIVE)
            {
                Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function = baseObject as Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function;
                isAlwaysTrue = ILConverterData.alwaysTrueFunctions.Contains(function.TypeName);
            }
            return isAlwaysTrue;
        }

        /// <summary>
        /// Thirteen binary operators are recognized, plus ANDN, ORN and XORN, which are reported as
        /// negated; the caller drops the trailing N.
        /// </summary>
        private static bool IsOperator(BaseObject baseObject, out bool negated)
        {
            bool isOperator = false;
            negated = false;

            switch (baseObject.Type)
            {
                case BaseObject.ObjType.AND:
                case BaseObject.ObjType.OR:
                case BaseObject.ObjType.XOR:
                case BaseObject.ObjType.ADD:
                case BaseObject.ObjType.SUB:
                case BaseObject.ObjType.MUL:
                case BaseObject.ObjType.DIV:
                case BaseObject.ObjType.GT:
                case BaseObject.ObjType.GE:
                case BaseObject.ObjType.EQ:
                case BaseObject.ObjType.NE:
                case BaseObject.ObjType.LE:
                case BaseObject.ObjType.LT:
                    isOperator = true;
                    break;

                case BaseObject.ObjType.ANDN:
                case BaseObject.ObjType.ORN:
                case BaseObject.ObjType.XORN:
                    negated = true;
                    isOperator = true;
                    break;
            }
            return isOperator;
        }

        /// <summary>
        /// Draws an MEP_M function box on the current result and gives it the instruction's
        /// comments. Clearing them afterwards keeps them from being drawn twice.
        /// </summary>
        private void InsertMEP(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function)
        {
            Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function mepFunction = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function(BaseObject.ObjType.Function, 0)
            {
                TypeName = "MEP_M",
                CommentList = function.CommentList,
                VariableList = null
            };
            AddFunctionBox(mepFunction);
            function.CommentList = null;
        }

        /// <summary>
        /// Handles library types that need a different drawing and returns false for all others,
        /// which AddFunctionBox then draws as a plain box. Outside GID import the four jump and
        /// return names get an _M suffix, so both modes reach the same cases. leftPosition is the
        /// box's left edge, or 0 for the jump cases.
        /// </summary>
        private bool ConvertFunction(string functionName, Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function, out int leftPosition)
        {
            leftPosition = 0;

            if (!manager.IsGidImport)
            {
                if (functionName == "CJ" || functionName == "CJP" || functionName == "JMP" || functionName == "RET")
                {
                    functionName += "_M";
                }
            }

            switch (functionName)
            {
                case "CJ_M":
                case "CJP_M":
                    {
                        // The value from before any MEP_M box is kept and pushed on top after the
                        // jump, so it is the current result afterwards.
                        LdFbdBox connectedBox = PeekConnectBox();
                        if (functionName == "CJP_M")
                        {
                            InsertMEP(function);
                        }
                        function.Type = BaseObject.ObjType.JMPC;
                        ConvertJmpCRetC(function, true);
                        stackBox.Push(connectedBox);
                        break;
                    }
                case "JMP_M":
                    function.Type = BaseObject.ObjType.JMP;
                    ConvertJmpRet(function, true);
                    break;

                case "RET_M":
                    function.Type = BaseObject.ObjType.RET;
                    ConvertJmpRet(function, false);
                    break;

                case "SCMP_MD":
                case "SCMP_P_MD":
                    {
                        // With fewer than three operands the type is not handled here and is drawn
                        // as a normal function.
                        if (function.VariableList == null || function.VariableList.Count < 3)
                        {
                            return false;
                        }

                        LdFbdBox connectedBox = PeekConnectBox();
                        if (functionName == "SCMP_P_MD")
                        {
                            InsertMEP(function);
                        }

                        // The third operand is the result target. It is removed, the comparison is
                        // drawn with the first two operands, and a store of the comparison into
                        // the target follows.
                        Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable resultVariable = function.VariableList[2];
                        function.VariableList.RemoveAt(2);
                        function.TypeName = "AND_STRING_EQ_M";
                        leftPosition = AddFunctionBox(function);

                        Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function stFunction = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function(BaseObject.ObjType.ST, 0)
                        {
                            TypeName = "ST",
                            CommentList = null,
                            VariableList = new List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable>()
                        };
                        stFunction.VariableList.Add(resultVariable);
                        ConvertOutSt(stFunction);
                        stackBox.Push(connectedBox);
                        break;
                    }
                case "STC_M":
                case "CLC_M":
                    // Becomes SET_M or RST_M on one fixed device operand, which replaces the
                    // operand list.
                    function.TypeName = functionName == "STC_M" ? "SET_M" : "RST_M";
                    function.VariableList = new List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable>();
                    function.VariableList.Add(new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable(BaseObject.ObjType.Variable, 0) { Label = "SM700" });
                    leftPosition = AddFunctionBox(function);
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Draws a function box and returns its left edge. The definition lookup never returns
        /// null, because unknown types get a generic definition; special types are handed to
        /// ConvertFunction, and all others get inputs, outputs, size and position. The box is then
        /// pushed with a plain flag as the new current result. The id is taken before the lookup so
        /// warnings can point at the box, and a special-cased function keeps that id without adding
        /// this box.
        /// </summary>
        private int AddFunctionBox(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function)
        {
            LdFbdBox box = new LdFbdBox { Type = BoxType.F, LocalId = localId++, RefLocalId = -1 };

            Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun = GetFunctionDefinition(function, box.LocalId);

            int convertedLeftPosition;
            if (libFun != null && ConvertFunction(libFun.TypeName, function, out convertedLeftPosition))
            {
                return convertedLeftPosition;
            }

            // A function that always starts a rung gets a TRUE input in a new network, unless the
            // current result is already a constant true.
            bool isAlwaysTrueFunction = IsAlwaysTrueInstruction(function) && !IsInputTrue();
            if (isAlwaysTrueFunction)
            {
                AddNewNetwork();
            }

            int boxHeight = 1;
            // Added before its connected boxes, so it comes before them in the body.
            networkList.Last().NetworkBody.Add(box);

            int maxInputWidth = 0;
            int funWidth = Math.Max(GetTextWidth(function.TypeName), 13);

            if (libFun != null)
            {
                int varIndex = 0;
                int variableCount = (function.VariableList == null) ? 0 : function.VariableList.Count;

                box.FunctionType = libFun.Name;
                // variableCount + 2 covers the first input, fed by the current result, and the
                // result output, in addition to the operands.
                AdaptFunForExtensibleFunctions(ref libFun, variableCount + 2);

                int inVarCount = 0;
                int outVarCount = 0;

                // The swap tables are applied in turn. Outside GID import two more tables follow,
                // and the first of them is skipped for derived functions.
                AdjustSwappedFunctionParameters(function, function.TypeName, box.LocalId, ILConverterData.listSwapParamFunctions);
                if (!manager.IsGidImport)
                {
                    if (function.Type != BaseObject.ObjType.FUNC_DERIVATIVE)
                    {
                        AdjustSwappedFunctionParameters(function, function.TypeName, box.LocalId, ILConverterData.listSwapParamFunctionsGxw2IL);
                    }
                    AdjustSwappedFunctionParameters(function, function.TypeName, box.LocalId, ILConverterData.listSwapParamFunctionsGxw2Common);
                }

                // Copy of the operands. CreateInputs and CreateOutputs remove each operand they
                // wire, so whatever remains gets reported.
                List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable> unhandledVariables = (function.VariableList == null)
                    ? new List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable>()
                    : function.VariableList.ToList();

                if (libFun.InputVariables != null)
                {
                    CreateInputs(function, libFun, unhandledVariables, isAlwaysTrueFunction, ref inVarCount, ref varIndex, ref box, ref maxInputWidth);
                }

                List<LdFbdBox> outputBoxList = new List<LdFbdBox>();
                if (libFun.OutputVariables != null)
                {
                    CreateOutputs(function, libFun, inVarCount, varIndex, outputBoxList, unhandledVariables, ref outVarCount, ref box);
                }

                // Each pin row counts as 5 units of height, so 3 inputs and 1 output give 15.
                boxHeight = Math.Max(inVarCount, outVarCount) * 5;
                funWidth = ArrangeFunFbBox(box, funWidth, maxInputWidth);

                // Output variables were drawn at x before the box was placed. They move right by
                // the box's right edge plus one minus x, so x 20 and right 42 shift them by 23.
                int shiftHorizontally = box.Right + 1 - x;
                if (shiftHorizontally > 0)
                {
                    foreach (LdFbdBox outputBox in outputBoxList)
                    {
                        outputBox.Left += shiftHorizontally;
                        outputBox.Right += shiftHorizontally;
                    }
                }

                if (unhandledVariables.Any())
                {
                    foreach (Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable variable in unhandledVariables)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNHANDLED_VARIABLE), variable.Label, libFun.TypeName), NetworkLinePosition, localId);
                        // Leftover operands are drawn as loose inputs one row below the last pin
                        // row.
                        AddVariableBox(x, y + 4 * (Math.Max(inVarCount, outVarCount) + 1), BoxType.VarIn, variable.Label);
                    }
                }
            }

            box.Bottom = y + boxHeight;
            // The cursor moves past the input column and the box width.
            x = RoundUpToNextGridWidth(x + maxInputWidth + funWidth);
            stackBox.Push(box);
            stackSignalConf.Push(BoxSignalConf.Normal);
            return box.Left;
        }

        /// <summary>
        /// Wires the library input pins in order. The first pin takes the current result, or a TRUE
        /// variable for an always-true function. Each later pin takes a fixed second parameter from
        /// the import tables, or else the operand chosen by the assignment list (derived functions
        /// with body data) or the next operand in order; if none applies it stays unconnected with
        /// a warning. Example: operands A and B with three inputs give pin 1 from the stack, pin 2
        /// A and pin 3 B.
        /// </summary>
        private void CreateInputs(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function, Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun, List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable> unhandledVariables, bool isAlwaysTrueFunction, ref int inVarCount, ref int varIndex, ref LdFbdBox box, ref int maxInputWidth)
        {
            BoxSignalConf signalConf = BoxSignalConf.Normal;
            int variableCount = (function.VariableList == null) ? 0 : function.VariableList.Count;

            foreach (XmlBlockVariable inputVariable in libFun.InputVariables)
            {
                inVarCount++;
                // inVarCount is the 1-based pin number. GetAssignedVar gives -1 when the pin has
                // no operand, which leads to the unconnected-pin warning.
                int assignedIndex = (function.Type == BaseObject.ObjType.FUNC_DERIVATIVE && libFun.BodyInformation != null) ? GetAssignedVar(libFun, inVarCount) : varIndex;

                LdFbdBox connectedBox = null;
                if (inVarCount != 1)
                {
                    if (2 == inVarCount && ILConverterData.dictAddedFixedSecondParamFunctions.ContainsKey(function.TypeName))
                    {
                        // A fixed second argument from the import tables takes this pin, and it is
                        // reported as an added parameter.
                        manager.SetProcessStatus(LogType.Warning, string.Format(commonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_ADD), libFun.TypeName, function.TypeName, inputVariable.FormalParameter), NetworkLinePosition, localId);
                        connectedBox = AddVariableBox(x, y + 4 * inVarCount, BoxType.VarIn, ILConverterData.dictAddedFixedSecondParamFunctions[function.TypeName]);
                    }
                    else if (!manager.IsGidImport && 2 == inVarCount && Gxw2LdFbdBodyImportData.dictAddedFixedSecondParamFunctionsGxw2.ContainsKey(function.TypeName))
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(commonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_ADD), libFun.TypeName, function.TypeName, inputVariable.FormalParameter), NetworkLinePosition, localId);
                        connectedBox = AddVariableBox(x, y + 4 * inVarCount, BoxType.VarIn, Gxw2LdFbdBodyImportData.dictAddedFixedSecondParamFunctionsGxw2[function.TypeName]);
                    }
                    else if (assignedIndex < variableCount && assignedIndex > -1)
                    {
                        connectedBox = AddVariableBox(x, y + 4 * inVarCount, BoxType.VarIn, function.VariableList[assignedIndex]);
                        unhandledVariables.Remove(function.VariableList[assignedIndex]);
                        varIndex++;
                    }
                    else
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_PIN), libFun.TypeName, inputVariable.FormalParameter), NetworkLinePosition, box.LocalId);
                    }
                    signalConf = BoxSignalConf.Normal;
                }

                if (inVarCount == 1 & isAlwaysTrueFunction)
                {
                    // Flushes a held-back line comment before the TRUE box is drawn.
                    ConvertComments(null, x);
                    connectedBox = AddVariableBox(x, y + 4 * inVarCount, BoxType.VarIn, "TRUE");
                }
                else if (inVarCount == 1)
                {
                    signalConf = GetSignalConfFromStack();
                    connectedBox = GetConnectBox();
                    if (-1 == connectedBox.LocalId)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_PIN), libFun.TypeName, inputVariable.FormalParameter), NetworkLinePosition, box.LocalId);
                    }
                    else
                    {
                        // Finds room next to the source for as many rows as the larger of the
                        // input and output counts.
                        AdjustPositionForInput(connectedBox, Math.Max(libFun.InputVariables.Count, (libFun.OutputVariables != null) ? libFun.OutputVariables.Count : 0));
                    }
                }

                // Only connected boxes that reach right of x widen the input column.
                if (connectedBox != null && connectedBox.Right > x)
                {
                    maxInputWidth = Math.Max(maxInputWidth, connectedBox.Right - connectedBox.Left);
                }

                // Only the first pin records the source's output name as its formal parameter;
                // later pins connect to variables.
                AddPin(ref box, (connectedBox != null) ? connectedBox.LocalId : -1, inputVariable.FormalParameter, PinType.Input, signalConf, false, (inVarCount == 1) ? GetOutputConnectionFormalParameter(connectedBox) : string.Empty);
            }
        }

        /// <summary>
        /// Adds one pin per library output. The first output is the function's own result and gets
        /// no variable; it stays with the box on the stack. Later outputs get a variable box. For
        /// the last output this is a fixed variable from CmdCnvTable when an entry matches;
        /// otherwise it is the assigned operand, then a copy of the first operand for types in the
        /// changed-parameter or copy tables, and failing those an unconnected warning.
        /// </summary>
        private void CreateOutputs(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function, Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun, int inVarCount, int varIndex, List<LdFbdBox> outputBoxList, List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable> unhandledVariables, ref int outVarCount, ref LdFbdBox box)
        {
            int variableCount = (function.VariableList == null) ? 0 : function.VariableList.Count;

            foreach (XmlBlockVariable outputVariable in libFun.OutputVariables)
            {
                outVarCount++;
                AddPin(ref box, -1, outputVariable.FormalParameter, PinType.Output, BoxSignalConf.Normal, outputVariable.Hidden, "");

                // Output pins continue the pin numbering after the inputs.
                int assignedIndex = (function.Type == BaseObject.ObjType.FUNC_DERIVATIVE && libFun.BodyInformation != null) ? GetAssignedVar(libFun, inVarCount + outVarCount) : varIndex;

                if (outVarCount != 1)
                {
                    if (libFun.OutputVariables.Count() == outVarCount)
                    {
                        // Searched from the end. A case-insensitive type match with a non-empty
                        // target name wins, and tableIndex ends at -1 when no entry matches.
                        int tableIndex = Gxw2LdFbdBody.CmdCnvTable.Length - 1;
                        for (; tableIndex >= 0; tableIndex--)
                        {
                            Gxw2LdFbdBody.LDFbdConvertTable convertTable = Gxw2LdFbdBody.CmdCnvTable[tableIndex];
                            if (!string.IsNullOrEmpty(convertTable.szVarNameGxw3) && string.Compare(function.TypeName, convertTable.szCmdNameGxw2, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Pushed so the VarOut box created next pops it as its source.
                                stackBox.Push(box);
                                Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable fixedVariable = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable(BaseObject.ObjType.Variable, 0) { Label = convertTable.szVarNameGxw3 };
                                outputBoxList.Add(AddVariableBox(x, y + 4 * outVarCount, BoxType.VarOut, fixedVariable, outputVariable.FormalParameter));
                                manager.SetProcessStatus(LogType.Warning, string.Format(commonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_ADD), libFun.TypeName, function.TypeName, fixedVariable.Label), NetworkLinePosition, box.LocalId);
                                break;
                            }
                        }
                        if (-1 != tableIndex)
                        {
                            continue;
                        }
                    }

                    if (varIndex < variableCount && assignedIndex > -1 && assignedIndex < variableCount)
                    {
                        stackBox.Push(box);
                        outputBoxList.Add(AddVariableBox(x, y + 4 * outVarCount, BoxType.VarOut, function.VariableList[assignedIndex], outputVariable.FormalParameter));
                        unhandledVariables.Remove(function.VariableList[assignedIndex]);
                        varIndex++;
                    }
                    else
                    {
                        // Only when the operand count equals this output's number is the first
                        // operand copied to this output as well, with a warning.
                        if (function.VariableList != null && function.VariableList.Count() == outVarCount)
                        {
                            if (ILConverterData.dictChangedParamFunctions.ContainsKey(function.TypeName)
                                || (!manager.IsGidImport && Gxw2LdFbdBodyImportData.copyParamFunctionsDict.ContainsKey(function.TypeName)))
                            {
                                stackBox.Push(box);
                                outputBoxList.Add(AddVariableBox(x, y + 4 * outVarCount, BoxType.VarOut, function.VariableList[0], outputVariable.FormalParameter));
                                manager.SetProcessStatus(LogType.Warning, string.Format(commonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_COPY), libFun.TypeName, outputVariable.FormalParameter), NetworkLinePosition, box.LocalId);
                                continue;
                            }
                        }
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_PIN), libFun.TypeName, outputVariable.FormalParameter), NetworkLinePosition, box.LocalId);
                    }
                }
            }
        }

        /// <summary>
        /// Reports each operand from unhandledVariablesOffset onward and draws it as a loose input
        /// below, one row each. With offset 1 and yOffset 1, the second operand lands at y + 8. A
        /// null list reports nothing.
        /// </summary>
        private void GenerateUnhandledVariableWarnings(List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable> variableList, int unhandledVariablesOffset, string typeName, int yOffset)
        {
            if (variableList == null)
            {
                return;
            }

            for (int index = unhandledVariablesOffset; index < variableList.Count; index++)
            {
                string label = variableList[index].Label;
                manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNHANDLED_VARIABLE), label, typeName), NetworkLinePosition, localId);
                AddVariableBox(x, y + 4 * (++yOffset), BoxType.VarIn, label);
            }
        }

        /// <summary>
        /// Swaps the operand pairs listed for this function type when both indices exist, warning
        /// with 1-based positions (indices 0 and 1 are reported as 1 and 2). Entries with
        /// out-of-range indices are skipped.
        /// </summary>
        private void AdjustSwappedFunctionParameters(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function, string typeName, int refId, IList<ILConverterData.structSwapParamFunctions> listSwapParamFunctions)
        {
            if (function.VariableList != null)
            {
                foreach (ILConverterData.structSwapParamFunctions swapParam in listSwapParamFunctions.Where(o => o.name.Equals(function.TypeName)))
                {
                    if (function.VariableList.Count > swapParam.swapFrom && function.VariableList.Count > swapParam.swapTo)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(commonString.GetCommonString(CommonStringId.IDS_COMMON_WARN_FUNCTION_PARAM_SWAP), swapParam.swapFrom + 1, swapParam.swapTo + 1, typeName, function.TypeName), NetworkLinePosition, refId);

                        Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable swapVariable = function.VariableList[swapParam.swapFrom];
                        function.VariableList[swapParam.swapFrom] = function.VariableList[swapParam.swapTo];
                        function.VariableList[swapParam.swapTo] = swapVariable;
                    }
                }
            }
        }

        /// <summary>
        /// Widens the box to fit its parameter columns and places it right of the input column.
        /// Example: x 5, input width 14 and width 13 give left 21 (20 + 1), width 15 and right 34.
        /// </summary>
        private int ArrangeFunFbBox(LdFbdBox box, int funWidth, int maxInputWidth)
        {
            int parameterWidth = GetTotalParameterMaxWidth(box);
            funWidth = RoundUpToNextGridWidth(Math.Max(funWidth, parameterWidth));

            box.Left = RoundUpToNextGridWidth(x + maxInputWidth) + 1;
            box.Top = y;
            box.Right = box.Left + funWidth - 2;
            return funWidth;
        }

        /// <summary>
        /// For extensible types, the last input definition is repeated until inputs plus outputs
        /// reach variableCount. Example: 2 inputs and 1 output with 4 operands (variableCount 6)
        /// add 3 copies, giving 5 inputs. The block's own list is changed.
        /// </summary>
        private void AdaptFunForExtensibleFunctions(ref Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun, int variableCount)
        {
            if (libFun.IsExtensible)
            {
                int definedVariableCount = libFun.InputVariables.Count + libFun.OutputVariables.Count;
                XmlBlockVariable lastInput = libFun.InputVariables.Last();
                for (int index = definedVariableCount; index < variableCount; index++)
                {
                    libFun.InputVariables.Add(lastInput);
                }
            }
        }

        /// <summary>
        /// Finds the pin definition for a function. The library block is tried first, then a
        /// replacement instruction from the changed-parameter tables (more tables outside GID
        /// import), resolved as a built-in or library instruction, then a user function. The last
        /// resort is a generic block with inputs IN1 to IN(n+1) for n operands and one hidden
        /// output named after the function, plus a warning. The result is never null.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock GetFunctionDefinition(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function, int refId)
        {

            Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun = null;

            libFun = GetGidLibFun(function);

            string funcName = (libFun != null) ? libFun.TypeName : function.TypeName;
            string instructionName = string.Empty;

            if (ILConverterData.dictChangedParamFunctions.ContainsKey(funcName))
            {
                instructionName = ILConverterData.dictChangedParamFunctions[funcName];
            }
            else
                if (!manager.IsGidImport)
            {
                if (Gxw2LdFbdBodyImportData.dictChangedParamFunctionsGxw2.ContainsKey(funcName))
                {
                    instructionName = Gxw2LdFbdBodyImportData.dictChangedParamFunctionsGxw2[funcName];
                }
                else if (Gxw2LdFbdBodyImportData.copyParamFunctionsDict.ContainsKey(funcName))
                {
                    instructionName = Gxw2LdFbdBodyImportData.copyParamFunctionsDict[funcName];
                }
                else if (ILConverterData.dictChangedParamFunctionsGxw2.ContainsKey(funcName))
                {
                    instructionName = ILConverterData.dictChangedParamFunctionsGxw2[funcName];
                }
            }

            if (!string.IsNullOrEmpty(instructionName))
            {
                libFun = GetGxw3FunctionDefinition(instructionName) ?? manager.GidLibraryReader.GetLibBlock(instructionName);
                // The replacement is recorded once per original type name when the manager keeps
                // such a map.
                if (manager.DicReplacedInstruction != null && !manager.DicReplacedInstruction.ContainsKey(function.TypeName))
                    manager.DicReplacedInstruction.Add(function.TypeName, instructionName);
            }

            if (libFun == null)
            {
                // A user function defined in the project supplies the pins: its inputs become
                // inputs and everything else becomes outputs.
                List<Pin> userFunFbPinList = GetUserFunFbPinList(function.TypeName, PouType.FUN);
                if (userFunFbPinList != null)
                {
                    libFun = new XmlBlock();
                    libFun.TypeName = function.TypeName;

                    foreach (Pin pin in userFunFbPinList)
                    {
                        libFun.AddVariable(pin.Name, pin.PinType == PinType.Input ? Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarInput : Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarOutput, false, pin.Hidden, false);
                    }
                }
            }

            if (libFun == null)
            {
                // When IsMilFun reports the name, the library-block-not-found warning is used;
                // otherwise the unknown-function warning is used.
                if (function.Type == BaseObject.ObjType.FUNC_DERIVATIVE && manager.GidLibraryReader.IsMilFun(function.TypeName))
                {
                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_LIBRARY_FUNCTION_BLOCK_NOT_FOUND), function.TypeName), NetworkLinePosition, refId);
                }
                else
                {
                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNKNOWN_FUNCTION_BLOCK), function.TypeName), NetworkLinePosition, refId);
                }

                libFun = new XmlBlock();
                libFun.TypeName = function.TypeName;
                if (function.VariableList != null)
                {
                    // One more input than there are operands leaves IN1 for the current result, so
                    // two operands give IN1 to IN3.
                    for (int i = 1; i <= function.VariableList.Count + 1; i++)
                    {
                        libFun.AddVariable("IN" + i.ToString(), Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarInput, false, false, false);
                    }
                }
                libFun.AddVariable(function.TypeName, Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarOutput, false, true, false);

            }
            return libFun;
        }
        /// <summary>
        /// Returns the operand index assigned to a 1-based pin number, or -1 when there is none. A
        /// list [2, 3] maps pin 2 to 0, pin 3 to 1 and pin 1 to -1.
        /// </summary>
        private static int GetAssignedVar(Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun, int currentPin)
        {
            int retvar = -1;
            if (libFun.BodyInformation != null && libFun.BodyInformation.OperandAssignmentList != null)
            {
                retvar = libFun.BodyInformation.OperandAssignmentList.IndexOf(currentPin);
            }
            return retvar;
        }
        private Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock GetGidLibFun(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Function function)
        {
            Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun = null;

            // GID-based controllers do not use TC pins to determine the size of a timer or counter
            // For timers and counters, we use the M-versions of the instructions, which use this extra pin
            if (function.Type == BaseObject.ObjType.FUNC_DERIVATIVE)
            {
                int variableCount = function.VariableList == null ? 0 : function.VariableList.Count;
                libFun = manager.GidLibraryReader.GetLibBlockFromMilName(function.TypeName, variableCount);
            }
            else
            {
                libFun = manager.GidLibraryReader.GetLibBlock(function.TypeName);
            }

            return libFun;
        }

        /// <summary>
        /// Draws the variable, then its own comments at the same x.
        /// </summary>
        private LdFbdBox AddVariableBox(int x, int y, BoxType type, Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable variable, string formalParameter = "")
        {
            LdFbdBox box = AddVariableBox(x, y, type, variable.Label, formalParameter);

            if (variable.CommentList != null)
            {
                ConvertComments(variable.CommentList, x);
            }
            return box;
        }

        /// <summary>
        /// Creates a variable box at the given grid position and adds it to the current network. A
        /// VarOut box takes its source off the stack and records the source's output name unless
        /// one is given; with no source, it is moved to a fresh row at the left and reported. The
        /// width is the text width plus 2, rounded up to the grid, minus 2, and at least 13, so
        /// text width 20 gives 23.
        /// </summary>
        private LdFbdBox AddVariableBox(int xPos, int yPos, BoxType type, string name, string formalParameter = "")
        {
            LdFbdBox box = new LdFbdBox();

            box.Type = type;
            box.LocalId = localId++;

            if (BoxType.VarOut == type)
            {
                LdFbdBox connectedBox = GetConnectBox();

                box.RefLocalId = connectedBox.LocalId;
                box.FormalParameter = string.IsNullOrEmpty(formalParameter) ? GetOutputConnectionFormalParameter(connectedBox) : formalParameter;
                if (-1 == connectedBox.LocalId)
                {
                    InitializePosition();
                    yPos = y;

                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_BOX), name), NetworkLinePosition, box.LocalId);
                }
            }
            else
            {
                box.RefLocalId = -1;
                box.FormalParameter = null;
            }
            box.Name = name;

            box.Left = RoundUpToNextGridWidth(xPos) + 1;
            box.Top = yPos;
            box.Right = box.Left + Math.Max(13, RoundUpToNextGridWidth(GetTextWidth(name) + 2) - 2);
            box.Bottom = yPos + 1;

            networkList.Last().NetworkBody.Add(box);
            return box;
        }

        /// <summary>
        /// Measured width in model units, rounded up. In GID import mode comments get commentMargin
        /// extra pixels. Example: 50 pixels give 8 units, while a 50-pixel comment gives 53 / 6.25
        /// = 8.48, so 9.
        /// </summary>
        private int GetTextWidth(string name, bool commentText = false)
        {
            Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Size2DFloat textSize = TextRenderer.MeasureText(name, commentText ? defaultCommentFont : defaultFbdFont);

            // In GXW2, comments are displayed with an additional horizontal spacing of three pixels on each side of the text. This must be restored for the conversion for the later canvas size calculation in PLC Editor.
            return (int)Math.Ceiling((textSize.Width + (commentText && manager.IsGidImport ? commentMargin : 0.0)) / scalingViewToModel);
        }

        /// <summary>
        /// Text height in model units, rounded up to the 4-unit grid.
        /// </summary>
        private int GetTextHeight(string name, bool commentText = false)
        {
            Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Size2DFloat textHeight = TextRenderer.MeasureText(name, commentText ? defaultCommentFont : defaultFbdFont);
            return RoundUpToNextGridHeight((int)Math.Ceiling(textHeight.Height / scalingViewToModel));
        }

        /// <summary>
        /// Width as in GetTextWidth and height as in GetTextHeight, returned together.
        /// </summary>
        private System.Windows.Size GetTextSize(string name, bool commentText = false)
        {
            Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools.Size2DFloat textSize = TextRenderer.MeasureText(name, commentText ? defaultCommentFont : defaultFbdFont);

            // In GXW2, comments are displayed with an additional horizontal spacing of three pixels on each side of the text. This must be restored for the conversion for the later canvas size calculation in PLC Editor.
            double textWidth = Math.Ceiling((textSize.Width + (commentText && manager.IsGidImport ? commentMargin : 0.0)) / scalingViewToModel);
            double textHeight = RoundUpToNextGridHeight((int)Math.Ceiling(textSize.Height / scalingViewToModel));
            return new System.Windows.Size(textWidth, textHeight);
        }

        /// <summary>
        /// Draws an operator box named after the operator, wires it through AddStandardPinsAndSetX,
        /// pushes it with a plain flag as the current result, and returns its left edge. With no
        /// operator node (ANB/ORB), the empty operand list makes both inputs come from the stack.
        /// </summary>
        private int AddOperatorBox(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Operator operatorObject, string name, bool secondParamIsNegated)
        {
            LdFbdBox boxOperator = new LdFbdBox { Type = BoxType.F, FunctionType = name };
            AddStandardPinsAndSetX(ref boxOperator, secondParamIsNegated, (operatorObject != null) ? operatorObject.VariableList : new List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable>());
            boxOperator.LocalId = localId++;
            stackBox.Push(boxOperator);
            boxOperator.RefLocalId = -1;
            stackSignalConf.Push(BoxSignalConf.Normal);

            networkList.Last().NetworkBody.Add(boxOperator);
            x = RoundUpToNextGridWidth(boxOperator.Right);
            return boxOperator.Left;
        }

        private void AddPin(ref LdFbdBox box, int connectedObjId, string name, PinType pinType, BoxSignalConf signalConf = BoxSignalConf.Normal, bool hidden = false, string formalParameter = "")
        {
            Pin pin = new Pin
            {
                Name = name,
                PinType = pinType,
                RefLocalId = connectedObjId,
                SignalConf = signalConf,
                Hidden = hidden,
                FormalParameter = formalParameter
            };
            box.Pins.Add(pin);
        }
        /// <summary>
        /// Wires IN1 to the current result and the further inputs either to the next stack value or
        /// to the operand variables, then places the box. With an empty operand list, the top value
        /// feeds IN2 with the negation chosen by the caller, its own flag is dropped, and the value
        /// below feeds IN1. Operand variables go one per row starting at IN2, and only IN2 can be
        /// inverted. A hidden output named after the operator is added last.
        /// </summary>
        private void AddStandardPinsAndSetX(ref LdFbdBox box, bool secondParamIsNegated, List<Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable> varList)
        {
            int connectionNo = 2;
            LdFbdBox connectedBox = GetConnectBox();
            LdFbdBox connectedBoxSecond = new LdFbdBox();
            if (varList != null && varList.Count == 0)
            {
                connectedBoxSecond = connectedBox;
                connectedBox = GetConnectBox();
                GetSignalConfFromStack();
            }
            if (-1 == connectedBox.LocalId)
            {
                manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_FUNCTION), box.FunctionType, "IN1"), NetworkLinePosition, box.LocalId);
            }

            AddPin(ref box, connectedBox.LocalId, "IN1", PinType.Input, GetSignalConfFromStack(), false, GetOutputConnectionFormalParameter(connectedBox));

            // Adjust position of connected object(s) and determine x-position for the function box at the same time
            AdjustPositionForInput(connectedBox, Math.Max(2, varList == null ? 1 : varList.Count + 1));

            int connectedBoxRight = x;
            // Function sources get a 5-unit gap before the new box.
            connectedBoxRight = Math.Max(connectedBoxRight, connectedBox.Right + (connectedBox.Type == BoxType.F ? 5 : 0));

            // Variable sources sit one row below their box row, so the box top is taken one row
            // up.
            int tempSecBoxTop = connectedBox.Top - (IsVar(connectedBox) ? 4 : 0);

            BoxSignalConf signalConf = secondParamIsNegated ? BoxSignalConf.Negation : BoxSignalConf.Normal;

            if (varList == null || varList.Count == 0)
            {
                if (-1 == connectedBoxSecond.LocalId)
                {
                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNCONNECTED_FUNCTION), box.FunctionType, "IN2"), NetworkLinePosition, box.LocalId);
                }
                // Set second function parameter directly, no value for IN1 given
                AddPin(ref box, connectedBoxSecond.LocalId, "IN2", PinType.Input, signalConf, false, GetOutputConnectionFormalParameter(connectedBoxSecond));

                connectedBoxRight = Math.Max(connectedBoxRight, connectedBoxSecond.Right + (connectedBoxSecond.Type == BoxType.F ? 5 : 0));

                // If the second source lies below the IN2 row, the position is checked again for
                // three rows.
                if (connectedBoxSecond.Top > y + 4 * connectionNo)
                {
                    AdjustPositionForInput(connectedBox, 3);
                    connectedBoxRight = Math.Max(connectedBoxRight, x - 5);
                }
            }
            else
            {
                foreach (Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.Variable variable in varList)
                {
                    connectedBox = AddVariableBox(x, y + 4 * connectionNo, BoxType.VarIn, variable);
                    AddPin(ref box, connectedBox.LocalId, "IN" + connectionNo.ToString(), PinType.Input, signalConf, false, connectedBox.Name);
                    connectedBoxRight = Math.Max(connectedBoxRight, connectedBox.Right);
                    connectionNo++;
                    signalConf = BoxSignalConf.Normal;
                }
            }
            AddPin(ref box, -1, box.FunctionType, PinType.Output, BoxSignalConf.Normal, true, "");
            // The box goes at the grid column after the widest source, one unit right of the grid
            // line, and is 13 wide. Its height is 4 per input row with a minimum of 8, so two
            // operands give 16.
            x = RoundUpToNextGridWidth(connectedBoxRight);
            box.Left = x + 1;
            box.Right = box.Left + 13;
            y = tempSecBoxTop;
            box.Top = y;
            box.Bottom = y + Math.Max(connectionNo * 4, 8);
        }

        /// <summary>
        /// Name a consumer records for the source's output. For functions and blocks it is the
        /// first output pin, or else the first in-out pin, falling back to the box name when the
        /// pin name is empty. For contacts, coils, jumps, returns, variables and labels it is the
        /// box name; for anything else, or for null, it is an empty string.
        /// </summary>
        private string GetOutputConnectionFormalParameter(LdFbdBox connectedBox)
        {
            string formalParameter = string.Empty;

            if (connectedBox != null)
            {
                switch (connectedBox.Type)
                {
                    case BoxType.F:
                    case BoxType.FB:
                        {
                            // Try to get output first, if not found try to get inout pin (e.g. JMPC)
                            Pin outOrInOutConnectingBoxPin = connectedBox.Pins.FirstOrDefault(pin => pin.PinType == PinType.Output) ?? connectedBox.Pins.FirstOrDefault(pin => pin.PinType == PinType.InputOutput);
                            if (outOrInOutConnectingBoxPin != null)
                            {
                                formalParameter = (outOrInOutConnectingBoxPin.Name == string.Empty) ? connectedBox.Name : outOrInOutConnectingBoxPin.Name;
                            }

                            break;
                        }

                    case BoxType.Contact:
                    case BoxType.Coil:
                    case BoxType.Jump:
                    case BoxType.Return:
                    case BoxType.VarIn:
                    case BoxType.VarOut:
                    case BoxType.VarInOut:
                    case BoxType.Label:
                        {
                            formalParameter = connectedBox.Name;
                            break;
                        }
                }
            }
            return formalParameter;
        }

        /// <summary>
        /// Draws a function block instance. The type is the declared type of the instance variable
        /// when it is known, and pins come from the library, a built-in instruction or a user
        /// block. Assigned inputs and outputs become variable boxes, in-out pins follow on the rows
        /// after them, and leftovers are reported below. The block is not pushed onto the stack and
        /// does not advance x.
        /// </summary>
        private void AddFunctionBlock(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.FunctionBlock functionBlock)
        {
            LdFbdBox boxFunFb = new LdFbdBox
            {
                Type = BoxType.FB,
                LocalId = localId++,
                RefLocalId = -1,
                Name = functionBlock.Label,
                Left = x + 5,
                Top = y,
                Right = x + 5 + 13
            };

            // Minimum box width, taken from the parser's type name before it is replaced below.
            int fullBoxName = Math.Max(GetTextWidth(functionBlock.TypeName), 13);
            boxFunFb.FunctionType = GetFunctionBlockType(functionBlock);
            // Add new object(s) to network's body
            networkList.Last().NetworkBody.Add(boxFunFb);
            functionBlock.TypeName = boxFunFb.FunctionType;

            // Reconstruct parameter list through library block data
            Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun = GetGidLibFun(functionBlock);
            List<Pin> pinList = null;
            if (libFun != null)
            {
                pinList = GetGidLibFbPinList(libFun);
            }
            else
            {
                //FB custom instruction convert
                int checkinstructionname = hwInfoProvider.CheckBuildinInstructionName(Mileria.GXW3.HardwareInfo.Managed.InstructionKind.NoType, Mileria.GXW3.HardwareInfo.Managed.ProgramLanguageType.FBD, boxFunFb.FunctionType);
                List<DbInstructionArgList> instructionPinList = null;
                if (checkinstructionname != -1)
                {
                    pinList = PinList.GetGxw3InstructionPinList(out instructionPinList, checkinstructionname);
                }
                else
                {
                    //FB
                    pinList = GetUserFunFbPinList(boxFunFb.FunctionType, PouType.FB);
                }
            }

            int inputCounter = 0;
            int outputCounter = 0;
            // Widest input variable, starting from the 13-unit minimum box width.
            int maxInputCounter = 13;
            List<LdFbdBox> outputBoxList = new List<LdFbdBox>();

            if (pinList != null)
            {
                // Matched assignments are removed from this list, so whatever remains at the end
                // is reported.
                List<FunctionBlock.ValueAssignment> valueAssignmentList = functionBlock.ValueAssignmentList;

                foreach (Pin pin in pinList.Where(p => p.PinType != PinType.InputOutput))
                {
                    FunctionBlock.ValueAssignment value = null;
                    if (valueAssignmentList != null)
                    {
                        // Case-insensitive match on the assignment's pin name. Removing a null
                        // entry leaves the list unchanged.
                        value = valueAssignmentList.Find(o => string.Compare(o.PinName, pin.Name, true, GXW3CultureInfo.CurrentCulture) == 0);
                        valueAssignmentList.Remove(value);
                    }

                    if (pin.PinType == PinType.Input)
                    {
                        // Add input box if necessary
                        AddPin(ref boxFunFb, (value != null ? localId : -1), pin.Name, PinType.Input);
                        // The pin above was given localId, which is the id AddVariableBox takes
                        // next, so the pin references the new box.
                        if (value != null)
                        {
                            LdFbdBox connectedBox = AddVariableBox(x, y + 4 * (inputCounter + 1), BoxType.VarIn, value.Value.Label);
                            maxInputCounter = Math.Max(maxInputCounter, connectedBox.Right - connectedBox.Left);
                        }
                        inputCounter++;
                    }
                    else
                    {
                        // Add variable output box if necessary
                        AddPin(ref boxFunFb, -1, pin.Name, PinType.Output);
                        if (value != null)
                        {
                            // Pushed so the VarOut box pops it as its source. The box's formal
                            // parameter is the pin name.
                            stackBox.Push(boxFunFb);
                            outputBoxList.Add(AddVariableBox(x, y + 4 * (outputCounter + 1), BoxType.VarOut, value.Value.Label, pin.Name));
                        }
                        outputCounter++;
                    }
                }
                foreach (Pin pin in pinList.Where(p => p.PinType == PinType.InputOutput))
                {
                    FunctionBlock.ValueAssignment value = null;
                    if (valueAssignmentList != null)
                    {
                        value = valueAssignmentList.Find(o => string.Compare(o.PinName, pin.Name, true, GXW3CultureInfo.CurrentCulture) == 0);
                        valueAssignmentList.Remove(value);
                    }

                    // In-out variables go on the row after the taller of the input and output
                    // columns, and they count toward both columns.
                    AddPin(ref boxFunFb, (value != null ? localId : -1), pin.Name, PinType.InputOutput);
                    if (value != null)
                    {
                        LdFbdBox connectedBox = AddVariableBox(x, y + 4 * (Math.Max(inputCounter, outputCounter) + 1), BoxType.VarIn, value.Value.Label);
                        maxInputCounter = Math.Max(maxInputCounter, connectedBox.Right - connectedBox.Left);
                    }
                    inputCounter++;
                    outputCounter++;
                }
                //process last "unhandled" variable, and adjust FB box postion
                ArrangeFunFbBox(boxFunFb, fullBoxName, maxInputCounter);
                // Outputs drawn at x move to the block's right edge, as in AddFunctionBox.
                int shiftHorizontally = boxFunFb.Right + 1 - x;
                foreach (LdFbdBox outbox in outputBoxList)
                {
                    outbox.Left += shiftHorizontally;
                    outbox.Right += shiftHorizontally;
                }

                if (valueAssignmentList != null && valueAssignmentList.Any())
                {
                    foreach (FunctionBlock.ValueAssignment va in valueAssignmentList)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_USER_FUN_VALUEASSIGNMENT), va.Value.Label, functionBlock.Label), NetworkLinePosition, localId);

                        AddVariableBox(x, y + (++inputCounter) * 4, BoxType.VarIn, va.Value.Label);
                    }
                }
            }
            else
            {
                // With no pin list, the warning names the instance when the type is empty and
                // names the type otherwise. The conversion-error placeholder gets no warning.
                if (string.IsNullOrEmpty(boxFunFb.FunctionType))
                {
                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNKNOWN_FUN_FB_TYPE), functionBlock.Label), NetworkLinePosition, boxFunFb.LocalId);
                }
                else if (!boxFunFb.FunctionType.Equals(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_ERROR)))
                {
                    manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.STR_BODY_CONVERSION_WARNING_UNKNOWN_FUN_FB), boxFunFb.FunctionType), NetworkLinePosition, boxFunFb.LocalId);
                }

                if (functionBlock.ValueAssignmentList != null)
                {
                    foreach (FunctionBlock.ValueAssignment value in functionBlock.ValueAssignmentList)
                    {
                        AddVariableBox(x, y + (inputCounter + 1) * 4, BoxType.VarIn, value.Value.Label);
                        // localId - 1 is the id of the variable box just created, so each
                        // assignment becomes an input pin under its own name.
                        AddPin(ref boxFunFb, localId - 1, value.PinName, PinType.Input);
                        inputCounter++;
                    }
                }
            }
            // 5 units per row of the taller pin column.
            boxFunFb.Bottom = y + Math.Max(inputCounter, outputCounter) * 5;
        }
        /// <summary>
        /// Pin list from a library block: inputs first, then outputs with their hidden flag, then
        /// in-outs.
        /// </summary>
        private static List<Pin> GetGidLibFbPinList(Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock libFun)
        {
            List<Pin> fbPinList = new List<Pin>();

            if (libFun.InputVariables != null)
            {
                fbPinList = libFun.InputVariables.Select(var => new Pin { Name = var.FormalParameter, PinType = PinType.Input }).ToList();

            }
            if (libFun.OutputVariables != null)
            {
                fbPinList = fbPinList.Concat(libFun.OutputVariables.Select(var => new Pin { Name = var.FormalParameter, PinType = PinType.Output, Hidden = var.Hidden })).ToList();
            }
            if (libFun.InOutVariables != null)
            {
                fbPinList = fbPinList.Concat(libFun.InOutVariables.Select(var => new Pin { Name = var.FormalParameter, PinType = PinType.InputOutput })).ToList();
            }
            return fbPinList;
        }
        /// <summary>
        /// Builds a definition from the built-in instruction's pins when the name is a built-in FBD
        /// instruction (check result not -1); otherwise returns null. Pins that are not inputs
        /// become outputs.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock GetGxw3FunctionDefinition(string functionTypeName)
        {
            Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock overrideFun = null;

            int checkinstructionname = hwInfoProvider.CheckBuildinInstructionName(Mileria.GXW3.HardwareInfo.Managed.InstructionKind.NoType, Mileria.GXW3.HardwareInfo.Managed.ProgramLanguageType.FBD, functionTypeName);
            if (checkinstructionname != -1)
            {
                overrideFun = new XmlBlock();
                overrideFun.TypeName = functionTypeName;
                List<Pin> pinList = PinList.GetGxw3FunctionPinList(functionTypeName);
                foreach (Pin pin in pinList)
                {
                    overrideFun.AddVariable(pin.Name, pin.PinType == PinType.Input ? Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarInput : Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.VariableClass.VarOutput, false, pin.Hidden, false);
                }
            }
            return overrideFun;

        }
        /// <summary>
        /// Declared type of the instance variable named by the label, or else the parser's type
        /// name.
        /// </summary>
        private string GetFunctionBlockType(Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects.FunctionBlock functionBlock)
        {
            Variable var = FindVariable(functionBlock.Label);
            if (var != null)
            {
                return var.Type;
            }

            return functionBlock.TypeName;
        }

        /// <summary>
        /// Device code from the analyzer, or 0 when the name is not a device string. The analyzer
        /// is disposed after each call.
        /// </summary>
        private byte GetDeviceCode(string deviceName)
        {
            byte devCode = 0;
            using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
            {
                if (deviceAnalyzer.IsDeviceString(deviceName))
                {
                    byte addressRadix;
                    deviceAnalyzer.GetDeviceCode(deviceName, out devCode, out addressRadix);
                }
            }

            return devCode;
        }

        /// <summary>
        /// Device number from the analyzer, or 0 when the name is not a device string.
        /// </summary>
        private ulong GetDeviceValue(string deviceName)
        {
            ulong devValue = 0;
            using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
            {
                if (deviceAnalyzer.IsDeviceString(deviceName))
                {
                    devValue = deviceAnalyzer.GetDeviceNo(deviceName);
                }
            }

            return devValue;
        }

        /// <summary>
        /// Pin list of a user function (FUN) or block (FB), looked up by name case-insensitively.
        /// In GID import mode the project POUs are searched: EN and ENO come first when enabled,
        /// functions get a hidden result output, then the header's inputs, outputs and in-outs
        /// follow, and other classes are skipped. Otherwise, or when nothing matched, the
        /// definition is read from the project store. The result is null when neither source has
        /// it.
        /// </summary>
        private List<Pin> GetUserFunFbPinList(string FbName, PouType pouType)
        {
            List<Pin> pinList = null;
            if (manager.IsGidImport)
            {
                foreach (Pou pou in manager.ProjectData.POUs)
                {
                    if (pouType == pou.PouType && FbName.Equals(pou.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        pinList = new List<Pin>();

                        if (pou.IsEnEno)
                        {
                            pinList.Add(new Pin { Name = "EN", PinType = PinType.Input });
                            pinList.Add(new Pin { Name = "ENO", PinType = PinType.Output });
                        }

                        if (PouType.FUN == pouType)
                        {
                            pinList.Add(new Pin { Name = FbName, PinType = PinType.Output, Hidden = true });
                        }

                        foreach (LocalVariable var in pou.Header)
                        {
                            Pin pin = new Pin();
                            pin.Name = var.Name;

                            switch (var.ClassType)
                            {
                                case VariableClassType.VAR_INPUT:
                                    pin.PinType = PinType.Input;
                                    break;

                                case VariableClassType.VAR_OUTPUT:
                                    pin.PinType = PinType.Output;
                                    break;

                                case VariableClassType.VAR_INOUT:
                                    pin.PinType = PinType.InputOutput;
                                    break;

                                default:
                                    continue;
                            }

                            pinList.Add(pin);
                        }
                        break;
                    }
                }
            }
            if (pinList == null)
            {
                // Fallback through the project store. It finds the block or function by name under
                // the project's folder and builds a library-style block from its definition and
                // labels.
                using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    IElement fbFunFld = ep.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder, "Project");

                    uint type = (PouType.FB == pouType) ? Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou;

                    IElement fbFun = fbFunFld.FindDescendants(type).FirstOrDefault(pou => pou.Name.Equals(FbName, StringComparison.OrdinalIgnoreCase));

                    if (fbFun != null)
                    {
                        Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml.XmlBlock xmlDest = new XmlBlock() { TypeName = fbFun.Name };
                        Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef pouDef = null;
                        Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory entityAdapterFactory = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory();
                        if (PouType.FB == pouType)
                        {
                            pouDef = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityFunctionBlockDatabase(entityAdapterFactory, "Project").GetDef(fbFun.Name, "Project");
                        }
                        else
                        {
                            pouDef = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityFunctionDatabase(entityAdapterFactory, "Project").GetDef(fbFun.Name, "Project");
                        }
                        Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase db = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase(pouDef.PouId, entityAdapterFactory, "Project");
                        xmlDest.CreateBlock(db, pouDef);

                        pinList = GetGidLibFbPinList(xmlDest);
                    }
                }
            }
            return pinList;
        }
        /// <summary>
        /// Moves every element whose top is at or below startYPosition down by verticalOffset.
        /// </summary>
        private void ShiftAllElementsVertically(LdFbdNetwork network, int startYPosition, int verticalOffset)
        {
            foreach (LdFbdElement box in network.NetworkBody.Where(b => b.Top >= startYPosition))
            {
                box.Top += verticalOffset;
                box.Bottom += verticalOffset;
            }
        }

        /// <summary>
        /// Materializes the pending temporary variable. It makes room for a row at the insert
        /// point, declares the variable once, draws a VarOut that stores the recorded source there,
        /// and returns a new VarIn that reads it at the cursor. The placeholder pushed with the
        /// source id gives the VarOut box its source.
        /// </summary>
        private LdFbdBox AddTmpVar()
        {
            ShiftAllElementsVertically(networkList.Last(), tmpVar.InsertPositionY, 4);

            LdFbdBox box = new LdFbdBox { LocalId = tmpVar.SrcId };
            stackBox.Push(box);

            if (!tmpVar.AddedToHeader)
            {
                int tmpVarNameSuffix = -1;

                while (FindVariable(tmpVarName + (++tmpVarNameSuffix).ToString()) != null && tmpVarNameSuffix < 100000) ;

                // The loop above tried TmpVar0, TmpVar1 and so on until FindVariable found none or
                // 100000 was reached. The suffix is appended to the field, so later calls reuse
                // the same name.
                tmpVarName += tmpVarNameSuffix.ToString();

                LocalVariable tmpVarLocal = new LocalVariable()
                {
                    ClassType = VariableClassType.VAR,
                    Name = tmpVarName,
                    Type = "BOOL"
                };

                AddLocalVariableToHeader(tmpVarLocal);

                tmpVar.AddedToHeader = true;
            }

            // Stores the recorded source in the variable at the saved point, in the row freed
            // above.
            AddVariableBox(tmpVar.InsertPositionX, tmpVar.InsertPositionY, BoxType.VarOut, tmpVarName, tmpVar.FormalParameter);

            // y moves down by the inserted row before the reading VarIn is drawn.
            y += 4;
            box = AddVariableBox(x, y + 4, BoxType.VarIn, tmpVarName);

            // Cleared so the variable is written only once for each pending record.
            tmpVar.SrcId = -1;

            return box;
        }

        /// <summary>
        /// Returns the current result without taking it: the -1 sentinel when nothing is available,
        /// otherwise the box from GetConnectBox pushed back. This can materialize a pending
        /// temporary variable, in which case its VarIn box is what stays on the stack.
        /// </summary>
        private LdFbdBox PeekConnectBox()
        {
            if ((stackBox.Count <= 0) && (tmpVar.SrcId == -1))
            {
                return new LdFbdBox { LocalId = -1 };
            }

            LdFbdBox box = GetConnectBox();
            stackBox.Push(box);

            return box;
        }

        /// <summary>
        /// Takes the current result. When a temporary variable is pending and the stack has dropped
        /// below its recorded depth, the stored value is read back through AddTmpVar instead. An
        /// empty stack gives a sentinel with LocalId -1, which callers treat as unconnected.
        /// </summary>
        private LdFbdBox GetConnectBox()
        {
            if ((stackBox.Count < tmpVar.StackIdLevel) && (tmpVar.SrcId != -1))
            {
                return AddTmpVar();
            }
            if (stackBox.Count > 0)
            {
                return stackBox.Pop();
            }

            return new LdFbdBox { LocalId = -1 };
        }

        /// <summary>
        /// An empty stack counts as Normal.
        /// </summary>
        private BoxSignalConf GetSignalConfFromStack(bool removeFromStack = true)
        {
            if (stackSignalConf.Count > 0)
            {
                return removeFromStack ? stackSignalConf.Pop() : stackSignalConf.Peek();
            }
            return BoxSignalConf.Normal;
        }
        /// <summary>
        /// Lowest bottom edge in the current network, rounded up to the grid, or y when the body is
        /// empty.
        /// </summary>
        private int GetNetworkBottom()
        {
            if (networkList.Last().NetworkBody.Count() == 0)
            {
                return y;
            }
            int networkBottom = networkList.Last().NetworkBody.Max(b => b.Bottom);
            return RoundUpToNextGridHeight(networkBottom);
        }

        /// <summary>
        /// Strips the "(*" and "*)" markers plus one space next to each; a tab is kept. Example:
        /// "(* abc *)" loses three characters at the front to give "abc *)", then three at the end
        /// to give "abc".
        /// </summary>
        private string TrimCommentChars(string comment)
        {
            string chomped = comment;

            if ((comment != null) && comment.StartsWith("(*"))
            {
                int drop = (char.IsWhiteSpace(comment[2]) && comment[2] != '\t') ? 3 : 2;
                chomped = chomped.Substring(drop, chomped.Length - drop);
            }
            if ((comment != null) && comment.EndsWith("*)"))
            {
                int drop = (comment.Length > 2 && char.IsWhiteSpace(comment[comment.Length - 3]) && comment[comment.Length - 3] != '\t') ? 3 : 2;
                chomped = chomped.Substring(0, Math.Max(0, chomped.Length - drop));
            }
            return chomped;
        }

        /// <summary>
        /// First box in the current network with this id, or null.
        /// </summary>
        private LdFbdBox GetBox(int id)
        {
            return networkList.Last().NetworkBody.OfType<LdFbdBox>().FirstOrDefault(obj => obj.LocalId == id);
        }

        /// <summary>
        /// Back to the left edge and, when the network has content, one row below its bottom, so a
        /// bottom of 21 gives 24 + 4 = 28. An empty network keeps y.
        /// </summary>
        private void InitializePosition()
        {
            x = 5;

            if (networkList.Last().NetworkBody.Count() > 0)
            {
                y = GetNetworkBottom() + 4;
            }
        }

        /// <summary>
        /// Next grid column after the element plus a 5-unit gap, so right 12 gives 15 + 5 = 20.
        /// </summary>
        private void SetXFromBox(LdFbdElement element)
        {
            x = RoundUpToNextGridWidth(element.Right) + 5;
        }

        /// <summary>
        /// When a box starts within one row of y and spans xToCheck (its left may reach up to 2
        /// units past it), y moves below that box plus offset, rounded up to the grid. Bottom 21
        /// with offset 0 gives 24; with offset -4 it gives 20.
        /// </summary>
        private void AdjustYForOverlappingBoxes(int xToCheck, int offset)
        {
            LdFbdElement box = networkList.Last().NetworkBody.FirstOrDefault(b => (b.Top >= y) && (b.Top <= y + 4) && (b.Left <= xToCheck + 2) && (b.Right > xToCheck));
            if (box != null)
            {
                y = RoundUpToNextGridHeight(box.Bottom + offset);
            }
        }

        /// <summary>
        /// Places the cursor for a box fed by connectedBox. A non-variable source sets x right of
        /// it with a gap and y to its top. A variable source, drawn one row below its box row, sets
        /// y one row above it and checks only past its right edge. y is then moved off overlapping
        /// boxes, and for input rows 2 to noOfInputs any box on that row covering x pushes x right
        /// of it.
        /// </summary>
        private void AdjustPositionForInput(LdFbdBox connectedBox, int noOfInputs)
        {
            int xToCheck;

            if (!IsVar(connectedBox))
            {
                SetXFromBox(connectedBox);
                xToCheck = x;
                y = connectedBox.Top;
            }
            else
            {
                y = connectedBox.Top - 4;
                xToCheck = RoundUpToNextGridWidth(connectedBox.Right);
            }
            AdjustYForOverlappingBoxes(xToCheck, 0);
            // Check vertical spacing. Start at 2nd connection; 1st connection has already been checked above
            for (int inputConnectionCounter = 2; inputConnectionCounter <= noOfInputs; inputConnectionCounter++)
            {
                LdFbdElement box = networkList.Last().NetworkBody.FirstOrDefault(b => (b.Top == y + inputConnectionCounter * 4) && (b.Left <= x) && (b.Right >= x));
                if (box != null)
                {
                    SetXFromBox(box);
                }
            }
        }

        /// <summary>
        /// x moves to the grid column after the current result, and an overlapping box moves y
        /// below it, less one row. Without a current result nothing changes.
        /// </summary>
        private void AdjustPositionForOutput()
        {
            LdFbdBox connectedBox = PeekConnectBox();
            if (-1 != connectedBox.LocalId)
            {
                x = RoundUpToNextGridWidth(connectedBox.Right);
                AdjustYForOverlappingBoxes(x, -4);
            }
        }

        /// <summary>
        /// Smallest multiple of 5 not below a non-negative x, so 11 gives 15 and 15 stays 15.
        /// </summary>
        private int RoundUpToNextGridWidth(int x)
        {
            return ((x + 5 - 1) / 5) * 5;
        }

        /// <summary>
        /// Smallest multiple of 4 not below a non-negative yPos, so 9 gives 12.
        /// </summary>
        private int RoundUpToNextGridHeight(int yPos)
        {
            return ((yPos + 4 - 1) / 4) * 4;
        }

        /// <summary>
        /// Declares the variable. In GID import mode it takes the first free LineIndex, counting
        /// from 1 through the header in order (indices 1, 2, 4 give 3), and is appended. Otherwise
        /// it is added to the label database as BOOL.
        /// </summary>
        private void AddLocalVariableToHeader(LocalVariable variable)
        {
            if (manager.IsGidImport)
            {
                int lineIndex = 1;
                foreach (LocalVariable localVariable in pou.Header)
                {
                    if (localVariable.LineIndex != lineIndex)
                        break;
                    ++lineIndex;
                }

                variable.LineIndex = lineIndex;
                pou.Header.Add(variable);
            }
            else
            {
                localLabel.Add(localLabel.DomainId, variable.Name, new SimpleTypeInfo(VariableType.BOOL, null));
            }
        }

        /// <summary>
        /// Moves input variables 10 units right when they are wider than the 13-unit minimum, are
        /// referenced by a box or pin, and leave more than 2 units beside their text. Example:
        /// width 23 with text width 15 gives 23 + 2 - 17 = 8, so the box moves.
        /// </summary>
        private void ShiftLongerInputVariableToRight()
        {
            IList<LdFbdElement> body = networkList.Last().NetworkBody;

            List<LdFbdBox> boxes = body.OfType<LdFbdBox>().Where(b => IsVar(b) && b.Right - b.Left > 13).ToList();

            if (boxes.Any())
            {
                // Create ID list of connected boxes
                List<int> connectedList = body.OfType<LdFbdBox>().Where(b => b.RefLocalId != -1).Select(arg => arg.RefLocalId).ToList();
                foreach (LdFbdBox function in body.OfType<LdFbdBox>().Where(b => b.Pins.Count > 0))
                {
                    connectedList.AddRange(function.Pins.Where(p => p.RefLocalId != -1).Select(arg => arg.RefLocalId).ToList());
                }

                foreach (LdFbdBox box in boxes)
                {
                    if (connectedList.Contains(box.LocalId))
                    {
                        int textWidth = GetTextWidth(box.Name) + 2;

                        int spaceWidth = (box.Right - box.Left) + 2 - textWidth;

                        if (spaceWidth > 2)
                        {
                            box.Left += 10;
                            box.Right += 10;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Width needed for the pin names. Input i and output i share a row, so their widths add;
        /// unpaired pins and in-out pins count on their own. Each column is at least
        /// minParameterWidth, hidden pins included. Example with a minimum of 5: inputs 5 and 8
        /// with one output of 6 give max(5 + 6, 8) = 11.
        /// </summary>
        private int GetTotalParameterMaxWidth(LdFbdBox boxFunFb)
        {
            List<int> inputColumnWidths = new List<int>();
            List<int> outputColumnWidths = new List<int>();
            List<int> inOutColumnWidths = new List<int>();

            int maxFuncWidth = 0;

            // Determine width of each cell/pin in parameter list
            foreach (Pin pin in boxFunFb.Pins)
            {
                int textWidth = pin.Hidden ? 0 : GetTextWidth(pin.Name);
                int columnWidth = Math.Max(minParameterWidth, textWidth);

                switch (pin.PinType)
                {
                    case PinType.Input:
                        {
                            inputColumnWidths.Add(columnWidth);
                            break;
                        }
                    case PinType.Output:
                        {
                            outputColumnWidths.Add(columnWidth);
                            break;
                        }
                    case PinType.InputOutput:
                        {
                            inOutColumnWidths.Add(columnWidth);
                            break;
                        }
                }
            }
            // Determine width of input&output pin columns (pairs are on the same row side by side)
            int maxInOutColumns = Math.Min(inputColumnWidths.Count(), outputColumnWidths.Count());
            for (int columnNumber = 0; columnNumber < maxInOutColumns; columnNumber++)
            {
                maxFuncWidth = Math.Max(maxFuncWidth, (inputColumnWidths[columnNumber] + outputColumnWidths[columnNumber]));
            }
            // Check remaining input and output pins that are not part of a pair
            for (int columnNumber = maxInOutColumns; columnNumber < inputColumnWidths.Count(); columnNumber++)
            {
                maxFuncWidth = Math.Max(maxFuncWidth, inputColumnWidths[columnNumber]);
            }
            for (int columnNumber = maxInOutColumns; columnNumber < outputColumnWidths.Count(); columnNumber++)
            {
                maxFuncWidth = Math.Max(maxFuncWidth, outputColumnWidths[columnNumber]);
            }
            maxFuncWidth = inOutColumnWidths.Concat(new int[] { maxFuncWidth }).Max();

            return maxFuncWidth;
        }

    }
}
