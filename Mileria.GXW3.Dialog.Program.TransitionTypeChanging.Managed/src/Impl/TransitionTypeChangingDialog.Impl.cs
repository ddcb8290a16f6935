/*
 * A modal dialog for choosing which blocks and contacts a transition type change covers, and what
 * to use when there is no contact. The constructor fills every caption from a string table, builds
 * the combobox item lists in enum order, then reads the saved settings from the project entity
 * tree and shows them in the controls. Nothing is written while the user edits. buttonOK_Click
 * turns the radio button and combobox indices back into enum values and writes them to the same
 * entity. The constructor and OnSelectedIndexChanged share one rule: the WhenNoContact combobox is
 * enabled only for the first or last target contact item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TransitionTypeChanging;

namespace Mileria.GXW3.Dialog.Program.TransitionTypeChanging.Managed.Impl
{
    public partial class TransitionTypeChangingDialog : Form
    {
        #region Constant values

        /// <summary>
        /// The constructor reads a stored block value of 1 as SelectedBlock and any other value as
        /// AllBlock, and buttonOK_Click writes the member cast to int.
        /// </summary>
        private enum TargetBlock
        {
            AllBlock = 0,
            SelectedBlock = 1,
        }

        /// <summary>
        /// Each member value is also an index into szComboListTargetContact and into
        /// comboBoxTargetContact's items, so the numbering must follow the order in which the
        /// constructor adds strings; for example, BContact = 2 picks the third string.
        /// </summary>
        private enum TargetContact
        {
            AllContact = 0,
            AContact = 1,
            BContact = 2,
            NoContact = 3,
        }

        /// <summary>
        /// Follows the same index rule as TargetContact, here for szComboListWhenNoContact and
        /// comboBoxWhenNoContact.
        /// </summary>
        private enum WhenNoContact
        {
            UseTrue = 0,
            UseSMTrue = 1,
        }

        #endregion Constant values

        #region Member variables

        const string szEManualJumpID = "3AB0";
        /// <summary>
        /// Holds the localized captions in TargetContact order; the constructor fills both lists
        /// and later uses them to find the item to select.
        /// </summary>
        private List<string> szComboListTargetContact;
        private List<string> szComboListWhenNoContact;

        #endregion Member variables
        #region Public member functions
        /// <summary>
        /// buttonOK and buttonCancel carry DialogResult OK and Cancel, so clicking either closes
        /// the dialog and its result is returned here.
        /// </summary>
        public DialogResult DoModal()
        {
            return ShowDialog();
        }
        #endregion
        #region Private member functions

        /// <summary>
        /// Walks the tree from the Project root to the first TransitionTypeChangingFolder
        /// descendant, then to that folder's first TransitionTypeChangingData child, and casts it
        /// to the interface. If the root, folder or child is missing, or the cast fails, it returns
        /// false and leaves the out value null.
        /// </summary>
        private bool GetTransitionTypeChangingDataForEntity(out ITransitionTypeChangingData transitionTypeChangingData)
        {
            transitionTypeChangingData = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot(@"Project");
                if (null == root)
                {
                    return false;
                }
                Mileria.GXW3.Entity.Managed.Framework.IElement transitionTypeChangingFolder = root.FindFirstDescendant(Types.TransitionTypeChangingFolder);
                if (null == transitionTypeChangingFolder)
                {
                    return false;
                }
                Mileria.GXW3.Entity.Managed.Framework.IElement transitionTypeChangingDataItem = transitionTypeChangingFolder.FindFirstChild(Types.TransitionTypeChangingData);
                if (null == transitionTypeChangingDataItem)
                {
                    return false;
                }
                transitionTypeChangingData = transitionTypeChangingDataItem as ITransitionTypeChangingData;
                if (null == transitionTypeChangingData)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// szBlockName is shown in labelBlockName after a localized prefix; the saved settings are
        /// loaded only after the combobox items exist, because selecting an item depends on them.
        /// </summary>
        public TransitionTypeChangingDialog(string szBlockName)
        {
            InitializeComponent();

            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());
                this.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_DEFAULTTITLE);

                string descriptionString = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_DESCRIPTION);
                linkLabelDescription.Text = descriptionString;
                // to use string.IndexOf(), System namespace is used. if GXW3.Standard is used, there is ambiguous with Mileria.GXW3.Standard.Managed.StringUtil.IndexOf().
                string keyWord = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_OPENHELP);
                int iIndex = descriptionString.IndexOf(keyWord);
                // The link covers only the keyword's span inside the description; for example, a
                // 4-character keyword found at position 10 links characters 10 to 13.
                linkLabelDescription.LinkArea = new LinkArea(iIndex, keyWord.Length);

                // Gives the link label the same font as the form.
                linkLabelDescription.Font = this.Font;

                labelTargetBlock.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_TARGETBlOCK);
                radioButtonAllBlock.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_ALLBlOCK);
                radioButtonSelectedBlock.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_SELECTEDBlOCK);
                // Builds prefix + "(" + name + ")"; for example, a block named Main is shown as
                // the prefix followed by "(Main)".
                szBlockName = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_BlOCKNAME) + "(" + szBlockName + ")";
                labelBlockName.Text = szBlockName;

                labelTargetContact.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_TARGETCONTACT);

                szComboListTargetContact = new List<string>();
                szComboListWhenNoContact = new List<string>();

                // Stock according to the order of TargetContact
                string targetContact_AAndBContact = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_ALLCONTACT);
                // Index 0 must be the AllContact caption, followed by AContact, BContact and
                // NoContact at indices 1 to 3.
                szComboListTargetContact.Add(targetContact_AAndBContact);
                string targetContact_AContact = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_ACONTACT);
                szComboListTargetContact.Add(targetContact_AContact);
                string targetContact_BContact = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_BCONTACT);
                szComboListTargetContact.Add(targetContact_BContact);
                string targetContact_NoContact = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_NOCONTACT);
                szComboListTargetContact.Add(targetContact_NoContact);

                string labelWhenNoContactString = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_WHENNOCONTACT);
                labelWhenNoContact.Text = labelWhenNoContactString;

                // Stock according to the order of WhenNoContact
                string whenNoContact_exeSMTrue = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_USETRUE);
                // Index 0 is UseTrue and index 1 is UseSMTrue, matching the WhenNoContact values.
                szComboListWhenNoContact.Add(whenNoContact_exeSMTrue);
                string whenNoContact_TrueSM = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_USESMTRUE);
                szComboListWhenNoContact.Add(whenNoContact_TrueSM);

                labelCaution.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_CAUTION);
                buttonOK.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_BUTTONOK);
                buttonCancel.Text = stringTable.GetString(StringID.IDS_TRANSITIOINTYPECHANGING_BUTTONCANCEL);
            }
            // Add the value in combobox according to the order of TargetContact
            Array targetContactValues = Enum.GetValues(typeof(TargetContact));
            // The loop runs once per enum member, so szComboListTargetContact must hold at least
            // that many strings.
            for (int iIndex = 0; iIndex < targetContactValues.Length; iIndex++)
            {
                comboBoxTargetContact.Items.Add(szComboListTargetContact[iIndex]);
            }
            // Add the value in combobox according to the order of WhenNoContact
            Array whenNoContactValues = Enum.GetValues(typeof(WhenNoContact));
            for (int iIndex = 0; iIndex < whenNoContactValues.Length; iIndex++)
            {
                comboBoxWhenNoContact.Items.Add(szComboListWhenNoContact[iIndex]);
            }

            // These defaults stay in effect when no entity data is found.
            TargetBlock costTargetBlock = TargetBlock.AllBlock;
            TargetContact costTargetContact = TargetContact.AllContact;
            WhenNoContact costWhenNoContact = WhenNoContact.UseTrue;
            ITransitionTypeChangingData transitionTypeChangingData;
            if (GetTransitionTypeChangingDataForEntity(out transitionTypeChangingData))
            {
                // Only a stored 1 selects SelectedBlock; every other value keeps AllBlock.
                if (1 == transitionTypeChangingData.GetTargetBlockValue())
                {
                    costTargetBlock = TargetBlock.SelectedBlock;
                }
                // The stored ints are cast directly, so they must lie within the enum ranges (0 to
                // 3 and 0 to 1) because the lookups below use them as list indices.
                costTargetContact = (TargetContact)transitionTypeChangingData.GetTargetContactValue();
                costWhenNoContact = (WhenNoContact)transitionTypeChangingData.GetWhenNoContactValue();
            }
            // to set the value of TargetBlock
            if (TargetBlock.AllBlock == costTargetBlock)
            {
                radioButtonAllBlock.Checked = true;
            }
            else
            {
                radioButtonSelectedBlock.Checked = true;
            }
            // to set the value of TargetContact
            comboBoxTargetContact.SelectedIndex = comboBoxTargetContact.Items.IndexOf(szComboListTargetContact[(int)costTargetContact]);
            // Looks up the item by its text. This returns the same index the enum value gives,
            // since the items were added in list order; if two captions were identical, the first
            // match would be selected.
            comboBoxWhenNoContact.SelectedIndex = comboBoxWhenNoContact.Items.IndexOf(szComboListWhenNoContact[(int)costWhenNoContact]);
            // to set the enabled/disabled of the combobox in accordance with comboBoxTargetContact
            if ((TargetContact.AllContact == costTargetContact) || (TargetContact.NoContact == costTargetContact))
            {
                // Only AllContact and NoContact allow the WhenNoContact choice, the same rule
                // OnSelectedIndexChanged applies to later changes.
                comboBoxWhenNoContact.Enabled = true;
            }
            else
            {
                comboBoxWhenNoContact.Enabled = false;
            }
        }

        /// <summary>
        /// No data is stored in the entity while the user changes items in the dialog; the data is stored in the entity when the user pushes the OK button.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            TargetBlock targetBlock = TargetBlock.AllBlock;
            // The radio button state maps to TargetBlock, with the selected-block button giving
            // SelectedBlock.
            if (true == radioButtonSelectedBlock.Checked)
            {
                targetBlock = TargetBlock.SelectedBlock;
            }
            TargetContact targetContact = TargetContact.AllContact;
            int iIndex = comboBoxTargetContact.SelectedIndex;
            // Each combobox index matches the enum value of the same number; an index of -1 (no
            // selection) matches no case and leaves AllContact.
            switch (iIndex)
            {
                case 0: targetContact = TargetContact.AllContact; break;
                case 1: targetContact = TargetContact.AContact; break;
                case 2: targetContact = TargetContact.BContact; break;
                case 3: targetContact = TargetContact.NoContact; break;
            }
            WhenNoContact whenNoContact = WhenNoContact.UseTrue;
            int iWhenNoContactIndex = comboBoxWhenNoContact.SelectedIndex;
            // An index of -1 matches no case here either and leaves UseTrue.
            switch (iWhenNoContactIndex)
            {
                case 0: whenNoContact = WhenNoContact.UseTrue; break;
                case 1: whenNoContact = WhenNoContact.UseSMTrue; break;
            }

            ITransitionTypeChangingData transitionTypeChangingData;
            // Values are written only when the entity is found; otherwise nothing is stored, yet
            // the dialog still closes with OK through the button's DialogResult.
            if (GetTransitionTypeChangingDataForEntity(out transitionTypeChangingData))
            {
                transitionTypeChangingData.SetTargetBlockValue((int)targetBlock);
                transitionTypeChangingData.SetTargetContactValue((int)targetContact);
                transitionTypeChangingData.SetWhenNoContactValue((int)whenNoContact);
            }
        }

        /// <summary>
        /// The keyword in the description links to the manual. The e-manual controller that shows
        /// a help topic is not in the first commit, so the link is only marked as followed.
        /// </summary>
        private void OpenHelp_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only marks the link as visited; no help topic is opened.
            linkLabelDescription.LinkVisited = true;
        }

        /// <summary>
        /// Set enabled/disabled of the combobox according to the combobox's changes of the target contact
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is AllContact and index 3 is NoContact, matching the check in the
            // constructor.
            int iIndex = comboBoxTargetContact.SelectedIndex;
            if ((0 == iIndex) || (3 == iIndex))
            {
                comboBoxWhenNoContact.Enabled = true;
            }
            else
            {
                comboBoxWhenNoContact.Enabled = false;
            }
        }

        #endregion Private member functions
    }
}
