// Stand-in for the JDOM library (org.jdom Document and Element, input.SAXBuilder, output.XMLOutputter and
// Format) that the converted code reads and writes its XML files with, handing on to System.Xml.Linq.
namespace org.jdom
{
    using System.Linq;
    using System.Xml.Linq;

    public class Document
    {
        private readonly Element root;

        public Document()
        {
        }

        public Document(Element root)
        {
            this.root = root;
        }

        public Element getRootElement() => root;
    }

    public class Element
    {
        internal readonly XElement node;

        public Element(string name)
        {
            node = new XElement(name);
        }

        internal Element(XElement node)
        {
            this.node = node;
        }

        /// <summary>
        /// The first child of that name, or null.
        /// </summary>
        public Element getChild(string name)
        {
            XElement child = node.Element(name);
            return child == null ? null : new Element(child);
        }

        /// <summary>
        /// The direct children of that name, in document order.
        /// </summary>
        public java.util.List getChildren(string name)
        {
            java.util.ArrayList children = new java.util.ArrayList();
            foreach (XElement child in node.Elements(name))
            {
                children.add(new Element(child));
            }
            return children;
        }

        /// <summary>
        /// The element's own text, untrimmed; "" when it has none.
        /// </summary>
        public string getText() => string.Concat(node.Nodes().OfType<XText>().Select(text => text.Value));

        public string getAttributeValue(string name) => (string)node.Attribute(name);

        public Element setText(string text)
        {
            node.Value = text;
            return this;
        }

        public Element addContent(Element child)
        {
            node.Add(child.node);
            return this;
        }
    }
}

namespace org.jdom.input
{
    using System.Xml;
    using System.Xml.Linq;

    public class SAXBuilder
    {
        private bool externalGeneralEntities = true;
        private bool externalParameterEntities = true;

        public void setFeature(string name, bool value)
        {
            if (name == "http://xml.org/sax/features/external-general-entities")
            {
                externalGeneralEntities = value;
            }
            else if (name == "http://xml.org/sax/features/external-parameter-entities")
            {
                externalParameterEntities = value;
            }
        }

        /// <summary>
        /// Throws on a missing or malformed file. External entities are loaded only while
        /// both switches are on, as they are by default.
        /// </summary>
        public Document build(java.io.File file)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = externalGeneralEntities && externalParameterEntities ? new XmlUrlResolver() : null;
            using (System.IO.FileStream stream = System.IO.File.OpenRead(file.getAbsolutePath()))
            using (XmlReader reader = XmlReader.Create(stream, settings, file.getAbsolutePath()))
            {
                return new Document(new Element(XDocument.Load(reader, LoadOptions.PreserveWhitespace).Root));
            }
        }
    }
}

namespace org.jdom.output
{
    using System.Xml;
    using System.Xml.Linq;

    public class Format
    {
        internal XmlWriterSettings settings;

        /// <summary>
        /// Two-space indentation, UTF-8 with an XML declaration.
        /// </summary>
        public static Format getPrettyFormat()
        {
            Format format = new Format();
            format.settings = new XmlWriterSettings();
            format.settings.Indent = true;
            format.settings.IndentChars = "  ";
            format.settings.Encoding = new System.Text.UTF8Encoding(false);
            return format;
        }
    }

    public class XMLOutputter
    {
        private readonly Format format;

        public XMLOutputter(Format format)
        {
            this.format = format;
        }

        /// <summary>
        /// Writes the document to the stream and leaves the stream open.
        /// </summary>
        public void output(org.jdom.Document document, java.io.OutputStream output)
        {
            using (XmlWriter writer = XmlWriter.Create(output.stream, format.settings))
            {
                new XDocument(document.getRootElement().node).Save(writer);
            }
        }
    }
}
