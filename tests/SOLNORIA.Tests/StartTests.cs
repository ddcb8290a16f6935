/*
 * Runs the SOLNORIAEIP tool as a separate mono process on a fresh temporary copy of the example
 * project, or builds its editor inside the test process, and checks the windows, files and values
 * that result. CopyExample makes each copy and registers the example EDS in that copy's own
 * ProgramData catalog. Start launches the tool with the copy as its working directory and the
 * copy's registry folder. WaitForWindow polls the X display through the nested X11 class. The
 * in-process tests go through AddConnectionToPlacedUnit, which changes this process's current
 * directory and registry variable, so they restore the directory in finally. Every test deletes
 * its copy in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP;
using Mileria.SOLNORIA.Parser.CIP;
using Xunit;

// The parser builds its static tables on first use without a lock, as the tool parses one file at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLNORIA.Tests
{
    /// <summary>
    /// Starts the tool (SOLNORIAEIP.exe) as its caller does, on the example project of
    /// SOLNORIAEIP/example, and reads the titles of the windows it opens on the X display.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Folder of the test assembly; the tool's and the installer's executables are looked up
        /// next to it.
        /// </summary>
        private static readonly string BinDir = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);

        private static string ExampleDir
        {
            get
            {
                // Walks up from BinDir one parent at a time until a folder holds
                // SOLNORIAEIP/example; this search runs again on every access of the property.
                string dir = BinDir;
                while (dir != null && !Directory.Exists(Path.Combine(dir, "SOLNORIAEIP", "example")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                // If no ancestor holds the example, dir ends as null and Path.Combine throws
                // ArgumentNullException.
                return Path.Combine(dir, "SOLNORIAEIP", "example");
            }
        }

        private static string CopyExample(out string projectDir)
        {
            // The Guid in "N" format (32 hex digits, no hyphens) gives each call its own folder,
            // so no two tests share a copy.
            string work = Path.Combine(Path.GetTempPath(), "solnoria_start_" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(ExampleDir, "*", SearchOption.AllDirectories))
            {
                // The relative path comes from cutting ExampleDir plus one separator:
                // "/x/example/eds/A.eds" under "/x/example" becomes "eds/A.eds", then is joined
                // onto work.
                string target = Path.Combine(work, file.Substring(ExampleDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // No overwrite is requested; the folder is new, so no target exists yet.
                File.Copy(file, target);
            }
            // The copy's "project" subfolder is the project handed to the tool on its command
            // line.
            projectDir = Path.Combine(work, "project");
            // The example device goes into the unit catalog the way the installer puts it there.
            using (EDSFileManager manager = new EDSFileManager(Path.Combine(work, "ProgramData")))
            {
                DeviceInfo device;
                // The catalog list is loaded before the device is registered, and each step must
                // report Success or the test stops here.
                Assert.Equal(Result.Success, manager.LoadDeviceInfoList());
                Assert.Equal(Result.Success, manager.Register(Path.Combine(work, "eds", "ExampleIOUnit.eds"), out device));
            }
            // The copy's root is returned so that the caller can delete the whole copy.
            return work;
        }

        private static Process Start(string workDir, string arguments)
        {
            // The executable path is quoted so that spaces survive; the arguments are appended
            // exactly as given.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "SOLNORIAEIP.exe") + "\" " + arguments);
            // Shell execution must be off for EnvironmentVariables to be applied to the child
            // process.
            info.UseShellExecute = false;
            info.WorkingDirectory = workDir;
            // Points Mono's registry emulation at the copy, so the tool's registry reads and
            // writes stay inside it.
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(workDir, "registry");
            // Makes Mono map file paths without regard to case or path separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static bool WaitForWindow(Process process, string title, int seconds)
        {
            // Polls four times a second for up to seconds * 4 tries and stops early once the
            // process exits; 90 seconds allow at most 360 polls.
            for (int i = 0; i < seconds * 4 && !process.HasExited; i++)
            {
                // The title must equal a whole window name exactly.
                if (X11.TopLevelWindowNames().Contains(title))
                {
                    return true;
                }
                Thread.Sleep(250);
            }
            // False means the timeout ran out or the process exited first.
            return false;
        }

        [Fact]
        public void GoodCommandLineOpensTheEditorOnTheProject()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            // The command line is the quoted project folder, "en" and a window handle of 0.
            using (Process process = Start(work, "\"" + projectDir + "\" en 0"))
            {
                try
                {
                    Assert.True(WaitForWindow(process, "ETHERNETIP_CONFIGURATION_WINDOW_TITLE", 90));
                    // The editor stays open, with the device in its catalog.
                    Thread.Sleep(3000);
                    // Three seconds after the window appears the process must still be running.
                    Assert.False(process.HasExited);
                    // The start-up files of the calling suite are read (and removed) on the way.
                    Assert.False(File.Exists(Path.Combine(projectDir, "MILALIAStartUp.xml")));
                    Assert.False(File.Exists(Path.Combine(projectDir, "OpenStructureData.xml")));
                }
                finally
                {
                    // The process is killed only if still running, and the test waits for its exit
                    // so that its files are released before the copy is deleted.
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                    // Recursive delete removes the whole copy, catalog and registry included.
                    Directory.Delete(work, true);
                }
            }
        }

        [Fact]
        public void InstallerRegistersTheDevicesOfAFolder()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            string managed = Path.Combine(work, "managed");
            try
            {
                // The installer is run with the EDSInstall command, the target catalog folder and
                // the source folder of EDS files.
                ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "Mileria.Installer.exe") + "\" EDSInstall \"" + managed + "\" \"" + Path.Combine(work, "eds") + "\"");
                info.UseShellExecute = false;
                using (Process process = Process.Start(info))
                {
                    // Waits up to 60 seconds; the installer's exit code is not checked, only what
                    // it wrote.
                    Assert.True(process.WaitForExit(60000));
                }
                using (EDSFileManager manager = new EDSFileManager(managed))
                {
                    Assert.Equal(Result.Success, manager.LoadDeviceInfoList());
                    List<DeviceInfo> devices;
                    Assert.Equal(Result.Success, manager.GetDeviceInfoList(out devices));
                    // Single throws unless the catalog holds exactly one device, the one EDS in
                    // the folder.
                    DeviceInfo device = devices.Single();
                    Assert.Equal((ushort)0x1A2B, device.VendCode);
                    // The registered file must sit in the target folder under the name the catalog
                    // records.
                    Assert.True(File.Exists(Path.Combine(managed, device.FileName)));
                }
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void BadCommandLineShowsTheSystemErrorOnly()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            // The window handle of the caller must be hexadecimal.
            using (Process process = Start(work, "\"" + projectDir + "\" en nothex"))
            {
                try
                {
                    // Before a protocol exists the message (MSGID_00010005) has the tool's own caption.
                    Assert.True(WaitForWindow(process, "MESSAGEBOX_CAPTION", 60));
                    // At the moment the message box is seen, no editor window may be open.
                    Assert.DoesNotContain("ETHERNETIP_CONFIGURATION_WINDOW_TITLE", X11.TopLevelWindowNames());
                    // The start-up file is still present, while on a good start it is read and
                    // removed.
                    Assert.True(File.Exists(Path.Combine(projectDir, "MILALIAStartUp.xml")));
                }
                finally
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                    Directory.Delete(work, true);
                }
            }
        }

        private static object Call(object target, string name, params object[] args)
        {
            // Finds the method by name among public and non-public instance methods, matching the
            // runtime types of the arguments. Every argument must therefore be non-null, since its
            // GetType picks the overload.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        /// <summary>Mono reads MONO_REGISTRY_PATH once a process: the editors made in it share the registry of one example copy, kept.</summary>
        private static readonly Lazy<string> SharedRegistry = new Lazy<string>(() =>
        {
            string projectDir;
            // Only the registry folder of this first copy is used; the copy is never deleted, so
            // every later editor in the process finds the same registry.
            return Path.Combine(CopyExample(out projectDir), "registry");
        });

        /// <summary>
        /// The editor as SOLNORIAEIP.exe starts it on the copied example (its working directory becomes
        /// the copy), the example unit placed and its EDS connection 1 added to the connection
        /// editor's copy of the connection list, which is returned.
        /// </summary>
        private static object AddConnectionToPlacedUnit(string work, string projectDir, out MILALIACoreCtrl core, out object connection)
        {
            // The EIP assembly, used to look up its non-public types by full name.
            Assembly eip = typeof(MILALIACoreCtrl).Assembly;
            // The editor as SOLNORIAEIP.exe starts it: registry and ProgramData of the example.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", SharedRegistry.Value);
            // Changes the current directory of the whole test process; callers save it beforehand
            // and restore it in finally.
            Directory.SetCurrentDirectory(work);
            SOLNORIACommandLine commandLine = new SOLNORIACommandLine();
            // The same arguments the executable receives, with the program name first; the handle
            // 0 is valid hexadecimal.
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, commandLine.Parse(new[] { "SOLNORIAEIP.exe", projectDir, "en", "0" }));
            core = new MILALIACoreCtrl(commandLine);
            // Initialize must succeed before the catalog and configuration controllers below are
            // used.
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, core.Initialize(null));
            MILALIAUnitCatalogDataCtrl catalog = (MILALIAUnitCatalogDataCtrl)core.cUnitCatalogDataCtrl;
            MILALIAConfigurationSettingDataCtrl config = (MILALIAConfigurationSettingDataCtrl)core.cConfigurationSettingDataCtrl;

            // Place the example unit, as the catalog's "add unit" does.
            MILALIAUnitCatalogData unit;
            // Picks the catalog entry of the registered example device by the four values it was
            // registered with.
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, catalog.GetOneUnitCatalogData(0x1A2B, 12, 7, 3, out unit));
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, config.AddNewLocalStation(unit, null, 1));
            // Single requires exactly one local station after the placement.
            MILALIALocalStationBindingAdapter station = config.cStationBindingAdapterList.OfType<MILALIALocalStationBindingAdapter>().Single();

            // Add the unit's EDS connection 1 in the connection editor's way: edit a copy, apply it.
            object connections = config.GetType().GetProperty("cConnectionListCtrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(config);
            Type stationType = eip.GetType("Mileria.SOLNORIA.Protocol.EIP.IMNCEIPStationAdapterForConnectionSetting", true);
            // A List of the station interface type is built at run time so that it matches
            // BeginEdit's parameter type; Add throws ArgumentException for any adapter that does
            // not implement the interface.
            IList stations = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(stationType));
            foreach (object adapter in config.cStationBindingAdapterList)
            {
                stations.Add(adapter);
            }
            // From here the connection edits act on the copy that BeginEdit opens, until the
            // caller applies it.
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(connections, "BeginEdit", stations));
            // A static field, so it is read with a null target.
            object setting = eip.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionEnableParamSettings", true).GetField("ScannerClass1Instance").GetValue(null);
            Type scanList = eip.GetType("Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIAScanListType", true);
            // The item's constructor takes scan list value 0, the placed station, connection
            // number 1, the enable setting and the name "Exclusive Owner".
            object item = Activator.CreateInstance(eip.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionItem", true),
                Enum.ToObject(scanList, 0), station, 1, setting, "Exclusive Owner");
            // The array is kept because reflection writes CreateConnection's out parameter back
            // into it, so the new connection is read from create[2] after the call.
            object[] create = { catalog, item, null };
            MethodInfo createConnection = connections.GetType().GetMethod("CreateConnection");
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)createConnection.Invoke(connections, create));
            Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(connections, "AddConnection", create[2]));
            // The connection is returned to the caller, so a test can read or change it after the
            // edit.
            connection = create[2];
            return connections;
        }

        [Fact]
        public void AConnectionAddedToThePlacedUnitIsSavedAndReadBack()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            string startFiles = Path.Combine(work, "startfiles");
            // The project's start files are kept aside before the editor runs, so that they can be
            // put back for the executable's run below.
            Directory.CreateDirectory(startFiles);
            foreach (string file in Directory.GetFiles(projectDir))
            {
                File.Copy(file, Path.Combine(startFiles, Path.GetFileName(file)));
            }
            // Saved because AddConnectionToPlacedUnit moves the current directory into the copy.
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                MILALIACoreCtrl core;
                object connection;
                object connections = AddConnectionToPlacedUnit(work, projectDir, out core, out connection);
                // The edited copy is applied to the master list before EndEdit closes the edit;
                // Save then writes that master list.
                Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(connections, "ApplyCopyToMaster"));
                Call(connections, "EndEdit");
                // (No Terminate: it would store the unshown editor's catalog width in the user's registry.)
                Assert.Equal(SOLNORIAReturnCode.SUCCESS, core.Save());
            }
            finally
            {
                // Restored before the copy is used by the second phase and deleted.
                Directory.SetCurrentDirectory(cwd);
            }
            try
            {
                // The suite reads the saved configuration back with EIP_REFRESHCONFIG.
                foreach (string file in Directory.GetFiles(startFiles))
                {
                    // The saved start files overwrite whatever the editor left in the project
                    // folder.
                    File.Copy(file, Path.Combine(projectDir, Path.GetFileName(file)), true);
                }
                // EIP_REFRESHCONFIG comes with 0 and two empty quoted strings, so that each empty
                // argument still counts as an argument.
                using (Process process = Start(work, "\"" + projectDir + "\" en 0 EIP_REFRESHCONFIG 0 \"\" \"\""))
                {
                    // The tool must exit on its own within two minutes and with exit code 0.
                    Assert.True(process.WaitForExit(120000));
                    Assert.Equal(0, process.ExitCode);
                }
                XDocument refresh = XDocument.Load(Path.Combine(projectDir, "AutoRefreshConnectionData.xml"));
                // Each entry is written as "ConnectionNo:DataSize": exactly one O2T entry for
                // connection 1 with size 2, and exactly one T2O entry with size 4.
                Assert.Equal(new[] { "1:2" }, refresh.Root.Element("O2TList").Elements().Select(e => e.Element("ConnectionNo").Value + ":" + e.Element("DataSize").Value));
                Assert.Equal(new[] { "1:4" }, refresh.Root.Element("T2OList").Elements().Select(e => e.Element("ConnectionNo").Value + ":" + e.Element("DataSize").Value));
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void AnRpiOutOfRangeTypedIntoTheConnectionEditorIsRefusedWithItsMessage()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                MILALIACoreCtrl core;
                object connection;
                object connections = AddConnectionToPlacedUnit(work, projectDir, out core, out connection);
                // The owner form hosts the detail pane. The timer closes the modal message box
                // that the refused value raises.
                using (System.Windows.Forms.Form owner = new System.Windows.Forms.Form())
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // The connection editor's detail pane, showing the added connection (RPI 10000).
                    System.Windows.Forms.Control details = (System.Windows.Forms.Control)Activator.CreateInstance(
                        typeof(MILALIACoreCtrl).Assembly.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionDetailsEdit", true));
                    // The pane is initialized with the core, its unit catalog, the connection list
                    // and the owner form.
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(details, "Initialize", core, core.cUnitCatalogDataCtrl, connections, owner));
                    owner.Controls.Add(details);
                    owner.Show();
                    // Update fills the grid from the connection passed in.
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(details, "Update", connection, true));
                    // Find searches all nested controls; Single requires one grid of that name.
                    System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)details.Controls.Find("m_cConnectionDetailsDataGridView", true).Single();

                    // 700 typed into the RPI cell (its range starts at 1000), committed as Enter does.
                    grid.CurrentCell = grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => r.Tag?.GetType().Name == "MILALIAConnectionDetailRowRPI_3").Cells[1];
                    // BeginEdit returns true only if editing actually began on the selected cell.
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "700";
                    List<string> messages = new List<string>();
                    // EndEdit blocks while the modal box is open. The timer ticks in that box's
                    // message loop, records each non-owner form's non-public text field and closes
                    // the form.
                    closer.Tick += (s, e) =>
                    {
                        foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f != owner).ToList())
                        {
                            messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                            box.Close();
                        }
                    };
                    closer.Start();
                    // Committing the edit runs the cell's range check, which raises the box.
                    grid.EndEdit();
                    Assert.Equal(new[] { "MSTSTRING_00060001" }, messages);
                    // After the refusal the cell and the connection both keep the RPI 10000 they
                    // had before the edit.
                    Assert.Equal("10000", grid.CurrentCell.Value);
                    Assert.Equal(10000u, (uint)connection.GetType().GetProperty("uiOT_RPI").GetValue(connection));
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void AnRpiTypedIntoTheConnectionEditorIsPassedOnOnceToTheRowsThatFollowIt()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                MILALIACoreCtrl core;
                object connection;
                object connections = AddConnectionToPlacedUnit(work, projectDir, out core, out connection);
                using (System.Windows.Forms.Form owner = new System.Windows.Forms.Form())
                {
                    System.Windows.Forms.Control details = (System.Windows.Forms.Control)Activator.CreateInstance(
                        typeof(MILALIACoreCtrl).Assembly.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionDetailsEdit", true));
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(details, "Initialize", core, core.cUnitCatalogDataCtrl, connections, owner));
                    owner.Controls.Add(details);
                    owner.Show();
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(details, "Update", connection, true));
                    System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)details.Controls.Find("m_cConnectionDetailsDataGridView", true).Single();

                    // The connection editor listens to the pane; one more row follows the RPI row, as the inhibit time row does.
                    EventHandler<EventArgs> editor = (s, e) => { };
                    EventInfo edited = details.GetType().GetEvent("ChangeConnectionDetails");
                    // CreateDelegate turns the lambda's target and method into the event's own
                    // handler type; the signatures must match or it throws.
                    edited.AddEventHandler(details, Delegate.CreateDelegate(edited.EventHandlerType, editor.Target, editor.Method));
                    object rpi = grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => r.Tag?.GetType().Name == "MILALIAConnectionDetailRowRPI_3").Tag;
                    int calls = 0;
                    // Counts how often the RPI row passes its change on; it returns SUCCESS, as
                    // the event's handler type requires.
                    Func<uint> follower = () => { calls++; return SOLNORIAReturnCode.SUCCESS; };
                    EventInfo changed = rpi.GetType().GetEvent("CellValueChanged");
                    changed.AddEventHandler(rpi, Delegate.CreateDelegate(changed.EventHandlerType, follower.Target, follower.Method));

                    // The row's cell is reached through the row object's own cDataGridViewRow
                    // property.
                    grid.CurrentCell = ((System.Windows.Forms.DataGridViewRow)rpi.GetType().GetProperty("cDataGridViewRow").GetValue(rpi)).Cells[1];
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "20000";
                    grid.EndEdit();
                    Assert.Equal(20000u, (uint)connection.GetType().GetProperty("uiOT_RPI").GetValue(connection));
                    // One edit must reach the following row exactly once.
                    Assert.Equal(1, calls);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void AConnectionWhoseNameHasABraceIsListedUnderThatName()
        {
            string projectDir;
            string work = CopyExample(out projectDir);
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                MILALIACoreCtrl core;
                object connection;
                object connections = AddConnectionToPlacedUnit(work, projectDir, out core, out connection);
                // The comment is set before the list view loads; the braces must appear literally
                // in the list.
                connection.GetType().GetProperty("strComment").SetValue(connection, "Conveyor {1}");
                Assembly eip = typeof(MILALIACoreCtrl).Assembly;
                MILALIAConfigurationSettingDataCtrl config = (MILALIAConfigurationSettingDataCtrl)core.cConfigurationSettingDataCtrl;
                // Built as in AddConnectionToPlacedUnit, to match the view's station-list
                // parameter type.
                IList stations = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(
                    eip.GetType("Mileria.SOLNORIA.Protocol.EIP.IMNCEIPStationAdapterForConnectionSetting", true)));
                foreach (object adapter in config.cStationBindingAdapterList)
                {
                    stations.Add(adapter);
                }
                // The connection list view, as the connection editor opens it.
                Type viewType = eip.GetType("Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionListView", true);
                using (System.Windows.Forms.Control view = (System.Windows.Forms.Control)Activator.CreateInstance(viewType))
                {
                    // Invoked directly and not through Call, because one argument is null and Call
                    // cannot take null arguments.
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)viewType.GetMethod("Initialize").Invoke(view,
                        new object[] { connections, core.cUnitCatalogDataCtrl, null, core, stations, stations[0] }));
                    // Load fills the grid from the connection list.
                    Assert.Equal(SOLNORIAReturnCode.SUCCESS, (uint)Call(view, "Load"));
                    System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)view.Controls.Find("m_cConnectionDataGridView", true).Single();
                    // The first row's third column must show the name unchanged.
                    Assert.Equal("Conveyor {1}", grid.Rows[0].Cells[2].Value);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(work, true);
            }
        }

        /// <summary>
        /// Lists the names of top-level X windows through libX11, so that the tool's windows can be
        /// seen from outside its process.
        /// </summary>
        private static class X11
        {
            [DllImport("libX11.so.6")]
            private static extern IntPtr XOpenDisplay(string name);

            [DllImport("libX11.so.6")]
            private static extern int XCloseDisplay(IntPtr display);

            [DllImport("libX11.so.6")]
            private static extern IntPtr XDefaultRootWindow(IntPtr display);

            [DllImport("libX11.so.6")]
            private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);

            [DllImport("libX11.so.6")]
            private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);

            [DllImport("libX11.so.6")]
            private static extern int XFree(IntPtr data);

            public static List<string> TopLevelWindowNames()
            {
                List<string> names = new List<string>();
                // A null name opens the display named by the DISPLAY environment variable.
                IntPtr display = XOpenDisplay(null);
                if (display == IntPtr.Zero)
                {
                    // Without a display the list is empty, so WaitForWindow only times out.
                    return names;
                }
                try
                {
                    IntPtr root, parent, children;
                    uint count;
                    // Only the direct children of the root window are examined, and XQueryTree's
                    // return value is not checked.
                    XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                    for (int i = 0; i < count; i++)
                    {
                        // X window IDs are pointer-sized on this platform, so the array is read
                        // with an IntPtr.Size stride.
                        IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                        IntPtr name;
                        // XFetchName returns nonzero on success; windows without a name are
                        // skipped.
                        if (XFetchName(display, window, out name) != 0 && name != IntPtr.Zero)
                        {
                            names.Add(Marshal.PtrToStringAnsi(name));
                            // Each name string from Xlib is freed once it has been copied into a
                            // managed string.
                            XFree(name);
                        }
                    }
                    // The children array may be null when the root has no children, so it is freed
                    // only when present.
                    if (children != IntPtr.Zero)
                    {
                        XFree(children);
                    }
                }
                finally
                {
                    // The display is closed even if a call above throws.
                    XCloseDisplay(display);
                }
                return names;
            }
        }
    }
}
