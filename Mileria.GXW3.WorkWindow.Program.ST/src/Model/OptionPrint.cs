/*
 * Reads the project's ST print settings once, at construction, into fields that are then exposed
 * read-only, and reports the highlight option as disabled while deferring every other option type
 * to the base class. If the project root or its print data is missing, the fields keep their
 * defaults: false for the row-number flag and 0 for the range and scope values.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    using Exception = System.Exception;
    public class OptionPrint : Option
    {
        #region fields
        /// <summary>
        /// Set only in the constructor, so the getters return a snapshot taken when this object was
        /// created.
        /// </summary>
        private bool m_bPrintRowNumber;

        private int m_iPrintRange;
        private UInt32 m_uiPrintRangeStartNo;
        private UInt32 m_uiPrintRangeEndNo;
        private int m_iPrintScope;
        #endregion

        #region Properties
        public bool PrintRowNumber
        {
            get
            {
                return m_bPrintRowNumber;
            }
        }

        protected internal int PrintRange
        {
            get
            {
                return m_iPrintRange;
            }
        }

        protected internal UInt32 PrintRangeStartNo
        {
            get
            {
                return m_uiPrintRangeStartNo;
            }
        }

        protected internal UInt32 PrintRangeEndNo
        {
            get
            {
                return m_uiPrintRangeEndNo;
            }
        }

        protected internal int PrintScope
        {
            get
            {
                return m_iPrintScope;
            }
        }

        #endregion

        #region Functions

        #region Constructor
        public OptionPrint()
            : base()
        {
            try
            {
                IRoot project = null;
                // The provider is disposed as soon as the lookup returns, and only the root
                // reference is kept for the steps below.
                using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    project = entityProvider.FindRoot("Project");
                }
                if (project != null)
                {
                    // Only the first descendant of the ST print-data type is read. The null check
                    // that follows covers a null entry at index 0, not an empty result.
                    IPrintDataST printData = (IPrintDataST)((IElement)project).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataST)[0];
                    if (printData != null)
                    {
                        m_bPrintRowNumber = printData.PrintRowNumber;
                        m_iPrintRange = printData.PrintRange;
                        m_uiPrintRangeStartNo = printData.PrintRangeStartNo;
                        m_uiPrintRangeEndNo = printData.PrintRangeEndNo;
                        m_iPrintScope = printData.PrintScope;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        /// <summary>
        /// 指定されたオプションが有効かを判定します
        /// </summary>
        /// <param name="type">オプション種別</param>
        /// <returns>判定結果 true:有効,false:無効</returns>
        public override bool IsOptionEffective(Type type)
        {
            bool isOptionEffective = false;
            // The highlight type returns false without calling the base class, so the base setting
            // for highlight has no effect here.
            if (type == Type.HighLight)
            {
                // 強調表示は無効。
                isOptionEffective = false;
            }
            else
            {
                isOptionEffective = base.IsOptionEffective(type);
            }
            return isOptionEffective;
        }
        #endregion
    }
}
