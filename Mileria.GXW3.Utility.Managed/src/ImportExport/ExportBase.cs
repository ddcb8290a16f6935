/*
 * Answers export-time questions about a program body. It tells whether a name resolves to a local
 * or global label, whether a target resolves to a device, whether the body's local label table has
 * a row with VarType 3, and whether a ladder body is an SFC action or transition or sits under an
 * FB or function POU. The label database and translator are built lazily and cached for one
 * element id. Initialize, IsLocalOrGlobalLabel and IsDevice drop the cache when given a different
 * id, so names resolve against the header of the most recently given element.
 */
namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Utility.Managed.Storage;
    using Mileria.GXW3.Utility.Managed.Storage.Base;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ExportBase
    {
        /// <summary>
        /// Element whose header backs the cached label database; it is zero until an id is
        /// supplied.
        /// </summary>
        private ulong m_elementId;
        private AbstractLabelDatabase m_LabelDatabase;
        private UserStringToVariableTranslator m_us2vTran;

        protected AbstractLabelDatabase LabelDatabase
        {
            get
            {
                // Rebuilt whenever it has been reset to null, using the header id looked up for
                // the current m_elementId.
                if (m_LabelDatabase == null)
                {
                    var entityAdapterFactory = new EntityAdapterFactory();
                    var headerId = entityAdapterFactory.GetHeaderId(m_elementId);
                    m_LabelDatabase = new EntityLabelDatabase(headerId, entityAdapterFactory, "Project");
                }
                return m_LabelDatabase;
            }
        }

        protected UserStringToVariableTranslator us2vTran
        {
            get
            {
                // The translator keeps the database it was built with, so resetting the database
                // alone would leave a stale translator; IsLocalOrGlobalLabel and IsDevice null
                // both together.
                if (m_us2vTran == null)
                {
                    m_us2vTran = new UserStringToVariableTranslator(LabelDatabase);
                }
                return m_us2vTran;
            }
        }
        
        public bool Initialize(IBody body)
        {
            if (body == null) return false;
            if (body.Id != m_elementId) m_LabelDatabase = null;
            m_elementId = body.Id;
            // Creating the translator here also forces the label database to load for the new id;
            // a database cached for an earlier id is dropped first.
            m_us2vTran = new UserStringToVariableTranslator(LabelDatabase);
            return true;
        }

        /// <summary>
        /// If the found element is not an IBody, the cast yields null and the overload returns
        /// false without touching the cache.
        /// </summary>
        public bool Initialize(ulong bodyId)
        {
            using (var em = new EntityProvider())
            {
                var element = em.FindElement(bodyId);
                return Initialize(element as IBody);
            }
        }

        /// <summary>
        /// Looks for local label elements under the body's parent; only a single match is returned,
        /// and zero or several matches give null.
        /// </summary>
        public ILocalLabel GetLocalLabelElementByPouId(IBody body)
        {
            if (body == null || body.Parent == null) return null;

            ILocalLabel localLabelElement = null;
            using (new EntityProvider())
            {
                var localLabels = body.Parent.FindDescendants(Types.LocalLabel);
                if (1 != localLabels.Length)
                {
                    return null;
                }
                localLabelElement = localLabels.ElementAt(0) as ILocalLabel;
            }

            return localLabelElement;
        }
        
        public bool ExistFbInLabelEditor(IBody body)
        {
            var localLabelElement = GetLocalLabelElementByPouId(body);
            if (localLabelElement == null)
            {
                return false;
            }
            var localLabelDataRows = new List<IRowData>();
            localLabelElement.GetAllRows(ref localLabelDataRows);

            // Returns true at the first row whose VarType is 3; an empty table or a missing local
            // label element gives false.
            foreach(var labelRow in localLabelDataRows)
            {
                if (labelRow.VarType == 3)
                {
                    return true;
                }
            }
            return false;
        }
       
        /// <summary>
        /// Switching to a new element id resets both cached objects; they rebuild on the next
        /// access through the properties.
        /// </summary>
        public bool IsLocalOrGlobalLabel(string labelName, ulong elementID)
        {
            if (elementID != m_elementId)
            {
                m_LabelDatabase = null;
                m_us2vTran = null;
                m_elementId = elementID;
            }            

            LabelInfo labelInfo = null;
            // An empty name or the literal "VAR" is never translated and yields false.
            if (!string.IsNullOrEmpty(labelName) && !labelName.Equals("VAR"))
            {
                labelInfo = GetLabelInfo(labelName);
            }

            if (labelInfo != null)
            {
                // Local or Global label
                return true;
            }

            return false;
        }

        private LabelInfo GetLabelInfo(string labelName)
        {
            Variable variable = null;

            // Any exception from translation is treated the same as an unresolved name, giving
            // null.
            try
            {
                variable = us2vTran.Translate(labelName);

                if (variable == null)
                {
                    return null;
                }
            }
            catch
            {
                variable = null;
                return null;
            }

            return GetLabelInfo(variable);
        }

        /// <summary>
        /// Unwraps recursively until a DefinedLabel is reached, which is then looked up in the
        /// database. An ArrayMember goes through its Array and a ModifiedVariable through its Base.
        /// An InstanceMember is followed only when its Member is itself a DefinedLabel. Any other
        /// kind yields null.
        /// </summary>
        private LabelInfo GetLabelInfo(Variable variable)
        {
            LabelInfo labelinfo = null;

            if (variable as DefinedLabel != null)
            {
                labelinfo = LabelDatabase.Lookup(variable as DefinedLabel);
            }
            else if (variable as ArrayMember != null)
            {
                variable = (variable as ArrayMember).Array;
                labelinfo = GetLabelInfo(variable);
            }
            else if (variable as InstanceMember != null)
            {
                variable = (variable as InstanceMember).Member;
                if (variable as DefinedLabel != null)
                {
                    labelinfo = GetLabelInfo(variable);
                }
            }
            else if (variable as ModifiedVariable != null)
            {
                variable = (variable as ModifiedVariable).Base;
                labelinfo = GetLabelInfo(variable);
            }

            return labelinfo;
        }

        public bool IsDevice(string target, ulong elementID)
        {
            // Same per-element cache reset as in IsLocalOrGlobalLabel, so the translation uses
            // this element's labels.
            if (elementID != m_elementId)
            {
                m_LabelDatabase = null;
                m_us2vTran = null;
                m_elementId = elementID;
            }

            bool isDevice = false;
            // A translation that throws is reported as not a device rather than propagated.
            try
            {
                Variable variable = us2vTran.Translate(target);
                return IsDevice(variable);
            }
            catch
            {
                isDevice = false;
            }

            return isDevice;
        }

        /// <summary>
        /// AbstractDevice and BlockVariable count as devices; ModifiedVariable wrappers are peeled
        /// off through Base until one of those or another kind is reached. Null or any other kind
        /// is false.
        /// </summary>
        internal bool IsDevice(Variable variable)
        {
            bool isDevice = false;

            if (variable != null)
            {
                if (variable as AbstractDevice != null || variable as BlockVariable != null)
                {
                    isDevice = true;
                }
                else if (variable as ModifiedVariable != null)
                {
                    return IsDevice((variable as ModifiedVariable).Base);
                }
            }

            return isDevice;
        }

        /// <summary>
        /// Determin whether the body is zoom ladder.
        /// </summary>
        /// <param name="body">Body.</param>
        /// <returns>Is zoom ladder or not.</returns>
        public bool IsZoomLadder(IBody body)
        {
            if (body == null || !(body is ILdBody)) return false;

            // Each flag is tested by masking, so other bits in FunctionMode do not matter; either
            // SfcAction or SfcTransition being set is enough.
            if (FunctionMode.SfcAction == (body.FunctionMode & FunctionMode.SfcAction)
                || FunctionMode.SfcTransition == (body.FunctionMode & FunctionMode.SfcTransition))
            {
                return true;
            }

            return false;
        }

        public bool IsFbFunLadder(IBody body)
        {
            if (body == null || !(body is ILdBody)) return false;
            if (null == body.Parent) return false;
            using (var em = new EntityProvider())
            {
                // The parent counts when its type derives from either the FB POU type or the
                // function POU type, as judged by the entity provider.
                if (em.IsDerived(body.Parent.Type, Types.FbPou) ||
                    em.IsDerived(body.Parent.Type, Types.FunPou))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
