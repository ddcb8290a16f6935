// Stand-in for the verify engine's native progress display (Mileria.Taldero.Engine.Progress, C++),
// which the command-line side's PrintProgress (part 255) creates in native memory and drives.
// It keeps its state in its own 28-byte block and prints each message to the console.
using System;
using System.Runtime.InteropServices;

namespace Mileria.Taldero.Reload
{
    /// <summary>Kind of progress shown.</summary>
    public enum eProgressType
    {
        ePTGeneric = 0,
    }
}

namespace Mileria.Taldero.Engine
{
    using Mileria.Taldero.Reload;

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public unsafe struct Progress
    {
        /// <summary>0: idle, 1: running.</summary>
        private int state;
        private eProgressType type;
        private int updates;

        /// <summary>Constructs the object in the given block and returns it.</summary>
        public static Progress* Construct(Progress* self)
        {
            self->state = 0;
            self->type = eProgressType.ePTGeneric;
            self->updates = 0;
            return self;
        }

        /// <summary>Destroys the object; the block itself is freed by its owner.</summary>
        public static void Destruct(Progress* self)
        {
            self->state = 0;
        }

        public bool IsRunning
        {
            get { return this.state == 1; }
        }

        public int Updates
        {
            get { return this.updates; }
        }

        public void Begin(eProgressType progressType, char* message)
        {
            this.type = progressType;
            this.state = 1;
            this.updates = 0;
            Console.Error.WriteLine(new string(message));
        }

        public void Update(char* message)
        {
            this.updates++;
            Console.Error.WriteLine(new string(message));
        }

        public void End(int result)
        {
            this.state = 0;
        }
    }
}
