// Stand-in for the java.awt and javax.swing classes of the Java runtime that the converted code calls:
// Color and its constants (Java's values), Toolkit.getImage, Image, GraphicsEnvironment's font families
// (the fonts installed on this machine, read through SixLabors.Fonts) and ImageIcon's size (read through
// iTextSharp's image reader; -1 when the file can't be read).
namespace java.awt
{
    using System.Linq;

    public class Color
    {
        public static readonly Color black = new Color(0, 0, 0);
        public static readonly Color blue = new Color(0, 0, 255);
        public static readonly Color cyan = new Color(0, 255, 255);
        public static readonly Color darkGray = new Color(64, 64, 64);
        public static readonly Color gray = new Color(128, 128, 128);
        public static readonly Color green = new Color(0, 255, 0);
        public static readonly Color lightGray = new Color(192, 192, 192);
        public static readonly Color magenta = new Color(255, 0, 255);
        public static readonly Color orange = new Color(255, 200, 0);
        public static readonly Color pink = new Color(255, 175, 175);
        public static readonly Color red = new Color(255, 0, 0);
        public static readonly Color yellow = new Color(255, 255, 0);

        internal readonly iTextSharp.text.BaseColor color;

        public Color(int red, int green, int blue)
        {
            color = new iTextSharp.text.BaseColor(red, green, blue);
        }
    }

    public class Toolkit
    {
        private static readonly Toolkit defaultToolkit = new Toolkit();

        public static Toolkit getDefaultToolkit() => defaultToolkit;

        public Image getImage(string filename) => new Image(filename);
    }

    public class Image
    {
        internal readonly string filename;

        internal Image(string filename)
        {
            this.filename = filename;
        }
    }

    public class GraphicsEnvironment
    {
        public static GraphicsEnvironment getLocalGraphicsEnvironment() => new GraphicsEnvironment();

        /// <summary>
        /// The families of the fonts installed on this machine; none when they can't be read.
        /// </summary>
        public string[] getAvailableFontFamilyNames()
        {
            try
            {
                return SixLabors.Fonts.SystemFonts.Families.Select(family => family.Name).Distinct().OrderBy(name => name).ToArray();
            }
            catch (System.Exception)
            {
                return new string[0];
            }
        }
    }
}

namespace javax.swing
{
    public class ImageIcon
    {
        private readonly int width = -1;
        private readonly int height = -1;

        public ImageIcon(java.awt.Image image)
        {
            try
            {
                iTextSharp.text.Image picture = iTextSharp.text.Image.GetInstance(image.filename);
                width = (int)picture.Width;
                height = (int)picture.Height;
            }
            catch (System.Exception)
            {
            }
        }

        public int getIconWidth() => width;

        public int getIconHeight() => height;
    }
}
