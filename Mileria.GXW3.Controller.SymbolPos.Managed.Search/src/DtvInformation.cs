/*
 * Flattens one DTV entry into read-only properties that forward to three parts: FbHeaderItem for
 * the label's own data, RootHeaderItem for the FB instance, and BodyItem for the program body.
 * Callers must set all three before reading any forwarding property. DtvName is built from the
 * header parts on first read and then kept.
 */
using System;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    public class DtvInformation
    {
        /// <summary>
        /// name of the dtv that is currently been used
        /// </summary>
        private string _dtvName;

        /// <summary>
        /// Get the Id of the parent labeleditor
        /// </summary>
        public ulong ParentLabelEditorTraceId
        {
            get
            {
                // The getters read FbHeaderItem with no null check, so reading any of them before
                // FbHeaderItem is set throws NullReferenceException.
                return this.FbHeaderItem.TraceId;
            }
        }

        /// <summary>
        /// Get the name of the parent FB 
        /// </summary>
        public string ParentFbName
        {
            get
            {
                return this.FbHeaderItem.ElementName;
            }
        }

        public short ParentLabelEditorRowNo
        {
            get
            {
                return this.FbHeaderItem.RowNo;
            }
        }

        public string FbInstanceName
        {
            get
            {
                return this.RootHeaderItem.LabelName;
            }
        }
        public string FbInstanceComment
        {
            get
            {
                return this.RootHeaderItem.Comment;
            }
        }
        public string Name
        {
            get
            {
                return this.FbHeaderItem.LabelName;
            }
        }
        public string Comment
        {
            get
            {
                return this.FbHeaderItem.Comment;
            }
        }
        public string Hne
        {
            get
            {
                return this.FbHeaderItem.HardwareNameExtension;
            }
        }
        public string PositionFbdBody
        {
            get
            {
                // PositionFbdBody, FbdPrgName and FbdBodyId depend only on BodyItem, so they work
                // even when the header parts are unset.
                return BodyItem.Position;
            }
        }
        public sbyte ClassType
        {
            get
            {
                return this.FbHeaderItem.LabelClass;
            }
        }
        public int DataType
        {
            get
            {
                return this.FbHeaderItem.DataType;
            }
        }
        public UInt16 StringLength
        {
            get
            {
                return this.FbHeaderItem.StringLength;
            }
        }
        public bool IsDefaultStringLengthUsed
        {
            get
            {
                return this.FbHeaderItem.IsDefaultStringLengthUsed;
            }
        }
        public LabelArrayType TypeArray
        {
            get
            {
                return this.FbHeaderItem.TypeArray;
            }
        }
        public string FbdPrgName
        {
            get
            {
                return BodyItem.ElementName;
            }
        }
        public UInt64 FbdBodyId
        {
            get
            {
                return BodyItem.ElementId;
            }
        }

        /// <summary>
        /// reads the DTV name
        /// </summary>
        public string DtvName
        {
            get
            {
                // String concatenation never yields null, so this runs at most once. Later changes
                // to the header items or their properties do not change the cached name.
                if (_dtvName == null)
                {
                    // The HNE replaces the label name rather than joining it. For instance "Inst"
                    // with Hne "X" gives "InstX", and with Hne empty gives "Inst" plus Name, such
                    // as "InstLbl". A null instance name counts as empty.
                    _dtvName = FbInstanceName + (string.IsNullOrEmpty(Hne) ? Name : Hne);
                }
                return _dtvName;
            }
        }


        /// <summary>
        /// These three setters hold the only state that the forwarding getters read.
        /// </summary>
        public RootBodyItem BodyItem { get; set; }
        public RootHeaderItem RootHeaderItem { get; set; }
        public FbHeaderItem FbHeaderItem { get; set; }
    }
}
