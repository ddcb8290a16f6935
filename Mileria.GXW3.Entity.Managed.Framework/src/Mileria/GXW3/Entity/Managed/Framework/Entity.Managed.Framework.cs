/*
 * Declares the contracts for a tree of elements and a callback that receives an element with its
 * SignalArgs. Elements expose ids, a name, a type code and a parent. They can be looked up among
 * children or descendants by name or type, and each lookup has a WithoutLock variant. Slots are
 * attached with Connect, and IRoot adds root flags and a work area path. Each bool that crosses to
 * native code is marshalled as a single byte.
 */
using System;
using System.Runtime.InteropServices;


using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Entity.Managed.Framework
{
    /// <summary>
    /// Native callers read the bool result as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool CallBack(
        IElement element,
        SignalArgs signalArgs);

    public interface IElement : IVersionable
    {
        #region Properties

        // Id
        ulong Id { get; }

        // TraceabilityId
        ulong TraceabilityId { get; }

        // Name
        string Name { get; set; }

        // Type
        uint Type { get; }

        // Parent
        IElement Parent { get; }

        // ElemId
        ulong ElemId { get; }

        // RootId
        uint RootId { get; }

        // NodeId
        uint NodeId { get; }

        // RootName
        string RootName { get; }

        // ModifiedDate
        DateTime ModifiedDate { set; get; }

        // Version
        uint Version { get; set; }

        /// <summary>
        /// SelfModifiedDate can only be set, unlike ModifiedDate, which can also be read.
        /// </summary>
        DateTime SelfModifiedDate { set; }

        #endregion

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsEmpty();

        string ToStringAll();

        /// <summary>
        /// Connect returns a ulong, and Disconnect takes a ulong slot id.
        /// </summary>
        ulong Connect(ISlot slot);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Disconnect(ulong slotId);

        // find child branch
        IElement FindChild(string name);

        // find child branch using type
        IElement FindFirstChild(uint type);
        /// <summary>
        /// The derived flag is marshalled as one byte. The overload without it leaves the choice to
        /// the implementation.
        /// </summary>
        IElement FindFirstChild(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find child branch using type
        IElement[] FindChildren(uint type);
        IElement[] FindChildren(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find descendant branch using type
        IElement FindFirstDescendant(uint type);
        IElement FindFirstDescendant(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find descendant branch using type
        IElement[] FindDescendants(uint type);
        IElement[] FindDescendants(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // without lock

        // find child branch
        IElement FindChildWithoutLock(string name);

        // find child branch using type
        IElement FindFirstChildWithoutLock(uint type);
        /// <summary>
        /// This has the same shape as the locked lookups above; only the name marks the difference.
        /// </summary>
        IElement FindFirstChildWithoutLock(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find child branch using type
        IElement[] FindChildrenWithoutLock(uint type);
        IElement[] FindChildrenWithoutLock(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find descendant branch using type
        IElement FindFirstDescendantWithoutLock(uint type);
        IElement FindFirstDescendantWithoutLock(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        // find descendant branch using type
        IElement[] FindDescendantsWithoutLock(uint type);
        IElement[] FindDescendantsWithoutLock(uint type, [MarshalAs(UnmanagedType.U1)]bool derived);

        /// <summary>
        /// The native element arrives as a raw IntPtr, without a managed wrapper type.
        /// </summary>
        void SetNativeElement(IntPtr e);
    }

    public interface IRoot : IElement
    {
        /// <summary>
        /// Both the getter's return and the setter's parameter are marshalled as one byte, so reads
        /// and writes agree in size.
        /// </summary>
        bool RootCompiledFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        string WorkAreaPath { get; set; }
        bool RootUnsavedFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }

    public interface ISlot
    {
        /// <summary>
        /// Returns the slot's native pointer as a raw IntPtr.
        /// </summary>
        IntPtr ReleaseNativeSlot();
    }
}
