using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>The id of a program block: a new Guid, or one read back from its text.</summary>
    [Serializable]
    public class GuidId : Id
    {
        public Guid Guid { get; }

        public GuidId()
        {
            Guid = Guid.NewGuid();
        }

        public GuidId(string text)
        {
            Guid = Guid.Parse(text);
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            GuidId id = obj as GuidId;
            return (id != null && Guid == id.Guid);
        }

        public override string ToString()
        {
            return Guid.ToString();
        }
    }
}
