/*
 * A serializable exception with no message of its own; its protected constructor rebuilds it from
 * SerializationInfo.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CrtImplementationDetails 
{
	[Serializable]
    class OpenMPWithMultipleAppdomainsException : global::System.Exception

    {
	    public OpenMPWithMultipleAppdomainsException() { }

        protected OpenMPWithMultipleAppdomainsException(
        SerializationInfo info,
        StreamingContext context) : base(info, context) { }
    };
};
