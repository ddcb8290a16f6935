/*
 * Builds a PLCopen-style SFC XML body from the converter's model nodes. Each gen overload turns
 * one model node into a serializable element and appends it to a shared list, so the order of gen
 * calls is the element order in the output. The gen* helpers build connection points, connections,
 * positions and addData blocks. Connections name the source node's localId and formalParameter.
 * getXmlString wraps the collected list in a PLCOpenSfc root and runs it through XmlSerializer.
 * The classes below PLCOpenGenerator fix the XML shape through attributes, including a
 * nullable-to-string pattern that drops unset attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Dictionary;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;
using System.Xml.Serialization;
using System.IO;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.CodeGeneration
{

    /// <summary>
    /// Stateful generator: call gen for every node first, then getXmlString; the list of elements
    /// is kept between calls and never cleared.
    /// </summary>
    internal class PLCOpenGenerator
    {

        /// <summary>
        /// Serializes everything added so far; myNamespaces and the root addData are left null, so
        /// only the SFC element carries content.
        /// </summary>
        public string getXmlString()
        {
            {
                var newroot = new PLCOpenSfc();

                newroot.SFC = new Sfc();
                newroot.SFC.sfcElement = SfcElementList.ToArray();

                string xmlString = Convert(newroot);
                return xmlString;
            }
        }

        /// <summary>
        /// PLCOpenSfcクラス型をXML変換する
        /// </summary>
        string  Convert( PLCOpenSfc root,bool Unicode=true)
        {
            // Unicode=true, the default, picks UTF-16 for the bytes written to the memory stream;
            // false picks UTF-8.
            var enc =Unicode ? System.Text.Encoding.Unicode : System.Text.Encoding.UTF8;
            XmlSerializer serializer = new XmlSerializer(typeof(PLCOpenSfc));

            var stream = new System.IO.MemoryStream();
            var writer = new System.IO.StreamWriter(stream, enc);
            var reader = new System.IO.StreamReader(stream);
            serializer.Serialize(writer, root);

            // The writer leaves the stream positioned at its end, so it is rewound before the
            // reader reads the serialized text back as a string.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            return reader.ReadToEnd();
        }


        /// <summary>
        /// Appends in call order; nothing checks for duplicate localIds or for adding the same
        /// element twice.
        /// </summary>
        void add(SfcElement element)
        {
            SfcElementList.Add(element);
        }
        /// <summary>
        /// The input merges the step's predecessor transition with every jump that targets this
        /// step; the action output is always parameter "2", matching what action blocks connect to.
        /// </summary>
        public SfcStepElement gen(Step step)
        {
            var element = new SfcStepElement
            {
                name = step.name,
                localId = step.localId,
                initialStep = step.startStep,
                position = genPositions(step),
                connectionPointIn = genConnectionPointIn(step.predecessor, step.jumpPredecessor),
                connectionPointOut = genConnectionPointOut(step),
                connectionPointOutAction = genConnectionPointOutAction(step),
                addData = genStepInformation(step),

            };
            add(element);
            return element;
        }

        /// <summary>
        /// Only the jump's incoming link is written; the target is given by name, and step.target
        /// must be non-null or this throws NullReferenceException.
        /// </summary>
        public SfcJumpStepElement gen(JumpStep step)
        {
            var element = new SfcJumpStepElement
            {
                localId = step.localId,
                targetName = step.target.name,
                position = genPositions(step),
                connectionPointIn = genConnectionPointIn(step.predecessor),
            };
            add(element);
            return element;
        }

        /// <summary>
        /// The action block's input links back to its owning step through parameter "2".
        /// </summary>
        public SfcActionBlockElement gen(ActionBlock action)
        {
            var element = new SfcActionBlockElement
            {
                localId = action.localId,
                action = genAction(action.action),
                position = genPositions(action),
                connectionPointIn = genConnectionPointIn(action),
            };
            add(element);
            return element;
        }
        /// <summary>
        /// The condition refers to the transition by its own name, and addData carries its device
        /// name.
        /// </summary>
        public SfcTransitionElement gen(Transition tran)
        {
            var element = new SfcTransitionElement
            {
                localId = tran.localId,
                position = genPositions(tran),
                connectionPointIn = genConnectionPointIn(tran.predecessor),
                condition = genCondition(tran),
                addData = genTransitionInformation(tran),

            };
            add(element);
            return element;
        }

        /// <summary>
        /// One input from the predecessor step; one output per successor, placed at relPosition x =
        /// 0, 1, 2... with y = 1.
        /// </summary>
        public SfcSelectionDivergenceElement gen(SelectionDivergence dive)
        {
            var element = new SfcSelectionDivergenceElement
            {
                localId = dive.localId,
                position = genPositions(dive),
                connectionPointIn = genConnectionPointIn(dive.predecessor),
                connectionPointOut = genConnectionPointOut(dive.successorList),
            };
            add(element);
            return element;
        }

        /// <summary>
        /// One input per branch, placed at x = 0, 1, 2... with y = 0, each linked to that branch
        /// step's predecessor transition; the single output is the convergence's own
        /// formalParameter.
        /// </summary>
        public SfcSelectionConvergenceElement gen(SelectionConvergence conv)
        {
            var element = new SfcSelectionConvergenceElement
            {
                localId = conv.localId,
                position = genPositions(conv),
                connectionPointIn = genConnectionPointIn(conv.predecessorList),
                connectionPointOut = genConnectionPointOut(conv),
            };
            add(element);
            return element;
        }
        /// <summary>
        /// Same shape as the selection divergence, but the branches are transitions rather than
        /// steps.
        /// </summary>
        public SfcSimultaneousDivergenceElement gen(SimultaneousDivergence dive)
        {
            var element = new SfcSimultaneousDivergenceElement
            {
                localId = dive.localId,
                position = genPositions(dive),
                connectionPointIn = genConnectionPointIn(dive.predecessor),
                connectionPointOut = genConnectionPointOut(dive.successorList),
            };
            add(element);
            return element;
        }

        /// <summary>
        /// One input per branch transition, each linked to that transition's predecessor step.
        /// </summary>
        public SfcSimultaneousConvergenceElement gen(SimultaneousConvergence conv)
        {
            var element = new SfcSimultaneousConvergenceElement
            {
                localId = conv.localId,
                position = genPositions(conv),
                connectionPointIn = genConnectionPointIn(conv.predecessorList),
                connectionPointOut = genConnectionPointOut(conv),
            };
            add(element);
            return element;
        }
        public ConnectionPointIn genConnectionPointIn(Connection[] connection, Position relPosition = null)
        {

            return new ConnectionPointIn
            {
                connection = connection,
                relPosition = relPosition,
            };
        }

        /// <summary>
        /// Gives each connection group a relPosition by index: three groups get (0,0), (1,0) and
        /// (2,0).
        /// </summary>
        public ConnectionPointIn[] genConnectionPointIn(List<Connection[]> list)
        {
            ulong x = 0;
            ulong y =0;
            var cons = new List<ConnectionPointIn>(); 
            foreach(var pred in list)
            {
                cons.Add(genConnectionPointIn(pred,genPosition( x++,y)));
            }
            return cons.ToArray();
        }

        /// <summary>
        /// Links a transition's input to the step before it; the step may be null only if
        /// genConnection tolerates it, which it does not: step.localId throws on null.
        /// </summary>
        public ConnectionPointIn genConnectionPointIn(Step step)
        {
            return genConnectionPointIn(genConnection(step));
        }

        public ConnectionPointIn[] genConnectionPointIn(List<Step> list)
        {
            var cons = new List<Connection[]>();
            foreach( var conv in list)
            {
                cons.Add(genConnection(conv.predecessor));
            }
            return genConnectionPointIn(cons);
        }
        /// <summary>
        /// A null block gives a null input point, so XmlSerializer writes no connectionPointIn
        /// element.
        /// </summary>
        public ConnectionPointIn genConnectionPointIn(ActionBlock action)
        {
            if (action == null) return null;
            return genConnectionPointIn(genConnectionFromAction(action.predecessor));
        }
        /// <summary>
        /// Used for jumps and plain transitions; a null transition yields no input element.
        /// </summary>
        public ConnectionPointIn genConnectionPointIn(Transition tran)
        {
            if (tran == null) return null;
            return genConnectionPointIn(genConnection(tran));
        }
        /// <summary>
        /// Jump links come first, then the predecessor transition's link, all in one
        /// connectionPointIn. With no jumps and no predecessor, as for a step nothing leads into,
        /// it returns null and no input element is written. The list must be non-null; StepManager
        /// always gives a fresh list.
        /// </summary>
        public ConnectionPointIn genConnectionPointIn(Transition tran, List<JumpStep> list)
        {
            var result = new List<Connection>();
            foreach(var step in list)
            {
                // genConnection always returns a one-element array, so [0] is its single
                // connection.
                result.Add(genConnection(step)[0]);
            }

            if(tran!=null) result.Add(genConnection(tran)[0]);
            if (result.Count == 0) return null;

            return genConnectionPointIn(result.ToArray());
        }
        public ConnectionPointIn[] genConnectionPointIn(List<Transition> list)
        {
            var cons = new List<Connection[]>();
            foreach (var conv in list)
            {
                cons.Add(genConnection(conv.predecessor));
            }
            return genConnectionPointIn(cons);
        }

        public ConnectionPointOut genConnectionPointOut(string formalParameter, Position relPosition=null)
        {
            return new ConnectionPointOut
            {
                formalParameter = formalParameter,
                relPosition = relPosition,
            };
        }

        /// <summary>
        /// Same indexing as the input version, but on row y = 1: two parameters get (0,1) and
        /// (1,1).
        /// </summary>
        public ConnectionPointOut[] genConnectionPointOut(List<string> list)
        {
            ulong x = 0;
            ulong y = 1;
            var cons = new List<ConnectionPointOut>();
            foreach (var param in list)
            {
                cons.Add(genConnectionPointOut(param, genPosition(x++, y)));
            }
            return cons.ToArray();
        }
        public ConnectionPointOut genConnectionPointOut(Step step)
        {
            return genConnectionPointOut(step.formalParameter); 
        }
        public ConnectionPointOut[] genConnectionPointOut(List<Step> list)
        {

            var cons = new List<string>();
            foreach (var conv in list)
            {
                cons.Add(conv.formalParameter);
            }
            return genConnectionPointOut(cons);
        }
 
        public ConnectionPointOut genConnectionPointOut(Transition tran)
        {
            return genConnectionPointOut(tran.formalParameter); 
        }
        public ConnectionPointOut[] genConnectionPointOut(List<Transition> list)
        {

            var cons = new List<string>();
            foreach (var conv in list)
            {
                cons.Add(conv.formalParameter); 
            }
            return genConnectionPointOut(cons);
        }

        /// <summary>
        /// Ignores the step; every step's action output uses parameter "2".
        /// </summary>
        public ConnectionPointOutAction genConnectionPointOutAction(Step step)
        {
            return new ConnectionPointOutAction {
                formalParameter = "2"
            };
        }

        /// <summary>
        /// Converts model actions into their serializable counterparts, keeping the order and
        /// localIds; a null list throws.
        /// </summary>
        public SfcAction[] genAction(List<Model.SfcAction> actions)
        {
            var result = new List<SfcAction>();
            foreach (var act in actions)
            {
                result.Add(
                    new SfcAction
                    {
                        localId = act.localId,
                        reference = genReference(act.reference),
                    }
                    );
            }

            return result.ToArray();
        }

        public Condition genCondition(Transition tran)
        {
            return new Condition { reference = genReference(tran.name), };
        }
        public SfcReference genReference(string name)
        {
            return new SfcReference { name = name };
        }
        /// <summary>
        /// Lets a single object be passed where an array is expected.
        /// </summary>
        public T[] toArray<T>(params T[] con)
        {
            return con;
        }
        /// <summary>
        /// A null formalParameter is written as "", so the attribute is always emitted, because
        /// XmlSerializer leaves out null string attributes.
        /// </summary>
        public Connection[] genConnection(ulong localId, string formalParameter, Position[] position = null, AddData addData = null)
        {
            var con = new Connection
            {
                refLocalId = localId,
                formalParameter = formalParameter != null ? formalParameter : "",
                position = position,
                addData = addData
            };
            return toArray(con);

        }
        public Position genPosition(ulong x = 0, ulong y = 0)
        {
            return new Position
            {
                x = x,
                y = y,
            };
        }

        public Position[] genPositions(ulong x = 0, ulong y = 0)
        {

            return toArray(genPosition(x, y));
        }

        public Position[] genPositions(Model.SfcPosition position)
        {
            return toArray(genPosition(position.x, position.y));
        }

        /// <summary>
        /// A node without a position yields null, so its element gets no position child.
        /// </summary>
        public Position[] genPositions(Model.SfcNode node)
        {
            if (node.position == null) return null;
            return genPositions(node.position);
        }
        /// <summary>
        /// トランジションからの接続
        /// </summary>
        public Connection[] genConnection(Transition tran, AddData addData=null)
        {
            // Every transition-sourced link carries a single (0,0) point.
            return genConnection(tran.localId, tran.formalParameter,genPositions(0,0),addData);
        }

        /// <summary>
        /// ステップからの接続
        /// </summary>
        public Connection[] genConnection(Step step,AddData addData=null)
        {
            return genConnection(step.localId, step.formalParameter, genPositions(0, 0), addData);
        }

        /// <summary>
        /// ジャンプからの接続
        /// </summary>
        public Connection[] genConnection(JumpStep jump)
        {
            // Flags are useAutoConnector=true, useUserConnector=true, invisible=false. The
            // connection comes from the jump's predecessor transition, not from the jump itself.
            AddData addData = genConnectionInformation(true,true,false);      //自動接続に
            return genConnection(jump.predecessor,addData);
        }

        /// <summary>
        /// アクションブロックからの接続
        /// </summary>
        public Connection[] genConnectionFromAction(Step step)
        {
            // Hard-wired to parameter "2", matching genConnectionPointOutAction, with no addData.
            return genConnection(step.localId, "2", genPositions(0, 0));
        }
        /// <summary>
        /// AddDataを作る
        /// </summary>
        public AddData genAddData(params InfomationData[] data)
        {
            return new AddData
            {
                data = data
            };
        }
        /// <summary>
        /// Wraps one named data item in an addData block; handleUnknown defaults to "preserve".
        /// </summary>
        public AddData genInfomationData(string name, Data data,string handleUnknown="preserve")
        {
            var info = new InfomationData()
            {
                name = name,
                infomation = data,
                handleUnknown = handleUnknown,
            };
            return genAddData( info);
        }
        public AddData genStepInformation(Step step)
        {
            var information = new StepInformation();
            information.startStep = step.startStep;
            information.endStep = step.endStep;
            information.stepProperty = step.property;
            information.stepPropertyTarget = step.propertyTarget;
            // End steps always get an empty device, whatever deviceName holds.
            information.stepDevice =step.endStep? "":step.deviceName;

            return genInfomationData("stepInformation", information);
        }

        public AddData genConnectionInformation(bool useAutoConnector,bool useUserConnector,bool invisible)
        {
            var info = new ConnectionInformation();
            info.useAutoConnector = useAutoConnector;
            info.useUserConnector = useUserConnector;
            info.invisible = invisible;
            return genInfomationData("connectionInformation",info);
        }
        public AddData genTransitionInformation(Transition tran)
        {
            var info = new TransitionInformation();
            info.transitionDevice = tran.deviceName;
            return genInfomationData("transitionInformation",info);
        }
        /// <summary>
        /// Shared by every gen call and read by getXmlString.
        /// </summary>
        List<SfcElement> SfcElementList = new List<SfcElement>();
    }
    /// <summary>
    /// ベースクラス
    /// </summary>
    [XmlRoot("body")]
    public class PLCOpenSfc
    {
        /// <summary>
        /// Lets the caller add xmlns declarations to the body element; null adds none.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces myNamespaces;
        public Sfc SFC;
        public AddData addData;
    }
    public class Sfc
    {
        /// <summary>
        /// XmlSerializer picks the element per entry's runtime type, so every entry must be one of
        /// the listed types or serialization fails.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcStepElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcJumpStepElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcTransitionElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcSelectionDivergenceElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcSelectionConvergenceElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcSimultaneousDivergenceElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcSimultaneousConvergenceElement))]
        [System.Xml.Serialization.XmlElement(Type = typeof(SfcActionBlockElement))]
        public SfcElement[] sfcElement;
    }
    /// <summary>
    /// The nullable fields are XmlIgnore'd and exposed through string properties that return null
    /// when unset, so the attribute is left out. For example, height = 120 writes height="120", and
    /// height = null writes nothing. The setters are empty, so these values are dropped when
    /// deserializing.
    /// </summary>
    public class SfcElement
    {
        [XmlAttribute]
        public ulong localId;
        [XmlIgnore]
        public long? height;
        [XmlAttribute("height")]
        public string _height
        {
            get { return height.HasValue ? height.ToString() : null; }
            set { }
        }
        [XmlIgnore]
        public long? width;
        [XmlAttribute("width")]
        public string _width
        {
            get { return width.HasValue ? width.ToString() : null; }
            set { }
        }
        [XmlIgnore]
        public ulong? executionOrderId;
        [XmlAttribute("executionOrderId")]
        public string _executionOrderId
        {
            get { return executionOrderId.HasValue ? executionOrderId.ToString() : null; }
            set { }
        }
        [XmlElement]
        public Position[] position;
    }

    [XmlType("step")]
    public class SfcStepElement : SfcElement
    {
        [XmlAttribute]
        public string name = "";
        [XmlAttribute]
        public bool initialStep;
        public ConnectionPointIn connectionPointIn;
        public ConnectionPointOut connectionPointOut;
        public ConnectionPointOutAction connectionPointOutAction;
        public AddData addData;

    }

    [XmlType("jumpStep")]
    public class SfcJumpStepElement : SfcElement
    {
        [XmlAttribute]
        public string targetName = "";
        public ConnectionPointIn connectionPointIn;
    }
    [XmlType("transition")]
    public class SfcTransitionElement : SfcElement
    {
        public ConnectionPointIn connectionPointIn;
        public ConnectionPointOut connectionPointOut;
        public Condition condition;
        public AddData addData;
    }

    /// <summary>
    /// A divergence has one input and many outputs; [XmlElement] writes the outputs as repeated
    /// connectionPointOut elements with no wrapper.
    /// </summary>
    public class SfcDivergenceElement : SfcElement
    {
        public ConnectionPointIn connectionPointIn;
        [XmlElement]
        public ConnectionPointOut[] connectionPointOut;
    }


    /// <summary>
    /// The mirror of a divergence: many inputs written as repeated elements, and one output.
    /// </summary>
    public class SfcConvergenceElement : SfcElement
    {
        [XmlElement]
        public ConnectionPointIn[] connectionPointIn;
        public ConnectionPointOut connectionPointOut;
    }

    [XmlType("selectionDivergence")]
    public class SfcSelectionDivergenceElement : SfcDivergenceElement
    {
    }

    [XmlType("selectionConvergence")]
    public class SfcSelectionConvergenceElement : SfcConvergenceElement
    {
    }

    [XmlType("simultaneousDivergence")]
    public class SfcSimultaneousDivergenceElement : SfcDivergenceElement
    {
    }

    [XmlType("simultaneousConvergence")]
    public class SfcSimultaneousConvergenceElement : SfcConvergenceElement
    {
    }

    [XmlType("actionBlock")]
    public class SfcActionBlockElement : SfcElement
    {
       [XmlIgnore]
        public bool? negated;
        [XmlAttribute("negated")]
        public string _negated
        {
            // The value is written through bool.ToString, giving "True" or "False".
            get { return negated.HasValue ? negated.ToString() : null; }
            set { }
        }
        public ConnectionPointIn connectionPointIn;
        [XmlElement]
        public SfcAction[] action;
    }

    public class ConnectionPointIn
    {
        public Position relPosition;
        [XmlElement]
        public Connection[] connection;
        public AddData addData;
    }

    public class ConnectionPointOut
    {
        [XmlAttribute]
        public string formalParameter;
        public Position relPosition;
        public AddData addData;
    }

    public class ConnectionPointOutAction
    {
        [XmlAttribute]
        public string formalParameter;
        public AddData addData;
    }

    public class Position
    {
        [XmlAttribute]
        public ulong x;
        [XmlAttribute]
        public ulong y;
    }

    public class Connection
    {
        [XmlAttribute]
        public ulong refLocalId;
        [XmlAttribute]
        public string formalParameter;
        [XmlElement]
        public Position[] position;
        public AddData addData;
    }

    public class Condition
    {
        public SfcReference reference;
    }

    public class SfcReference
    {
        [XmlAttribute]
        public string name;
    }

    [XmlType("action")]
    public class SfcAction
    {
        [XmlAttribute]
        public ulong localId;
        public SfcReference reference;
    }
    public class AddData
    {
        [XmlElement]
        public InfomationData[] data;
    }
    /// <summary>
    /// The information element is named after the runtime type's XmlType, such as stepInformation,
    /// so the stored Data must be one of the listed types.
    /// </summary>
    public class InfomationData
    {
        [XmlAttribute]
        public string name;
        [XmlAttribute]
        public string handleUnknown;
        [XmlElement(Type = typeof(ConnectionInformation))]
        [XmlElement(Type = typeof(StepInformation))]
        [XmlElement(Type = typeof(TransitionInformation))]
        [XmlElement(Type = typeof(DocInfomation))]
        public Data infomation;
    }
    /// <summary>
    /// Empty base class, so that InfomationData can hold any of the information types.
    /// </summary>
    public class Data
    {
    }

    [XmlType("connectionInformation")]
    public class ConnectionInformation : Data
    {
        [XmlAttribute]
        public bool useAutoConnector;
        [XmlAttribute]
        public bool useUserConnector;
        [XmlAttribute]
        public bool invisible;
    }
    /// <summary>
    /// The string attributes default to "", so they are written even when the model leaves them
    /// unset.
    /// </summary>
    [XmlType("stepInformation")]
    public class StepInformation : Data
    {
        [XmlAttribute]
        public bool endStep;
        [XmlAttribute]
        public bool startStep;
        [XmlAttribute]
        public string stepProperty="";
        [XmlAttribute]
        public string stepPropertyTarget="";
        [XmlAttribute]
        public string stepDevice="";
    }
}
