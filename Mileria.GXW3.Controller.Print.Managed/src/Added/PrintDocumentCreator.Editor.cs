namespace Mileria.GXW3.Controller.Print.Managed
{
	public partial class PrintDocumentCreator
	{
		/// <summary>
		/// Creates the editor that prints the data detailInfo names and has it hand its print
		/// document to gxw3PrintDocument (its Document). The product information list is made by
		/// this assembly's ProductInfoListDocCreator; the other data types are printed by their
		/// work windows, which the native print engine opens, so no editor is made for them here
		/// and false is returned.
		/// </summary>
		public bool CreateEditorCtrl(stPrintDataDetailInfo detailInfo, IPrintDocument gxw3PrintDocument)
		{
			if (detailInfo == null || gxw3PrintDocument == null)
			{
				return false;
			}
			if ((detailInfo.ulEnableFlags & stPrintDataDetailInfo.EnableFlags_DataType) != 0
				&& detailInfo.ulDataType == stPrintDataDetailInfo.DataType_ProductInfoList)
			{
				return new ProductInfoListDocCreator().GetPrintDocument(gxw3PrintDocument);
			}
			return false;
		}

		/// <summary>
		/// Releases the editor CreateEditorCtrl made for detailInfo. The product information list
		/// creator holds nothing beyond the document, which the caller disposes.
		/// </summary>
		public void DeleteEditorCtrl(stPrintDataDetailInfo detailInfo)
		{
		}
	}
}
