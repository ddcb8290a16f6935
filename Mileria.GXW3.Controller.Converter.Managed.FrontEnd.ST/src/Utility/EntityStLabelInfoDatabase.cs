/*
 * Label info database that changes how EN and ENO are inserted for built-in functions whose table
 * uses EN/ENO: EN goes to the front of the argument list, and ENO is turned into a result output
 * named after the function and placed last. All other tables use the base insertion.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.St;
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility
{
    public partial class EntityStLabelInfoDatabase : EntityLabelInfoDatabase
    {
        public EntityStLabelInfoDatabase(Id id, AdapterFactory factory, string rootName)
            : base(id, factory, rootName)
        {
        }

        private const string szGXW2Suffix = "_M2";
        protected override LabelInfo[] InsertEnEno(LabelTable lta, LabelInfo en, LabelInfo eno, LabelInfo ret, ref List<LabelInfo> lis)
        {
            if (!lta.GetUseENENOInfo())
            {
                return base.InsertEnEno(lta, en, eno, ret, ref lis);
            }

            if (!IsBuiltinFunction(lta.Name))
            {
                return base.InsertEnEno(lta, en, eno, ret, ref lis);
            }
            lis.Insert(0, en);
            // eno must be an ArgLabelInfo here; the same object is retyped and renamed in place
            // rather than copied.
            ArgLabelInfo argEno = eno as ArgLabelInfo;
            argEno.IoMode = Mileria.GXW3.Domain.Managed.Lang.IoMode.IMODE_RES_OUT;
            argEno.Name = lta.Name;
            lis.Add(argEno);
            return lis.ToArray();
        }
    }
}
