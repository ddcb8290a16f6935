// The members of Ladder whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.WorkWindow
{
    partial class Ladder
    {
        /// <summary>
        /// Each bool getter here passes false as GetValue's second argument. The argument,
        /// instruction and pointer edit dialogs each keep a separate "Expanded" name, so expanding
        /// one never changes the others.
        /// </summary>
        public virtual bool GetArgumentEditDialogExpanded()
        {
            string key = "ArgumentEditDialogExpanded";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetExpertDialogContinue()
        {
            string key = "ExpertDialogContinue";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// The list is one stored value under a single name. The getter passes null, the default of
        /// that reference type, as GetValue's second argument.
        /// </summary>
        public virtual global::System.Collections.Generic.LinkedList<string> GetFavoriteInstructionList()
        {
            string key = "FavoriteInstructionList";
            var result = GetValue(key, default(global::System.Collections.Generic.LinkedList<string>));
            return result;
        }

        public virtual bool GetHiddenDisableAutoResizeMsg()
        {
            string key = "HiddenDisableAutoResizeMsg";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetInstructionEditDialogExpanded()
        {
            string key = "InstructionEditDialogExpanded";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// The view mode is an enum, and its default passed to GetValue is the zero value of
        /// InstructionEditDialogViewMode.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.User.WorkWindow.InstructionEditDialogViewMode GetInstructionEditDialogViewMode()
        {
            string key = "InstructionEditDialogViewMode";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.WorkWindow.InstructionEditDialogViewMode));
            return result;
        }

        public virtual bool GetPointerEditDialogExpanded()
        {
            string key = "PointerEditDialogExpanded";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Each setter returns SetValue's result unchanged. Its key string must match the getter's
        /// exactly, since the pair shares nothing else.
        /// </summary>
        public virtual bool SetArgumentEditDialogExpanded(bool bExpanded)
        {
            string key = "ArgumentEditDialogExpanded";
            bool ok0 = SetValue(key, bExpanded);
            return ok0;
        }

        public virtual bool SetExpertDialogContinue(bool bContinue)
        {
            string key = "ExpertDialogContinue";
            bool ok0 = SetValue(key, bContinue);
            return ok0;
        }

        /// <summary>
        /// A null or empty list is handed to SetValue as is, and nothing here filters out duplicate
        /// instruction names.
        /// </summary>
        public virtual bool SetFavoriteInstructionList(global::System.Collections.Generic.LinkedList<string> lstFavoriteInstructionList)
        {
            string key = "FavoriteInstructionList";
            bool ok0 = SetValue(key, lstFavoriteInstructionList);
            return ok0;
        }

        /// <summary>
        /// bFlg is stored under "HiddenDisableAutoResizeMsg", the name
        /// GetHiddenDisableAutoResizeMsg reads.
        /// </summary>
        public virtual bool SetHiddenDisableAutoResizeMsg(bool bFlg)
        {
            string key = "HiddenDisableAutoResizeMsg";
            bool ok0 = SetValue(key, bFlg);
            return ok0;
        }

        public virtual bool SetInstructionEditDialogExpanded(bool bExpanded)
        {
            string key = "InstructionEditDialogExpanded";
            bool ok0 = SetValue(key, bExpanded);
            return ok0;
        }

        /// <summary>
        /// Any value of the enum type, including one with no named member, is passed on unchanged.
        /// </summary>
        public virtual bool SetInstructionEditDialogViewMode(global::Mileria.GXW3.Entity.Managed.Base.User.WorkWindow.InstructionEditDialogViewMode enumViewMode)
        {
            string key = "InstructionEditDialogViewMode";
            bool ok0 = SetValue(key, enumViewMode);
            return ok0;
        }

        public virtual bool SetPointerEditDialogExpanded(bool bExpanded)
        {
            string key = "PointerEditDialogExpanded";
            bool ok0 = SetValue(key, bExpanded);
            return ok0;
        }
    }
}
