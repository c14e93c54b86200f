using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tellavan.DtsDoc_Gui
{
	/// <summary>
	/// A progress bar with no end: while Enabled, a small block runs from left to right and
	/// wraps around; while disabled nothing is shown.
	/// </summary>
	public class InfiniteProgressBar : Control
	{
		private readonly Timer timer = new Timer();
		private int position = 0;
		private int progressHeight = 4;

		public InfiniteProgressBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
			timer.Interval = 10;
			timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>Milliseconds between two steps of the block.</summary>
		public int Interval
		{
			get { return timer.Interval; }
			set { timer.Interval = Math.Max(1, value); }
		}

		/// <summary>Height in pixels of the moving block, centred in the control.</summary>
		public int ProgressHeight
		{
			get { return progressHeight; }
			set { progressHeight = Math.Max(1, value); Invalidate(); }
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			position = 0;
			timer.Enabled = Enabled;
			Invalidate();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (Width <= 0) return;
			position = (position + 3) % Width;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Enabled || Width <= 0) return;
			int block = Math.Max(8, Width / 6);
			int top = Math.Max(0, (Height - progressHeight) / 2);
			using (Brush b = new SolidBrush(SystemColors.Highlight))
			{
				e.Graphics.FillRectangle(b, position, top, block, progressHeight);
				if (position + block > Width)	// the part past the right edge shows again at the left
					e.Graphics.FillRectangle(b, 0, top, position + block - Width, progressHeight);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
