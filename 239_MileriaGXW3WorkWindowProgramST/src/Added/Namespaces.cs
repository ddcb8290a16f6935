// Namespaces 239 names and no part holds yet: declared empty here so that the build gets past the
// first wave (using directives) and shows what 239 calls in them. Each is to be filled (or replaced
// by the part that holds it) with the classes the compiler then asks for; 239 is not in the build.
namespace Mileria.GXW3.Utility.Managed.Converter.UnitLabelVarName.Impl {}
namespace Mileria.GXW3.Controller.Project.Managed.DataOperationController {}
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Common {}
namespace Mileria.GXW3.Controller.SymbolPos.Managed.MaintainInfo {}
namespace Mileria.GXW3.Utility.Managed.TerminalCommunication {}
namespace Mileria.GXW3.Utility.Managed.Predicate {}
namespace Mileria.GXW3.Utility.Managed.Operation {}
namespace Mileria.GXW3.Utility.Managed.Language.ProgramLang.ST.ParserExt {}
namespace Mileria.GXW3.Controller.Action.Managed.MessageBoxController {}
namespace Mileria.GXW3.Engineering.MessageBus {}
namespace Mileria.GXW3.Entity.Managed.Base.DynamicTree {}
namespace Mileria.GXW3.Controller.DeviceComment {}
namespace Mileria.GXW3.Domain.Managed.Lang.DataTypes {}
namespace Mileria.GXW3.Domain.Managed.Lang.Exceptions {}
namespace Mileria.GXW3.Controller.Print.Managed.Common {}
namespace Mileria.GXW3.Controller.Help.Managed.EManualController.Code {}
namespace Mileria.GXW3.WorkWindow.Program.ST.TextJump {}
namespace Mileria.GXW3.Utility.Managed.Translator.STCompiler {}
namespace PlatformProvider {}
namespace Mileria.GXW3.Controller.SymbolPos.Managed.MaintainInfo.PouPartsItem {}
namespace Mileria.GXW3.Engineering.MessageBus.Managed.Message {}
namespace UnDefineLabelDialog.Impl {}
