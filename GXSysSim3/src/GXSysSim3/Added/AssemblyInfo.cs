// The programs that share this assembly's one copy of EVNORIX3.Common and RegistryManager.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EVNORIX3ConnectionSetting")]
[assembly: InternalsVisibleTo("Sim3IOSystem")]
