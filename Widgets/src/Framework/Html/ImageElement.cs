/*
 * Builds an image widget for an img tag and fills it from one of three places: the renderer's
 * resource table, a synchronous ContentLoader call, or a worker thread for remote images not yet
 * cached. BuildImage creates the widget, applies attribute and stylesheet styles, and then starts
 * loading. The nested loader captures the caller's SynchronizationContext, so the finished image
 * is set back on that thread. Load failures are swallowed and leave the widget empty or showing
 * the placeholder.
 */
using System;
using Drawing = System.Drawing;
using Widgets.Framework;

namespace Framework.Html
{
	/// <summary>
	/// Html element that shows an image, loading remote images on a background thread.
	/// </summary>
	internal class ImageElement : ElementContainer
	{
		/// <summary>
		/// Html attributes copied into the widget style. hspace comes before vspace, so the final
		/// padding carries both values.
		/// </summary>
		private static string[] imageAttributes = new string[] { "border", "width", "height", "hspace", "vspace" };
		/// <summary>
		/// Placeholder shown in the widget while a remote image loads on the worker thread.
		/// </summary>
		private static Drawing.Image image = ResourceLoader.DecodeImage("iVBORw0KGgoAAAANSUhEUgAAABwAAAAeCAMAAAAIG46tAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAwBQTFRFAAAAMwAAZgAAmQAAzAAA/wAAADMAMzMAZjMAmTMAzDMA/zMAAGYAM2YAZmYAmWYAzGYA/2YAAJkAM5kAZpkAmZkAzJkA/5kAAMwAM8wAZswAmcwAzMwA/8wAAP8AM/8AZv8Amf8AzP8A//8AAAAzMwAzZgAzmQAzzAAz/wAzADMzMzMzZjMzmTMzzDMz/zMzAGYzM2YzZmYzmWYzzGYz/2YzAJkzM5kzZpkzmZkzzJkz/5kzAMwzM8wzZswzmcwzzMwz/8wzAP8zM/8zZv8zmf8zzP8z//8zAABmMwBmZgBmmQBmzABm/wBmADNmMzNmZjNmmTNmzDNm/zNmAGZmM2ZmZmZmmWZmzGZm/2ZmAJlmM5lmZplmmZlmzJlm/5lmAMxmM8xmZsxmmcxmzMxm/8xmAP9mM/9mZv9mmf9mzP9m//9mAACZMwCZZgCZmQCZzACZ/wCZADOZMzOZZjOZmTOZzDOZ/zOZAGaZM2aZZmaZmWaZzGaZ/2aZAJmZM5mZZpmZmZmZzJmZ/5mZAMyZM8yZZsyZmcyZzMyZ/8yZAP+ZM/+ZZv+Zmf+ZzP+Z//+ZAADMMwDMZgDMmQDMzADM/wDMADPMMzPMZjPMmTPMzDPM/zPMAGbMM2bMZmbMmWbMzGbM/2bMAJnMM5nMZpnMmZnMzJnM/5nMAMzMM8zMZszMmczMzMzM/8zMAP/MM//MZv/Mmf/MzP/M///MAAD/MwD/ZgD/mQD/zAD//wD/ADP/MzP/ZjP/mTP/zDP//zP/AGb/M2b/Zmb/mWb/zGb//2b/AJn/M5n/Zpn/mZn/zJn//5n/AMz/M8z/Zsz/mcz/zMz//8z/AP//M///Zv//mf//zP//////AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA3jnFswAAAFJJREFUOE9jaMQN1jA0XscJBq8kqocgHoC7FtlHaxjoJ8nKev06CGO3kxUIwK7E6iCwHBk68dsJjVm6BcIaJIDuTwYUgBYI2JLgYEx9yB5EYwMAMKpxfJ5EspMAAAAASUVORK5CYII=");
		/// <summary>
		/// The widget that actually displays the picture; it is added to this element's Container.
		/// </summary>
		private Widgets.Framework.ImageElement pb;

		public ImageElement(Element parent, Context style):base(parent,style)
		{
		}

		public override void BuildImage(TagProcessor node)
		{
			node.Ignore2("img");
			this.pb = new Widgets.Framework.ImageElement();
			this.Container.Children.Add(this.pb);
			Context sr = HtmlConvert.CreateDefaultStyle();
			// Attributes are applied before stylesheet rules, so matching stylesheet or inline
			// style values override them.
			sr = node.ApplyAttributes(sr,this.Container,imageAttributes);
			sr = node.ApplyStyles(sr,this.Container);
			this.pb.SetContext(sr);
			// Only positive sizes are pushed to the widget; zero leaves its width and height
			// unchanged.
			if(this.pb.Context.Width > 0)
				this.pb.SetWidth(this.pb.Context.Width);
			if(this.pb.Context.Height > 0)
				this.pb.SetHeight(this.pb.Context.Height);
			string src = node.Attributes["src"] as string;
			if(src!=null && src.Length>0)
				this.LoadImage(node,src);
			// Advances the reader past the img tag, consuming any style, link or other head tags
			// that follow.
			node.ParseHead();
			node.Ignore("img");
		}
		private void LoadImage(TagProcessor node, string src)
		{
			HtmlRenderer rp = this.Container.FindAncestor(typeof(HtmlRenderer)) as HtmlRenderer;
			if(rp!=null && rp.Resources!=null)
			{
				string name = src.StartsWith("res://")?src.Substring(6):src;
				Drawing.Image img = rp.Resources[name] as Drawing.Image;
				if(img!=null)
				{
					this.SetImage(img);
					return;
				}
			}
			string path = rp!=null?rp.BasePath:String.Empty;
			bool remote = (rp!=null)?rp.IsRemote:false;
			// Local documents and already cached remote urls load at once. A failure here leaves
			// the widget without an image.
			if(!remote || ContentLoader.IsCached(path,src))
			{
				try
				{
					this.SetImage(ContentLoader.LoadImage(path,src,true));
				}
				catch(Exception){}
			}
			else
			{
				this.pb.Image = image;//Loading while async operation is in progress
				// The loader keeps this element and sets the real image when the download ends.
				ImageLoader lt = new ImageLoader(this,src,path);
				lt.Start();
			}
		}
		internal void SetImage(Drawing.Image image)
		{
			this.pb.Image = image;
			// Resets the widget border kind to Auto on every set, including the late set from the
			// worker.
			this.pb.Context.Set(BorderKind.Auto);
		}
		private class ImageLoader
		{
			private ImageElement img;
			private string src;
			private string path;
			private System.Threading.SynchronizationContext context;
			public ImageLoader(ImageElement img,string src,string path)
			{
				this.img = img;
				this.src = src;
				this.path = path;
			}
			public void Start()
			{
				// This must be read here, on the calling thread. On the new thread, Current would
				// normally be null.
				this.context = System.Threading.SynchronizationContext.Current;
				System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadBody));
				t.Start();
			}
			private void ThreadBody()
			{
				try
				{
					Drawing.Image loaded = ContentLoader.LoadImage(this.path,this.src,true);
					// With a context, SetImage runs on the thread that called Start, and its
					// exceptions are swallowed. Without one, it runs on this worker thread.
					if(this.context!=null)
						this.context.Post(delegate(object state){ try { this.img.SetImage((Drawing.Image)state); } catch(Exception){} }, loaded);
					else
						this.img.SetImage(loaded);
				}
				catch(Exception){}
			}
		}
	}
}
