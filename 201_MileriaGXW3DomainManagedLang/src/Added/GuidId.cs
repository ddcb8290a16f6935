using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// GUID識別子: a block, statement or note identifier made of one GUID. Equality and hashing use
    /// the GUID only.
    /// </summary>
    [Serializable]
    public class GuidId : Id
    {
        /// <summary>The identifier's GUID.</summary>
        public Guid Value { get; private set; }

        /// <summary>A new, unique identifier.</summary>
        public GuidId()
        {
            Value = Guid.NewGuid();
        }

        /// <summary>The identifier of a GUID in text form (with or without braces).</summary>
        public GuidId(string text)
        {
            Value = new Guid(text);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            GuidId id = obj as GuidId;
            return (id != null && Value == id.Value);
        }
    }
}
