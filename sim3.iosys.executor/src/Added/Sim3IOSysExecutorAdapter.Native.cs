// The rest of the executor adapter: creating and releasing the native executor of one simulated
// CPU, and the calls the I/O system window makes through it.
namespace sim3.iosys.executor
{
    public partial class Sim3IOSysExecutorAdapter
    {
        /// <summary>Where the executor stands; Reset once the native side is released.</summary>
        public StatusCode Status { get; private set; }

        public unsafe Sim3IOSysExecutorAdapter(uint sys, uint cpu)
        {
            _native = ISim3IOSysExecutor.Create(sys, cpu);
        }

        ~Sim3IOSysExecutorAdapter()
        {
            Dispose(false);
        }

        private unsafe void resetNative()
        {
            if (_native != null)
            {
                ISim3IOSysExecutor.Release(_native);
                _native = null;
            }
            Status = StatusCode.Reset;
        }

        /// <summary>Loads the compiled program; Timeout when the simulator has no such CPU.</summary>
        public unsafe StatusCode Initialize(string[] program)
        {
            Status = _native->Initialize(program) ? StatusCode.Initialize : StatusCode.Timeout;
            return Status;
        }

        /// <summary>Runs the program once against the CPU's devices; Timeout when the CPU is gone.</summary>
        public unsafe StatusCode Execute()
        {
            Status = _native->Execute() ? StatusCode.Execute : StatusCode.Timeout;
            return Status;
        }

        public unsafe StatusCode Terminate()
        {
            _native->Terminate();
            Status = StatusCode.Terminate;
            return Status;
        }
    }
}
