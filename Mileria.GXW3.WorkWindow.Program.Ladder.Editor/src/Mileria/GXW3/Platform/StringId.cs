using System;

namespace Mileria.Gxw3.Platform
{
    /// <summary>
    /// StringIdAdapter
    /// 旧StringResourceは、IDを文字列として設定することがあるので、
    /// 文字列からのIDへのアダプタを作成しておく
    /// </summary>
    public class StringId : Mileria.GXW3.Domain.Managed.Lang.Id
    {
        public string Value
        {
            get;
            private set;
        }

        public StringId(string id)
        {
            this.Value = id;
        }

        /// <summary>
        /// Checks whether this object is equal to another object.<br />
        /// @param obj The object to be compared.<br />
        /// @return If the specified object is equal, true is returned.<br />
        /// </summary>
        public override bool Equals(object obj)
        {
            if( !(obj is StringId) )
            {
                return false;
            }

            // Equality is by value and ordinal, so case matters. A null or non-StringId argument
            // yields false, while derived types still compare by Value.
            return ((StringId)obj).Value.Equals(this.Value);
        }

        /// <summary>
        /// Gets a hash code.<br />
        /// @return Number equivalent to hash code<br />
        /// </summary>
        public override int GetHashCode()
        {
            // Hashing uses the same Value as Equals, so equal ids land in the same dictionary
            // bucket. Value must be non-null here and in the conversions.
            return this.Value.GetHashCode();
        }

        /// <summary>
        /// Converts to character string that expresses ID.<br />
        /// @return ID string<br />
        /// </summary>
        public string ToIdString()
        {
            // Returns the text as given, so an id built from a string converts back to that same
            // string.
            return this.Value.ToString();
        }

        /// <summary>
        /// Converts the content of this class into a character string.
        /// </summary>
        public override String ToString()
        {
            return this.Value.ToString();
        }
    }
}
