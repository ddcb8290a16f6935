// The piece of ProfileAccessorTypeFXV that reads the unit profile list: it asks the project's
// unit configuration (Product root, UnitConfig entity) for the profiles of the units it holds.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV
{
    public partial class ProfileAccessorTypeFXV
    {
        private const string PRODUCT_ROOT_NAME = "Product";

        /// <summary>
        /// ユニットプロファイル情報リストを取得
        /// </summary>
        public bool GetProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitList)
        {
            profileUnitList = new List<ST_PROFILE_UNIT_INFO>();
            IRoot productRoot = new EntityProvider().FindRoot(PRODUCT_ROOT_NAME);
            IUnitConfig unitConfig = productRoot?.FindFirstDescendant(Types.UnitConfig) as IUnitConfig;
            if (unitConfig == null)
            {
                return false;
            }
            return unitConfig.GetProfileUnitInfo(out profileUnitList);
        }
    }
}
