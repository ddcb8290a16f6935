/*
 * Attribute that tags a member with a caller-supplied string identifier.
 */
using System;

namespace Mileria.SOLNORIA.Common
{
    public class IDAttribute : System.Attribute
    {
        public string ID { get; set; }
        public IDAttribute(string id)
        {
            ID = id;
        }
    }
}
