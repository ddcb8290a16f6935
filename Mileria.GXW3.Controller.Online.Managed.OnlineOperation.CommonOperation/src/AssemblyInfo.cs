using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

//
// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitleAttribute("Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation")]
[assembly: AssemblyDescriptionAttribute("E2F>~Eh	K(hrsn)")]
[assembly: AssemblyConfigurationAttribute("")]
[assembly: AssemblyCompanyAttribute("")]
[assembly: AssemblyProductAttribute("Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation")]
[assembly: AssemblyCopyrightAttribute("")]
[assembly: AssemblyTrademarkAttribute("")]
[assembly: AssemblyCultureAttribute("")]

[module: CLSCompliant(true)]

//
// Version information for an assembly consists of the following four values:
//
// major.minor.patch.build
//
[assembly: AssemblyVersionAttribute("1.0.8720.6614")]

[assembly: ComVisible(false)]

[assembly: CLSCompliant(true)]

[assembly: SecurityPermission(SecurityAction.RequestMinimum, UnmanagedCode = true)]
