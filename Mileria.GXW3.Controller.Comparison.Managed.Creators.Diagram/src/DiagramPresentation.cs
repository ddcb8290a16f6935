namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram {
	#line 22 "..\..\Source\Forms\DiagramPresentation.cs"
	partial class DiagramPresentation
	{
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed members are released only when called from Dispose(); the finalizer path
			// skips them and goes straight to the base class.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
					components = null;
				}
				
				// These controls are created in Initialize and never added to components, so each
				// is disposed here and set to null so a repeated Dispose skips it.
				if(this.ListView != null)
				{
					this.ListView.Dispose();
					this.ListView = null;
				}
				
				if (this.StatusStrip != null)
				{
					this.StatusStrip.Dispose();
					this.StatusStrip = null;
				}
				
				if (this.StatusLabel != null)
				{
					this.StatusLabel.Dispose();
					this.StatusLabel = null;
				}
				this.DoubleClickJump = null;
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
		#endregion
	}
}
