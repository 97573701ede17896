// Stand-in for the PerpetuumSoft Instrumentation widget (a commercial gauge renderer that no registry serves):
// paints every element of its instrument as a line of plain text, its name and current value(s), scaled by ZoomScale.
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
	public class IndicatorWidget : Control
	{
		private Instrument instrument;
		private double zoomScale = 1;

		public IndicatorWidget()
		{
			DoubleBuffered = true;
			BackColor = Color.Black;
			ForeColor = Color.White;
		}

		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				if (instrument != null) instrument.Changed -= Repaint;
				instrument = value;
				if (instrument != null) instrument.Changed += Repaint;
				Invalidate();
			}
		}

		public double ZoomScale
		{
			get { return zoomScale; }
			set { zoomScale = value; Invalidate(); }
		}

		private void Repaint(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (instrument == null) return;
			const int rows = 27;
			using (Font font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(1, 7 * zoomScale)))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				int index = 0;
				foreach (Element element in instrument.Elements)
				{
					float x = (float)(index / rows * 210 * zoomScale), y = (float)(index % rows * 19 * zoomScale);
					e.Graphics.DrawString(element.Name + " " + element.Shown, font, brush, x, y);
					index++;
				}
			}
		}
	}
}
