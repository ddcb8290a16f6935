using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// The generator the storages and editors draw new ids from. A handler's ActivateGenerator
    /// chooses the kind of id it gives (GuidIdHandler: block ids); before that it has none to give.
    /// </summary>
    public class IdGenerator : IIdGenerator
    {
        private static readonly IdGenerator instance = new IdGenerator();
        private volatile Func<Id> generate;

        public static IdGenerator Instance
        {
            get { return instance; }
        }

        internal void Activate(Func<Id> generator)
        {
            generate = generator;
        }

        public Id Generate()
        {
            Func<Id> g = generate;
            if (g == null)
            {
                throw new InvalidOperationException("no id generator is activated");
            }
            return g();
        }
    }

    /// <summary>
    /// Reads a block's id string ("_guid/...") back into its GuidId; no other id string matches.
    /// GuidIdHandler.ActivateTranslator makes the instance.
    /// </summary>
    public class StringToGuidIdTranslator : IStringToIdTranslator
    {
        public static StringToGuidIdTranslator Instance { get; internal set; }

        public bool Match(string id)
        {
            return id != null && id.Trim('\'').StartsWith(IdToStringTranslator.GuidPrefix, StringComparison.Ordinal);
        }

        public Id Translate(string id, TranslatorContext context)
        {
            if (!Match(id))
            {
                throw new FormatException("not a block id string: " + id);
            }
            return new StringToIdTranslator(context).Translate(id);
        }

        public Id TraceabilityIdTranslate(string id, TranslatorContext context)
        {
            return Translate(id, context);
        }
    }
}

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    /// <summary>Block ids (GuidId): new ones from the id generator, and their id strings read back.</summary>
    public static class GuidIdHandler
    {
        public static void ActivateGenerator()
        {
            IdGenerator.Instance.Activate(() => new GuidId());
        }

        public static void ActivateTranslator()
        {
            if (StringToGuidIdTranslator.Instance == null)
            {
                StringToGuidIdTranslator.Instance = new StringToGuidIdTranslator();
            }
        }
    }

    /// <summary>Label ids (LabelId).</summary>
    public static class LabelIdHandler
    {
        /// <summary>
        /// Label id strings ("_lid/...") are written and read by IdToStringTranslator and
        /// StringToIdTranslator themselves, so there is no translator of their own to make.
        /// </summary>
        public static void ActivateTranslator()
        {
        }
    }
}
