namespace Mileria.GXW3.Controller.Print.Managed
{
	internal partial class MultiPrintDocument
	{
		/// <summary>
		/// Releases the editor document of the current data (made by CreateEditorCtrl): disposes
		/// it and has the creator release the editor it made for m_detailInfo.
		/// </summary>
		private void DeleteEditorCtrl()
		{
			if (null != m_currentPrintDoc) {
				((System.ComponentModel.Component)m_currentPrintDoc).Dispose();
				m_currentPrintDoc = null;
			}
			if (null != m_detailInfo) {
				using (PrintDocumentCreator tmpPrintDocCreator = new PrintDocumentCreator()) {
					tmpPrintDocCreator.DeleteEditorCtrl(m_detailInfo);
				}
				m_detailInfo = null;
			}
		}
	}
}
