/*
 * Holds a structure's Id and DataName, both settable, and a Members list of Label created empty by
 * the constructor; the private setter means callers fill that list in place.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System.Collections.Generic;

    public class StructDef
    {
        /// <summary>
        /// Member.
        /// </summary>
        public List<Label> Members { get; private set; }

        /// <summary>
        /// Id.
        /// </summary>
        public Id Id { get; set; }

        /// <summary>
        /// DataName.
        /// </summary>
        public string DataName { get; set; }

        public StructDef(Id id, string dataName)
        {
            this.Id = id;
            this.DataName = dataName;
            Members = new List<Label>();
        }        
    }
}
