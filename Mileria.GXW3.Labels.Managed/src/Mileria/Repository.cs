/*
 * Adds two shorter CreateDefineChannel overloads that forward to the four-argument form, always
 * passing false as the last argument.
 */
namespace Mileria
{
  namespace GXW3
  {
    namespace Labels
    {
      namespace Managed
      {

        public partial class Repository
        {
          public static DefineChannel CreateDefineChannel(uint rid, ulong tid, ushort mode)
          {
            return CreateDefineChannel(rid, tid, mode, false);
          }

          /// <summary>
          /// Omitting mode is the same as passing 0.
          /// </summary>
          public static DefineChannel CreateDefineChannel(uint rid, ulong tid)
          {
            return CreateDefineChannel(rid, tid, 0, false);
          }

          public Repository()
          {
          }
        }
      }
    }
  }
}
