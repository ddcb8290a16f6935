/*
 * Parses an assembly entry whose fields sit at fixed positions: name at position 1, size at
 * position 3, and from position 7 on, alternating member size and member reference fields.
 * CreateField picks each field's type from its position. Parse first lets the base class parse,
 * then reads name and size and pairs the trailing fields into Member objects. SetReference
 * afterwards resolves the size field against a params section. Dispose drops these references
 * before handing off to the base class.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Assembly Entry Base Class
    /// </summary>
    public class AssemEntryBase : MultiFieldsEntry
    {
        /// <summary>
        /// Assembly Entry Filed Number
        /// </summary>
        public enum AssemEntryBaseFieldNumber
        {
            /// <summary>
            /// Name Field
            /// </summary>
            Name = 1,

            /// <summary>
            /// Path Field
            /// </summary>
            Path = 2,

            /// <summary>
            /// Size Field
            /// </summary>
            Size = 3,

            /// <summary>
            /// Descriptor Field
            /// </summary>
            Descriptor = 4,

            /// <summary>
            /// reserved 5 Field
            /// </summary>
            Reserved5 = 5,

            /// <summary>
            /// reserved 6 Field
            /// </summary>
            Reserved6 = 6,

            /// <summary>
            /// MemberSize Field
            /// </summary>
            MemberSize = 7,

            /// <summary>
            /// MemberReference Field
            /// </summary>
            MemberReference = 8,
        }

        private STRINGField m_name = null;
        private SizeFiled m_size = null;
        /// <summary>
        /// Filled by Parse in field order; stays null until Parse gets past the field-count check.
        /// </summary>
        private List<Member> m_memberList = null;

        /// <summary>
        /// Data type codes that a size field referring to a parameter may have; SetReference passes
        /// them to SizeFiled.SetReference, so only USINT and UINT are accepted.
        /// </summary>
        private static List<byte> m_RefSizeSupprtDataType = null;

        /// <summary>
        /// One member of the assembly, built from one size/reference field pair; either field may
        /// be null, but Parse rejects a pair where both are null.
        /// </summary>
        public class Member
        {
            public UINTField Size { get; private set; }
            public UnknownField Reference { get; private set; }

            internal Member(UINTField sizeField, UnknownField referenceField)
            {
                this.Size = sizeField;
                this.Reference = referenceField;
            }
        }


        /// <summary>
        /// Factories keyed by field position 1 to 8; CreateField folds every position from 7 up
        /// onto key 7 or 8, so the table covers any positive position.
        /// </summary>
        static Dictionary<int, Func<int, string, FieldBase>> m_creates;

        static AssemEntryBase()
        {
            m_creates = new Dictionary<int, Func<int, string, FieldBase>>()
            {
                {1, (num, val) => new STRINGField(num, val)},
                {2, (num, val) => new UnknownField(num, val)},
                {3, (num, val) => new SizeFiled(num, val)},
                {4, (num, val) => new UnknownField(num, val)},
                {5, (num, val) => new UnknownField(num, val)},
                {6, (num, val) => new UnknownField(num, val)},
                {7, (num, val) => new UINTField(num, val)},
                {8, (num, val) => new UnknownField(num, val)},
            };

            m_RefSizeSupprtDataType = new List<byte>()
            {
                DataTypeCodeConstant.USINTType,
                DataTypeCodeConstant.UINTType,
            };
        }


        private bool m_disposed = false;

        /// <summary>
        /// Attribute of "Name" property
        /// </summary>
        public STRINGField Name
        {
            get { return m_name; }
        }


        /// <summary>
        /// Attribute of "Size" property
        /// </summary>
        public SizeFiled Size
        {
            get { return m_size; }
        }

        /// <summary>
        /// Attribute of "MemberList" property
        /// </summary>
        public List<Member> MemberList
        {
            get { return m_memberList; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal AssemEntryBase(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
        }

        /// <summary>
        /// The flag makes repeated calls do nothing; managed references are released only when
        /// disposing is true, and the base class is still called once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
                return;

            if (disposing == true)
            {
                // dispose managed resources.
                m_name = null;
                m_size = null;
                if (m_memberList != null)
                {
                    m_memberList.Clear();
                    m_memberList = null;
                }
            }

            m_disposed = true;

            // dispose unmanaged resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// analyze fields and create member list.
        /// </summary>
        /// <returns>ParseState</returns>
        internal override ParseState Parse()
        {
            // A failed base parse is returned as is, so no fields are read from a partial list.
            ParseState retState = base.Parse();
            if (retState != ParseState.Normal)
            {
                return retState;
            }

            try
            {
                // get field list
                m_name = (STRINGField)m_fieldList[0];
                // List index is position minus one, as GetField shows, so index 2 is the size
                // field at position 3; an empty name or size value leaves a null here, and a list
                // shorter than three entries throws and ends as SystemError.
                m_size = (SizeFiled)m_fieldList[2];

                // create member list
                if (m_fieldList.Count % 2 != 0)
                {
                    return ParseState.FileParseError;
                }

                // Pairs start at index 6 (position 7) and step by two; with 10 fields the loop
                // reads indexes 6/7 and 8/9, giving two members, while 6 fields give an empty
                // list. An odd count was already rejected, so every pair is complete.
                m_memberList = new List<Member>();
                for (int i = (int)AssemEntryBaseFieldNumber.MemberSize - 1; i < m_fieldList.Count - 1; i += 2)
                {
                    Member member = new Member((UINTField)m_fieldList[i], (UnknownField)m_fieldList[i + 1]);
                    // Both values empty means the pair holds no data at all, which is treated as a
                    // file error.
                    if (member.Size == null && member.Reference == null)
                    {
                        return ParseState.FileParseError;
                    }

                    m_memberList.Add(member);
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }


        /// <summary>
        /// Entries without a size field pass without checks; otherwise the size field's own result
        /// is returned, and any exception becomes SystemError.
        /// </summary>
        internal virtual ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                ParseState retState = ParseState.Normal;
                if (this.Size != null)
                {
                    retState = this.Size.SetReference(cParamsSection, m_RefSizeSupprtDataType);
                    if (retState != ParseState.Normal)
                    {
                        return retState;
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }

        /// <summary>
        /// create previous field's instance.
        /// </summary>
        /// <param name="number">field position</param>
        /// <param name="fieldValue">field value</param>
        /// <param name="field">out field</param>
        /// <returns>ParseState</returns>
        protected override ParseState CreateField(int number, string fieldValue, out FieldBase field)
        {
            field = null;
            try
            {
                // An empty value is not an error: the field is simply absent and shows up as null.
                if (string.IsNullOrEmpty(fieldValue))
                {
                    field = null;
                    return ParseState.Normal;;
                }

                if (m_creates == null)
                {
                    field = null;
                    return ParseState.SystemError;
                }

                // Positions from 7 up alternate between member size and member reference: position
                // 11 is odd and maps to key 7 (UINTField), position 12 maps to key 8
                // (UnknownField). The factory still receives the real position, not the key.
                int key = number;
                if (7 <= key)
                {
                    if (key % 2 != 0)
                    {
                        key = (int)AssemEntryBaseFieldNumber.MemberSize;
                    }
                    else
                    {
                        key = (int)AssemEntryBaseFieldNumber.MemberReference;
                    }
                }

                Func<int, string, FieldBase> create = null;
                if (m_creates.TryGetValue(key, out create))
                {
                    field = create(number, fieldValue);
                    return ParseState.Normal;
                }

                // Only positions below 1 miss the table, so they alone reach the base
                // implementation.
                ParseState retState = base.CreateField(number, fieldValue, out field);
                if (retState != ParseState.Normal)
                {
                    field = null;
                    return retState;
                }
            }
            catch (Exception)
            {
                field = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
