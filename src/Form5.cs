/*
 * Shows a bitmap in a window scaled to fit, zooms it around a point with the mouse wheel, pans it
 * with a left-button drag, and mirrors the visible part onto form1's panelZoomArea. LoadJpegImage
 * loads and turns the image, chooses a window size from the screen or from a size form1 remembers,
 * then calls Form5_Load. Form5_Load also runs on Load and ResizeEnd; it keeps the aspect ratio and
 * a height of at least 227. imgRect holds where the scaled bitmap sits in client coordinates.
 * cE_R_Rate is the current scale and E_R_Rate the fit scale, at or below which zooming ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HayaIkuTose
{
	public class Form5 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public  System.Windows.Forms.Label labelNonImage;
		public  System.Windows.Forms.PictureBox pictureBox2;

		/// <summary>
		/// Client size the window is held to; 304 by 227 until an image sets it.
		/// </summary>
		public int FormSizeW = 304;
		public int FormSizeH = 227;

		public Form1 form1;
		public Bitmap bitmap;
		/// <summary>
		/// Width divided by height of the bitmap as shown; 1.0 or more counts as landscape.
		/// </summary>
		public double H_W_Rate;
		/// <summary>
		/// Scale at which the bitmap's width fills FormSizeW.
		/// </summary>
		double E_R_Rate;
		double cE_R_Rate;
		/// <summary>
		/// True while zoomed past the fit scale; imgRect is then drawn by hand instead of
		/// stretched.
		/// </summary>
		bool WheelMode;
		bool MouseIn;
		/// <summary>
		/// Scaled bitmap in client coordinates; X and Y stay at or below 0, so the image never
		/// leaves a gap at the left or top.
		/// </summary>
		Rectangle imgRect;
		Point CursorPoint;
		System.Windows.Forms.Cursor cur;
		System.Windows.Forms.Cursor curDrag;
		private System.Drawing.Icon ico = HayaIkuTose.Properties.Resources.magnifying;
		private System.Drawing.Icon icoDrag = HayaIkuTose.Properties.Resources.Hand;
		bool IsDragging;
		/// <summary>
		/// Screen point of the last drag event; each move pans by the difference from it.
		/// </summary>
		System.Drawing.Point pnt1;
		int panelX; int panelY; int dX; int dY;
		int panelW; int panelH;
		double p_R_Rate_W; double p_R_Rate_H;
		int picW; int picH;

		public Form5()
		{
			this.AllowDrop = true;

			InitializeComponent();

			// Both cursors are made from the resource icons; curDrag replaces cur only during a
			// left drag.
			cur = new System.Windows.Forms.Cursor( ico.Handle );
			this.Cursor = cur;
			curDrag = new System.Windows.Forms.Cursor(icoDrag.Handle);
		}

		private void Form5_Load(object sender, System.EventArgs e)
		{
			this.Cursor = cur;
			Size cSize = this.ClientSize;

			// A height change wins: the width follows it in proportion, e.g. 304×227 resized to
			// 304×300 gives width 304*300/227 = 401. Only a width-only change scales the height
			// instead.
			if( this.FormSizeH != cSize.Height )
			{
				this.FormSizeW = (int)( (double)this.FormSizeW * cSize.Height / this.FormSizeH ) ;
				this.FormSizeH = cSize.Height;
			}
			else if( this.FormSizeW != cSize.Width )
			{
				this.FormSizeH = (int)( (double)this.FormSizeH * cSize.Width / this.FormSizeW ) ;
				this.FormSizeW = cSize.Width;
			}

			// Minimum height 227 with the width from the ratio, e.g. ratio 1.5 gives 340×227.
			if( this.FormSizeH < 227 )
			{
				this.FormSizeH = 227;
				this.FormSizeW = (int)( H_W_Rate * this.FormSizeH );
			}

			// While zoomed, a window reaching past the image's right edge is cut back to the width
			// still visible, imgRect.Width + imgRect.X.
			if( this.WheelMode == true && this.imgRect.Width < -this.imgRect.X + this.FormSizeW )
			{
				this.FormSizeW = this.imgRect.Width + this.imgRect.X;
				this.FormSizeH = (int)( this.FormSizeW / this.H_W_Rate );
			}

			this.ClientSize = new Size( this.FormSizeW , this.FormSizeH );
			this.pictureBox2.Size = new Size( this.FormSizeW , this.FormSizeH ) ;

            // The fit scale is recomputed only when not zoomed and an image is loaded, e.g. a
            // 400-wide window on a 1600-wide bitmap gives 0.25.
            if (this.WheelMode == false && this.labelNonImage.Visible == false)
            {
                this.E_R_Rate = (double)this.FormSizeW / this.bitmap.Width;
                this.cE_R_Rate = this.E_R_Rate; // cE_R_Rate は メッセージ表示用
            }

			this.pictureBox2.Invalidate();
			this.Invalidate();

			// The size as set above is remembered per orientation: width for landscape, height for
			// portrait, so LoadJpegImage and ImageRotate90 can reuse it. An empty window has none.
			if( this.H_W_Rate >= 1.0d )
				this.form1.Form5_SizeW = this.FormSizeW;
			else if( this.labelNonImage.Visible == false )
				this.form1.Form5_SizeH = this.FormSizeH;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// The title shows the current scale to two places and gets a suffix while zoomed.
			this.Text = "画像ウィンドウ　(×" + this.cE_R_Rate.ToString("F2") + "倍)" ;
			if( this.WheelMode == true )
				this.Text = this.Text + "　【拡大中】" ;

			base.OnPaint(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		/// <summary>
		/// Turns the bitmap a quarter turn clockwise and swaps the window's shape; while zoomed,
		/// the bitmap pixel at the window centre stays at the centre.
		/// </summary>
		public void ImageRotate90()
		{
			Point P = new Point();

			if( this.WheelMode == true )
			{
				// Bitmap pixel under the window centre, taken before the turn.
				P = new Point( (int)( Math.Round(( this.FormSizeW / 2 - this.imgRect.X ) / this.cE_R_Rate )) ,
							   (int)( Math.Round(( this.FormSizeH / 2 - this.imgRect.Y ) / this.cE_R_Rate )) );
			}

			// The scaled image turns too, so its width and height trade places.
			int tmp = this.imgRect.Height;
			this.imgRect.Height = this.imgRect.Width;
			this.imgRect.Width = tmp;

			this.bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
			// The ratio inverts, e.g. 1.5 becomes 0.667.
			this.H_W_Rate = 1 / this.H_W_Rate;

			int intTmp = FormSizeW;
			this.FormSizeW = this.FormSizeH;
			this.FormSizeH = intTmp;

			// A size remembered for the new orientation replaces the swapped one; 0 means none is
			// stored.
			if( this.H_W_Rate >= 1.0d )
			{
				if( form1.Form5_SizeW != 0 )
				{
					FormSizeW = form1.Form5_SizeW; 
					FormSizeH = (int)( FormSizeW / H_W_Rate );
				}
			}
			else
			{
				if( form1.Form5_SizeH != 0 )
				{
					FormSizeH = form1.Form5_SizeH;
					FormSizeW = (int)( FormSizeH * H_W_Rate );					
				}
			}

			if( this.FormSizeH < 227 )
			{
				this.FormSizeH = 227;
				this.FormSizeW = (int)( this.H_W_Rate * this.FormSizeH ) ;
			}

			// The pixel goes to the centre of the window's new size, which a remembered size may set.
			if( this.WheelMode == true )
			{
				// A clockwise turn moves old y, now counted from the right edge, into new x, and
				// old x into new y. Each is placed at half the window size.
				this.imgRect.X = - ( (int)( this.imgRect.Width - ( this.FormSizeW / 2d + P.Y * this.cE_R_Rate ) ) ) ;
				this.imgRect.Y = (int)( this.FormSizeH / 2d - P.X * this.cE_R_Rate ) ;
			}

			this.ClientSize = new Size( this.FormSizeW , this.FormSizeH );
			this.pictureBox2.Size = new Size( this.FormSizeW , this.FormSizeH ) ;
			this.pictureBox2.Refresh();
		}

		/// <summary>
		/// Loads the file, turns it ZoomFormOrientation % 4 quarter turns clockwise, sizes the
		/// window and resets to the unzoomed fit view.
		/// </summary>
		public void LoadJpegImage(string Form1filePathAndName , uint ZoomFormOrientation )
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// A 32bpp copy is kept: Mono's libgdiplus shows a 24bpp bitmap drawn 1:1 as nothing, and
			// aborts in RotateFlip on one once drawn. The file is closed at once, and the previous
			// image is released once this one is shown.
			Bitmap previous = this.bitmap;
			using( Image image = Image.FromFile( Form1filePathAndName ) )
				this.bitmap = new Bitmap( image );

			switch ( ZoomFormOrientation % 4 )
			{
				case 1: this.bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
				case 2: this.bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
				case 3: this.bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
				default : break;
			}

			int H = this.bitmap.Height;
			int W = this.bitmap.Width;
			// Despite its name this is width over height.
			this.H_W_Rate = (double)W / H;

			// スクリーンサイズ取得
			int DHeight = Screen.PrimaryScreen.Bounds.Height;
			int DWidth = Screen.PrimaryScreen.Bounds.Width;

			// Landscape with no remembered width: an image wider than two thirds of the screen is
			// fitted to that width, else shown 1:1. A 1920 screen and a 4000×3000 image give
			// 1280×960.
			if( this.H_W_Rate >= 1.0d )
			{
				if( form1.Form5_SizeW == 0 )
				{
					if( DWidth * 2 / 3 < W )
					{
						this.FormSizeW = DWidth * 2 / 3;
						this.FormSizeH = (int)( this.FormSizeW / this.H_W_Rate );
					}
					else
					{
						this.FormSizeW = W;
						this.FormSizeH = H;					
					}
				}
				else
				{
					this.FormSizeW = form1.Form5_SizeW; 
					this.FormSizeH = (int)( this.FormSizeW / this.H_W_Rate );
				}
			}
			else
			{
				// Portrait works the same way on height.
				if( form1.Form5_SizeH == 0 )
				{
					if( DHeight * 2 / 3 < H )
					{
						this.FormSizeH = DHeight * 2 / 3;
						this.FormSizeW = (int)( this.FormSizeH * this.H_W_Rate );
					}
					else
					{
						this.FormSizeW = W;
						this.FormSizeH = H;					
					}
				}
				else
				{
					this.FormSizeH = form1.Form5_SizeH;
					this.FormSizeW = (int)( this.FormSizeH * this.H_W_Rate );					
				}
			}

			this.ClientSize = new Size(this.FormSizeW , this.FormSizeH );

			// The label is hidden before Form5_Load runs, so that call computes the fit scale.
			this.labelNonImage.Visible = false ;
			this.pictureBox2.Size = new Size(this.FormSizeW , this.FormSizeH) ;
			this.pictureBox2.Image = this.bitmap ;
			if( previous != null )
				previous.Dispose();
			// imgRect is reset to cover the window, which ends any zoom.
			this.imgRect.Width = this.FormSizeW;
			this.imgRect.Height = this.FormSizeH ;
			this.imgRect.X = 0;
			this.imgRect.Y = 0 ;
			this.WheelMode = false ;
			// Applies the 227 minimum, sets E_R_Rate and stores the size in form1.
			Form5_Load(null, null);

			Cursor.Current = currentCursor;

			form1.panelZoomArea.Visible = true;

			this.Invalidate();
		}

		private void Form5_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops are accepted, as a copy.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void Form5_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
            // Only the first dropped file is used; form1.LoadPicture does the loading.
            string filePathAndName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0]; // ファイル名(フルパス)を取得

			form1.filePathAndName = filePathAndName ;
			form1.LoadPicture( filePathAndName );
			this.Invalidate();
		}

		/// <summary>
		/// Stores the window position in form1, releases the bitmap, re-enables the zoom button and
		/// hides the panel.
		/// </summary>
		private void Form5_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			form1.Form5_LocationX = this.DesktopLocation.X;
			form1.Form5_LocationY = this.DesktopLocation.Y;
			if( this.bitmap != null )
				bitmap.Dispose();
			form1.PictureZoomButton.Enabled = true;
			form1.panelZoomArea.Visible = false;
		}

		private void Form5_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ignored unless the pointer is over pictureBox2 and an image exists.
			if( MouseIn == false || this.bitmap == null ) return;
			
			this.WheelMode = true;

			CursorPoint = this.PointToClient(Cursor.Position);
			// Bitmap pixel under the cursor at the current scale.
			Point P = new Point(   (int)( Math.Round(( this.CursorPoint.X - this.imgRect.X ) / this.cE_R_Rate )) ,
								   (int)( Math.Round(( this.CursorPoint.Y - this.imgRect.Y ) / this.cE_R_Rate )) );

			// A forward wheel halves the scale; a backward wheel multiplies it by 1.5, capped at
			// 30.
			if (e.Delta > 0)
			{
				this.cE_R_Rate *= 0.5d;	
			}
			else
			{
				this.cE_R_Rate *= 1.5d;	
				if( this.cE_R_Rate >= 30.0d )	this.cE_R_Rate = 30.0d ;
			}

			this.imgRect.Width = (int)( Math.Round( this.bitmap.Width * this.cE_R_Rate));
			this.imgRect.Height = (int)( Math.Round( this.bitmap.Height * this.cE_R_Rate) );
			// That pixel is placed at the window centre, e.g. width 400, P.X 800, scale 0.375
			// gives X = 200 - 300 = -100.
			this.imgRect.X = (int)( Math.Round( this.FormSizeW / 2 - P.X * this.cE_R_Rate ) );
			this.imgRect.Y = (int)( Math.Round( this.FormSizeH / 2 - P.Y * this.cE_R_Rate ) ) ;

			if( this.imgRect.X > 0 ) this.imgRect.X = 0 ;
			if( this.imgRect.Y > 0 ) this.imgRect.Y = 0 ;

			// If the image's right or bottom edge would fall inside the window, the image is
			// shifted so that edge meets the window edge.
			if( this.imgRect.Width < -this.imgRect.X + this.FormSizeW )
				this.imgRect.X = -( this.imgRect.Width - this.FormSizeW );
			if( this.imgRect.Height < -this.imgRect.Y + this.FormSizeH )
				this.imgRect.Y = -( this.imgRect.Height - this.FormSizeH );

			// At or below the fit scale, zooming ends and the whole image fills the window again.
			if( this.cE_R_Rate <= this.E_R_Rate )
			{
				this.cE_R_Rate = this.E_R_Rate;
				this.WheelMode = false;

				this.imgRect.Width = this.FormSizeW;
				this.imgRect.Height = this.FormSizeH ; 
				this.imgRect.X = 0; this.imgRect.Y = 0;
			}

			pictureBox2.Invalidate();
			this.Invalidate();
		}

		private void PictureBox2_OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if( this.WheelMode == true )
			{
				// In wheel mode the Image is cleared so that PictureBox does not stretch the whole
				// bitmap; imgRect is drawn here instead. Assigning Image invalidates the PictureBox,
				// so it is assigned only when it changes.
				if( pictureBox2.Image != null )
					pictureBox2.Image = null;
				// Bicubic filtering smooths the enlarged pixels.
				e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				e.Graphics.DrawImage( this.bitmap , imgRect);
			}
			else if( pictureBox2.Image != this.bitmap )
			{
				pictureBox2.Image = this.bitmap ;
			}
			// The panel in form1 follows each repaint, so pans and zooms move it.
			panelAreaDraw();
		}

		private void pictureBox2_MouseLeave(object sender, System.EventArgs e)
		{
			MouseIn = false;
		}

		private void pictureBox2_MouseEnter(object sender, System.EventArgs e)
		{
			MouseIn = true;
		}

		private void pictureBox2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Dragging exists only while zoomed; the press point is kept in screen coordinates.
			if( this.WheelMode == false ) return;

			pnt1 = new Point(e.X, e.Y);
			pnt1 = pictureBox2.PointToScreen(pnt1);

			switch( e.Button )
			{
				case MouseButtons.Left:
					this.IsDragging = true;
					this.Cursor = curDrag;
					break;
			}
		}

		private void pictureBox2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing the left button ends the drag and restores the normal cursor.
			if( this.WheelMode == false ) return;

			switch( e.Button )
			{
				case MouseButtons.Left:
					IsDragging = false;
					this.Cursor = cur;
					break;
			}
		}

		private void pictureBox2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( IsDragging && e.Button == MouseButtons.Left )
			{
				System.Drawing.Point pnt2 = new Point(e.X, e.Y);
				pnt2 = pictureBox2.PointToScreen(pnt2);
				
				// Pans by the pointer's movement since the last event, then clamps edges as the
				// wheel handler does.
				imgRect.X = imgRect.X + pnt2.X - pnt1.X;
				imgRect.Y = imgRect.Y + pnt2.Y - pnt1.Y;
				
				if( this.imgRect.X > 0 ) this.imgRect.X = 0 ;
				if( this.imgRect.Y > 0 ) this.imgRect.Y = 0 ;

				if( this.imgRect.Width < -this.imgRect.X + this.FormSizeW )
					this.imgRect.X = -( this.imgRect.Width - this.FormSizeW );
				if( this.imgRect.Height < -this.imgRect.Y + this.FormSizeH )
					this.imgRect.Y = -( this.imgRect.Height - this.FormSizeH );

				// Advancing pnt1 makes the next move add only its own delta.
				pnt1 = pnt2;

				pictureBox2.Invalidate();
			}
		}

		/// <summary>
		/// Maps the window's visible part onto a 308 by 231 area in form1. The scale comes from
		/// width when the ratio is at least 4:3, otherwise from height, and the image is centred on
		/// the other axis by dY or dX.
		/// </summary>
		private void panelAreaDraw()
		{
			if( this.H_W_Rate >= 1.333333d )
			{
				// E.g. imgRect 1600×900 gives 308/1600 = 0.1925, picH 173 and dY 29; a 400×225
				// window at X -200 gives panelX 38 and size 77×43.
				p_R_Rate_W = 308 / (double)this.imgRect.Width;
				panelW = (int)( this.FormSizeW * p_R_Rate_W );
				panelH = (int)( this.FormSizeH * p_R_Rate_W );
				panelX = - (int)(this.imgRect.X * p_R_Rate_W );
				picH = (int)( this.imgRect.Height * p_R_Rate_W );
				dY = ( 231 - picH ) / 2;
				panelY = -(int)( this.imgRect.Y * p_R_Rate_W ) + dY;

				form1.panelZoomArea.Location = new Point( panelX , panelY );
				// Unzoomed, the panel covers the whole scaled image.
				if( this.WheelMode == false )
					form1.panelZoomArea.Size = new Size( 308 , picH );
				else
					form1.panelZoomArea.Size = new Size( panelW , panelH );
			}
			else
			{
				p_R_Rate_H = 231 / (double)this.imgRect.Height;
				panelW = (int)( this.FormSizeW * p_R_Rate_H );
				panelH = (int)( this.FormSizeH * p_R_Rate_H );
				panelY = - (int)(this.imgRect.Y * p_R_Rate_H );
				picW = (int)( this.imgRect.Width * p_R_Rate_H );
				dX = ( 308 - picW ) / 2;
				panelX = -(int)( this.imgRect.X * p_R_Rate_H ) + dX;

				form1.panelZoomArea.Location = new Point( panelX , panelY );
				if( this.WheelMode == false )
					form1.panelZoomArea.Size = new Size( picW , 231 );
				else
					form1.panelZoomArea.Size = new Size( panelW , panelH );
			}
		}

		#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            this.labelNonImage = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNonImage
            // 
            this.labelNonImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNonImage.BackColor = System.Drawing.Color.Black;
            this.labelNonImage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNonImage.ForeColor = System.Drawing.Color.DimGray;
            this.labelNonImage.Location = new System.Drawing.Point(0, 0);
            this.labelNonImage.Name = "labelNonImage";
            this.labelNonImage.Size = new System.Drawing.Size(292, 266);
            this.labelNonImage.TabIndex = 0;
            this.labelNonImage.Text = "ここにデジカメの画像(JPEGファイル)を\r\nドラッグ＆ドロップしてください";
            this.labelNonImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox2_OnPaint);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.labelNonImage);
            this.Controls.Add(this.pictureBox2);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "拡大ビュー";
            this.Load += new System.EventHandler(this.Form5_Load);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form5_MouseWheel);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form5_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form5_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form5_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.Form5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when disposing is true.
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
