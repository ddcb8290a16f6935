namespace Mileria.GXW3.Utility.Managed.Label
{
  public partial class CLabelProxy
  {
    /// <summary>Releases the native analyzer and forgets the library handle; repeated calls find both null.</summary>
    private unsafe void buz()
    {
      if (m_parameterAnalyzer != null)
      {
        Mileria.GXW3.Utility.Native.Label.ParameterAnalyzerNative.Release(m_parameterAnalyzer);
        m_parameterAnalyzer = null;
      }
      m_hDll = null;
    }
  }
}
