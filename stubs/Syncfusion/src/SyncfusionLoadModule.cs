// Stand-in for the Syncfusion module preloader the suite's preloader calls before its lists:
// it loads the Syncfusion stand-in's types once, so the first screen that uses them opens faster.
namespace SyncfusionLoadModule
{
    public class SyncfusionLoadModule
    {
        public void PreLoadSyncfusionModule()
        {
            foreach (System.Type type in typeof(SyncfusionLoadModule).Assembly.GetTypes())
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            }
        }
    }
}
