// The classes this part's files name that stand in other parts: the grids derive from the binary
// watch's (010) base grid, whose members they use; the combo box and the device-name cell value are
// the memory monitor's (031) files, compiled here too.
global using BaseGridControl = Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed.BaseGridControl;
global using BaseComboBox = Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.BaseComboBox;
global using DeviceNameCellValue = Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.DeviceNameCellValue;
