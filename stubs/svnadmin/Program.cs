// Stand-in for Subversion's svnadmin tool, which Mileria.Svn.Managed runs as "svnadmin.exe create
// <path>" to make a new repository. It lays out the repository folders (conf, db, hooks, locks)
// and the format file; the repository's contents live in the SharpSvn stand-in's store.
using System;
using System.IO;

namespace SvnAdmin
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "create")
            {
                Console.Error.WriteLine("usage: svnadmin create REPOS_PATH");
                return 1;
            }
            string path = args[1];
            if (Directory.Exists(path) && Directory.EnumerateFileSystemEntries(path).GetEnumerator().MoveNext())
            {
                Console.Error.WriteLine("svnadmin: E165002: '" + path + "' exists and is non-empty");
                return 1;
            }
            foreach (string folder in new[] { "conf", "db", "hooks", "locks" })
            {
                Directory.CreateDirectory(Path.Combine(path, folder));
            }
            File.WriteAllText(Path.Combine(path, "format"), "5\n");
            return 0;
        }
    }
}
