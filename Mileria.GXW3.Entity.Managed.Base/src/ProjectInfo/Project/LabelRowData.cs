/*
 * Carries one label row as public fields: a ulong element id and string columns for name, data
 * type, class, assignment, initial value, constant, sixteen comments, remark and two further
 * attributes. The same file adds a struct holding a data type code, a device name and a start and
 * end device number.
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Because of [Serializable], every public field takes part in serialization, so renaming or
    /// retyping one changes the serialized form.
    /// </summary>
    [Serializable]
    public class LabelRowData
    {
        public ulong ElemId;
        public String LabelName;
        public String DataType;
        public String LabelClass;
        public String Assign;
        public String InitialValue;
        public String Constant;
        /// <summary>
        /// The sixteen comments are separate fields, not an array, so code that needs the n-th
        /// comment must select the field by name.
        /// </summary>
        public String Comment1;
        public String Comment2;
        public String Comment3;
        public String Comment4;
        public String Comment5;
        public String Comment6;
        public String Comment7;
        public String Comment8;
        public String Comment9;
        public String Comment10;
        public String Comment11;
        public String Comment12;
        public String Comment13;
        public String Comment14;
        public String Comment15;
        public String Comment16;
        public String Remark;
        public String BufferMemoryRefresh;
        public String MotionCtrlAttribute;

        /// <summary>
        /// Starts every string as empty and ElemId as 0, so a row made this way has no null fields.
        /// </summary>
        public LabelRowData()
        {
            ElemId = 0;
            LabelName = "";
            DataType = "";
            LabelClass = "";
            Assign = "";
            InitialValue = "";
            Constant = "";
            Comment1 = "";
            Comment2 = "";
            Comment3 = "";
            Comment4 = "";
            Comment5 = "";
            Comment6 = "";
            Comment7 = "";
            Comment8 = "";
            Comment9 = "";
            Comment10 = "";
            Comment11 = "";
            Comment12 = "";
            Comment13 = "";
            Comment14 = "";
            Comment15 = "";
            Comment16 = "";
            Remark = "";
            BufferMemoryRefresh = "";
            MotionCtrlAttribute = "";
        }

        /// <summary>
        /// Copies the 26 arguments into the fields in declaration order with no checks, so a null
        /// argument leaves that field null, unlike the parameterless constructor.
        /// </summary>
        public LabelRowData(
            ulong EI, String LN, String DT, String LC, String As, String Iv, String Cs,
            String Cm1, String Cm2, String Cm3, String Cm4, String Cm5, String Cm6, String Cm7, String Cm8,
            String Cm9, String Cm10, String Cm11, String Cm12, String Cm13, String Cm14, String Cm15, String Cm16,
            String Rm, String Br, String Mc)
        {
            ElemId = EI;
            LabelName = LN;
            DataType = DT;
            LabelClass = LC;
            Assign = As;
            InitialValue = Iv;
            Constant = Cs;
            Comment1 = Cm1;
            Comment2 = Cm2;
            Comment3 = Cm3;
            Comment4 = Cm4;
            Comment5 = Cm5;
            Comment6 = Cm6;
            Comment7 = Cm7;
            Comment8 = Cm8;
            Comment9 = Cm9;
            Comment10 = Cm10;
            Comment11 = Cm11;
            Comment12 = Cm12;
            Comment13 = Cm13;
            Comment14 = Cm14;
            Comment15 = Cm15;
            Comment16 = Cm16;
            Remark = Rm;
            BufferMemoryRefresh = Br;
            MotionCtrlAttribute = Mc;
        }
    }
        /// <summary>
        /// As a value type its copies are independent; default(STDeviceBatchAssignment) has a null
        /// device name and all numbers 0. The constructor stores the four values as given, with no
        /// check between start and end device numbers.
        /// </summary>
        public struct STDeviceBatchAssignment
        {
            public uint dwDataType;
            public string szDeviceName;
            public uint dwStartDevNo;
            public uint dwEndDevNo;

            public STDeviceBatchAssignment(uint dwDataType, string szDeviceName, uint dwStartDevNo, uint dwEndDevNo)
            {
                this.dwDataType = dwDataType;
                this.szDeviceName = szDeviceName;
                this.dwStartDevNo = dwStartDevNo;
                this.dwEndDevNo = dwEndDevNo;
            }
        }
}
