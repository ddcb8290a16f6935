// The common warning texts the LD/FBD converters (134's Gxw2LdFbdPouBodyConverter and the IL
// converter) format their messages with, written from their callers. As the suite's string table
// does for its own ids, a text stands as its id's name.
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>The common warning texts of the converters.</summary>
    public class CommonString : ICommonString
    {
        /// <summary>The text of the id.</summary>
        public string GetCommonString(CommonStringId stringId)
        {
            return stringId.ToString();
        }
    }
}
