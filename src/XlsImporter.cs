/*
 * Reads the first sheet of an Excel file with jxl and saves its cells as XML in excel.xml under
 * ApplicationData.path_, replacing any earlier file. The XML has a colonnes root holding one
 * colonne per sheet column, and each colonne has one contenu per row with the cell's trimmed text.
 * Errors are printed and then passed on to the caller.
 */
using System;

internal sealed class XlsImporter : Object
{
    private String source_;

    public XlsImporter(String source)
    {
        this.source_ = source;
    }

    public void creer()
    {
        jxl.Workbook workbook;
        jxl.Sheet sheet;
        int nColonnes;
        int nLignes;
        org.jdom.Element element;
        org.jdom.Document document;
        int i;
        org.jdom.Element element2;
        int j;
        org.jdom.Element element3;
        String pathName;
        java.io.File file;
        org.jdom.output.XMLOutputter xMLOutputter;
        java.io.FileOutputStream fileOutputStream = null;
        try
        {
            workbook = jxl.Workbook.getWorkbook(new java.io.File(this.source_));
            sheet = workbook.getSheet(0);
            // getColumns and getRows give the sheet's used extent, so every column is read down to
            // the last used row, even where its own cells are empty.
            nColonnes = sheet.getColumns();
            nLignes = sheet.getRows();
            element = new org.jdom.Element("colonnes");
            document = new org.jdom.Document(element);
            // The walk is column by column, so cell (i, j) becomes the j-th contenu of the i-th
            // colonne.
            for (i = 0; i < nColonnes; i++)
            {
                element2 = new org.jdom.Element("colonne");
                for (j = 0; j < nLignes; j++)
                {
                    element3 = new org.jdom.Element("contenu");
                    // Empty cells still produce a contenu, which keeps every colonne at exactly
                    // nLignes children.
                    element3.setText(java.lang.String.instancehelper_trim(sheet.getCell(i, j).getContents()));
                    element2.addContent(element3);
                }
                element.addContent(element2);
            }
            workbook.close();
            pathName = new java.lang.StringBuilder().append(ApplicationData.path_).append("excel.xml").toString();
            file = new java.io.File(pathName);
            // An existing excel.xml is deleted before the new one is written.
            if (file.exists())
            {
                file.delete();
            }
            xMLOutputter = new org.jdom.output.XMLOutputter(org.jdom.output.Format.getPrettyFormat());
            fileOutputStream = new java.io.FileOutputStream(pathName);
            xMLOutputter.output(document, fileOutputStream);
            fileOutputStream.flush();
            fileOutputStream.close();
        }
        catch (Exception e)
        {
            // Any failure, such as a missing or unreadable file, is printed, the output file
            // released and the error passed on to the caller.
            java.lang.System.@out.println(e);
            if (fileOutputStream != null)
            {
                fileOutputStream.close();
            }
            throw;
        }
    }
}
