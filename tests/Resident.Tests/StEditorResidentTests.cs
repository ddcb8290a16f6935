using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.TextEditCtrl;
using Mileria.TextEditCtrl.SymbolPos;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;

namespace Resident.Tests
{
    public class StEditorResidentTests
    {
        const string Key = "Mileria.GXW3.Resident.Managed.StEditor.IStEditor";

        // X0 is a device; Lamp is a local label of the program.
        const string Source = "IF X0 THEN\n  Lamp := TRUE;\nEND_IF;\n";

        // From the service list the resident starts over a project whose program MAIN has an ST
        // body and queues the body's analysis: the parser asks the resident what each name is, and
        // the body's symbols come back with X0 a device and Lamp the program's local label.
        [Fact]
        public void ResidentFromServiceListAnalysesTheProjectsStBody()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                // The roots the project open command makes, with the elements the resident
                // connects to: the label option, the system status and the PLC data operation.
                IElement user = provider.CreateRoot("", dir, "User");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation, "PLCDataOperation", user);
                IElement sys = provider.CreateRoot("", dir, "SystemInfo");
                provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", sys);
                // The project as saved: program MAIN with its local label Lamp and its ST body.
                IElement saved = provider.CreateRoot("", dir, "Project");
                var prj = provider.CreateElement(Types.Project, "Project", saved);
                var options = provider.CreateElement(OptionTypes.OptionFolder, "Option", saved);
                provider.CreateElement(OptionTypes.LabelOption, "Label", options);
                var pou = provider.CreateElement(Types.PrgPou, "MAIN", prj);
                var labels = (ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                labels.LabelType = (int)LABEL_TYPE.LOCAL;
                labels.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, 1, "Lamp", "", "");
                var written = ((IStBody)provider.CreateElement(Types.StBody, "Body", pou)).GetStStorage();
                written.SetProgramSource(Source);
                written.Close();
                var file = Path.Combine(dir, "Project.gx3");
                Assert.True(provider.SaveElement(file, saved));

                // The project open command opens it, then starts the residents.
                IElement project = provider.CreateRoot(file, dir, "Project");
                var body = (IStBody)project.FindDescendants(Types.StBody).Single();

                IService service;
                Assert.True(new ServiceProvider().ProvideService(out service, Key));
                var resident = Assert.IsAssignableFrom<IResident>(service);
                try
                {
                    Assert.True(resident.InitializeResident());

                    // The body's analysis was queued on this thread's dispatcher; run it, then
                    // wait for the parser to hand its symbols to the body.
                    var frame = new DispatcherFrame();
                    Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                    Dispatcher.PushFrame(frame);
                    var index = (Dictionary<ulong, Tuple<string, int, int, int, int>>)body.IndexingData;
                    var watch = Stopwatch.StartNew();
                    while (index.Count == 0 && watch.ElapsedMilliseconds < 20000)
                    {
                        TextEditParserService.WaitForParse(null, 1000);
                        index = (Dictionary<ulong, Tuple<string, int, int, int, int>>)body.IndexingData;
                    }

                    var symbols = index.Values.GroupBy(s => s.Item1).ToDictionary(g => g.Key, g => g.First().Item2);
                    Assert.Equal(SymbolTypes.Device, symbols["X0"]);
                    Assert.Equal(SymbolTypes.LocalLabel, symbols["Lamp"]);
                }
                finally
                {
                    Assert.True(resident.FinalizeResident());
                    body.GetStStorage().Close();
                    provider.DeleteElement(ref project);
                    provider.DeleteElement(ref saved);
                    provider.DeleteElement(ref user);
                    provider.DeleteElement(ref sys);
                }
            }
        }
    }
}
