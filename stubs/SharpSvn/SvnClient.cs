// Stand-in for SharpSvn's SvnClient. The repository is kept in memory (one store per process,
// every revision a full snapshot of path -> content), the working copy on disk with its record in
// a ".svn/wc" file: repository URI, base revision, scheduled adds/deletes and pending properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace SharpSvn
{
    public partial class SvnUriTarget
    {
        public static implicit operator SvnUriTarget(Uri uri) => new SvnUriTarget(uri);
    }

    public class SvnClient : IDisposable
    {
        private class Node { public byte[] Data; public Dictionary<string, byte[]> Props = new Dictionary<string, byte[]>(); }
        private class Rev { public Dictionary<string, Node> Nodes = new Dictionary<string, Node>(); public Dictionary<string, string> RevProps = new Dictionary<string, string>(); public DateTime Time; public HashSet<string> Changed = new HashSet<string>(); }

        private static readonly List<Rev> Store = new List<Rev> { new Rev { Time = DateTime.Now } };
        private const string WcDir = ".svn";

        public event EventHandler<SvnCancelEventArgs> Cancel;
        public event EventHandler<SvnCommittedEventArgs> Committed;
        public event EventHandler<SvnProcessingEventArgs> Processing;
        public SvnAuthentication Authentication { get; } = new SvnAuthentication();

        private static string Key(Uri uri) => Uri.UnescapeDataString(uri.IsFile ? uri.LocalPath : uri.AbsoluteUri).Replace('\\', '/').TrimEnd('/');
        private static string Key(string path) => path.Replace('\\', '/').TrimEnd('/');
        /// <summary>
        /// A missing or negative revision means the newest snapshot, and a number past the newest
        /// is clamped to it here, unlike SharpSvn, where a revision beyond HEAD fails.
        /// </summary>
        private static Rev At(SvnRevision r) { lock (Store) return Store[(int)Math.Min(r == null || r.Revision < 0 ? long.MaxValue : r.Revision, Store.Count - 1)]; }

        private void Begin(SvnCommandType type)
        {
            Processing?.Invoke(this, new SvnProcessingEventArgs { CommandType = type });
            var c = new SvnCancelEventArgs();
            Cancel?.Invoke(this, c);
            if (c.Cancel) throw new SvnException("Operation cancelled", SvnErrorCode.SVN_ERR_CANCELLED);
        }

        private long NewRevision(Rev from, Action<Rev> change, string log)
        {
            long number;
            lock (Store)
            {
                var rev = new Rev { Time = DateTime.Now };
                foreach (var n in Store[Store.Count - 1].Nodes) rev.Nodes[n.Key] = n.Value;
                change(rev);
                rev.RevProps["svn:log"] = log ?? string.Empty;
                Store.Add(rev);
                number = Store.Count - 1;
            }
            Committed?.Invoke(this, new SvnCommittedEventArgs { Revision = number });
            return number;
        }

        private static IEnumerable<KeyValuePair<string, Node>> Under(Rev rev, string key) => rev.Nodes.Where(n => n.Key == key || n.Key.StartsWith(key + "/"));

        public bool RemoteCreateDirectory(Uri uri, SvnCreateDirectoryArgs args)
        {
            Begin(SvnCommandType.CreateDirectory);
            string key = Key(uri);
            // The directory is made here even if it already exists or has no parent, unlike
            // SharpSvn, which fails on an existing path and, without CreateParents, on a missing
            // parent.
            NewRevision(null, r => { r.Nodes[key] = new Node(); r.Changed.Add(key); }, args?.LogMessage);
            return true;
        }

        // ---- working copy record ----
        private class Wc { public string Root, Uri; public long Revision; public HashSet<string> Added = new HashSet<string>(), Deleted = new HashSet<string>(); public Dictionary<string, Dictionary<string, byte[]>> Props = new Dictionary<string, Dictionary<string, byte[]>>(); }

        public string GetWorkingCopyRoot(string path)
        {
            for (var dir = new DirectoryInfo(path); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, WcDir, "wc"))) return dir.FullName;
            return null;
        }

        private Wc Load(string path)
        {
            string root = GetWorkingCopyRoot(path) ?? throw new SvnException("'" + path + "' is not a working copy", SvnErrorCode.SVN_ERR_WC_NOT_WORKING_COPY);
            var lines = File.ReadAllLines(Path.Combine(root, WcDir, "wc"));
            var wc = new Wc { Root = root, Uri = lines[0], Revision = long.Parse(lines[1]) };
            foreach (var l in lines.Skip(2).Select(l => l.Split('\t')))
            {
                if (l[0] == "A") wc.Added.Add(l[1]);
                else if (l[0] == "D") wc.Deleted.Add(l[1]);
                else if (l[0] == "P") { if (!wc.Props.ContainsKey(l[1])) wc.Props[l[1]] = new Dictionary<string, byte[]>(); wc.Props[l[1]][l[2]] = Convert.FromBase64String(l[3]); }
            }
            return wc;
        }

        private static void Save(Wc wc)
        {
            Directory.CreateDirectory(Path.Combine(wc.Root, WcDir));
            var lines = new List<string> { wc.Uri, wc.Revision.ToString() };
            lines.AddRange(wc.Added.Select(a => "A\t" + a));
            lines.AddRange(wc.Deleted.Select(d => "D\t" + d));
            lines.AddRange(wc.Props.SelectMany(p => p.Value.Select(v => "P\t" + p.Key + "\t" + v.Key + "\t" + Convert.ToBase64String(v.Value))));
            File.WriteAllLines(Path.Combine(wc.Root, WcDir, "wc"), lines);
        }

        private static string Rel(Wc wc, string path) => Key(Path.GetFullPath(path).Substring(wc.Root.Length)).TrimStart('/');
        private static string Local(Wc wc, string rel) => rel.Length == 0 ? wc.Root : Path.Combine(wc.Root, rel.Replace('/', Path.DirectorySeparatorChar));
        private static Dictionary<string, Node> Base(Wc wc) => Under(At(new SvnRevision(wc.Revision)), wc.Uri).ToDictionary(n => n.Key.Substring(wc.Uri.Length).TrimStart('/'), n => n.Value);

        private static void Write(Wc wc, Dictionary<string, Node> nodes)
        {
            foreach (var n in nodes.OrderBy(n => n.Key.Length))
            {
                string local = Local(wc, n.Key);
                if (n.Value.Data == null) Directory.CreateDirectory(local);
                else File.WriteAllBytes(local, n.Value.Data);
            }
        }

        public bool CheckOut(SvnUriTarget uri, string path, SvnCheckOutArgs args, out SvnUpdateResult result)
        {
            Begin(SvnCommandType.CheckOut);
            string key = Key(uri.Uri);
            var rev = At(args?.Revision);
            if (!rev.Nodes.ContainsKey(key)) throw new SvnException("URL '" + uri.Uri + "' doesn't exist", SvnErrorCode.SVN_ERR_FS_NOT_FOUND);
            if (GetWorkingCopyRoot(path) is string other && Load(other).Uri != key) throw new SvnException("'" + path + "' is already a working copy for a different URL", SvnErrorCode.SVN_ERR_WC_OBSTRUCTED_UPDATE);
            Directory.CreateDirectory(path);
            var wc = new Wc { Root = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar), Uri = key, Revision = Store.IndexOf(rev) };
            Write(wc, Base(wc));
            Save(wc);
            result = new SvnUpdateResult { Revision = wc.Revision };
            return true;
        }

        public bool Update(string path, SvnUpdateArgs args, out SvnUpdateResult result)
        {
            Begin(SvnCommandType.Update);
            var wc = Load(path);
            var before = Base(wc);
            var rev = At(args?.Revision);
            wc.Revision = Store.IndexOf(rev);
            var after = Base(wc);
            foreach (var gone in before.Keys.Except(after.Keys).OrderByDescending(k => k.Length))
            {
                string local = Local(wc, gone);
                if (File.Exists(local)) File.Delete(local); else if (Directory.Exists(local) && !Directory.EnumerateFileSystemEntries(local).Any()) Directory.Delete(local);
            }
            // Files changed locally since the base revision are left as they are here, unlike
            // SharpSvn, which merges the incoming change into them or marks a conflict.
            Write(wc, after.Where(n => !before.TryGetValue(n.Key, out var b) || b.Data == null || !File.Exists(Local(wc, n.Key)) || File.ReadAllBytes(Local(wc, n.Key)).SequenceEqual(b.Data)).ToDictionary(n => n.Key, n => n.Value));
            Save(wc);
            result = new SvnUpdateResult { Revision = wc.Revision };
            return true;
        }

        public bool GetStatus(string path, out Collection<SvnStatusEventArgs> statuses) => GetStatus(path, new SvnStatusArgs(), out statuses);

        public bool GetStatus(string path, SvnStatusArgs args, out Collection<SvnStatusEventArgs> statuses)
        {
            Begin(SvnCommandType.Status);
            var wc = Load(path);
            var nodes = Base(wc);
            statuses = new Collection<SvnStatusEventArgs>();
            var onDisk = Directory.EnumerateFileSystemEntries(wc.Root, "*", SearchOption.AllDirectories)
                .Where(p => !Rel(wc, p).Split('/').Contains(WcDir)).Select(p => Rel(wc, p)).ToList();
            foreach (string rel in onDisk)
            {
                string local = Local(wc, rel);
                bool dir = Directory.Exists(local);
                SvnStatus status;
                if (wc.Added.Contains(rel)) status = SvnStatus.Added;
                else if (!nodes.TryGetValue(rel, out var node)) status = SvnStatus.NotVersioned;
                else if (!dir && !File.ReadAllBytes(local).SequenceEqual(node.Data ?? new byte[0])) status = SvnStatus.Modified;
                else if (wc.Props.ContainsKey(rel)) status = SvnStatus.Modified;
                else continue;
                if (status == SvnStatus.NotVersioned && onDisk.Any(p => rel.StartsWith(p + "/") && !nodes.ContainsKey(p) && !wc.Added.Contains(p))) continue;
                statuses.Add(new SvnStatusEventArgs { FullPath = local, LocalNodeStatus = status, LocalContentStatus = status, NodeKind = dir ? SvnNodeKind.Directory : SvnNodeKind.File });
            }
            foreach (var n in nodes.Where(n => n.Key.Length > 0 && !onDisk.Contains(n.Key)))
                statuses.Add(new SvnStatusEventArgs { FullPath = Local(wc, n.Key), LocalNodeStatus = wc.Deleted.Contains(n.Key) ? SvnStatus.Deleted : SvnStatus.Missing, LocalContentStatus = SvnStatus.Missing, NodeKind = n.Value.Data == null ? SvnNodeKind.Directory : SvnNodeKind.File });
            return true;
        }

        public bool Add(string path, SvnDepth depth)
        {
            Begin(SvnCommandType.Add);
            var wc = Load(path);
            wc.Added.Add(Rel(wc, path));
            // Only Infinity descends here, so Files and Immediates add the path alone, unlike
            // SharpSvn, which also adds the children those depths name.
            if (Directory.Exists(path) && depth == SvnDepth.Infinity)
                foreach (var p in Directory.EnumerateFileSystemEntries(path, "*", SearchOption.AllDirectories)) wc.Added.Add(Rel(wc, p));
            Save(wc);
            return true;
        }

        public bool Delete(ICollection<string> paths, SvnDeleteArgs args)
        {
            Begin(SvnCommandType.Delete);
            foreach (string path in paths)
            {
                var wc = Load(path);
                string rel = Rel(wc, path);
                wc.Added.Remove(rel);
                wc.Deleted.Add(rel);
                // Local changes are not checked here, unlike SharpSvn, which refuses to delete
                // modified items unless Force is set.
                if (!args.KeepLocal) { if (File.Exists(path)) File.Delete(path); else if (Directory.Exists(path)) Directory.Delete(path, true); }
                Save(wc);
            }
            return true;
        }

        public bool Commit(ICollection<string> paths, SvnCommitArgs args, out SvnCommitResult result)
        {
            Begin(SvnCommandType.Commit);
            result = null;
            var wcs = paths.Select(p => Load(p)).GroupBy(w => w.Root).Select(g => g.First()).ToList();
            foreach (var wc in wcs)
            {
                if (wc.Revision != Store.Count - 1 && Under(Store[Store.Count - 1], wc.Uri).Any(n => Store.Skip((int)wc.Revision + 1).Any(r => r.Changed.Contains(n.Key))))
                    throw new SvnException("Out of date: '" + wc.Uri + "'", SvnErrorCode.SVN_ERR_WC_NOT_UP_TO_DATE);
                var chosen = paths.Where(p => Load(p).Root == wc.Root).Select(p => Rel(wc, p)).ToList();
                Func<string, bool> inScope = rel => chosen.Any(c => c.Length == 0 || rel == c || rel.StartsWith(c + "/"));
                var nodes = Base(wc);
                // A new revision and a result are made here even when nothing changed, unlike
                // SharpSvn, which then makes no revision and leaves the result null.
                long number = NewRevision(null, r =>
                {
                    foreach (var d in wc.Deleted.Where(inScope)) foreach (var k in Under(r, wc.Uri + "/" + d).Select(n => n.Key).ToList()) { r.Nodes.Remove(k); r.Changed.Add(k); }
                    foreach (var rel in nodes.Keys.Concat(wc.Added).Distinct().Where(k => inScope(k) && !wc.Deleted.Contains(k)))
                    {
                        string local = Local(wc, rel);
                        string key = rel.Length == 0 ? wc.Uri : wc.Uri + "/" + rel;
                        var node = new Node { Data = File.Exists(local) ? File.ReadAllBytes(local) : null };
                        if (r.Nodes.TryGetValue(key, out var old)) node.Props = new Dictionary<string, byte[]>(old.Props);
                        if (wc.Props.TryGetValue(rel, out var props)) foreach (var p in props) node.Props[p.Key] = p.Value;
                        if (!r.Nodes.TryGetValue(key, out old) || !Same(old, node)) r.Changed.Add(key);
                        r.Nodes[key] = node;
                    }
                }, args?.LogMessage);
                wc.Revision = number;
                wc.Added.RemoveWhere(a => inScope(a));
                wc.Deleted.RemoveWhere(d => inScope(d));
                foreach (var k in wc.Props.Keys.Where(inScope).ToList()) wc.Props.Remove(k);
                Save(wc);
                result = new SvnCommitResult { Revision = number };
            }
            return true;
        }

        private static bool Same(Node a, Node b) => (a.Data == null ? b.Data == null : b.Data != null && a.Data.SequenceEqual(b.Data))
            && a.Props.Count == b.Props.Count && a.Props.All(p => b.Props.TryGetValue(p.Key, out var v) && v.SequenceEqual(p.Value));

        public bool Revert(string path, SvnRevertArgs args)
        {
            Begin(SvnCommandType.Revert);
            var wc = Load(path);
            string rel = Rel(wc, path);
            Func<string, bool> inScope = k => rel.Length == 0 || k == rel || k.StartsWith(rel + "/");
            // The whole tree under the path is reverted and args are ignored here, unlike
            // SharpSvn, whose Revert touches only the path itself unless Depth is set.
            Write(wc, Base(wc).Where(n => inScope(n.Key)).ToDictionary(n => n.Key, n => n.Value));
            wc.Added.RemoveWhere(a => inScope(a));
            wc.Deleted.RemoveWhere(d => inScope(d));
            foreach (var k in wc.Props.Keys.Where(inScope).ToList()) wc.Props.Remove(k);
            Save(wc);
            return true;
        }

        public bool CleanUp(string path)
        {
            Begin(SvnCommandType.CleanUp);
            // Only checks that the path is in a working copy, unlike SharpSvn's CleanUp, which
            // also releases working copy locks and finishes interrupted work.
            Load(path);
            return true;
        }

        public bool SetProperty(string path, string name, ICollection<byte> value)
        {
            Begin(SvnCommandType.SetProperty);
            var wc = Load(path);
            string rel = Rel(wc, path);
            if (!wc.Props.ContainsKey(rel)) wc.Props[rel] = new Dictionary<string, byte[]>();
            wc.Props[rel][name] = value.ToArray();
            Save(wc);
            return true;
        }

        private static Node Find(SvnUriTarget target, SvnRevision revision)
        {
            if (!At(revision).Nodes.TryGetValue(Key(target.Uri), out var node)) throw new SvnException("Path '" + target.Uri + "' not found", SvnErrorCode.SVN_ERR_FS_NOT_FOUND);
            return node;
        }

        public bool GetProperty(SvnUriTarget target, string name, SvnGetPropertyArgs args, out SvnTargetPropertyCollection properties)
        {
            Begin(SvnCommandType.GetProperty);
            properties = new SvnTargetPropertyCollection();
            if (Find(target, args?.Revision).Props.TryGetValue(name, out var value)) properties.Add(new SvnPropertyValue(name, value));
            return true;
        }

        public bool GetPropertyList(SvnUriTarget target, SvnPropertyListArgs args, out Collection<SvnPropertyListEventArgs> list)
        {
            Begin(SvnCommandType.PropertyList);
            var e = new SvnPropertyListEventArgs();
            foreach (var p in Find(target, args?.Revision).Props) e.Properties.Add(new SvnPropertyValue(p.Key, p.Value));
            list = new Collection<SvnPropertyListEventArgs> { e };
            return true;
        }

        public bool SetRevisionProperty(Uri uri, SvnRevision revision, string name, string value)
        {
            Begin(SvnCommandType.SetRevisionProperty);
            lock (Store)
            {
                if (revision.Revision < 0 || revision.Revision >= Store.Count) throw new SvnException("No such revision " + revision.Revision, SvnErrorCode.SVN_ERR_FS_NOT_FOUND);
                Store[(int)revision.Revision].RevProps[name] = value;
            }
            return true;
        }

        public bool GetInfo(SvnUriTarget target, out SvnInfoEventArgs info)
        {
            Begin(SvnCommandType.Info);
            string key = Key(target.Uri);
            Find(target, null);
            long last;
            lock (Store) last = Enumerable.Range(0, Store.Count).Last(i => Store[i].Changed.Any(c => c == key || c.StartsWith(key + "/")) || i == 0);
            info = new SvnInfoEventArgs { LastChangeRevision = last, Revision = Store.Count - 1, Uri = target.Uri };
            return true;
        }

        public bool GetLog(Uri uri, SvnLogArgs args, out Collection<SvnLogEventArgs> logs)
        {
            Begin(SvnCommandType.Log);
            string key = Key(uri);
            Find(uri, null);
            logs = new Collection<SvnLogEventArgs>();
            lock (Store)
            {
                long from = args.Range?.StartRevision.Revision ?? 0, to = Math.Min(args.Range?.EndRevision.Revision ?? long.MaxValue, Store.Count - 1);
                for (long i = to; i >= from && i > 0; i--)
                {
                    var rev = Store[(int)i];
                    if (!rev.Changed.Any(c => c == key || c.StartsWith(key + "/"))) continue;
                    logs.Add(new SvnLogEventArgs { Revision = i, LogMessage = rev.RevProps["svn:log"], Time = rev.Time });
                    if (args.Limit > 0 && logs.Count == args.Limit) break;
                }
            }
            return true;
        }

        /// <summary>
        /// Empty here, unlike SharpSvn, whose Dispose releases the client's native resources.
        /// </summary>
        public void Dispose() { }
    }
}
