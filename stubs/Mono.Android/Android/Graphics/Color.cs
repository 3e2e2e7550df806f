// Stand-in for Android's Android.Graphics.Color (Mono.Android): an ARGB colour struct that
// converts to the packed int.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        public Color(int argb) { this.argb = (uint)argb; }

        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(unchecked((int)0xffffffff));
        public static Color Transparent => new Color(0);

        public static Color Argb(int alpha, int red, int green, int blue) =>
            new Color((alpha & 0xff) << 24 | (red & 0xff) << 16 | (green & 0xff) << 8 | (blue & 0xff));

        public static Color Rgb(int red, int green, int blue) => Argb(255, red, green, blue);

        /// <summary>#RRGGBB, #AARRGGBB or a colour name (black, white, red…).</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#"))
            {
                var hex = colorString.Substring(1);
                if ((hex.Length == 6 || hex.Length == 8) &&
                    uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
                    return new Color(unchecked((int)(hex.Length == 6 ? v | 0xff000000 : v)));
            }
            else
            {
                switch (colorString?.ToLowerInvariant())
                {
                    case "black": return Black;
                    case "white": return White;
                    case "transparent": return Transparent;
                    case "red": return Rgb(255, 0, 0);
                    case "green": return Rgb(0, 255, 0);
                    case "blue": return Rgb(0, 0, 255);
                    case "gray": case "grey": return Rgb(0x88, 0x88, 0x88);
                    case "yellow": return Rgb(255, 255, 0);
                }
            }
            throw new ArgumentException("Unknown color");
        }

        public static implicit operator int(Color c) => unchecked((int)c.argb);

        public override string ToString() => "#" + argb.ToString("x8");
    }
}
