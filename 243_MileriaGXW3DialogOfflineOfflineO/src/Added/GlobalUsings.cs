global using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
