/*
 * Diagram text box part that hands node setup and property editing to the text helpers of its
 * figure base class and keeps the shape's text in step with the stored text object.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
     [Serializable()]
    /// <summary>
    /// Navigator QnXパーツ：テキストボックス
    /// </summary>
    public class QnXPartsTextBox : AbstractQnXPartsFigure
    {
        #region [Constructor]

        public QnXPartsTextBox()
            : base()
        {
        }

        public QnXPartsTextBox(QnXPartsTextBox src)
            : base(src)
        {
        }

        public override object Clone()
        {
            return new QnXPartsTextBox(this);
        }

        #endregion

        public override void InitializeNode(bool isReLoad)
        {
            // The text node is set up first; the shape's Z order is then copied into the stored
            // object's DrawOrder.
            this.InitializeNodeForText(isReLoad);
            
            ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
        }

        /// <summary>
        /// launch to change property
        /// </summary>
        public override void ChangeProperty()
        {
            this.ChangePropertyForText();
        }


        /// <summary>
        /// Recovery the information, update the screen after the information is changed.
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // The base update runs first, then the shape's text is replaced from the stored
            // SCText, so the stored object must be an SCText and the node a BaseTextbox.
            base.UpdateNodeBySCObject();
            ((BaseTextbox)ShapeNode).Text = ((SCText)PartsAttributes.GetObject()).Text;
        }


    }
}
