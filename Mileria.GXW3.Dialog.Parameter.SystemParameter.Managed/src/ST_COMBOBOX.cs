/*
 * Groups the three strings of one combo box entry, its combo text, value and guidance, which Set
 * assigns in one call with the guidance optional.
 */
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public struct ST_COMBOBOX
    {
        public string szComboBox;
        public string szValue;
        public string szGuidance;

        public void Set(string szCombo, string szVal, string szGuid = "")
        {
            szComboBox = szCombo;
            szValue = szVal;
            szGuidance = szGuid;
        }
    }
}
