// Stand-in for the jxl (Java Excel API) classes that the converted code reads and writes .xls sheets with,
// handing on to NPOI's HSSF, which reads and writes the same file format.
namespace jxl
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public class Workbook
    {
        private readonly HSSFWorkbook book;

        private Workbook(HSSFWorkbook book)
        {
            this.book = book;
        }

        public static jxl.write.WritableWorkbook createWorkbook(java.io.File file) => new jxl.write.WritableWorkbook(file.getAbsolutePath());

        public static Workbook getWorkbook(java.io.File file)
        {
            using (System.IO.FileStream stream = System.IO.File.OpenRead(file.getAbsolutePath()))
            {
                return new Workbook(new HSSFWorkbook(stream));
            }
        }

        public Sheet getSheet(int index) => new Sheet(book.GetSheetAt(index));

        public void close() => book.Close();
    }

    public class Sheet
    {
        private readonly ISheet sheet;

        internal Sheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Counts up to the last used row.
        /// </summary>
        public int getRows() => sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1;

        /// <summary>
        /// Counts up to the last used column of any row.
        /// </summary>
        public int getColumns()
        {
            int columns = 0;
            for (int i = 0; i < getRows(); i++)
            {
                IRow row = sheet.GetRow(i);
                columns = row != null && row.LastCellNum > columns ? row.LastCellNum : columns;
            }
            return columns;
        }

        public Cell getCell(int column, int row) => new Cell(sheet.GetRow(row)?.GetCell(column));
    }

    public class Cell
    {
        private readonly ICell cell;

        internal Cell(ICell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// The cell's text as the sheet shows it; "" for an empty or missing cell.
        /// </summary>
        public string getContents() => cell == null ? "" : new DataFormatter().FormatCellValue(cell);
    }
}

namespace jxl.write
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public class WritableWorkbook
    {
        private readonly string path;
        private readonly HSSFWorkbook book = new HSSFWorkbook();

        internal WritableWorkbook(string path)
        {
            this.path = path;
        }

        public WritableSheet createSheet(string name, int index)
        {
            ISheet sheet = book.CreateSheet(name);
            book.SetSheetOrder(name, index);
            return new WritableSheet(sheet);
        }

        /// <summary>
        /// The workbook reaches the file here.
        /// </summary>
        public void write()
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create))
            {
                book.Write(stream);
            }
        }

        public void close() => book.Close();
    }

    public class WritableSheet
    {
        private readonly ISheet sheet;

        internal WritableSheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public void addCell(Label label)
        {
            IRow row = sheet.GetRow(label.row) ?? sheet.CreateRow(label.row);
            row.CreateCell(label.column).SetCellValue(label.contents);
        }
    }

    public class Label
    {
        internal readonly int column;
        internal readonly int row;
        internal readonly string contents;

        public Label(int column, int row, string contents)
        {
            this.column = column;
            this.row = row;
            this.contents = contents;
        }
    }
}
