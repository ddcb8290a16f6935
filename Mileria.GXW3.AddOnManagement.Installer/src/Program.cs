/*
 * Hands the command-line arguments to an installer client's Run method.
 */
using Mileria.GXW3.AddOnManagement;

namespace Mileria.GXW3.AddOnManagement
{
    class Program
    {
        static void Main(string[] args)
        {
            // Disposed once Run returns or throws.
            using (var client = new InstallerClient())
            {
                ((ProxyClient)client).Run(args);
            }
        }
    }
}
