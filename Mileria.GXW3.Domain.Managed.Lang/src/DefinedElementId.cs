namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;

    /// <summary>
    /// DefinedElementId
    /// </summary>
    public class DefinedElementId : SimpleVariable
    {
        /// <summary>
        /// ElementId property
        /// </summary>
        public Id ElementId { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementid"></param>
        public DefinedElementId(Id elementid)
        {
            // The id is set only here, so the hash stays stable while the object sits in a hashed
            // collection.
            this.ElementId = elementid;
        }

        /// <summary>
        /// Override GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // This throws if ElementId is null, because the code does not check it.
            return this.ElementId.GetHashCode();
        }

        /// <summary>
        /// Override Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal.
            if (null == obj)
            {
                return false;
            }
            // This is a quick reject. Only objects whose hash matches ElementId's hash can pass.
            if (this.GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            DefinedElementId id = obj as DefinedElementId;
            // The type check after the hash compare keeps other types with a colliding hash from
            // being treated as equal.
            return (null != id) && id.ElementId.Equals(this.ElementId);
        }

        /// <summary>
        /// Override ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text form is the ElementId's text alone, so it carries no marker of the kind of
            // element.
            return this.ElementId.ToString();
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // The clone shares the same ElementId instance.
            return new DefinedElementId(this.ElementId);
        }
    }
}
