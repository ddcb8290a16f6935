/*
 * Checks ColorFontCache against a fake colour/font setting built on RealProxy. The proxy answers
 * GetColorFontData with data only for its FunctionId, and returns null from every other method.
 * Update fills the cache's font and colour list from the setting and returns true only when
 * something changed. When only the colours differ, it keeps the same Font object.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed.Base.User;
using Xunit;

namespace Comparison.Tests
{
    public class ColorFontCacheTests
    {
        /// <summary>A colour/font setting element that answers GetColorFontData for one function.</summary>
        internal class ColorFontSetting : RealProxy
        {
            public uint FunctionId;
            public ColorFontData Data;

            public ColorFontSetting() : base(typeof(IColorFontInfo)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "GetColorFontData")
                {
                    // Any other method gets a null return value and no out arguments.
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                }
                bool found = (uint)call.Args[0] == FunctionId;
                // The arguments are echoed back with the second replaced by Data or null, which
                // fills the caller's out parameter. The return value reports whether the id
                // matched.
                return new ReturnMessage(found, new object[] { call.Args[0], found ? Data : null }, 2, call.LogicalCallContext, call);
            }
        }

        internal static ColorFontData Setting(string face, params uint[] colors)
        {
            var data = new ColorFontData { font = new LOGFONT { lfHeight = -20, lfWeight = 400, lfFaceName = face } };
            for (int i = 0; i < colors.Length; i++)
            {
                // Keys run Color0, Color1 and so on, in argument order.
                data.colorItemList.Add(new ColorItem { szKey = "Color" + i, color = colors[i] });
            }
            return data;
        }

        [Fact]
        public void UpdateCachesTheSettingAndReportsOnlyChanges()
        {
            var setting = new ColorFontSetting { FunctionId = 8u, Data = Setting("DejaVu Sans", 0x0000FFu, 0x00FF00u) };
            var info = (IColorFontInfo)setting.GetTransparentProxy();
            using (var cache = new ColorFontCache())
            {
                // The parameterless cache gets data here, so the function it asks for is 8, the
                // proxy's id.
                Assert.True(cache.Update(info));
                Assert.Equal(9f, cache.Font.Size);
                // The low byte is red: 0x0000FF becomes (255, 0, 0), and at Color1 below 0xFF0000
                // becomes (0, 0, 255).
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), cache.ColorList["Color0"].ToArgb());

                // The same setting again changes nothing.
                setting.Data = Setting("DejaVu Sans", 0x0000FFu, 0x00FF00u);
                Assert.False(cache.Update(info));

                // A changed colour rebuilds the colour list and keeps the font.
                Font font = cache.Font;
                setting.Data = Setting("DejaVu Sans", 0x0000FFu, 0xFF0000u);
                Assert.True(cache.Update(info));
                Assert.Same(font, cache.Font);
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), cache.ColorList["Color1"].ToArgb());
            }

            // A function with no setting leaves the cache empty.
            using (var other = new ColorFontCache(9u))
            {
                // This cache asks for function 9 while the proxy answers only 8, so Update gets no
                // data and ColorList stays null.
                Assert.False(other.Update(info));
                Assert.Null(other.ColorList);
            }
        }
    }
}
