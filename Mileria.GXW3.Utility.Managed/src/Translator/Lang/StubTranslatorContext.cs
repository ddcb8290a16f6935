/*
 * Converts ids in both directions between element ids and traceability ids.
 * EntityTranslatorContext can pass one direction through unchanged depending on its id-type
 * setting, and otherwise asks its own EntityProvider. MockTranslatorContext returns every id as
 * given. RootSpecifiedEntityTranslatorContext adds its root name to the traceability-to-element
 * lookup.
 */
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  public class EntityTranslatorContext : TranslatorContext
  {
    public const int typeDefault = 0;
    public const int typeElementId = 1;
    public const int typeTraceabilityId = 2;

    private Mileria.GXW3.Entity.Managed.EntityProvider EntityProvider = new EntityProvider();
    /// <summary>
    /// Holds one of the type constants above. The parameterless constructor leaves it at 0
    /// (typeDefault), so both directions then go through the provider.
    /// </summary>
    private int m_iIdType;

    public EntityTranslatorContext()
    {
    }

    public EntityTranslatorContext(int iIdType)
    {
      this.m_iIdType = iIdType;
    }

    public ulong ElementIdToTraceabilityId(ulong eid)
    {
      // Only typeElementId skips the provider here. typeDefault and typeTraceabilityId both
      // convert through it.
      if (EntityTranslatorContext.typeElementId == this.m_iIdType) {

        return eid;
      }
      return EntityProvider.ToTraceabilityId(eid);
    }

    public ulong TraceabilityIdToElementId(ulong tid)
    {
      // Mirrors the check above: only typeTraceabilityId returns the id unchanged.
      if (EntityTranslatorContext.typeTraceabilityId == this.m_iIdType) {
        return tid;
      }
      return EntityProvider.ToElementId(tid);
    }
  }

  public class MockTranslatorContext : TranslatorContext
  {
    public MockTranslatorContext()
    {
    }

    public ulong ElementIdToTraceabilityId(ulong eid)
    {
      return eid;
    }

    public ulong TraceabilityIdToElementId(ulong tid)
    {
      return tid;
    }
  }

  public class RootSpecifiedEntityTranslatorContext : TranslatorContext
  {
    private string m_rootName = string.Empty;
    private Mileria.GXW3.Entity.Managed.EntityProvider EntityProvider = new EntityProvider();

    public RootSpecifiedEntityTranslatorContext(string rootName)
    {
      this.m_rootName = rootName;
    }

    public ulong ElementIdToTraceabilityId(ulong eid)
    {
      return EntityProvider.ToTraceabilityId(eid);
    }

    public ulong TraceabilityIdToElementId(ulong tid)
    {
      // Only this direction uses the root name; ElementIdToTraceabilityId above does the plain
      // provider lookup.
      return EntityProvider.ToElementId(tid, m_rootName);
    }
  }

}
