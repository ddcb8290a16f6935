/*
 * Draws an image into a target rectangle using an ImageScaling mode. DrawScaledImage dispatches on
 * the mode: Stretch, Tile and the three tile-stretch modes draw and return at once, and Hide or an
 * unknown value draws nothing. Clip and Scale compute a size, place it with AlignRectangle, and
 * clip to the target when the image spills over. TileStretch does nine-slice drawing: corners keep
 * their pixel size, edge strips stretch along one axis and the center stretches in both.
 */
#region import

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

#endregion

namespace C1.Win.C1Themes.Shared
{
	internal static class ThemeImagePainter
	{
		/// <summary>
		/// Aligns one rectangle within another
		/// </summary>
		/// <param name="source">The source rectangle</param>
		/// <param name="dest">The destination rectangle, size will be preserved</param>
		/// <param name="alignment">The ImageAlignment enumeration value indicate an alignment</param>
		/// <returns>The destination rectangle at specific position</returns>
		private static Rectangle AlignRectangle(Rectangle source, Rectangle dest, ImageAlignment alignment)
		{
			// Negative when dest is larger than source, which then moves dest left or up. For
			// example, source width 100 and dest width 40 with CenterTop gives an offset of 30;
			// integer division truncates.
			int widthDif = source.Width - dest.Width;
			int heightDif = source.Height - dest.Height;

			switch (alignment)
			{
				case ImageAlignment.RightTop:
					dest.Offset(widthDif, 0);
					break;
				case ImageAlignment.CenterTop:
					dest.Offset(widthDif / 2, 0);
					break;
				case ImageAlignment.LeftCenter:
					dest.Offset(0, heightDif / 2);
					break;
				case ImageAlignment.RightCenter:
					dest.Offset(widthDif, heightDif / 2);
					break;
				case ImageAlignment.CenterCenter:
					dest.Offset(widthDif / 2, heightDif / 2);
					break;
				case ImageAlignment.LeftBottom:
					dest.Offset(0, heightDif);
					break;
				case ImageAlignment.RightBottom:
					dest.Offset(widthDif, heightDif);
					break;
				case ImageAlignment.CenterBottom:
					dest.Offset(widthDif / 2, heightDif);
					break;
				// Dest keeps its own location here; DrawScaledImage passes a copy of rect, so its
				// top-left matches the target's.
				case ImageAlignment.LeftTop:
				default:
					break;
			}

			return dest;
		}

		private static void TileStretch(
			Graphics g,
			Image image,
			Rectangle source,
			ImageScaling scaleType)
		{
			// Each corner is a third of the smaller of the image and target sizes, and at least 1
			// pixel. For example, a 30x30 image in a 120x60 target gives 10x10 corners and
			// stretches the 10x10 center to 100x40.
			Size cornerSize = new Size(
				Math.Max(1, Math.Min(image.Width / 3, source.Width / 3)),
				Math.Max(1, Math.Min(image.Height / 3, source.Height / 3)));
			Rectangle d, s;

			switch (scaleType)
			{
				case ImageScaling.TileStretchHorizontal:
					// Zero height removes the corners and the top and bottom strips, so only
					// full-height left and right bands keep their width and the middle stretches.
					cornerSize.Height = 0;
					break;

				case ImageScaling.TileStretchVertical:
					// Zero width removes the corners and the side strips, so only full-width top
					// and bottom bands keep their height and the middle stretches.
					cornerSize.Width = 0;
					break;
			}

			//Top Left 
			if (cornerSize.Height > 0 && cornerSize.Width > 0)
			{
				d = new Rectangle(source.Location, cornerSize);
				s = new Rectangle(Point.Empty, cornerSize);
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);
			
				//Top Right 
				d.X = source.Right - cornerSize.Width;
				s.X = image.Width - cornerSize.Width;
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);

				//Bottom Left 
				d = new Rectangle(new Point(source.X, source.Bottom - cornerSize.Height), cornerSize);
				s = new Rectangle(new Point(0, image.Height - cornerSize.Height), cornerSize);
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);
			
