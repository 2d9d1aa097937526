// Stand-in for the java.io classes of the Java runtime that the converted code calls (File, OutputStream,
// FileOutputStream, FileWriter, FileReader, PrintStream), written over System.IO with Java's behaviour.
namespace java.io
{
    using IO = global::System.IO;

    public class File
    {
        public static readonly string separator = IO.Path.DirectorySeparatorChar.ToString();

        private readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public bool exists() => IO.File.Exists(path) || IO.Directory.Exists(path);

        public string getAbsolutePath() => IO.Path.GetFullPath(path);

        /// <summary>
        /// Like Java, answers false instead of throwing when the file can't be deleted.
        /// </summary>
        public bool delete()
        {
            try
            {
                bool existed = IO.File.Exists(path);
                IO.File.Delete(path);
                return existed;
            }
            catch (global::System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Makes this one folder; false when it exists already or its parent is missing.
        /// </summary>
        public bool mkdir()
        {
            string parent = IO.Path.GetDirectoryName(getAbsolutePath());
            if (exists() || (parent != null && !IO.Directory.Exists(parent)))
            {
                return false;
            }
            IO.Directory.CreateDirectory(path);
            return true;
        }
    }

    public class OutputStream
    {
        internal readonly IO.Stream stream;

        protected OutputStream(IO.Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Does nothing once the stream is closed (the RTF writer closes it), as in Java.
        /// </summary>
        public void flush()
        {
            if (stream.CanWrite)
            {
                stream.Flush();
            }
        }

        public void close() => stream.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) : base(new IO.FileStream(name, IO.FileMode.Create, IO.FileAccess.Write))
        {
        }
    }

    public class FileWriter
    {
        private readonly IO.StreamWriter writer;

        public FileWriter(string name, bool append)
        {
            writer = new IO.StreamWriter(name, append);
        }

        public void write(string text, int offset, int length) => writer.Write(text.Substring(offset, length));

        public void close() => writer.Dispose();
    }

    public class FileReader : IO.StreamReader
    {
        public FileReader(string name) : base(name)
        {
        }
    }

    public class PrintStream
    {
        private readonly IO.TextWriter writer;

        internal PrintStream(IO.TextWriter writer)
        {
            this.writer = writer;
        }

        /// <summary>
        /// An exception prints as Java prints it: its class name and message.
        /// </summary>
        public void println(object value)
        {
            global::System.Exception exception = value as global::System.Exception;
            writer.WriteLine(exception != null ? exception.GetType().FullName + ": " + exception.Message : value);
        }
    }
}
