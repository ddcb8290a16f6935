/*
 * A parameter limited to a fixed set of values; the set is its serialized data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SelectableRangeParam : ParamBase, ISelectableRange
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        private HashSet<int> m_selectableTable;

        [IgnoreDataMember]
        public HashSet<int> SelectableTable
        {
            get
            {
                // Returns the stored set itself, not a copy.
                return m_selectableTable;
            }
        }

        public SelectableRangeParam(string idName, int defaultValue, HashSet<int> selectableTable)
            : base(idName, defaultValue)
        {
            // Copied, so later changes to the caller's set do not reach this parameter; a null set
            // throws ArgumentNullException.
            m_selectableTable = new HashSet<int>(selectableTable);
        }
    }
}
