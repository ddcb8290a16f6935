/*
 * Defines an exception with no extra state; the Serializable attribute and the protected
 * (SerializationInfo, StreamingContext) constructor let it be rebuilt after serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException :Exception
    {
#region constructors
        public OpenMPWithMultipleAppdomainsException() : base(){}
 #endregion

#region implementation
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endregion
    }
 }
