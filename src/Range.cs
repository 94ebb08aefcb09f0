/*
 * Holds one radar range as a float size and a color, and exposes the color again as an HTML string
 * so that XML serialization stores it as text while the Color property itself is skipped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace RadarControls
{
	public class Range
	{
		private float _size;
		private Color _color;

        // Serialization constructor
        public Range()
        {

        }

        public Range(int Size, Color RangeColor)
        {
            _size = Size;
            _color = RangeColor;
        }

		[Browsable(true)]
		public float Size 
		{
			get { return _size; }
			set { _size = value; }
		}
		[Browsable(false)]
		public string RangeColorHtml
		{
			get { return ColorTranslator.ToHtml(_color); }
			// Null or empty input leaves the current color unchanged.
			set { if (!string.IsNullOrEmpty(value)) _color = ColorTranslator.FromHtml(value); }
		}
		[XmlIgnore]
		[Browsable(true)]
		public Color RangeColor
		{
			get { return _color; }
			set { _color = value; }
		}

		public override string ToString()
		{
			return string.Format("{0} [{1}]", Size, RangeColor.ToString());
		}
	}
}
