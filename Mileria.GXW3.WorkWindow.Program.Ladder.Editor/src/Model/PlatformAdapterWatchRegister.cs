/*
 * Ladder platform adapter that only forwards its id, and optionally bConsume, to the base
 * constructors.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public class PlatformAdapterWatchRegister : PlatformAdapter
    {
        public PlatformAdapterWatchRegister(UInt64 id) : base(id) { }
        public PlatformAdapterWatchRegister(UInt64 id, bool bConsume)
            : base(id, bConsume)
        {
        }
        
    }
}
