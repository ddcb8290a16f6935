// Namespaces 239's using directives name and no part holds: declared empty so that the directives
// resolve (nothing 239 calls stands in them).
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
