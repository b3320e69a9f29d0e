/*
 * xUnit tests that drive Form1 and Form5 as a user would, on a real display: xUnit builds a new
 * class instance per test, so each test gets a freshly shown Form1 that Dispose closes. Raise
 * calls a control's non-public On* handler by reflection, then repaints and pumps messages, and
 * Field reads private fields by name, so assertions can see state such as imgRect and cE_R_Rate.
 * Jpeg writes a picture whose red corner shows where rotation and drawing put it. The tests cover
 * layout, remembered position and size, dropping, wheel zoom, panning and rotation.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HayaIkuTose;
using Xunit;

namespace HayaIkuTose.Tests
{
	// One class: WinForms wants the tests one after another. Run under an X display.
	public class ViewerTests : IDisposable
	{
		Form1 form1 = new Form1();
		/// <summary>
		/// Integer division; e.g. a 1920-wide screen gives 1280, and a 1600×1000 picture is then
		/// expected at 1280×800.
		/// </summary>
		int fitW = Screen.PrimaryScreen.Bounds.Width * 2 / 3;	// a 1600×1000 picture opens at 2/3 of the screen

		public ViewerTests()
		{
			this.form1.Show();
		}

		public void Dispose()
		{
			this.form1.Close();
		}

		/// <summary>
		/// Looks up a public or non-public instance field on the object's runtime type; a wrong
		/// name gives a null FieldInfo and the call throws.
		/// </summary>
		static object Field( object o , string name )
		{
			return o.GetType().GetField( name , BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( o );
		}

		/// <summary>
		/// After the handler runs, Refresh and DoEvents let repaints and queued messages finish
		/// before the caller asserts.
		/// </summary>
		static void Raise( Control c , string method , EventArgs e )
		{
			c.GetType().GetMethod( method , BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( c , new object[] { e } );
			c.Refresh();
			Application.DoEvents();
		}

		// A picture with a red top-left corner on blue, saved as JPEG.
		static string Jpeg( int w , int h )
		{
			// The name depends only on the size, so equal sizes reuse and overwrite one temp file.
			string path = Path.Combine( Path.GetTempPath() , "HayaIkuTose_" + w + "x" + h + ".jpg" );
			using( Bitmap b = new Bitmap( w , h ) )
			using( Graphics g = Graphics.FromImage( b ) )
			{
				g.Clear( Color.Blue );
				// The red quarter, e.g. 400×250 of a 1600×1000 picture, marks the top-left corner
				// so a turn can be checked by pixel colour.
				g.FillRectangle( Brushes.Red , 0 , 0 , w / 4 , h / 4 );
				b.Save( path , ImageFormat.Jpeg );
			}
			return path;
		}

		Form5 Open()
		{
			this.form1.PictureZoomButton.PerformClick();
			// Open reads the form5 field just set by the click handler.
			return (Form5)Field( this.form1 , "form5" );
		}

		static void Drop( Form5 f5 , string path )
		{
			// Calls OnDragDrop directly with a one-file FileDrop, skipping OnDragEnter.
			Raise( f5 , "OnDragDrop" , new DragEventArgs( new DataObject( DataFormats.FileDrop , new[] { path } ) , 0 , 0 , 0 , DragDropEffects.Copy , DragDropEffects.Copy ) );
		}

		static void Wheel( Form5 f5 , Point at , int delta )
		{
			Raise( f5.pictureBox2 , "OnMouseEnter" , EventArgs.Empty );
			// The cursor is moved to the same point in screen coordinates, so Cursor.Position and
			// the event arguments agree.
			Cursor.Position = f5.PointToScreen( at );
			// In J5 a delta of -120 zooms in one step and +120 zooms out.
			Raise( f5 , "OnMouseWheel" , new MouseEventArgs( MouseButtons.None , 0 , at.X , at.Y , delta ) );
		}

		static void Drag( Form5 f5 , Point from , Point to )
		{
			// One move straight to the end point, so the whole offset is applied in a single step.
			Raise( f5.pictureBox2 , "OnMouseDown" , new MouseEventArgs( MouseButtons.Left , 1 , from.X , from.Y , 0 ) );
			Raise( f5.pictureBox2 , "OnMouseMove" , new MouseEventArgs( MouseButtons.Left , 0 , to.X , to.Y , 0 ) );
			Raise( f5.pictureBox2 , "OnMouseUp" , new MouseEventArgs( MouseButtons.Left , 1 , to.X , to.Y , 0 ) );
		}

		static Rectangle ImgRect( Form5 f5 )
		{
			return (Rectangle)Field( f5 , "imgRect" );
		}

		// The bitmap pixel at the centre of the zoom window.
		static PointF CentrePixel( Form5 f5 )
		{
			Rectangle r = ImgRect( f5 );
			double rate = (double)Field( f5 , "cE_R_Rate" );
			// Client centre minus image origin, divided by the scale; e.g. width 1280, r.X -200
			// and rate 1.2 give (640+200)/1.2 = 700.
			return new PointF( (float)( ( f5.ClientSize.Width / 2 - r.X ) / rate ) , (float)( ( f5.ClientSize.Height / 2 - r.Y ) / rate ) );
		}

		Image Preview()
		{
			return ( (PictureBox)Field( this.form1 , "pictureBox1" ) ).Image;
		}

		void Rotate()
		{
			( (Button)Field( this.form1 , "RotateButton" ) ).PerformClick();
		}

		[Fact]
		public void J1_MainWindowShowsPreviewAndButtons()
		{
			Assert.Equal( new Size( 308 , 231 ) , ( (PictureBox)Field( this.form1 , "pictureBox1" ) ).Size );
			Assert.True( this.form1.PictureZoomButton.Visible && this.form1.PictureZoomButton.Enabled );
			Assert.True( ( (Button)Field( this.form1 , "RotateButton" ) ).Visible );
			Assert.False( this.form1.panelZoomArea.Visible );
		}

		[Fact]
		public void J2_ZoomWindowOpensWhereItWasAndClosesBack()
		{
			// Set before Open, because the click handler reads them when it places the window.
			this.form1.Form5_LocationX = 120;
			this.form1.Form5_LocationY = 90;
			Form5 f5 = Open();
			Assert.Equal( new Point( 120 , 90 ) , f5.DesktopLocation );
			Assert.False( this.form1.PictureZoomButton.Enabled );
			Assert.True( f5.labelNonImage.Visible );
			// Child index 0 is the front of the z-order.
			Assert.Equal( 0 , f5.Controls.GetChildIndex( f5.labelNonImage ) );	// the drop hint is in front

			Drop( f5 , Jpeg( 1600 , 1000 ) );
			f5.Location = new Point( 200 , 150 );
			f5.Close();
			// After closing, Form1 holds the last window location and the button is usable again.
			Assert.Equal( 200 , this.form1.Form5_LocationX );
			Assert.Equal( 150 , this.form1.Form5_LocationY );
			Assert.True( this.form1.PictureZoomButton.Enabled );
			Assert.False( this.form1.panelZoomArea.Visible );

			f5 = Open();
			Assert.Equal( new Point( 200 , 150 ) , f5.DesktopLocation );
			Assert.Equal( new Size( 1600 , 1000 ) , f5.bitmap.Size );	// the loaded picture shows again
			Assert.False( f5.labelNonImage.Visible );
			Assert.True( this.form1.panelZoomArea.Visible );
		}

		[Fact]
		public void J3_DroppedJpegShowsInBothWindows()
		{
			Form5 f5 = Open();
			DragEventArgs text = new DragEventArgs( new DataObject( DataFormats.Text , "x" ) , 0 , 0 , 0 , DragDropEffects.Copy , DragDropEffects.Copy );
			Raise( f5 , "OnDragEnter" , text );
			Assert.Equal( DragDropEffects.None , text.Effect );

			Drop( f5 , Jpeg( 1600 , 1000 ) );
			Assert.Equal( new Size( 1600 , 1000 ) , Preview().Size );
			// The height is truncated; e.g. 1280 / 1.6 = 800.
			Assert.Equal( new Size( this.fitW , (int)( this.fitW / 1.6 ) ) , f5.ClientSize );
			// F2 scale in the title; e.g. 1280 / 1600 gives 0.80.
			Assert.Equal( "画像ウィンドウ　(×" + ( this.fitW / 1600d ).ToString( "F2" ) + "倍)" , f5.Text );
			Rectangle marker = this.form1.panelZoomArea.Bounds;	// the whole picture, fitted and centred in 308×231
			Assert.Equal( 308 , marker.Width );
			// 308 × 1000 / 1600 = 192.5, so either rounding is allowed.
			Assert.InRange( marker.Height , 191 , 193 );
			Assert.Equal( ( 231 - marker.Height ) / 2 , marker.Y );

			// A small portrait picture opens 1:1: the empty window left no portrait size behind.
			// The first picture is released in both windows.
			Bitmap first = f5.bitmap;
			Image firstPreview = Preview();
			Drop( f5 , Jpeg( 300 , 400 ) );
			// A disposed System.Drawing image throws ArgumentException on Width, so both first
			// images must have been disposed.
			Assert.Throws<ArgumentException>( () => first.Width );
			Assert.Throws<ArgumentException>( () => firstPreview.Width );
			using( Bitmap shot = new Bitmap( 1 , 1 ) )
			using( Graphics g = Graphics.FromImage( shot ) )
			{
				// (150,300) lies outside the red quarter (75×100) of a 300×400 picture, so it must
				// read blue.
				g.CopyFromScreen( f5.pictureBox2.PointToScreen( new Point( 150 , 300 ) ) , Point.Empty , new Size( 1 , 1 ) );
				Assert.True( shot.GetPixel( 0 , 0 ).B > 200 , "the 1:1 picture is drawn on screen" );
			}
			Assert.Equal( new Size( 300 , 400 ) , f5.ClientSize );
			Assert.Equal( "画像ウィンドウ　(×1.00倍)" , f5.Text );
		}

		[Fact]
		public void J4_ResizeKeepsAspectAndIsRememberedPerOrientation()
		{
			Form5 f5 = Open();
			Drop( f5 , Jpeg( 1600 , 1000 ) );
			f5.ClientSize = new Size( 600 , f5.ClientSize.Height );
			// OnResizeEnd is raised by hand because setting ClientSize does not end a user resize.
			Raise( f5 , "OnResizeEnd" , EventArgs.Empty );
			Assert.Equal( 600 , f5.ClientSize.Width );
			Assert.InRange( f5.ClientSize.Height , 374 , 375 );	// 600 / 1.6, rounded down from the fitted size

			// Both sides changed: height 150 is raised to 227 and the width follows as 227 × 1.6 =
			// 363.2, kept as 363.
			f5.ClientSize = new Size( 600 , 150 );	// a changed height wins, but not below 227
			Raise( f5 , "OnResizeEnd" , EventArgs.Empty );
			Assert.Equal( new Size( 363 , 227 ) , f5.ClientSize );
			Assert.Equal( 363 , this.form1.Form5_SizeW );

			Drop( f5 , Jpeg( 1600 , 1000 ) );
			// Another landscape picture reuses the remembered landscape size.
			Assert.Equal( new Size( 363 , 227 ) , f5.ClientSize );

			Rotate();
			f5.ClientSize = new Size( f5.ClientSize.Width , 500 );
			Raise( f5 , "OnResizeEnd" , EventArgs.Empty );
			// After the turn the window is portrait, so the new height goes to Form5_SizeH while
			// Form5_SizeW keeps 363.
			Assert.Equal( 500 , this.form1.Form5_SizeH );
			Assert.Equal( 363 , this.form1.Form5_SizeW );
		}

		[Fact]
		public void J5_WheelZoomsAroundTheCursorPixel()
		{
			Form5 f5 = Open();
			Wheel( f5 , new Point( 50 , 50 ) , -120 );	// no picture: nothing happens
			Assert.DoesNotContain( "拡大中" , f5.Text );

			Drop( f5 , Jpeg( 1600 , 1000 ) );
			double fit = this.fitW / 1600d;
			Point at = new Point( 500 , 300 );
			Wheel( f5 , at , -120 );
			// One notch multiplies the fit scale by 1.5; e.g. 0.80 becomes 1.20.
			Assert.EndsWith( "(×" + ( fit * 1.5 ).ToString( "F2" ) + "倍)　【拡大中】" , f5.Text );
			Assert.InRange( ImgRect( f5 ).Width , 1600 * fit * 1.5 - 1 , 1600 * fit * 1.5 + 1 );
			PointF centre = CentrePixel( f5 );
			// The pixel that was under the cursor, at/fit (e.g. 625,375 for fit 0.8), must now be
			// at the window centre within 2 pixels.
			Assert.InRange( centre.X , at.X / fit - 2 , at.X / fit + 2 );
			Assert.InRange( centre.Y , at.Y / fit - 2 , at.Y / fit + 2 );
			// 308 / 1.5 ≈ 205; the range allows for rounding.
			Assert.InRange( this.form1.panelZoomArea.Width , 190 , 215 );	// 308 / 1.5

			// Thirteen notches would exceed 30 (1.5^13 × 0.8 ≈ 155), so the scale must stop at
			// 30.00.
			for( int i = 0; i < 12; i++ )
				Wheel( f5 , at , -120 );
			Assert.Contains( "(×30.00倍)" , f5.Text );

			for( int i = 0; i < 12; i++ )
				Wheel( f5 , at , 120 );
			Assert.DoesNotContain( "拡大中" , f5.Text );
			Assert.Equal( new Rectangle( Point.Empty , f5.ClientSize ) , ImgRect( f5 ) );
		}

		[Fact]
		public void J6_DragPansOnlyWhileZoomedAndLeavesNoGap()
		{
			Form5 f5 = Open();
			Drop( f5 , Jpeg( 1600 , 1000 ) );
			// Without zoom a drag must leave the picture filling the window.
			Drag( f5 , new Point( 100 , 100 ) , new Point( 140 , 120 ) );
			Assert.Equal( new Rectangle( Point.Empty , f5.ClientSize ) , ImgRect( f5 ) );

			Wheel( f5 , new Point( f5.ClientSize.Width / 2 , f5.ClientSize.Height / 2 ) , -120 );
			Rectangle before = ImgRect( f5 );
			Point marker = this.form1.panelZoomArea.Location;
			Drag( f5 , new Point( 100 , 100 ) , new Point( 130 , 110 ) );
			// The picture moves by the drag offset exactly, and the preview marker moves the other
			// way.
			Assert.Equal( new Point( before.X + 30 , before.Y + 10 ) , ImgRect( f5 ).Location );
			Assert.True( this.form1.panelZoomArea.Left < marker.X );

			// An oversized drag is clamped so no gap opens at the left or top.
			Drag( f5 , new Point( 100 , 100 ) , new Point( 3000 , 3000 ) );
			Assert.Equal( Point.Empty , ImgRect( f5 ).Location );
			Drag( f5 , new Point( 3000 , 3000 ) , new Point( 0 , 0 ) );
			// Dragging far the other way puts the right and bottom edges flush with the window.
			Assert.Equal( new Point( f5.ClientSize.Width - before.Width , f5.ClientSize.Height - before.Height ) , ImgRect( f5 ).Location );
		}

		[Fact]
		public void J7_RotateTurnsBothWindowsClockwise()
		{
			Rotate();	// no picture yet: nothing happens
			Form5 f5 = Open();
			Drop( f5 , Jpeg( 1600 , 1000 ) );
			f5.Close();
			Rotate();
			// Turned clockwise, the 1000-wide preview has its red region at x 750–1000, y 0–400.
			Assert.True( ( (Bitmap)Preview() ).GetPixel( 990 , 10 ).R > 200 );	// the red corner went to the top right

			f5 = Open();	// the turn made while closed applies
			Assert.Equal( new Size( 1000 , 1600 ) , f5.bitmap.Size );
			Assert.True( f5.bitmap.GetPixel( 990 , 10 ).R > 200 );
			// The window opens in portrait for the turned picture.
			Assert.True( f5.ClientSize.Height > f5.ClientSize.Width );

			// Zooming at a third of the height puts an off-centre pixel at the window centre.
			Wheel( f5 , new Point( f5.ClientSize.Width / 2 , f5.ClientSize.Height / 3 ) , -120 );
			PointF before = CentrePixel( f5 );
			Rotate();
			Assert.Equal( this.form1.Form5_SizeW , f5.ClientSize.Width );	// the remembered landscape size
			Assert.True( f5.ClientSize.Height < f5.ClientSize.Width );
			PointF after = CentrePixel( f5 );
			// A clockwise turn of a 1000×1600 bitmap maps pixel (x,y) to about (1600−y, x), so the
			// same pixel must stay at the centre within 3 pixels.
			Assert.InRange( after.X , 1600 - before.Y - 3 , 1600 - before.Y + 3 );
			Assert.InRange( after.Y , before.X - 3 , before.X + 3 );
		}
	}
}
