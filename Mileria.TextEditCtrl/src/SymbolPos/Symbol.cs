/*
 * Groups integer codes for symbol kinds, access kinds and usage kinds as static fields; none is
 * initialised here, so each reads 0 until it is assigned.
 */
namespace Mileria.TextEditCtrl.SymbolPos {

  public struct SymbolTypes {
    public static int Device;
    public static int Function;
    public static int GlobalLabel;
    public static int LocalLabel;
    public static int NumericConstant;
    public static int StringConstant;
    public static int Instruction;
  }

  public struct AccessTypes {
    public static int Unkwoun;
    public static int Read;
    public static int Write;
    public static int ReadWrite;
  }

  public struct UsedTypes {
    public static int Inapplicable;
    public static int Coil;
    public static int Contact;
  }
}
