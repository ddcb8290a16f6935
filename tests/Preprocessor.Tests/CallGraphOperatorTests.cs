using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Preprocessor.Native;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace Preprocessor.Tests
{
    public class CallGraphOperatorTests
    {
        // 172 as the suite's callers get it from the service bus: an edited label row makes its
        // POU and every POU above it in the call graph uncompiled, and the caller tree lists the
        // callers level by level (MAIN calls FB1 as instance fb1, FB1 calls FUN1).
        [Fact]
        public void EditPropagatesUncompiledToEveryCallerAndCallerTreeListsThem()
        {
            using (var provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                var main = (StBody)provider.CreateElement(ProjectTypes.StBody, "MAIN", project);
                var fb = (StBody)provider.CreateElement(ProjectTypes.StBody, "FB1", project);
                var fun = (StBody)provider.CreateElement(ProjectTypes.StBody, "FUN1", project);
                var other = (StBody)provider.CreateElement(ProjectTypes.StBody, "OTHER", project);
                foreach (var pou in new[] { main, fb, fun, other })
                {
                    pou.CompiledFlag = true;
                    CallGraph.SetName(pou.ElemId, pou.Name);
                }
                CallGraph.AddCall(main.ElemId, fb.ElemId, "fb1");
                CallGraph.AddCall(fb.ElemId, fun.ElemId, "");

                ICallGraphOperator graph;
                Assert.True(new ServiceProvider().ProvideService(out graph));
                graph.PropagateUnCompile(fun.ElemId, 3);
                Assert.False(fun.CompiledFlag);
                Assert.False(fb.CompiledFlag);
                Assert.False(main.CompiledFlag);
                Assert.True(other.CompiledFlag);

                _stReferenceTree tree;
                graph.GetCallerTree(fun.ElemId, out tree, true);
                Assert.Equal("FB1", tree.m_stChildTree.m_szNodeName);
                Assert.Equal("MAIN", tree.m_stChildTree.m_stChildTree.m_szNodeName);
                Assert.Equal("fb1", tree.m_stChildTree.m_stChildTree.m_szInstanceName);
                Assert.Null(tree.m_stChildTree.m_stNextTree);

                graph.GetCallerTree(other.ElemId, out tree, true);
                Assert.Null(tree.m_stChildTree);
            }
        }

        // A proxy whose native service is gone refuses with the call graph's own exception, which
        // the callers catch.
        [Fact]
        public void ProxyWithoutNativeServiceThrowsCallGraphException()
        {
            using (var proxy = new CallGraphOperatorProxy())
            {
                _stReferenceTree tree;
                Assert.Throws<CallGraphApplicationException>(() => proxy.GetCallerTree(1, out tree, true));
            }
        }
    }
}
