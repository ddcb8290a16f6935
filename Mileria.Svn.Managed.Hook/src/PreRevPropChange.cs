/*
 * Subversion pre-revprop-change hook: exit 0 allows only modifying svn:log, and any other change
 * exits 1 with a stderr message.
 */
namespace Mileria.Svn.Managed.Hook
{
    using System;

    internal class PreRevPropChange
    {
        private static void Main(string[] args)
        {
            // Arguments are repository, revision, user, property name and action, so adding or
            // deleting svn:log is also refused.
            if (((args.Length == 5) && (args[3] == "svn:log")) && (args[4] == "M"))
            {
                Environment.Exit(0);
            }
            Console.Error.Write("Changing revision properties other than svn:log is prohibited");
            Environment.Exit(1);
        }
    }
}
