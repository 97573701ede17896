// Stand-in for the PerpetuumSoft Instrumentation model (a commercial gauge renderer that no registry serves):
// only the elements and members MVP50 uses, each element shown by IndicatorWidget as plain text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace PerpetuumSoft.Instrumentation.Model
{
	public class Instrument
	{
		private readonly List<Element> elements = new List<Element>();

		internal event EventHandler Changed;

		internal IEnumerable<Element> Elements { get { return elements; } }

		// Reads a layout: root <Instrument>, one child per element, e.g. <Slider Name="THROTTLE_SLIDER" />.
		public static Instrument Load(Stream stream)
		{
			Instrument instrument = new Instrument();
			foreach (XElement node in XDocument.Load(stream).Root.Elements())
			{
				Element element = (Element)Activator.CreateInstance(Type.GetType(typeof(Element).Namespace + "." + node.Name.LocalName, true));
				element.Name = (string)node.Attribute("Name");
				element.owner = instrument;
				instrument.elements.Add(element);
			}
			return instrument;
		}

		public object GetObject(string name)
		{
			return elements.Find(element => element.Name == name);
		}

		public void Recalculate()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public abstract class Element
	{
		internal Instrument owner;

		public string Name { get; internal set; }

		// What the widget paints beside the name.
		internal abstract string Shown { get; }

		protected void Set<T>(ref T field, T value)
		{
			if (!Equals(field, value))
			{
				field = value;
				owner?.Recalculate();
			}
		}
	}

	public class Group : Element
	{
		private bool visible = true;
		public bool Visible { get { return visible; } set { Set(ref visible, value); } }
		internal override string Shown { get { return visible ? "shown" : "hidden"; } }
	}

	public class Slider : Element
	{
		private double value;
		public double Value { get { return value; } set { Set(ref this.value, value); } }
		internal override string Shown { get { return value.ToString("0.##"); } }
	}

	public class Label : Element
	{
		private string text = "";
		public string Text { get { return text; } set { Set(ref text, value); } }
		internal override string Shown { get { return "\"" + text + "\""; } }
	}

	public class Scale : Element
	{
		private double minimum, maximum = 100;
		public double Minimum { get { return minimum; } set { Set(ref minimum, value); } }
		public double Maximum { get { return maximum; } set { Set(ref maximum, value); } }
		internal override string Shown { get { return minimum.ToString("0.##") + " .. " + maximum.ToString("0.##"); } }
	}

	public class RingSector : Element
	{
		private double startAngle, sweepAngle;
		public double StartAngle { get { return startAngle; } set { Set(ref startAngle, value); } }
		public double SweepAngle { get { return sweepAngle; } set { Set(ref sweepAngle, value); } }
		internal override string Shown { get { return "from " + startAngle.ToString("0.#") + " sweep " + sweepAngle.ToString("0.#"); } }
	}

	public class RangedLevel : Element
	{
		private double minLimit, maxLimit;
		public double MinLimit { get { return minLimit; } set { Set(ref minLimit, value); } }
		public double MaxLimit { get { return maxLimit; } set { Set(ref maxLimit, value); } }
		internal override string Shown { get { return minLimit.ToString("0.##") + " .. " + maxLimit.ToString("0.##"); } }
	}
}
