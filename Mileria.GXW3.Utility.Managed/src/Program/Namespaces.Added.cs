// Namespaces that src/Program's using directives name and no part holds: declared empty so that
// the directives resolve (nothing of them is called).
namespace Mileria.GXW3.Domain.Managed.StaticConverter {}
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TrackTrace {}
namespace Mileria.GXW3.HardwareInfo.Managed.BoardInfo.CpuModuleInfo {}
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Setting.FunctionBlock {}
namespace Mileria.GXW3.Controller.ReferenceData.Managed.Reference {}
