using System;
using System.Drawing;
using System.Windows.Forms;
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// 切換ボタン
	/// </summary>
	public class CamRoundButton : UserControl
	{
		/// <summary>
		/// ボタン状態列挙型
		/// </summary>
		enum BTNSTATUS
		{
			/// <summary>
			/// The order matches the image indexes in imgLst; these values are used directly as
			/// image indexes.
			/// </summary>
			EXBTN_LOSTFOCUS_L = 0,
			EXBTN_LOSTFOCUS_R,
			EXBTN_GOTFOCUS_R,
			EXBTN_GOTFOCUS_L,
			EXBTN_COUNT
		}

		/// <summary>
		/// フォーカスしているか否か
		/// </summary>
		private bool isFocus;

		/// <summary>
		/// <はfalse
		/// >はtrue
		/// </summary>
		private bool isLeft;

		/// <summary>
		/// イメージリスト
		/// </summary>
		public ImageList imgLst;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CamRoundButton()
		{
			isFocus = false;
			// The starting state is '<'. The field comment reverses '<' and '>', but the code
			// draws the L images when isLeft is true.
			isLeft = true;
		}

		/// <summary>
		/// 左切換
		/// </summary>
		public void LeftArrow()
		{
			isLeft = true;
			Invalidate();
		}

		/// <summary>
		/// 右切換
		/// </summary>
		public void RightArrow()
		{
			isLeft = false;
			Invalidate();
		}

		/// <summary>
		/// OnPaint
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//ｲﾒｰｼﾞﾘｽﾄ設定
			if (null != imgLst)
			{
				// Nothing is drawn unless the list has exactly four images, so a partial image
				// list leaves the button blank.
				if (imgLst.Images.Count == (int)BTNSTATUS.EXBTN_COUNT)
				{
					//描画対象のｲﾒｰｼﾞ
					int iTargetImage = -1;
					if (true == isLeft)
					{
						//'<' ﾎﾞﾀﾝの表示ｲﾒｰｼﾞの決定
						if (true == isFocus)
						{
							//focus状態
							iTargetImage = (int)BTNSTATUS.EXBTN_GOTFOCUS_L;
						}
						else
						{
							//非focus状態
							iTargetImage = (int)BTNSTATUS.EXBTN_LOSTFOCUS_L;
						}
					}
					else
					{
						//'>'ﾎﾞﾀﾝの表示ｲﾒｰｼﾞの決定
						if (true == isFocus)
						{
							//focus状態
							iTargetImage = (int)BTNSTATUS.EXBTN_GOTFOCUS_R;
						}
						else
						{
							//非focus状態
							iTargetImage = (int)BTNSTATUS.EXBTN_LOSTFOCUS_R;
						}
					}

					//ｲﾒｰｼﾞﾘｽﾄ範囲外ﾁｪｯｸ
					if ((iTargetImage >= 0) && (imgLst.Images.Count - 1) >= iTargetImage)
					{
						//ｲﾒｰｼﾞ描画
						e.Graphics.DrawImage(imgLst.Images[iTargetImage], 0, 0);
					}
				}
			}
		}

		/// <summary>
		/// OnLostFocus
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			//ﾌｫｰｶｽ状態の解除
			isFocus = false;
			//ﾌｫｰｶｽ解除通知
			Invalidate();
		}

		/// <summary>
		/// OnGotFocus
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			//ﾌｫｰｶｽ状態設定
			isFocus = true;
			//ﾌｫｰｶｽｱﾘ通知
			Invalidate();
		}
	}
}
