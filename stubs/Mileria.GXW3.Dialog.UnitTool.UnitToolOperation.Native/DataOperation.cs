// Stand-in for the maker's native project data operation behind part 028's DataOperationProxy: the
// device memory data items of the open project are kept in memory by name; creating one that
// exists, with no name, or past the project's limit fails.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.DataOperationControllerTypeL
{
    public static class DataOperation
    {
        /// <summary>The device memory data items of the open project.</summary>
        public static readonly List<string> DeviceMemories = new List<string>();

        /// <summary>The most device memory data items the project takes.</summary>
        public static int MaxDeviceMemoryCount = 32;

        public static bool CreateDeviceMemory(string name)
        {
            lock (DeviceMemories)
            {
                if (string.IsNullOrEmpty(name) || DeviceMemories.Count >= MaxDeviceMemoryCount
                    || DeviceMemories.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
                DeviceMemories.Add(name);
                return true;
            }
        }
    }
}
