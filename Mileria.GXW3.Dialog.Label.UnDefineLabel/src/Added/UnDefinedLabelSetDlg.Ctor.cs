// The dialog's constructor, which the first commit does not hold (its region is empty): the ladder
// and ST editors (089, 239) and RegisterInstance call it with the program unit, the undefined
// label's name, its data type and the visible comment number.
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
    public partial class UnDefinedLabelSetDlg
    {
        public UnDefinedLabelSetDlg(ulong pouID, string labelName, DataType dataType, ulong multiCommentNo)
        {
            m_POUID = pouID;
            m_MultiCommentID = multiCommentNo;
            m_DataTypeID = (ulong)dataType;
            m_LabelDataList = new List<string>();
            m_LabelDataIDList = new List<ulong>();
            m_LabelTypeList = new List<ulong>();
            m_ClassTypeIDList = new List<ClassTypeID>();

            InitializeComponent();
            UnDefinedLabelSetDlgDlgResourceManagerInit();

            m_UnDefinedLabelNameTextBox.Text = labelName;
            using (IDataTypeConverter converter = new DataTypeConverter())
            {
                m_DataTypeTextBox.Text = converter.ConvertIdToName((ulong)dataType);
            }
        }
    }
}
