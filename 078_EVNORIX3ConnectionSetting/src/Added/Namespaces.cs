// Named by using directives only (ConvertSysInfo.cs, SystemData.cs); nothing in it is used.
namespace EVNORIX3.Common.file { }
