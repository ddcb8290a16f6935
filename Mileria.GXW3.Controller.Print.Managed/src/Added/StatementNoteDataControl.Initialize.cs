// Missing from the first commit: StatementNoteControl resets each data control to the POU whose
// ladder body it prints before feeding it that body's blocks.
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public abstract partial class StatementNoteDataControl
    {
        /// <summary>
        /// 対象POUを設定し、作業用・印刷用のアイテムを空にする
        /// </summary>
        /// <param name="pouId">POUの要素ID</param>
        public void Initialize(ulong pouId)
        {
            m_pouId = pouId;
            m_itemsWork.Clear();
            m_viewItems.Clear();
            m_printItems.Clear();
            m_reserveStringListInTextBox.Clear();
            InitializeRootItem();

            m_bIsM2GProject = IsM2GProject();
            var provider = new ServiceProvider();
            provider.ProvideService(out m_stepInfo);
            provider.ProvideService(out m_sourcePositionInfo);
        }
    }
}
