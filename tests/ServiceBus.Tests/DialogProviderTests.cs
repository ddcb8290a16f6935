/*
 * Builds a dialog plug-in assembly at run time with CodeDom and places it in a DialogPlugin folder
 * beside the DialogProvider assembly. It then checks that DialogProvider returns an instance of
 * that assembly's proxy class through the requested interface. A plug-in name for which no
 * assembly was built gives null.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Xunit;

namespace ServiceBus.Tests
{
    public interface ISampleDialog : IDisposable
    {
        string Title { get; }
    }

    public class DialogProviderTests
    {
        [Fact]
        public void ProvideDialogCreatesThePluginsProxyClass()
        {
            // Lays out DialogPlugin\SamplePlugin.Proxy.dll beside the program, as the suite ships
            // its dialog plug-ins.
            string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
            string pluginDir = Path.Combine(dir, "DialogPlugin");
            Directory.CreateDirectory(pluginDir);
            // References the test assembly for ISampleDialog and the provider's assembly for
            // IDialogProviderProxy, because the compiled class must implement both.
            var options = new CompilerParameters(new[] { typeof(ISampleDialog).Assembly.Location, typeof(DialogProvider).Assembly.Location, "System.dll" },
                Path.Combine(pluginDir, "SamplePlugin.Proxy.dll"));
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "namespace Sample.Dialog { public class SampleDialogProxy : ServiceBus.Tests.ISampleDialog, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy {" +
                " public string Title { get { return \"sample\"; } } public void Dispose() { } } }");
            Assert.False(results.Errors.HasErrors);

            using (var provider = new DialogProvider())
            {
                using (ISampleDialog dialog = provider.ProvideDialog<ISampleDialog>("Sample", "ISampleDialog"))
                {
                    Assert.NotNull(dialog);
                    Assert.Equal("sample", dialog.Title);
                }
                // A plug-in named "Missing" has no assembly built for it, and the call returns
                // null rather than throwing.
                Assert.Null(provider.ProvideDialog<ISampleDialog>("Missing", "ISampleDialog"));
            }
        }
    }
}
