/*
 * Extension helpers for building UEX data. They append to a list and report the new index, write
 * integers into a MemoryStream as raw bytes, and derive element counts and last-element index text
 * from a list of array dimensions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    public static class ListExtensionMethods
    {
        public static int AddAndGetIndex<T>(this List<T> list, T item)
        {
            // The index is read before Add, so it is the new item's position: 0 for an empty list.
            int index = list.Count;
            list.Add(item);
            return index;
        }
    }

    public static class MemoryStreamExtensionMethods
    {
        public static void Write(this MemoryStream stream, byte value)
        {
            // Writes Marshal.SizeOf(value) bytes taken from the BitConverter result: 1 for byte, 2
            // for ushort and 4 for uint. No length prefix is written.
            stream.Write(System.BitConverter.GetBytes(value), 0, Marshal.SizeOf(value));
        }

        public static void Write(this MemoryStream stream, ushort value)
        {
            stream.Write(System.BitConverter.GetBytes(value), 0, Marshal.SizeOf(value));
        }

        public static void Write(this MemoryStream stream, uint value)
        {
            stream.Write(System.BitConverter.GetBytes(value), 0, Marshal.SizeOf(value));
        }
    }

    public static class ListIArrayDataExtensionMethods
    {
        /// <summary>
        /// 配列データサイズを求めます（1ベース、例外なし）
        /// </summary>
        public static long GetArraySizeOrDefault(this List<IArrayData> arrayData)
        {
            long size = 1;
            if (arrayData != null && arrayData.Any())
            {
                // Multiplies every dimension's ArrayCount, so counts of 2 and 3 give 6. Null or
                // empty input keeps the default of 1.
                size = arrayData.Select(data => data.ArrayCount).Aggregate((total, next) => total * next);
            }

            return size;
        }

        public static string GetArrayStringForMaxDimension(this List<IArrayData> arrayData)
        {
            string arrayString = string.Empty;

            if (arrayData != null && arrayData.Any())
            {
                uint dim = (uint)arrayData.Count();
                for (int i = 0; i < dim; i++)
                {
                    if (i == 0)
                    {
                        arrayString += "[";
                    }

                    // Each dimension contributes ArrayStartNo + ArrayCount - 1, and the values are
                    // joined by commas inside one pair of brackets. Null or empty input gives an
                    // empty string.
                    arrayString += (arrayData[i].ArrayStartNo + arrayData[i].ArrayCount - 1).ToString();
                    arrayString += (i == (dim - 1)) ? "]" : ",";
                }
            }

            return arrayString;
        }
    }
}
