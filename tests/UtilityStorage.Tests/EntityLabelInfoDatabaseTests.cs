/*
 * Tests that adding an FB instance label through EntityLabelInfoDatabase is undone when its column
 * writes fail. Over<T> builds a transparent proxy that lets a delegate answer chosen calls and,
 * when the delegate returns Pass, forwards the call to a real object. The test wraps the adapter
 * factory so that its tables relate every row to a label and fail every UpdateColumnData call.
 * After the failed Add, the real table is read directly to check that no row is left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace UtilityStorage.Tests
{
    /// <summary>The label database of a POU over the project stand-in.</summary>
    public class EntityLabelInfoDatabaseTests
    {
        /// <summary>
        /// Compared by reference: a delegate returns this exact object to mean "forward the call",
        /// so null remains a real answer.
        /// </summary>
        static readonly object Pass = new object();

        /// <summary>Passes each call on to the real object (none: nothing found) unless own answers it.</summary>
        class Over<T> : RealProxy
        {
            readonly object _real;
            readonly Func<IMethodCallMessage, object> _own;
            Over(object real, Func<IMethodCallMessage, object> own) : base(typeof(T)) { _real = real; _own = own; }
            public static T Make(object real, Func<IMethodCallMessage, object> own) { return (T)new Over<T>(real, own).GetTransparentProxy(); }

            /// <summary>
            /// The reply carries call.Args back, so ref and out arguments filled by the real object
            /// reach the caller.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                try
                {
                    object ret = _own(call);
                    // With no real object behind the proxy, every forwarded call returns null.
                    if (ret == Pass) ret = _real == null ? null : call.MethodBase.Invoke(_real, call.Args);
                    return new ReturnMessage(ret, call.Args, call.Args.Length, call.LogicalCallContext, call);
                }
                catch (Exception e)
                {
                    // Reflection wraps exceptions from the real object in
                    // TargetInvocationException; unwrapping lets the caller catch the original
                    // type, such as Gxw3SystemException, while exceptions thrown by the delegate
                    // pass through unchanged.
                    return new ReturnMessage(e is TargetInvocationException ? e.InnerException : e, call);
                }
            }
        }

        /// <summary>The project's tables, whose rows link to the FB they were added for (as the
        /// engine's do) and whose column writes fail with a system error.</summary>
        static LabelTable Table(LabelTable real)
        {
            // Every call on the returned table goes through the two-argument overload below, with
            // the real table passed along.
            return Over<LabelTable>.Make(real, c => Table(c, real));
        }

        static object Table(IMethodCallMessage c, LabelTable real)
        {
            // Every column write fails, which is what makes the test's Add fail after its row has
            // been created.
            if (c.MethodName == "UpdateColumnData") throw new Gxw3SystemException();
            // Only the two-argument GetRowData is taken over; every other call, including other
            // GetRowData overloads, goes to the real table.
            if (c.MethodName != "GetRowData" || c.ArgCount != 2) return Pass;
            var rows = (List<IRowData>)c.Args[1];
            // The real table fills the caller's list first, and each entry is then replaced in
            // place by a proxy, so the caller holds the wrapped rows.
            real.GetRowData((List<int>)c.Args[0], rows);
            for (int i = 0; i < rows.Count; i++)
            {
                // On a wrapped row, GetRelatedLabelData adds one RelationData to the caller's list
                // and returns null, while the row's other calls go to the real row.
                rows[i] = Over<IRowData>.Make(rows[i], r => r.MethodName != "GetRelatedLabelData" ? Pass : Add((List<IRelationData>)r.Args[0]));
            }
            // Null is the intercepted call's return value; the rows reach the caller through the
            // list argument.
            return null;
        }

        static object Add(List<IRelationData> rds)
        {
            rds.Add(new RelationData());
            return null;
        }

        // A new FB instance whose instance name and class columns cannot be written: the row is
        // taken back and the error reaches the caller, not an id for the removed row.
        [Fact]
        public void FbInstanceWhoseColumnsFailIsReportedNotAdded()
        {
            using (var provider = new EntityProvider())
            {
                string dir = Path.Combine(Path.GetTempPath(), "Lbl" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                IElement root = provider.CreateRoot("", dir, "Project");
                provider.CreateElement(ProjectTypes.Project, "Project", root);
                IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", root);
                IElement label = provider.CreateElement(ProjectTypes.LocalLabel, "LOCALLABEL", pou);
                IElement fb = provider.CreateElement(ProjectTypes.FbPou, "FB1", root);
                var factory = new EntityAdapterFactory();
                // GetTable wraps each table that the real factory returns, CreateLabelCrossInfo
                // gets a proxy with no real object, and all other factory calls are forwarded.
                var db = new EntityLabelInfoDatabase(new PouId(label.Id), Over<AdapterFactory>.Make(factory, c =>
                    c.MethodName == "GetTable" ? Table(factory.GetTable((Id)c.Args[0]))
                    : c.MethodName == "CreateLabelCrossInfo" ? Over<LabelCrossInfo>.Make(null, i => Pass) : Pass), "Project");
                // The domain id is the local label element's id, the same id whose table is
                // checked after the failed Add.
                var domain = new DomainInfo("MAIN", DomainType.INSTANCE) { DomainId = new PouId(label.Id) };
                Assert.Throws<Gxw3SystemException>(() => db.Add(domain, "fb1", new FunctionBlockTypeInfo(new PouId(fb.Id)), AccessModifier.VALUE, Persistence.LOCAL));
                var left = new List<IRowData>();
                // Read through the unwrapped factory, so the check sees the stored rows and not
                // the proxies.
                factory.GetTable(new PouId(label.Id)).GetRowDataAll(left);
                Assert.Empty(left);
            }
        }
    }
}
