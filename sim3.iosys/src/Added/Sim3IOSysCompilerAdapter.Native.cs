// The rest of the compiler adapter: creating and releasing the native compiler for one CPU model
// and compiling the I/O system source.
using System.Collections.Generic;

namespace sim3.iosys
{
    public partial class Sim3IOSysCompilerAdapter
    {
        public unsafe Sim3IOSysCompilerAdapter(uint cpu_type)
        {
            _cpu_type = cpu_type;
            _native = ISim3IOSysCompiler.Create(cpu_type);
        }

        ~Sim3IOSysCompilerAdapter()
        {
            Dispose(false);
        }

        private unsafe void _finishNative()
        {
            if (_native != null)
            {
                ISim3IOSysCompiler.Release(_native);
                _native = null;
            }
        }

        /// <summary>Compiles the source (file 0, record type 0); returns the errors, none on success.</summary>
        public unsafe List<CompileErrorRecord> Compile(string source)
        {
            List<CompileErrorRecord> records = new List<CompileErrorRecord>();
            foreach (int[] e in _native->Compile(source))
            {
                records.Add(new CompileErrorRecord { usRowNo = (ushort)e[0], usColNo = (ushort)e[1], ulErrorCode = (uint)e[2] });
            }
            return records;
        }

        /// <summary>The program of the last compile.</summary>
        public unsafe string[] GetProgram()
        {
            return _native->GetProgram();
        }
    }
}
