/*
 * Builds the serializable block element for a program unit: its variable lists plus an addData
 * section of named data entries. Variables arrive through either AddVariable overload or through
 * CreateBlock, which walks a PouDef's inputs, outputs and in-outs, and each accepted variable also
 * records a parameter information. AddBody parses body text into BodyInformation. AddAddDataBlock,
 * reached from CreateBlock and FinalizeBlock, then appends blockInformation, parameterInformations
 * and bodyInformation entries. It therefore belongs after the variables and body are set, and each
 * call appends another set.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Utility.Managed.Storage.Base;

    [XmlRoot("block")]
    public partial class XmlBlock : XmlGraphicalObjectsBase
    {
        [XmlAttribute("typeName")]
        public string TypeName = string.Empty;

        [XmlAttribute("instanceName")]
        public string InstanceName;

        [XmlArray("inputVariables")]
        [XmlArrayItem("variable")]
        public List<XmlBlockVariable> InputVariables;

        [XmlArray("inOutVariables")]
        [XmlArrayItem("variable")]
        public List<XmlBlockVariable> InOutVariables;

        [XmlArray("outputVariables")]
        [XmlArrayItem("variable")]
        public List<XmlBlockVariable> OutputVariables;

        [XmlElement("addData", IsNullable = false)]
        public XmlAddData AddData;

        /// <summary>
        /// Text gathered by AddBody; the serializer skips it, so it reaches the XML only through
        /// BodyInformation.
        /// </summary>
        [XmlIgnore]
        public string Body = string.Empty;

        /// <summary>
        /// Filled by AddParameterInformation and written only as the parameterInformations entry of
        /// addData.
        /// </summary>
        [XmlIgnore]
        public XmlParameterInformations ParameterInformations;

        /// <summary>
        /// Holds the value given to the IsExtensible setter; the getter does not read it, but
        /// AddBlockInformationData and CreateBlock do.
        /// </summary>
        [XmlIgnore]
        private bool isExtensible;

        /// <summary>
        /// Copied into the blockInformation entry as canEditLabel.
        /// </summary>
        [XmlIgnore]
        protected bool IsLabelEditable;

        [XmlIgnore]
        public XmlBodyInformation BodyInformation;

        /// <summary>
        /// XmlSerializer finds this method by naming convention, so the instanceName attribute is
        /// left out whenever InstanceName is null.
        /// </summary>
        public bool ShouldSerializeInstanceName()
        {
            return this.InstanceName != null;
        }

        /// <summary>
        /// The getter reads the flag back from AddData, while the setter only stores the private
        /// field, so after a set the getter still returns false until AddAddDataBlock has written a
        /// blockInformation entry carrying that value.
        /// </summary>
        public bool IsExtensible
        { 
            get
            {
                if (this.AddData == null || this.AddData.Data == null)
                {
                    return false;
                }

                // Only the first entry named blockInformation counts; later ones, such as those
                // from a repeated AddAddDataBlock call, are ignored.
                var addData = this.AddData.Data.FirstOrDefault(obj => obj.Name == "blockInformation");
                if (addData != null)
                {
                    var information = addData.DataBlock.OfType<XmlBlockInformation>().FirstOrDefault();
                    return information != null && information.Extensible;
                }

                return false;
            }

            set
            {
                this.isExtensible = value;
            }
        }

        [XmlIgnore]
        public bool IsFunctionBlock
        {
            get
            {
                // A block counts as a function block exactly when it has an instance name, the
                // same test that controls writing instanceName.
                return this.InstanceName != null;
            }
        }

        [XmlIgnore]
        public string Name
        {
            get
            {
                return this.TypeName;
            }
        }

        /// <summary>
        /// Calling this after CreateBlock appends a second set of data entries, because CreateBlock
        /// already ran AddAddDataBlock.
        /// </summary>
        public void FinalizeBlock()
        {
            this.AddAddDataBlock();
        }

        public void AddBody(string blockBody)
        {
            // Only the first call parses; once BodyInformation exists, a later call resets its
            // name and assignments instead of adding to them, and Body stays unchanged.
            if (this.BodyInformation == null)
            {
                // Earlier Body text is joined with CRLF before splitting, so the parse covers all
                // text added so far.
                this.Body = string.IsNullOrEmpty(this.Body) ? blockBody : this.Body + "\r\n" + blockBody;
                // Example: "ABC1#X2#Y3" splits into ABC1, X2 and Y3, which gives MilName "ABC" and
                // assignments 2 and 3.
                var bodyParts = this.Body.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                if (bodyParts.Any())
                {
                    foreach (string bodyPart in bodyParts)
                    {
                        if (!string.IsNullOrEmpty(bodyPart))
                        {
                            if (this.BodyInformation == null)
                            {
                                // The first part minus its last character becomes the name; a
                                // one-character part gives an empty name.
                                this.BodyInformation = new XmlBodyInformation { MilName = bodyPart.Remove(bodyPart.Length - 1) };
                            }
                            else
                            {
                                int assignment;
                                // Only the final character is read as the assignment; a non-digit
                                // leaves TryParse's result of 0, which is still added.
                                int.TryParse(bodyPart.Last().ToString(), out assignment);
                                this.BodyInformation.AddAssignment(assignment);
                            }
                        }
                    }
                }
            }
            else
            {
                this.BodyInformation.MilName = string.Empty;
                if (this.BodyInformation.OperandAssignmentList != null)
                {
                    this.BodyInformation.OperandAssignmentList.Clear();
                }
            }
        }

        /// <summary>
        /// This call order sets the order of the entries in addData; bodyInformation is left out
        /// when BodyInformation is null.
        /// </summary>
        public void AddAddDataBlock()
        {
            this.AddBlockInformationData();
            this.AddParameterInformations();
            this.AddBodyInformationData();
        }

        /// <summary>
        /// Invalid and Var return false and add nothing. Any other kind puts the variable in the
        /// input or output list and records a parameter information with the same formal parameter,
        /// marked negatable when isAnyBit is set.
        /// </summary>
        public bool AddVariable(string variableName, VariableClass classType, bool isAnyBit, bool hidden = false, bool negated = false)
        {
            bool exitValue = true;
            var inputVariable = new XmlBlockVariable { FormalParameter = variableName, Hidden = hidden, Negated = negated };

            switch (classType)
            {
                case VariableClass.VarInput:
                case VariableClass.VarInputConstant:
                case VariableClass.VarInputExtensible:
                    if (this.InputVariables == null)
                    {
                        this.InputVariables = new List<XmlBlockVariable>();
                    }

                    this.InputVariables.Add(inputVariable);
                    // An extensible input adds the same object a second time, so the list holds
                    // two entries that share one instance, while only one parameter information is
                    // recorded.
                    if (classType == VariableClass.VarInputExtensible)
                    {
                        this.InputVariables.Add(inputVariable);
                    }

                    break;
                case VariableClass.VarOutput:
                    if (this.OutputVariables == null)
                    {
                        this.OutputVariables = new List<XmlBlockVariable>();
                    }

                    this.OutputVariables.Add(inputVariable);
                    break;
                default:
                    exitValue = false;
                    break;
            }

            if (exitValue)
            {
                var parameterInformation = new XmlParameterInformation
                {
                    FormalParameter = variableName,
                    Negatable = isAnyBit
                };

                this.AddParameterInformation(parameterInformation);
            }

            return exitValue;
        }

        /// <summary>
        /// Creates AddData on first use; data entries then pile up in call order.
        /// </summary>
        protected void AddDataData(XmlData data)
        {
            if (this.AddData == null)
            {
                this.AddData = new XmlAddData();
            }

            this.AddData.AddData(data);
        }

        protected void AddBlockInformationData()
        {
            // Reads the private isExtensible field, not the IsExtensible getter, which reads back
            // from AddData.
            var data = new XmlData { Name = "blockInformation", HandleUnknown = "preserve" };
            var information = new XmlBlockInformation { Extensible = this.isExtensible, CanEditLabel = this.IsLabelEditable };
            data.AddDataBlock(information);
            this.AddDataData(data);
        }

        protected void AddParameterInformation(XmlParameterInformation parameterInformation)
        {
            if (this.ParameterInformations == null)
            {
                this.ParameterInformations = new XmlParameterInformations();
            }

            this.ParameterInformations.AddInfo(parameterInformation);
        }

        protected void AddParameterInformations()
        {
            var data = new XmlData { Name = "parameterInformations", HandleUnknown = "preserve" };
            // Adds the ParameterInformations object itself, so any parameter informations added
            // after this call also appear in the entry.
            data.AddDataBlock(this.ParameterInformations);
            this.AddDataData(data);
        }

        protected void AddBodyInformationData()
        {
            if (this.BodyInformation != null)
            {
                var data = new XmlData { Name = "bodyInformation", HandleUnknown = "preserve" };
                data.AddDataBlock(this.BodyInformation);
                this.AddDataData(data);
            }
        }

        /// <summary>
        /// Unlike the VariableClass overload, this one adds extensible inputs once, sends external
        /// outputs to the output list and gives in-out variables their own list; any other class
        /// returns false and changes nothing.
        /// </summary>
        public bool AddVariable(string variableName, ClassTypeID classType, bool isAnyBit, bool hidden = false, bool negated = false)
        {
            bool returnValue = true;
            var inputVariable = new XmlBlockVariable { FormalParameter = variableName, Hidden = hidden, Negated = negated };

            switch (classType)
            {
                case ClassTypeID.Var_Input:
                case ClassTypeID.VarInputExtensible:
                    if (this.InputVariables == null)
                    {
                        this.InputVariables = new List<XmlBlockVariable>();
                    }

                    this.InputVariables.Add(inputVariable);
                    break;

                case ClassTypeID.Var_Output:
                case ClassTypeID.VarExternalOutput:
                    if (this.OutputVariables == null)
                    {
                        this.OutputVariables = new List<XmlBlockVariable>();
                    }

                    this.OutputVariables.Add(inputVariable);
                    break;

                case ClassTypeID.Var_In_Out:
                    if (this.InOutVariables == null)
                    {
                        this.InOutVariables = new List<XmlBlockVariable>();
                    }

                    this.InOutVariables.Add(inputVariable);
                    break;

                default:
                    returnValue = false;
                    break;
            }

            if (returnValue)
            {
                var parameterInformation = new XmlParameterInformation
                {
                    FormalParameter = variableName,
                    Negatable = isAnyBit
                };

                this.AddParameterInformation(parameterInformation);
            }

            return returnValue;
        }

        /// <summary>
        /// For function blocks attributeExtendableFrom stays -1; for functions it is passed to the
        /// inputs only.
        /// </summary>
        public void CreateBlock(EntityLabelDatabase labelDatabase, PouDef def)
        {
            int attributeExtendableFrom = -1;

            var functionBlockDefinition = def as FunctionBlockDef;
            if (functionBlockDefinition != null)
            {
                // Proper FunctionBlock

                // VarInput
                var inputVariables =
                    new List<Label>(functionBlockDefinition.Ins.OfType<Label>().Where(item => !functionBlockDefinition.InOuts.Contains(item)));
                // The filter above drops Ins entries that are not Label and those also listed in
                // InOuts, so an in-out variable is added only once, as Var_In_Out.
                this.AddVariables(labelDatabase, inputVariables, ClassTypeID.Var_Input, attributeExtendableFrom);

                // VarOutput
                var outputVariables =
                    new List<Label>(functionBlockDefinition.Outs.OfType<Label>().Where(item => !functionBlockDefinition.InOuts.Contains(item)));
                // Outputs are filtered the same way against InOuts.
                this.AddVariables(labelDatabase, outputVariables, ClassTypeID.Var_Output, attributeExtendableFrom);

                // VarInput/Out
                this.AddVariables(labelDatabase, functionBlockDefinition.InOuts, ClassTypeID.Var_In_Out, attributeExtendableFrom);
            }
            else
            {
                // Function
                this.IsExtensible = def.HasExtendableInArg;
                // Uses the field just set through IsExtensible. Example: a start number of 3 gives
                // 5 for an extensible definition and 3 otherwise.
                attributeExtendableFrom = def.ExtendableInArgStartNo + (this.isExtensible ? 2 : 0);

                // VarInput
                this.AddVariables(labelDatabase, def.Ins, ClassTypeID.Var_Input, attributeExtendableFrom);

                // VarOutput
                this.AddVariables(labelDatabase, def.Outs, ClassTypeID.Var_Output, -1);
            }

            // Appends the data entries, so the block is complete after this call without
            // FinalizeBlock.
            this.AddAddDataBlock();
        }
    }
}
