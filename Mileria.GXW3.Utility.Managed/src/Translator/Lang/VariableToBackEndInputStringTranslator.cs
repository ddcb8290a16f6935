/*
 * Turns a Variable into a back-end input string. Devices go through a
 * DeviceToBackEndInputStringTranslator with an optional option object; every other variable goes
 * through a VariableToUserStringTranslator built on the label database. A null result from either
 * path is turned into a BackEndInputStringSerializerInvalidFormatException.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  #region VariableToBackEndInputStringTranslator

  public class VariableToBackEndInputStringTranslator
  {
    private AbstractLabelDatabase LabelDatabase;
    private DeviceToBackEndInputStringTranslator d2bs;
    private VariableToUserStringTranslator v2us;

    public VariableToBackEndInputStringTranslator(AbstractLabelDatabase db)
    {
      LabelDatabase = db;
      d2bs = new DeviceToBackEndInputStringTranslator();
      v2us = new VariableToUserStringTranslator(LabelDatabase);
    }

    /// <summary>
    /// Same as the two-argument overload with a null option.
    /// </summary>
    public string Translate(Variable v)
    {
      string s = this.TryTranslate(v, null);
      if (s == null)
        throw new BackEndInputStringSerializerInvalidFormatException();
      return s;
    }
    public string Translate(Variable v, DeviceToBackEndInputStringTranslatorOption d2bsOpt)
    {
      string s = this.TryTranslate(v, d2bsOpt);
      if (s == null)
        throw new BackEndInputStringSerializerInvalidFormatException();
      return s;
    }

    private string TryTranslate(Variable v, DeviceToBackEndInputStringTranslatorOption d2bsOpt)
    {
      // The option only reaches the device path; the user-string path always receives null as its
      // second argument.
      return (v is AbstractDevice) ? d2bs.Translate(v as AbstractDevice, d2bsOpt) : v2us.Translate(v, null);
    }

  }
  #endregion
}
