// The C++ runtime's module-load exception that this mixed assembly's start-up code derives from.
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    [Serializable]
    class ModuleLoadException : global::System.Exception
    {
        public ModuleLoadException(string message, global::System.Exception innerException)
            : base(message, innerException)
        {
        }

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
