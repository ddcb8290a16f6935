/*
 * Exception thrown by the ST model classes; it carries only a numeric code, which is stored in the
 * inherited Code property.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    [System.Serializable()]
    internal class ModelException : Gxw3ApplicationException
    {
        internal ModelException(int code)
        {
            this.Code = code;
        }
    }
}
