/*
 * Adds a confirmation step to a combo-box row. The row remembers its last committed item. When
 * that item's value is in m_ConfirmTargetlst, any change by selection or by paste first shows the
 * subclass's ShowMessage dialog. Answering No to a selection puts the committed item back in the
 * combo box, and No to a paste rejects the paste. Subclasses fill m_ConfirmTargetlst, implement
 * ShowMessage, and record the committed item through SetComitedItem.
 */
namespace Mileria.SOLNORIA.Protocol.EIP {
    internal abstract class MILALIAConnectionDetailRowConfirmMsgCmb<ValueType> : MILALIAConnectionDetailRowComboBox<ValueType>
        where ValueType : System.IComparable {

        /// <summary>
        /// Both references are stored as given and passed to ShowMessage on every confirmation.
        /// </summary>
        protected Mileria.SOLNORIA.Common.SOLNORIACoreCtrl m_cCoreCtrl;
        protected System.Windows.Forms.IWin32Window m_cMessageOwner;

        /// <summary>
        /// While this is null, no confirmation is shown and IsSameSelectItem always reports a
        /// difference.
        /// </summary>
        private MILALIAComboBoxItem m_cComitedItem = null;

        /// <summary>
        /// Default placeholder text for subclasses that do not override it.
        /// </summary>
        protected virtual string strDelTargetItem {
            get {
                return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }
        /// <summary>
        /// Values that trigger a confirmation when they are the committed value; an empty list
        /// never triggers one.
        /// </summary>
        protected System.Collections.Generic.List<MILALIAComboBoxItem> m_ConfirmTargetlst =
            new System.Collections.Generic.List<MILALIAComboBoxItem>();

        protected MILALIAConnectionDetailRowConfirmMsgCmb(MILALIAConnectionDetailDataGridView cTarget, GetConnectionData in_getConnectionDataFunc, SetConnectionData in_setConnectionDataFunc,
                                                            Mileria.SOLNORIA.Common.SOLNORIACoreCtrl cCoreCtrl, System.Windows.Forms.IWin32Window cMessageOwner)
            : base(cTarget, in_getConnectionDataFunc, in_setConnectionDataFunc) {
            m_cCoreCtrl = cCoreCtrl;
            m_cMessageOwner = cMessageOwner;
        }

        /// <summary>
        /// Items are compared by connectionValue using Equals, so two different item objects with
        /// the same value count as the same. A null on either side counts as different.
        /// </summary>
        protected override bool IsSameSelectItem(MILALIAComboBoxItem cSelectItem) {
            bool isSame = false;
            if ((null != m_cComitedItem) &&
                (null != cSelectItem)) {
                if (m_cComitedItem.connectionValue.Equals(cSelectItem.connectionValue)) {
                    isSame = true;
                }
            }
            return isSame;
        }

        protected override void SetComitedItem(MILALIAComboBoxItem cComitedItem) {
            m_cComitedItem = cComitedItem;
        }

        protected override bool IsConfirmCheckForChange() {
            // If the committed value is not a confirm target, the change is accepted without a
            // dialog.
            if (!(IsVeiwConfirmMsg())) {
                return true;
            }

            if (System.Windows.Forms.DialogResult.No == ShowMessage(m_cCoreCtrl, m_cMessageOwner)) {
                // The handler is detached while the committed item is restored, so the restore
                // does not run OnSelectedIndexChanged again and show a second dialog. It is
                // attached again at once.
                m_cComboBox.SelectedIndexChanged -= OnSelectedIndexChanged;
                m_cComboBox.SelectedItem = m_cComitedItem;
                m_cComboBox.SelectedIndexChanged += OnSelectedIndexChanged;
                return false;
            }
            return true;
        }

        protected override bool IsConfirmCheckForPaste(MILALIAComboBoxItem cPasteItem) {
            // Pasting the value that is already committed never asks for confirmation.
            if (!IsSameSelectItem(cPasteItem)) {
                if (!(IsVeiwConfirmMsg())) {
                    return true;
                }

                if (System.Windows.Forms.DialogResult.No == ShowMessage(m_cCoreCtrl, m_cMessageOwner)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when a committed item exists and its value equals one of the confirm
        /// targets.
        /// </summary>
        private bool IsVeiwConfirmMsg() {

            if (null != m_cComitedItem) {
                foreach (MILALIAComboBoxItem cItem in m_ConfirmTargetlst) {
                    if (m_cComitedItem.connectionValue.Equals(cItem.connectionValue)) {
                        return true;
                    }
                }
            }
            return false;
        }

        protected abstract System.Windows.Forms.DialogResult ShowMessage(Mileria.SOLNORIA.Common.SOLNORIACoreCtrl in_cCoreCtrl,
                                                                        System.Windows.Forms.IWin32Window cOwner);
    }
}
