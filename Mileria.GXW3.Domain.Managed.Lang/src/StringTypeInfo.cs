namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The string type information
    /// </summary>
    public class StringTypeInfo : TypeInfo
    {
        /// <summary>
        /// The string's length
        /// </summary>
        public int Length;

        /// <summary>
        /// The constructor 
        /// </summary>
        /// <param name="Length"></param>
        /// <param name="SetVariableType"></param>
        /// <param name="range"></param>
        public StringTypeInfo(int Length, VariableType SetVariableType, IndexRange[] range = null) : base(SetVariableType, range) {
            // Length is a public field and is never checked, so zero or a negative value is kept
            // as given.
            this.Length = Length;
        }

        /// <summary>
        /// Implementation of Override an operation.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash ignores Type and dimensions, so string types of the same length share a
            // hash code.
            return this.Length;
        }


        /// <summary>
        /// Implementation of Override an operation.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            StringTypeInfo k = obj as StringTypeInfo;
            // Both Length and the base Type and dimension checks must match for two string types
            // to be equal.
            return (null != k) && (k.Length == this.Length) && base.Equals(obj);
        }
    }
}
