// Stand-in for UnityEngine.Color.
namespace UnityEngine {
    public struct Color {
        public float r, g, b, a;
        public static Color white = new Color(1, 1, 1, 1);
        public static Color blue = new Color(0, 0, 1, 1);

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color operator *(Color c, float f) {
            return new Color(c.r * f, c.g * f, c.b * f, c.a * f);
        }

        /// <summary>
        /// Prints 1 as 1, where Unity's ToString prints three decimals, as 1.000.
        /// </summary>
        public override string ToString() {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }
}
