/*
 * Opens the ladder result page the way the comparison frame does: the creator comes from the
 * service bus, and InitialUpdate receives an in-memory ILdResult and a colour setting. LdResult is
 * a RealProxy that keeps property writes in Values, answers reads from it and serves Rows as the
 * result list. The test can therefore read back what the page wrote, such as CompareResult.
 * ConvertDataPageTests reuses it with IConvertDataResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    /// <summary>The ladder result page (117) as the comparison frame opens it for a ladder body's result.</summary>
    public class LadderPageTests
    {
        /// <summary>A list result element (ILdResult, IConvertDataResult) kept in memory: its properties and list rows.</summary>
        internal class LdResult : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            /// <summary>
            /// Property values by name, without the get_ or set_ prefix.
            /// </summary>
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            public readonly List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();

            /// <summary>
            /// The interface this proxy acts as, used both as the proxy's type and for cast checks.
            /// </summary>
            readonly Type m_type;

            /// <summary>
            /// A null type falls back to ILdResult.
            /// </summary>
            public LdResult(Type type = null) : base(type ?? typeof(ILdResult)) { m_type = type ?? typeof(ILdResult); }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                string name = call.MethodName;
                // ResultList returns the proxy itself, so the result and its list share Rows.
                if (name == "get_ResultList") ret = GetTransparentProxy();
                else if (name == "GetCount") ret = Rows.Count;
                else if (name == "At") ret = Rows[(int)call.Args[0]];
                else if (name.StartsWith("set_")) Values[name.Substring(4)] = call.Args[0];
                else if (name.StartsWith("get_"))
                {
                    // An unset property reads as null for a reference type.
                    Values.TryGetValue(name.Substring(4), out ret);
                    Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                    // An unset value-type property reads as its default, such as 0 for a ulong,
                    // because a null return could not be unboxed to that type.
                    if (ret == null && type.IsValueType) ret = Activator.CreateInstance(type);
                }
                else throw new NotSupportedException(name);
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }

            public string TypeName { get; set; }

            /// <summary>
            /// Casts succeed to any interface the chosen type implements, and to IListType.
            /// </summary>
            public bool CanCastTo(Type fromType, object o) { return fromType.IsAssignableFrom(m_type) || fromType == typeof(IListType); }
        }

        // A result whose source program is missing is marked "destination only" (2) without
        // running the comparison, and the page shows one message row instead of the list.
        [Fact]
        public void PageMarksAResultWithoutItsSourceProgramAsDestinationOnly()
        {
            IControlCreator creator;
            Assert.True(new ServiceProvider().ProvideService(out creator, "Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder.ILDControlCreator"));
            IBaseControl page = creator.Create();
            int statusUpdates = 0;
            // Counts status-label updates; the page should raise exactly one.
            page.UpdateStatusLabel = e => statusUpdates++;

            using (var provider = new EntityProvider())
            {
                IElement root = provider.CreateRoot("", Path.GetTempPath(), "LdPage");
                IElement dest = provider.CreateElement(ProjectTypes.LdBody, "MAIN", root);
                var store = new LdResult();
                var result = (ILdResult)store.GetTransparentProxy();
                // A source id with no element behind it.
                result.SrcId = 0xFFFFFFFFD0UL;
                result.DestId = dest.Id;
                result.ComparerKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer";

                var colorFont = new ColorFontCacheTests.ColorFontSetting { FunctionId = 8u, Data = ColorFontCacheTests.Setting("DejaVu Sans", 0x0000FFu) };
                page.InitialUpdate(result, (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)colorFont.GetTransparentProxy());

                // The page writes 2, destination only, into the result through the proxy's
                // property setter.
                Assert.Equal(2, result.CompareResult);
                Assert.NotNull(page.Icon);
                var view = ((LDPresentation)page.Presentation).ListView;
                // One message row instead of the block rows.
                Assert.Equal(1, view.VirtualListSize);
                Assert.Equal(1, statusUpdates);
                // CSV export is unavailable for this result.
                Assert.False(page.CanExportCsv());
                page.Dispose();
            }
        }
    }
}
