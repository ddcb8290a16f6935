global using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
// The PLC data operation controller's stateless helpers this dialog's controller calls.
global using static Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed.PLCDataOperationCommonCtrlBase;
global using static Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed.PLCDataOperationCommonCtrl;