				//Bottom Right 
				d.X = source.Right - cornerSize.Width;
				s.X = image.Width - cornerSize.Width;
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);
			}

			if (cornerSize.Height > 0)
			{
				//Top  
				d = new Rectangle(source.X + cornerSize.Width, source.Y, source.Width - 2 * cornerSize.Width, cornerSize.Height);
				// The image strip between the corners is stretched to the target width between the
				// corners.
				s = new Rectangle(cornerSize.Width, 0, image.Width - 2 * cornerSize.Width, cornerSize.Height);
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);

				//Bottom 
				d.Y = source.Bottom - cornerSize.Height;
				s.Y = image.Height - cornerSize.Height;
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);
			}

			if (cornerSize.Width > 0)
			{
				//Left 
				d = new Rectangle(source.X, source.Y + cornerSize.Height, cornerSize.Width, source.Height - 2 * cornerSize.Height);
				s = new Rectangle(0, cornerSize.Height, cornerSize.Width, image.Height - 2 * cornerSize.Height);
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);

				//Right 
				d.X = source.Right - cornerSize.Width;
				s.X = image.Width - cornerSize.Width;
				g.DrawImage(image, d, s, GraphicsUnit.Pixel);
			}

			//Center 
			d = new Rectangle(source.X + cornerSize.Width, source.Y + cornerSize.Height, 
				source.Width - 2 * cornerSize.Width, source.Height - 2 * cornerSize.Height);
			// The center takes whatever remains in both image and target, so it stretches in both
			// directions.
			s = new Rectangle(cornerSize.Width, cornerSize.Height, image.Width - 2 * cornerSize.Width, image.Height - 2 * cornerSize.Height);
			g.DrawImage(image, d, s, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Draws the image to the graphic context g, Image is aligned within the rectangle and scaled according to the scaleType
		/// </summary>
		/// <param name="g">The Graphic obect to which the ithe image should be drawn</param>
		/// <param name="image">The Image object.</param>
		/// <param name="rect">The rectangle that used as boundaries for the image draw opperation</param>
		/// <param name="scaleType">The ImageScaling value indicating how to scale the image</param>
		/// <param name="alignment">The ImageAlignment enumeration value indicate the image alignment</param>
		internal static void DrawScaledImage(
			Graphics g,
			Image image,
			Rectangle rect,
			ImageScaling scaleType,
			ImageAlignment alignment)
		{
			// A factor of 1 keeps the natural size, which is what Clip uses.
			float widthScaled = 1f;
			float heightScaled = 1f;

			switch (scaleType)
			{
				case ImageScaling.Clip:
					break;
				case ImageScaling.Stretch:
					g.DrawImage(image, rect);
					return;
				case ImageScaling.Scale:
					{
						Size size = image.Size;
						// Skips scaling for a zero-sized image and avoids dividing by zero.
						if (size.Width > 0 && size.Height > 0)
						{
							// Uses a uniform factor so the whole image fits. For example, a
							// 200x100 image in a 100x100 rect gives min(0.5, 1) = 0.5, which draws
							// 100x50, positioned by the alignment.
							float mult = Math.Min(
								(float)rect.Width / (float)size.Width,
								(float)rect.Height / (float)size.Height);
							widthScaled = heightScaled = mult;
						}
					}
					break;
				case ImageScaling.Tile:
					{
						using (TextureBrush brush = new TextureBrush(image, WrapMode.Tile))
						{
							// Anchors the tile pattern at the rect's top-left corner rather than
							// at the Graphics origin.
							brush.TranslateTransform(rect.X, rect.Y);
							g.FillRectangle(brush, rect);
						}
					}
					return;
				case ImageScaling.TileStretch:
				case ImageScaling.TileStretchHorizontal:
				case ImageScaling.TileStretchVertical:
					TileStretch(g, image, rect, scaleType);
					return;
				case ImageScaling.Hide:
				default:
					return;
			}

			Rectangle scaledRect = rect;
			// Adding 0.5 before truncating rounds non-negative sizes to the nearest pixel.
			scaledRect.Width = (int)(image.Width * widthScaled + 0.5f);
			scaledRect.Height = (int)(image.Height * heightScaled + 0.5f);
			scaledRect = AlignRectangle(rect, scaledRect, alignment);
			// Draws without clipping when the aligned image fits; otherwise it clips to rect so
			// nothing spills outside.
			if (rect.Contains(scaledRect))
				g.DrawImage(image, scaledRect);
			else
			{
				Image bitmap = null;
				// A metafile is first copied into a temporary Bitmap, which is disposed after
				// drawing; the caller's image is left as it is.
				if (image is Metafile)
					image = bitmap = new Bitmap(image);

				// Saves the current clip so it can be restored after drawing, and later painting
				// on g is not limited to rect.
				Region clip = g.Clip;
				g.IntersectClip(rect);
				g.DrawImage(image, scaledRect);
				g.Clip = clip;
				if (bitmap != null)
					bitmap.Dispose();
			}
		}
	}
}
