/*
 * Plain data record whose getters return the public fields m_normalizeName and m_comment
 * unchanged, null included.
 */
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
  public class DeviceListRecord : IDeviceListRecord
  {
    public string m_normalizeName;
    public string m_comment;

    public virtual string GetNormalizeName()
    {
      return m_normalizeName;
    }

    public virtual string GetComment()
    {
      return m_comment;
    }
  }
}
