using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ImageComboBoxControl
{
	public class ComboImage : System.Windows.Forms.ComboBox
	{
		private System.ComponentModel.IContainer components;
		 ImageList ListaImg1;
		public ComboImage()
		{
			//Esta llamada es exigida por el Diseñador de Windows Forms.
			ListaImg1 = new ImageList();
			InitializeComponent();
			// Owner drawing is required, otherwise OnDrawItem is never called and no images
			// appear.
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		//Limpiar los recursos que se estén utilizando.
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//El Diseñador de Windows Forms requiere este método.
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		public ImageList ImageList
		{
			get
			{
				return this.ListaImg1;
			}
			set
			{
				this.ListaImg1 = value;
			}
		}
        protected override void OnDrawItem(DrawItemEventArgs args)
		{
			args.DrawBackground();
			args.DrawFocusRectangle();
			// Index is -1 when the box is empty or nothing is selected, so there is no item text
			// or image to draw.
			if (args.Index < 0)
			{
				base.OnDrawItem(args);
				return;
			}
			Rectangle imgCp;
			imgCp = args.Bounds;
			string info = Convert.ToString(Items[args.Index]);
			try
			{
				// Images are matched to items by index, so item N draws image N; an item past the
				// end of the list throws and falls back to text only.
				if (ListaImg1.Images.Count > 0)
				{
                    //Dibuja la imagen en el item seleccionado
					ListaImg1.Draw(args.Graphics, imgCp.Left, imgCp.Top, args.Index);
                    //Dibuja el text del item con el indice que tenga
					args.Graphics.DrawString(info, args.Font, new SolidBrush(args.ForeColor), imgCp.Left + ListaImg1.Images[args.Index].Width, imgCp.Top);
				}
				else
				{
                    //Dibuja el text del item con el indice que tenga
					args.Graphics.DrawString(info, args.Font, new SolidBrush(args.ForeColor), imgCp.Left, imgCp.Top);
				}
			}
			catch (System.Exception)
			{
                //Dibuja el text del item con el indice que tenga
				args.Graphics.DrawString(info, args.Font, new SolidBrush(args.ForeColor), imgCp.Left, imgCp.Top);
			}

			base.OnDrawItem(args);
		}
	}
}
