// The C++ runtime's module start-up types of this mixed assembly (each such assembly holds its own):
// the module-load exceptions its start-up code throws, the start-up state, the exception record
// its native-exception filter reads and the type that names this module.
using System;
using System.Runtime.Serialization;

internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

/// <summary>The C++ exception record (its first int is the exception code).</summary>
internal struct EHExceptionRecord { }

/// <summary>Names this module (its handle resolves the module's method tokens).</summary>
internal static class ThisModule { }

[Serializable]
internal class ModuleLoadException : Exception
{
    public ModuleLoadException(string message)
        : base(message)
    {
    }

    public ModuleLoadException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}

[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
        : base(message, innerException)
    {
        NestedException = nestedException;
    }

    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }

    /// <summary>The exception that occurred while the first one was handled.</summary>
    public Exception NestedException { get; }
}
