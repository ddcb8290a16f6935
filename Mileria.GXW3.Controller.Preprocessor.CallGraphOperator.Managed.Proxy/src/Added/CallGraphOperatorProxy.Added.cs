using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Preprocessor.Native;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

// The parts of this mixed assembly the decompiler left out: the native service handle table and
// heap, the attach of a native service object to the proxy's buffer, and the proxy's
// ICallGraphOperator members, on the preprocessor engine stand-in
// (stubs/Mileria.GXW3.Controller.Preprocessor.Native). A buffer's 8 bytes keep the handle at +4,
// where NativeBuffer.Release reads it back.

internal static unsafe class NativeModule
{
    private static readonly HashSet<uint> s_handles = new HashSet<uint>();
    private static uint s_next;

    internal static uint AttachHandle()
    {
        lock (s_handles)
        {
            s_handles.Add(++s_next);
            return s_next;
        }
    }

    internal static bool IsAttached(uint handle)
    {
        lock (s_handles)
        {
            return s_handles.Contains(handle);
        }
    }

    internal static void ReleaseHandle(uint handle)
    {
        lock (s_handles)
        {
            s_handles.Remove(handle);
        }
    }

    internal static void Delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeBuffer
    {
        /// <summary>Attaches the native service object at impl, releasing the one held before.</summary>
        public unsafe void Assign(IntPtr impl)
        {
            Release();
            if (impl != IntPtr.Zero)
            {
                byte* block = (byte*)CppRuntime.CppHeap.New(8u);
                *(uint*)(block + 4) = NativeModule.AttachHandle();
                _ptr = (Detail.NativeHeader*)block;
            }
        }

        public unsafe bool IsEmpty()
        {
            return _ptr == null || !NativeModule.IsAttached(*(uint*)((byte*)_ptr + 4));
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceInfo
    {
        public ServiceInfo()
        {
            m_native = new Standard.NativeBuffer();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Assign(impl);
        }

        public bool IsEmpty()
        {
            return m_native.IsEmpty();
        }
    }
}

namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    public partial class CallGraphOperatorProxy
    {
        public CallGraphOperatorProxy()
        {
            _native = new ServiceBus.Managed.ServiceInfo();
        }

        private void CheckService()
        {
            if (IsEmpty())
            {
                throw new CallGraphApplicationException("The call graph service is not loaded.", Results.Failed);
            }
        }

        /// <summary>
        /// An edited label row makes the element and every element that calls it, directly or
        /// through others, uncompiled.
        /// </summary>
        public virtual void PropagateUnCompile(ulong elementID, int iEditedRowID)
        {
            CheckService();
            using (EntityProvider entity = new EntityProvider())
            {
                var done = new HashSet<ulong>();
                var todo = new Queue<ulong>();
                todo.Enqueue(elementID);
                while (todo.Count > 0)
                {
                    ulong id = todo.Dequeue();
                    if (!done.Add(id))
                    {
                        continue;
                    }
                    ICompilableData data = entity.FindElement(id) as ICompilableData;
                    if (data != null)
                    {
                        data.CompiledFlag = false;
                    }
                    foreach (CallEdge edge in CallGraph.CallsTo(id))
                    {
                        todo.Enqueue(edge.Caller);
                    }
                }
            }
        }

        /// <summary>Every element that calls an uncompiled element becomes uncompiled too.</summary>
        public virtual void UpdateCompiledFlag()
        {
            CheckService();
            using (EntityProvider entity = new EntityProvider())
            {
                bool changed = true;
                while (changed)
                {
                    changed = false;
                    foreach (ulong callee in CalleesInGraph())
                    {
                        ICompilableData data = entity.FindElement(callee) as ICompilableData;
                        if (data == null || data.CompiledFlag)
                        {
                            continue;
                        }
                        foreach (CallEdge edge in CallGraph.CallsTo(callee))
                        {
                            ICompilableData caller = entity.FindElement(edge.Caller) as ICompilableData;
                            if (caller != null && caller.CompiledFlag)
                            {
                                caller.CompiledFlag = false;
                                changed = true;
                            }
                        }
                    }
                }
            }
        }

        private static IEnumerable<ulong> CalleesInGraph()
        {
            var seen = new HashSet<ulong>();
            foreach (CallEdge edge in CallGraph.AllEdges())
            {
                if (seen.Add(edge.Callee))
                {
                    yield return edge.Callee;
                }
            }
        }

        /// <summary>The tree of what the element calls: its callees as children, their callees below.</summary>
        public virtual void GetCallTree(ulong elementID, out _stReferenceTree stCallTree, bool bIndexerUpdate = true)
        {
            CheckService();
            stCallTree = BuildTree(elementID, string.Empty, true, new HashSet<ulong>());
        }

        /// <summary>The tree of who calls the element: its callers as children, their callers below.</summary>
        public virtual void GetCallerTree(ulong elementID, out _stReferenceTree stCallerTree, bool bIndexerUpdate = true)
        {
            CheckService();
            stCallerTree = BuildTree(elementID, string.Empty, false, new HashSet<ulong>());
        }

        /// <summary>The instances of an FB: for each call to it, the calling POU and the instance name.</summary>
        public virtual void GetFBInstList(ulong eFbPouID, out List<_stFBInstance> stFBInstList)
        {
            CheckService();
            stFBInstList = new List<_stFBInstance>();
            foreach (CallEdge edge in CallGraph.CallsTo(eFbPouID))
            {
                if (edge.InstanceName.Length == 0)
                {
                    continue;
                }
                var instance = new _stFBInstance();
                instance.m_szDefineProgramName = CallGraph.GetName(edge.Caller);
                instance.m_szInstName = edge.InstanceName;
                stFBInstList.Add(instance);
            }
        }

        private static _stReferenceTree BuildTree(ulong id, string instanceName, bool calls, HashSet<ulong> path)
        {
            var node = new _stReferenceTree();
            node.m_uiNodeId = id;
            node.m_szNodeName = CallGraph.GetName(id);
            node.m_szInstanceName = instanceName;
            if (!path.Add(id))
            {
                // The element already stands above this node: a recursive call, not expanded again.
                node.m_bRecursive = true;
                return node;
            }
            _stReferenceTree last = null;
            foreach (CallEdge edge in calls ? CallGraph.CallsFrom(id) : CallGraph.CallsTo(id))
            {
                _stReferenceTree child = BuildTree(calls ? edge.Callee : edge.Caller, edge.InstanceName, calls, path);
                if (last == null)
                {
                    node.m_stChildTree = child;
                }
                else
                {
                    last.m_stNextTree = child;
                }
                last = child;
            }
            path.Remove(id);
            return node;
        }
    }
}
