// The device memory editor's (245) classes the monitor's files use (its panes, device information,
// filter items, slots) and the binary watch's (010) base grid.
global using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
global using BaseGridControl = Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed.BaseGridControl;
