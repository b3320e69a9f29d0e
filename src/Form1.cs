/*
 * Main runs a fixed-size preview window whose picture box fits the picture to its size, with
 * buttons that open a zoom window (Form5) and turn the picture clockwise. LoadPicture swaps in a
 * new bitmap and resets the turn count. The zoom button opens a new Form5 at the remembered
 * location, passing it filePathAndName and the turns made so far. Each turn is also passed on to
 * an open Form5.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HayaIkuTose
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		public  System.Windows.Forms.Panel panelZoomArea;
		public  System.Windows.Forms.Button PictureZoomButton;
		private System.Windows.Forms.Button RotateButton;

		// 画像ウィンドウ(Form5)のクライアントサイズ(横長は幅・縦長は高さ)と位置。Form5 が記憶する
		public int Form5_SizeW;
		public int Form5_SizeH;
		public int Form5_LocationX;
		public int Form5_LocationY;

		public string filePathAndName;
		uint ZoomFormOrientation;	// 読み込み後に右へ90°回した回数
		Form5 form5;

		public Form1()
		{
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			Application.Run( new Form1() );
		}

		public void LoadPicture( string filePathAndName )
		{
			// Mono の libgdiplus は描画済みの 24bpp ビットマップの RotateFlip で落ちるため、32bpp の複製を持つ。前の画像は解放する
			Image previous = this.pictureBox1.Image;
			// Copying into a new Bitmap lets the image loaded from the file be disposed at once.
			using( Image image = Image.FromFile( filePathAndName ) )
				this.pictureBox1.Image = new Bitmap( image );
			// The old image is disposed only after the new one is assigned, so the box never holds
			// a disposed image.
			if( previous != null )
				previous.Dispose();
			this.ZoomFormOrientation = 0;

			if( this.form5 != null && this.form5.IsDisposed == false )
				this.form5.LoadJpegImage( filePathAndName , 0 );
		}

		private void PictureZoomButton_Click(object sender, System.EventArgs e)
		{
			this.form5 = new Form5();
			this.form5.form1 = this;
			this.form5.Location = new Point( this.Form5_LocationX , this.Form5_LocationY );
			this.form5.Show();
			// While the button is disabled, no second zoom window can be opened from it.
			this.PictureZoomButton.Enabled = false;

			if( this.pictureBox1.Image != null )
				this.form5.LoadJpegImage( this.filePathAndName , this.ZoomFormOrientation );
		}

		private void RotateButton_Click(object sender, System.EventArgs e)
		{
			if( this.pictureBox1.Image == null ) return;

			this.pictureBox1.Image.RotateFlip( RotateFlipType.Rotate90FlipNone );
			this.pictureBox1.Refresh();
			this.ZoomFormOrientation++;

			// A closed window gets no call, but the count above still grows, so the next open
			// applies the turn; e.g. two turns made while it is closed open it with 2.
			if( this.form5 != null && this.form5.IsDisposed == false )
				this.form5.ImageRotate90();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelZoomArea = new System.Windows.Forms.Panel();
			this.PictureZoomButton = new System.Windows.Forms.Button();
			this.RotateButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.Controls.Add(this.panelZoomArea);
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(308, 231);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelZoomArea
			// 
			this.panelZoomArea.BackColor = System.Drawing.Color.Transparent;
			this.panelZoomArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelZoomArea.Location = new System.Drawing.Point(0, 0);
			this.panelZoomArea.Name = "panelZoomArea";
			this.panelZoomArea.Size = new System.Drawing.Size(308, 231);
			this.panelZoomArea.TabIndex = 0;
			this.panelZoomArea.Visible = false;
			// 
			// PictureZoomButton
			// 
			this.PictureZoomButton.Location = new System.Drawing.Point(8, 247);
			this.PictureZoomButton.Name = "PictureZoomButton";
			this.PictureZoomButton.Size = new System.Drawing.Size(150, 28);
			this.PictureZoomButton.TabIndex = 1;
			this.PictureZoomButton.Text = "拡大表示";
			this.PictureZoomButton.Click += new System.EventHandler(this.PictureZoomButton_Click);
			// 
			// RotateButton
			// 
			this.RotateButton.Location = new System.Drawing.Point(166, 247);
			this.RotateButton.Name = "RotateButton";
			this.RotateButton.Size = new System.Drawing.Size(150, 28);
			this.RotateButton.TabIndex = 2;
			this.RotateButton.Text = "90°回転";
			this.RotateButton.Click += new System.EventHandler(this.RotateButton_Click);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(324, 283);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.PictureZoomButton);
			this.Controls.Add(this.RotateButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "画像ビューア";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
