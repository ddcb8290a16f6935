global using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
