/*
 * Lists the transition bodies that belong to the same program POU as a given SFC body. MakeData
 * looks up the element, returns unless it is an SFC body whose parent is a program POU, and adds
 * one row for each descendant body of that POU with the SFC-transition function-mode flag. Each
 * row holds the transition icon, the body name, its parent name and its title.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using System.Data;
using System.Drawing;
using System.Reflection;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    class SFCTransitionData : SFCData
    {
        #region Fields
        /// <summary>
        /// Shared by all instances and holds a single transition icon, loaded by the first
        /// constructor call.
        /// </summary>
        private static List<Icon> m_icons;
        #endregion

        #region Constructor
        internal SFCTransitionData()
        {
            if (m_icons == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string szProgramFilePathStart = this.GetType().Namespace + "._Image.";
                m_icons = new List<Icon>();

                m_icons.Add(new Icon(executingAssembly.GetManifestResourceStream(szProgramFilePathStart + "PrgAcSfcTran.ico")));
            }
        }
        #endregion

        #region Methods
        public override void MakeData(object initData)
        {
            // initData must be a boxed ulong; any other type fails at this cast.
            ulong elementId = (ulong)initData;
            IElement sfcOrTransitionElement = null;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                sfcOrTransitionElement = entityProvider.FindElement(elementId);
                // Elements other than SFC bodies add no rows.
                if (Project.Types.SfcBody != sfcOrTransitionElement.Type)  //We only provide transition for SFC
                {
                    return;
                }

                IElement pouElement = sfcOrTransitionElement.Parent;
                // Only SFC bodies under a program POU are searched; any other parent type adds
                // nothing.
                if (Project.Types.PrgPou == pouElement.Type)
                {
                    // All bodies below the POU are scanned, including the SFC body itself, which
                    // is listed only if it carries the transition flag.
                    foreach (IElement pouChildElement in pouElement.FindDescendants(Project.Types.Body))
                    {
                        IBody currentBody = pouChildElement as IBody;
                        // Every bit of the SFC transition mode must be set in the body's function
                        // mode for it to be listed.
                        if ((currentBody.FunctionMode & FunctionMode.SfcTransition) == FunctionMode.SfcTransition)
                        {
                            DataRow noDataRow = m_dataTable.NewRow();
                            noDataRow[0] = m_icons[0];
                            noDataRow[1] = currentBody.Name;
                            // The body's own parent is used here, which is not necessarily the POU
                            // because bodies are found among all descendants.
                            noDataRow[2] = currentBody.Parent.Name;
                            noDataRow[3] = currentBody.Title;
                            m_dataTable.Rows.Add(noDataRow);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
