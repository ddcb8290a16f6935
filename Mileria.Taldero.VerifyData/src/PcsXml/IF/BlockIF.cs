/*
 * Turns a function block read from diagram XML into the strings that the diff matches blocks with.
 * Both string builders first read the block's parameter information from addData and write
 * LocalId, IsHidden and MarkedAsHideable onto each variable that an entry matches. They then walk
 * the inputs, outputs and in-outs in sorted order, appending each variable's own string and, for
 * inputs and in-outs, a string for their connections. Variables follow the parameter information
 * order only when a matched parameter is hidden; otherwise they follow diagram position.
 * GetRefLocalId and GetPartsRefInfo expose the block's incoming links by local id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class BlockIF : SizeIF
    {
        //IF-Attributes
        [XmlAttribute("localId")]
        public int LocalId { get; set; }
        [XmlAttribute("typeName")]
        public string TypeName { get; set; }
        [XmlAttribute("instanceName")]
        public string InstanceName { get; set; }
        [XmlAttribute("executionOrderId")]
        public int ExecutionOrderId { get; set; }

        [XmlArray("inputVariables"), XmlArrayItem("variable")]
        public List<VariableIF> InputVariables { get; set; }
        [XmlArray("inOutVariables"), XmlArrayItem("variable")]
        public List<VariableIF> InOutVariables { get; set; }
        [XmlArray("outputVariables"), XmlArrayItem("variable")]
        public List<VariableIF> OutputVariables { get; set; }
        [XmlElement("addData")]
        public BlockAddDataIF AddData { get; set; }

        /// <summary>
        /// Sets the Fbd category; the id constructor chains here, so every block gets it.
        /// </summary>
        public BlockIF()
            : base()
        {
            PartsCategory = Category.Fbd;
        }

        public BlockIF( int localId ) :this()
        {
            LocalId = localId;
        }

        public override int GetLocalId()
        {
            return LocalId;
        }

        /// <summary>
        /// Collects the RefLocalId of each connection on input and in-out variables, inputs first,
        /// keeping duplicates; output variables are not read. A block with no wired inputs yields
        /// an empty list.
        /// </summary>
        public override List<int> GetRefLocalId()
        {
            List<int> refLocalIds = new List<int>();

            foreach(VariableIF variable in InputVariables)
            {
                if(variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null)
                {
                    foreach(ConnectionIF connection in variable.ConnectionPointIn.Connections)
                    {
                        refLocalIds.Add(connection.RefLocalId);
                    }
                }
            }
            foreach( VariableIF variable in InOutVariables )
            {
                if( variable.ConnectionPointIn != null && variable.ConnectionPointIn.Connections != null )
                {
                    foreach( ConnectionIF connection in variable.ConnectionPointIn.Connections )
                    {
                        refLocalIds.Add(connection.RefLocalId);
                    }
                }
            }

            return refLocalIds;
        }

        public override int GetExecutionOrderId()
        {
            return ExecutionOrderId;
        }

        /// <summary>
        /// Bundles id, execution order, incoming references and the block itself; the references
        /// are recomputed on every call.
        /// </summary>
        public override PartsRefInfo GetPartsRefInfo()
        {
            PartsRefInfo partsRefInfo = new PartsRefInfo();
            partsRefInfo.LocalId = LocalId;
            partsRefInfo.ExecutionOrderId = ExecutionOrderId;
            partsRefInfo.RefLocalIds = GetRefLocalId();
            partsRefInfo.Parts = this;

            return partsRefInfo;
        }
        

        /// <summary>
        /// Make LcsString of block.
        /// When block contains ParameterInformationsIF in AddData under Block element, 
        /// Sort and compare are run with adjusting to ParameterInformations order.
        /// When block doesn't contains ParameterInformationsIF in AddData under Block element,
        /// Execute in existing sequence.
        /// </summary>
        /// <returns></returns>
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            // Result shape, e.g. two inputs (first hidden) and one output:
            // "block,ADD,a1,inval,<in1><refs>,inval,<in2>,outval,<out>,addData,hidden,,,,<width>,<height>";
            // with no hidden parameter the addData part is left out.
            StringBuilder sb = new StringBuilder();
            
            //"block",blockTypeName,blockInstanceName
            sb.Append("block");
            sb.Append("," + TypeName);
            sb.Append("," + InstanceName);

            // Get parameter information and it's existence.
            bool isAnyParamHidden = false;
            // These two calls must come before the loops: the second writes LocalId and IsHidden
            // onto the variables, which the sort matches on and MakeAddDataCompareString reads.
            ParameterInformationsIF paramInfos = GetParameterInformations();
            GetAdditionalParameterInformations(paramInfos, ref isAnyParamHidden);
            List<ParameterInformationIF> paramInfoList = null;

            // The working list starts as a copy; SortByParameterInformation replaces it through
            // ref with only the entries still unmatched, so outputs and in-outs see just what the
            // inputs left.
            if (isAnyParamHidden)
            {
                paramInfoList = new List<ParameterInformationIF>(paramInfos.ParameterInformation);
            }

            // Gets one "hidden," or "," per variable, in the same order as the main string.
            StringBuilder addDataCompareStringBuilder = new StringBuilder(); 
            // Line and column order are reversed because diagram program treat the far element as the "previous" element.
            // For InputVariables, get the ConnectionPointIn element.
            // inval, blockAdditionalLcsString(parameterName,parameterLcsString,positionY,positionX)
            foreach ( VariableIF inVariable in (isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, InputVariables.OrderBy(p => p.ConnectionPointIn.RelPosition.OriginalX).ToList()) : InputVariables.OrderBy(y => y.ConnectionPointIn.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointIn.RelPosition.OriginalX)) )
            {
                // Inputs arrive in parameter information order when a parameter is hidden
                // (pre-sorted by X, so unmatched ones trail left to right), otherwise by Y then X
                // of their connection point, e.g. an input at Y 10 comes before one at Y 20.
                sb.Append(",inval," + inVariable.MakeLcsStringStrict(dic));
                //Refer to another element
                if( inVariable.ConnectionPointIn != null && inVariable.ConnectionPointIn.Connections != null)
                {
                    // Appends a string built by PcsXmlUtility for this input's connections,
                    // resolved through dic.
                    sb.Append( PcsXmlUtility.CreateReferedObjectLcsString(inVariable.ConnectionPointIn.Connections, dic) );
                }
                addDataCompareStringBuilder.Append(MakeAddDataCompareString(inVariable));
            }
            // For OutputVariables, get the ConnectionPointOut element.
            // outval, blockAdditionalLcsString
            foreach(VariableIF outVariable in (isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, OutputVariables.OrderBy(p => p.ConnectionPointOut.RelPosition.OriginalX).ToList()) : OutputVariables.OrderBy(y => y.ConnectionPointOut.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointOut.RelPosition.OriginalX)))
            {
                // Outputs add only their own string and hidden marker, no connection references.
                sb.Append(",outval," + outVariable.MakeLcsStringStrict(dic));
                addDataCompareStringBuilder.Append(MakeAddDataCompareString(outVariable));
            }

            // For InOutVairables, get the ConnectionPointOut element for sort but the ConnectionPointIn element for LCS.
            // ioval, blockAdditionalLcsString
            foreach(VariableIF inoutVariable in (isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, InOutVariables.OrderBy(p => p.ConnectionPointOut.RelPosition.OriginalX).ToList()) : InOutVariables.OrderBy(y => y.ConnectionPointOut.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointOut.RelPosition.OriginalX)))
            {
                // In-outs are sorted by their ConnectionPointOut position but, like inputs, take
                // references from their ConnectionPointIn.
                sb.Append(",ioval," + inoutVariable.MakeLcsStringStrict(dic));
                //Refer to another element
                if(inoutVariable.ConnectionPointIn != null && inoutVariable.ConnectionPointIn.Connections != null)
                {
                    sb.Append(PcsXmlUtility.CreateReferedObjectLcsString(inoutVariable.ConnectionPointIn.Connections, dic));
                }
                addDataCompareStringBuilder.Append(MakeAddDataCompareString(inoutVariable));
            }
            
            if (isAnyParamHidden)
            {
                // Only added in the hidden case, so a block with no hidden parameter gets the same
                // string whether or not it has parameter information.
                sb.Append(",addData," + addDataCompareStringBuilder);
            }

            // Add bounding box size
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());

            // Cached in LcsStringStrict, which LcsStrictCompareMethod compares by plain string
            // equality.
            LcsStringStrict = sb.ToString();
            return LcsStringStrict;
        }

        /// <summary>
        /// The loose form is the constant "block", so any two blocks match loosely.
        /// </summary>
        public override string MakeLcsStringLoose()
        {
            string lcsString = "";

            //"block"
            lcsString += "block";

            this.LcsStringLoose = lcsString;
            return this.LcsStringLoose;
        }

        /// <summary>
        /// Make CompareString of block.
        /// When block contains ParameterInformationsIF in AddData under Block element, 
        /// Sort and compare are run with adjusting to ParameterInformations order.
        /// When block doesn't contains ParameterInformationsIF in AddData under Block element,
        /// Execute in existing sequence.
        /// </summary>
        /// <returns></returns>
        public override string MakeCompareString( Dictionary<int, SizeIF> dic )
        {
            // Built like MakeLcsStringStrict, with the same parameter stamping, sort order and
            // references; only each variable contributes its MakeCompareString instead.
            StringBuilder sb = new StringBuilder();

            //"block",blockTypeName,blockInstanceName
            sb.Append( "block" );
            sb.Append("," + TypeName);
            sb.Append("," + InstanceName);

            // Get parameter information and it's existence.
            bool isAnyParamHidden = false;
            ParameterInformationsIF paramInfos = GetParameterInformations();
            GetAdditionalParameterInformations(paramInfos, ref isAnyParamHidden);
            List<ParameterInformationIF> paramInfoList = null;

            if( isAnyParamHidden )
            {
                paramInfoList = new List<ParameterInformationIF>(paramInfos.ParameterInformation); 
            }

            StringBuilder addDataCompareStringBuilder = new StringBuilder();
            // Line and column order are reversed because diagram program treat the far element as the "previous" element.
            // For InputVariables, get the ConnectionPointIn element.
            // inval, blockAdditionalLcsString(parameterName,parameterLcsString,positionY,positionX)
            foreach ( VariableIF inVariable in ( isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, InputVariables.OrderBy( p => p.ConnectionPointIn.RelPosition.OriginalX ).ToList() ) : InputVariables.OrderBy(y => y.ConnectionPointIn.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointIn.RelPosition.OriginalX)) )
            {
                sb.Append( ",inval," + inVariable.MakeCompareString( dic ) );
                //Refer to another element
                if( inVariable.ConnectionPointIn != null && inVariable.ConnectionPointIn.Connections != null )
                {
                    sb.Append( PcsXmlUtility.CreateReferedObjectLcsString( inVariable.ConnectionPointIn.Connections, dic ) );
                }
                addDataCompareStringBuilder.Append( MakeAddDataCompareString(inVariable) );
            }
            // For OutputVariables, get the ConnectionPointOut element.
            // outval, blockAdditionalLcsString
            foreach ( VariableIF outVariable in (isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, OutputVariables.OrderBy(p => p.ConnectionPointOut.RelPosition.OriginalX).ToList()) : OutputVariables.OrderBy(y => y.ConnectionPointOut.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointOut.RelPosition.OriginalX)) )
            {
                sb.Append( ",outval," + outVariable.MakeCompareString( dic ) );
                addDataCompareStringBuilder.Append( MakeAddDataCompareString(outVariable) );
            }

            // For InOutVairables, get the ConnectionPointOut element for sort but the ConnectionPointIn element for LCS.
            // ioval, blockAdditionalLcsString
            foreach ( VariableIF inoutVariable in (isAnyParamHidden ? SortByParameterInformation(ref paramInfoList, InOutVariables.OrderBy(p => p.ConnectionPointOut.RelPosition.OriginalX).ToList()) : InOutVariables.OrderBy(y => y.ConnectionPointOut.RelPosition.OriginalY).ThenBy(x => x.ConnectionPointOut.RelPosition.OriginalX)) )
            {
                sb.Append( ",ioval," + inoutVariable.MakeCompareString(dic) );
                //Refer to another element
                if( inoutVariable.ConnectionPointIn != null && inoutVariable.ConnectionPointIn.Connections != null )
                {
                    sb.Append( PcsXmlUtility.CreateReferedObjectLcsString(inoutVariable.ConnectionPointIn.Connections, dic) );
                }
                addDataCompareStringBuilder.Append( MakeAddDataCompareString(inoutVariable) );
            }
            
            if (isAnyParamHidden)
            {
               sb.Append(",addData," + addDataCompareStringBuilder);
            }

            // Add bounding box size
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());

            // Stored in CompareString as well as returned.
            CompareString = sb.ToString();
            return CompareString;
        }
        /// <summary>
        /// Get existence of ParameterInformations and it's IsHidden.
        /// </summary>
        /// <param name="paramInfos"></param>
        /// <param name="isAnyParamHidden"></param>
        private void GetAdditionalParameterInformations( ParameterInformationsIF paramInfos, ref bool isAnyParamHidden )
        {
            // Shared by inputs, outputs and in-outs so an entry goes preferably to one variable; a
            // fresh list on each call means building the strings again reassigns the same ids.
            List<int> usedLocalIds = new List<int>();

            foreach ( VariableIF inVariable in InputVariables )
            {
                GetAdditionalParameterInformations( paramInfos, inVariable, usedLocalIds, ref isAnyParamHidden );
            }
            foreach ( VariableIF outVariable in OutputVariables )
            {
                GetAdditionalParameterInformations( paramInfos, outVariable, usedLocalIds, ref isAnyParamHidden );
            }
            foreach ( VariableIF inoutVariable in InOutVariables )
            {
                GetAdditionalParameterInformations( paramInfos, inoutVariable, usedLocalIds, ref isAnyParamHidden );
            }
        }

        /// <summary>
        /// Get ParameterInformations from variable and write it to variable object.
        /// </summary>
        /// <param name="param"></param>
        private void GetAdditionalParameterInformations( ParameterInformationsIF paramInfos, VariableIF param, IList<int> usedLocalIds, ref bool isAnyParamHidden )
        {
            // Without parameter information nothing is written, leaving the variable's fields and
            // the hidden flag unchanged.
            if ( paramInfos != null && paramInfos.ParameterInformation != null )
            {
                ParameterInformationIF paramInfo = null;
                // 0 means no link information was found, so the lookup by id is skipped.
                int localId = GetLocalIdFromVariable(param);

                if ( localId != 0 )
                {
                    paramInfo = paramInfos.ParameterInformation.FirstOrDefault(info => localId == info.LocalId);
                }

                if ( paramInfo == null )
                {
                    // Fallback by formal name: the first unused entry with that name, else the
                    // first with that name even if used. E.g. two inputs named IN without link ids
                    // and entries 5 and 7 named IN get 5 then 7; a third IN would get 5 again.
                    paramInfo = paramInfos.ParameterInformation.FirstOrDefault(info => info.FormalParameter == param.FormalParameter && !usedLocalIds.Contains(info.LocalId)) ?? paramInfos.ParameterInformation.FirstOrDefault(info => info.FormalParameter == param.FormalParameter);
                }

                if ( paramInfo != null )
                {
                    usedLocalIds.Add(paramInfo.LocalId);
                    param.LocalId = paramInfo.LocalId;
                    // Only exact "true" or "TRUE" count; "True" or null gives false.
                    param.IsHidden = paramInfo.Hidden == "true" || paramInfo.Hidden == "TRUE";
                    param.MarkedAsHideable = paramInfo.MarkedAsHideable == "true" || paramInfo.MarkedAsHideable == "TRUE";
                    // Once any matched parameter is hidden the flag stays set, switching the whole
                    // block to parameter information ordering.
                    isAnyParamHidden |= param.IsHidden;
                }
            }
        }

        /// <summary>
        /// Get ParameterInformations from block.
        /// </summary>
        /// <returns></returns>
        private ParameterInformationsIF GetParameterInformations()
        {
            // Takes the first addData entry that carries parameter information; null when the
            // block has none.
            ParameterInformationsIF paramInfos = null;

            if( AddData != null && AddData.Data != null)
            {
                BlockAddDataDataIF blockAddDataData = AddData.Data.FirstOrDefault(d => d.ParameterInformations != null);

                if( blockAddDataData != null )
                {
                    paramInfos = blockAddDataData.ParameterInformations;
                }
            }

            return paramInfos;
        }

        /// <summary>
        /// Get LocalId from variable by seching ConnectionPointIn or ConnectionPointOut.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private int GetLocalIdFromVariable( VariableIF param )
        {
            int localId = 0;

            // ConnectionPointIn is used when present; ConnectionPointOut only when there is no
            // input point, as for outputs.
            ConnectionPointIF cpIn = param.ConnectionPointIn != null ? param.ConnectionPointIn : param.ConnectionPointOut;

            if( cpIn != null && cpIn.AddData != null && cpIn.AddData.Data != null )
            {
                // The first data entry with link information supplies the LocalId that ties the
                // variable to a parameter information entry; 0 stays when there is none.
                ConnectionPointAddDataDataIF data = cpIn.AddData.Data.FirstOrDefault(d => d.linkInformation != null);

                if( data != null && data.linkInformation != null)
                {
                    localId = data.linkInformation.LocalId;
                }
            }

            return localId;
        }

        /// <summary>
        /// Sort by ParameterInformations.
        /// Sorted VariableIF order is equal to ParameterInformations order.
        /// If ParameterInformations is null or in list doesn't exist in variableList, passed variableList will be returned.
        /// </summary>
        /// <param name="paramInfos"></param>
        /// <param name="variableList"></param>
        /// <returns></returns>
        private IEnumerable<VariableIF> SortByParameterInformation ( ref List<ParameterInformationIF> paramInfos, List<VariableIF> variableList )
        {
            // Walks the parameter information in order, moving each variable whose LocalId and
            // formal name both match into the result, then appends the rest in their incoming
            // order. E.g. entries [B, A] and variables [A, B, C] give [B, A, C].
            List<VariableIF> sortedVariableList = new List<VariableIF>();
            List<ParameterInformationIF> sortedParamInfos = new List<ParameterInformationIF>();
            if ( paramInfos != null )
            {
                foreach ( ParameterInformationIF paramInfo in paramInfos )
                {
                    // Stops early once every variable is placed.
                    if ( !variableList.Any() )
                    {
                        break;
                    }

                    // Both the localId and the formal name must match. A variable whose LocalId
                    // was never assigned matches nothing and is placed after the matched ones.
                    VariableIF targetVariable = variableList.FirstOrDefault(param => param.LocalId == paramInfo.LocalId && param.FormalParameter == paramInfo.FormalParameter);

                    if ( targetVariable != null )
                    {
                        sortedVariableList.Add(targetVariable);
                        // Removing the variable keeps it from matching twice and leaves exactly
                        // the unmatched tail to append.
                        variableList.Remove(targetVariable);
                        sortedParamInfos.Add(paramInfo);
                    }
                }

                // Hands back only the unmatched entries, so the next variable group is matched
                // against those.
                paramInfos = paramInfos.Except(sortedParamInfos).ToList();
            }
            sortedVariableList.AddRange(variableList);
            return sortedVariableList;
        }
        /// <summary>
        /// Get CompareString from param.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string MakeAddDataCompareString( VariableIF param )
        {
            // Yields "hidden," or ","; one comma per variable keeps positions aligned, e.g. hidden
            // then visible gives "hidden,,".
            string s = "";
            s += param.IsHidden ? "hidden" : "";
            s += "," ;
            return s;
        }
    }

    public class BlockIFCompare : IComparer<BlockIF>
    {
        /// <summary>
        /// Orders ascending by LocalId: ids 3 and 8 give -5, so block 3 sorts first.
        /// </summary>
        public int Compare( BlockIF x, BlockIF y )
        {
            return x.LocalId - y.LocalId;
        }
    }
}
