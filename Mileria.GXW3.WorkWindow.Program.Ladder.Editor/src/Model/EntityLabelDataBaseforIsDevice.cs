/*
 * Label database variant whose name lookup ignores the given name and always returns null, so no
 * label information is found by name through it; construction is passed unchanged to
 * EntityLabelDatabase.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Parameter;
using UOMFB = Mileria.GXW3.Controller.Library.Managed;
using FamilyUnitFBController = Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using WorkWindowCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public class EntityLabelDataBaseforIsDevice : EntityLabelDatabase
    {
        public EntityLabelDataBaseforIsDevice(Id domainId, AdapterFactory factory, string szRootName) : base(domainId, factory, szRootName)
        {
        }

        /// <summary>
        /// GRAND-2206対応
        /// </summary>
        public override LabelInfo LookupByName(string name0)
        {
            return null;
        }
    }
}
