// Stand-in for the iText 2 RTF classes (com.lowagie.text, .rtf.RtfWriter2, .rtf.style.RtfFont,
// .html.simpleparser.HTMLWorker) that the converted code builds its Word documents with, handing on to
// iTextSharp.LGPLv2.Core, the .NET port of the same library, whose RtfWriter2 writes the RTF.
namespace com.lowagie.text
{
    using Native = iTextSharp.text;

    public interface Element : Native.IElement
    {
    }

    public static class Font
    {
        public const int NORMAL = Native.Font.NORMAL;
        public const int BOLD = Native.Font.BOLD;
        public const int BOLDITALIC = Native.Font.BOLDITALIC;
    }

    public class Document : Native.Document
    {
        public void open() => Open();

        public bool add(Element element) => Add(element);

        public bool newPage() => NewPage();

        public void close() => Close();
    }

    public class Phrase : Native.Phrase, Element
    {
        public Phrase(string text) : base(text)
        {
        }

        public Phrase(string text, Native.Font font) : base(text, font)
        {
        }

        /// <summary>
        /// A string passed here fails the cast in this stub, whereas iText's Phrase.add accepts a
        /// string and adds it as a Chunk.
        /// </summary>
        public bool add(object element) => Add((Native.IElement)element);
    }

    public class Paragraph : Native.Paragraph, Element
    {
        public Paragraph(Phrase phrase) : base(phrase)
        {
        }
    }

    public class Chunk : Native.Chunk, Element
    {
        public Chunk(Image image, float offsetX, float offsetY) : base(image.image, offsetX, offsetY)
        {
        }

        public Chunk(Image image, float offsetX, float offsetY, bool changeLeading) : base(image.image, offsetX, offsetY, changeLeading)
        {
        }
    }

    public class Image
    {
        internal readonly Native.Image image;

        private Image(Native.Image image)
        {
            this.image = image;
        }

        public static Image getInstance(string filename) => new Image(Native.Image.GetInstance(filename));

        public void scaleToFit(float width, float height) => image.ScaleToFit(width, height);
    }

    public class Cell : Native.Cell, Element
    {
        public Cell(Element element) : base(element)
        {
        }

        public void setBorderWidth(float width) => BorderWidth = width;

        public void setBorderColor(java.awt.Color color) => BorderColor = color.color;

        public void setColspan(int columns) => Colspan = columns;

        public void setVerticalAlignment(int alignment) => VerticalAlignment = alignment;

        public void setHorizontalAlignment(int alignment) => HorizontalAlignment = alignment;
    }

    public class Table : Native.Table, Element
    {
        public Table(int columns) : base(columns)
        {
        }

        public void setBorderWidth(float width) => BorderWidth = width;

        public void setWidth(float width) => Width = width;

        public void setPadding(float padding) => Padding = padding;

        public void setSpacing(float spacing) => Spacing = spacing;

        public void setWidths(float[] widths) => Widths = widths;

        public void addCell(Cell cell) => AddCell(cell);
    }
}

namespace com.lowagie.text.rtf
{
    public class RtfWriter2
    {
        public static void getInstance(com.lowagie.text.Document document, java.io.OutputStream output)
        {
            iTextSharp.text.rtf.RtfWriter2.GetInstance(document, output.stream);
        }
    }
}

namespace com.lowagie.text.rtf.style
{
    public class RtfFont : iTextSharp.text.rtf.style.RtfFont
    {
        public RtfFont(string family, float size, int style, java.awt.Color color) : base(family, size, style, color.color)
        {
        }
    }
}

namespace com.lowagie.text.html.simpleparser
{
    public class HTMLWorker
    {
        /// <summary>
        /// The elements of the HTML body, in order, with their bold, italics and colours; the
        /// reader is closed afterwards.
        /// </summary>
        public static java.util.ArrayList parseToList(System.IO.TextReader reader, iTextSharp.text.html.simpleparser.StyleSheet style)
        {
            java.util.ArrayList elements = new java.util.ArrayList();
            using (reader)
            {
                foreach (iTextSharp.text.IElement element in iTextSharp.text.html.simpleparser.HtmlWorker.ParseToList(reader, style))
                {
                    elements.add(element);
                }
            }
            return elements;
        }
    }
}
