/*
 * Keeps up to MaxCount items in a private list, exposed to callers only through a read-only view,
 * together with a TotalSize value that callers set and that is never worked out from the items.
 * Clone builds a new list by cloning each item and copying TotalSize. RestoreDefault empties the
 * list and resets TotalSize to zero.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation
{
    // DeviceIndividualDesignationItem を指定数管理する List
    internal class DeviceIndividualDesignationItemList : ICloneable
    {
        private const long TotalSizeDefault = 0;
        public const int MaxCount = 65536;

        private readonly List<DeviceIndividualDesignationItem> list;
        /// <summary>
        /// A live wrapper over list, so it shows later Add, RemoveAt and Clear calls without being
        /// rebuilt.
        /// </summary>
        public ReadOnlyCollection<DeviceIndividualDesignationItem> Items { get; }
        /// <summary>
        /// Changed only by ChangeTotalSize, so Add, RemoveAt and Clear leave it as it was.
        /// </summary>
        public long TotalSize { get; private set; }

        public bool Add(DeviceIndividualDesignationItem item)
        {
            if (item is null)
            {
                return false;
            }

            // With 65535 items held, this Add succeeds and the next one returns false.
            if (!CanAdd())
            {
                return false;
            }

            list.Add(item);
            return true;
        }

        public void Clear()
        {
            list.Clear();
        }

        public DeviceIndividualDesignationItemList()
        {
            list = new List<DeviceIndividualDesignationItem>();
            Items = list.AsReadOnly();
        }

        public void RestoreDefault()
        {
            Clear();
            ChangeTotalSize(TotalSizeDefault);
        }

        public bool CanAdd()
        {
            if (MaxCount <= list.Count)
            {
                return false;
            }
            return true;
        }

        public DeviceIndividualDesignationItemList Clone()
        {
            var clone = new DeviceIndividualDesignationItemList();
            foreach (var item in Items)
            {
                clone.Add((DeviceIndividualDesignationItem)item.Clone());
            }
            clone.ChangeTotalSize(TotalSize);

            return clone;
        }

        public void ChangeTotalSize(long size)
        {
            TotalSize = size;
        }
        public void RemoveAt(int index)
        {
            // An index outside 0 to Count-1 makes List.RemoveAt throw ArgumentOutOfRangeException.
            list.RemoveAt(index);
        }
        object ICloneable.Clone() => Clone();
    }
}
