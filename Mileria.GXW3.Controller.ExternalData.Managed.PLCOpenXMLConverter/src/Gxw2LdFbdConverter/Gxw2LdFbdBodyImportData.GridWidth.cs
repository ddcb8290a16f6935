// The rest of Gxw2LdFbdBodyImportData: the grid width factor of the import. The product's system
// environment holds the FBD/LD grid width import factor (a registry setting); when it gives one,
// cells are that many units wide and the narrow import layout is on. Otherwise a cell is the
// editor's grid of 5 units and the narrow layout is off.
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.Product;
    using Mileria.GXW3.Entity.Managed.Framework;

    public partial class Gxw2LdFbdBodyImportData
    {
        /// <summary>Width of a grid cell in units when no import factor is set.</summary>
        public const int DefaultGridSizeW = 5;

        private static int GetFbdLdGridWidthImportFactor()
        {
            uint factor = 0;
            ISystemEnvironment systemEnvironment = null;
            try
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement product = provider.FindRoot("Product") as IElement;
                    if (null != product)
                    {
                        systemEnvironment = product.FindFirstDescendant(Types.SystemEnvironment) as ISystemEnvironment;
                    }
                }
            }
            catch (System.Exception)
            {
                // No entity framework (e.g. outside the suite): the default grid applies.
                systemEnvironment = null;
            }

            if ((null != systemEnvironment)
                && (Results.Success == systemEnvironment.GetFbdLdGridWidthImportFactor(out factor))
                && (0 < factor))
            {
                IsNarrowImportEnabledByRegistry = true;
                return (int)factor;
            }

            IsNarrowImportEnabledByRegistry = false;
            return DefaultGridSizeW;
        }
    }
}
