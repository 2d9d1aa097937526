/*
 * Runs the built program through Run once per job (word 0 to 5, excel and importerExcel) on a
 * fresh copy of example/ from Run.Data. It then reads back what the job wrote: RTF text and
 * pictures, XLS cells or XML. Run.Program asserts exit code 0 and Run.Failing a non-zero one, so
 * each failing case is checked by the exception or file name in the printed output. Tests that
 * switch layouts or edit data files do so only in their own copy.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

/// <summary>
/// One test a job of the command line, run on a copy of example/.
/// </summary>
public class JobTests
{
    [Fact]
    public void NoArgumentExitsWithZero()
    {
        // With no arguments the program prints nothing and still exits 0.
        Assert.Equal("", Run.Program());
    }

    [Fact]
    public void Word0WritesTheRecordSheetWithPhotoAndEvents()
    {
        string data = Run.Data();
        // After the job number come the data folder, the plant file, photo index 0 and the output
        // RTF.
        Run.Program("word", "0", data, "phal001.xml", "0", data + "fiche.rtf");
        string text = Run.Text(data + "fiche.rtf");
        foreach (string part in new[] { "Phalaenopsis amabilis var. alba", "Arrivée: 12/03/2021", "Numéro: 1", "Fournisseur: Orchidées du Sud", "Valeur initiale: 25€", "Origine: Philippines", "Botanique parfumé", "Etat: fleurie / divisée", "Méthode de culture: écorce de pin", "Évènements du 15/04/2021:", "Première floraison", "Engrais de croissance" })
        {
            Assert.Contains(part, text);
        }
        // Exactly one PNG is embedded, photo 0 of the plant.
        Assert.Single(Run.Pictures(data + "fiche.rtf"));
        // A photo number the plant lacks is an error in every layout, not an empty sheet.
        foreach (string layout in new[] { "1", "2", "3", "4" })
        {
            // Run.Layout rewrites the affichage setting before each run, so the same bad photo
            // index 5 is tried against all four layouts.
            Run.Layout(data, layout);
            Assert.Contains("IndexOutOfRangeException", Run.Failing("word", "0", data, "phal001.xml", "5", data + "sans.rtf"));
        }
    }

    [Fact]
    public void Word1WritesTheChosenEventsWithTheirPhotos()
    {
        string data = Run.Data();
        // The event list is split on ";;;": here events 0 and 2, dated 15/04/2021 and 10/05/2022.
        Run.Program("word", "1", data, "phal001.xml", "0;;;2", data + "evenements.rtf");
        string text = Run.Text(data + "evenements.rtf");
        Assert.Contains("Évènements de la plante n:°1 (Phalaenopsis amabilis var. alba)", text);
        Assert.Contains("Évènement du 15/04/2021", text);
        Assert.Contains("Évènement du 10/05/2022", text);
        Assert.DoesNotContain("Première floraison", text);
        // Two events are chosen but only one picture is expected.
        Assert.Single(Run.Pictures(data + "evenements.rtf"));
        // The grex title: the name and the variety in bold italic, " var. " in bold between.
        string rtf = File.ReadAllText(data + "evenements.rtf");
        // The pattern pins the exact RTF runs: \b\i opens bold italic, \b0\i0 closes it, \cf2 is
        // the colour and \fs36 an 18-point size in half-points, with " var. " bold only.
        Assert.Matches(@"\\b\\i\\cf2 Phalaenopsis amabilis\\b0\\i0\\f0\\fs36\\b\\cf2  var\. \\b0\\f0\\fs36\\b\\i\\cf2 alba", rtf);
        // Every word of the species before " var. " stays in the title.
        File.WriteAllText(data + "data/fiche/phal001.xml", File.ReadAllText(data + "data/fiche/phal001.xml").Replace("amabilis var. alba", "amabilis subsp. rosenstromii var. alba"));
        // The species now has "subsp. rosenstromii" before " var. ", and all of it must reach the
        // title, not just the first two words.
        Run.Program("word", "1", data, "phal001.xml", "0", data + "sous-espece.rtf");
        Assert.Contains("(Phalaenopsis amabilis subsp. rosenstromii var. alba)", Run.Text(data + "sous-espece.rtf"));
        // Event index 9 is past the plant's events, and this job must fail on it.
        Assert.Contains("IndexOutOfRangeException", Run.Failing("word", "1", data, "phal001.xml", "0;;;9", data + "sans.rtf"));
    }

    [Fact]
    public void Word2WritesTheChosenEventsOfTheQuarantine()
    {
        string data = Run.Data();
        // The plant file is followed by quarantine index 0, shown as n:°1, and the event list
        // "1;;;5".
        Run.Program("word", "2", data, "phal001.xml", "0", "1;;;5", data + "quarantaine.rtf");
        string text = Run.Text(data + "quarantaine.rtf");
        Assert.Contains("Quarantaine n:°1 de la plante n:°1 (Phalaenopsis amabilis var. alba)", text);
        // Date and text run together because Run.Text also removes the paragraph control words
        // between them.
        Assert.Contains("Évènement du 08/05/2021Second traitement", text);
        Assert.DoesNotContain("neem", text);
        // Quarantine index 4 does not exist for this plant.
        Assert.Contains("IndexOutOfRangeException", Run.Failing("word", "2", data, "phal001.xml", "4", "1", data + "sans.rtf"));
    }

    [Fact]
    public void Word3WritesTheChosenEventsOfTheQuarantineLog()
    {
        string data = Run.Data();
        // This job takes no plant file: "0" picks the first entry of the quarantine log and
        // "0;;;9" its events.
        Run.Program("word", "3", data, "0", "0;;;9", data + "log.rtf");
        string text = Run.Text(data + "log.rtf");
        Assert.Contains("Quarantaine de la plante n:°1 (Phalaenopsis amabilis var. alba)", text);
        Assert.Contains("Évènement du 03/05/2021Traitement à l'huile de neem", text);
        // Only event 0 is written; that entry has two events (see RuleTests), yet the 9 past them
        // does not fail this job.
        Assert.DoesNotContain("Second traitement", text);
        Assert.Single(Run.Pictures(data + "log.rtf"));
        // Log index 7 is past the end.
        Assert.Contains("IndexOutOfRangeException", Run.Failing("word", "3", data, "7", "0", data + "sans.rtf"));
    }

    [Fact]
    public void Word4WritesOneRecordSheetAPageForTheList()
    {
        string data = Run.Data();
        // There are no selection arguments; the plants come from the data folder.
        Run.Program("word", "4", data, data + "liste.rtf");
        string text = Run.Text(data + "liste.rtf");
        Assert.Contains("Phalaenopsis amabilis var. alba", text);
        Assert.Contains("Cattleya Rouge Vif", text);
        Assert.DoesNotContain("Dendrobium", text);
        // Splitting on \page gives one part more than the breaks, so this counts two page breaks.
        // Together with two pictures, that means one sheet and photo for each listed plant;
        // Dendrobium is not listed.
        Assert.Equal(2, File.ReadAllText(data + "liste.rtf").Split("\\page").Length - 1);
        Assert.Equal(2, Run.Pictures(data + "liste.rtf").Length);
        // A missing photo is an error in every layout, not a list cut short.
        File.Delete(data + "data/galerie/catt1.png");
        foreach (string layout in new[] { "1", "2", "3", "4" })
        {
            Run.Layout(data, layout);
            // The failure output must name the deleted file.
            Assert.Contains("catt1.png", Run.Failing("word", "4", data, data + "sans.rtf"));
        }
    }

    [Fact]
    public void Word5WritesTheChosenEventsOfTheSowingLog()
    {
        string data = Run.Data();
        // Sowing log index 0 with events "1;;;9".
        Run.Program("word", "5", data, "0", "1;;;9", data + "semis.rtf");
        string text = Run.Text(data + "semis.rtf");
        foreach (string part in new[] { "Semis n:°1 de Phalaenopsis amabilis du 10/01/2022", "Milieu de culture: Knudson C", "Température: 25°C", "Luminosité: faible", "Évènement du 15/03/2022Protocormes visibles" })
        {
            Assert.Contains(part, text);
        }
        // Event 0, Germination, was not selected.
        Assert.DoesNotContain("Germination", text);
        // Sowing index 3 is past the log.
        Assert.Contains("IndexOutOfRangeException", Run.Failing("word", "5", data, "3", "0", data + "sans.rtf"));
    }

    [Fact]
    public void ExcelWritesEveryPlantByNameWithTheOptionalColumnsAndTheTotal()
    {
        string data = Run.Data();
        // The last argument "0" orders the rows by plant name, as the name column below shows.
        Run.Program("excel", data, data + "plantes.xls", "0");
        using FileStream stream = File.OpenRead(data + "plantes.xls");
        ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
        Assert.Equal(new[] { "Numéro", "Nom plante", "Date arrivée", "Vendeur", "Etat", "Climat", "Origine", "Type de plante", "Methode de culture", "Prix" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
        // Rows follow alphabetical order of the names.
        Assert.Equal(new[] { "Cattleya Rouge Vif", "Dendrobium nobile", "Phalaenopsis amabilis var. alba" }, new[] { 1, 2, 3 }.Select(r => sheet.GetRow(r).GetCell(1).StringCellValue));
        Assert.Equal("fleurie / divisée", sheet.GetRow(3).GetCell(4).StringCellValue);
        // The total sits at row 6, after plant rows 1 to 3, labelled in the column just left of
        // the prices.
        Assert.Equal("total", sheet.GetRow(6).GetCell(8).StringCellValue);
        // The total is written as text with the € sign; 37.5 is the sum of the three plants'
        // prices.
        Assert.Equal("37.5€", sheet.GetRow(6).GetCell(9).StringCellValue);
        // An output folder that does not exist makes the job fail instead of being created.
        Assert.Contains("DirectoryNotFoundException", Run.Failing("excel", data, data + "absent/plantes.xls", "0"));
    }

    [Fact]
    public void ImporterExcelWritesTheFirstSheetAsExcelXml()
    {
        string data = Run.Data();
        // Builds a small .xls: a header row, a padded name with a numeric price, and a row with no
        // price cell.
        HSSFWorkbook book = new HSSFWorkbook();
        ISheet sheet = book.CreateSheet("plantes");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("Nom");
        sheet.GetRow(0).CreateCell(1).SetCellValue("Prix");
        sheet.CreateRow(1).CreateCell(0).SetCellValue("  Vanda ");
        sheet.GetRow(1).CreateCell(1).SetCellValue(12);
        sheet.CreateRow(2).CreateCell(0).SetCellValue("Oncidium");
        using (FileStream stream = File.Create(data + "import.xls"))
        {
            book.Write(stream);
        }
        // The output name is fixed: excel.xml in the data folder, not taken from the arguments.
        Run.Program("importerExcel", data, data + "import.xls");
        var colonnes = System.Xml.Linq.XDocument.Load(data + "excel.xml").Root.Elements("colonne")
            .Select(c => c.Elements("contenu").Select(e => e.Value).ToArray()).ToArray();
        // Each sheet column becomes one colonne element, with one contenu child per cell, top to
        // bottom. "  Vanda " is trimmed, the number 12 becomes "12" and the absent cell of row 2
        // gives "", so both columns have three entries.
        Assert.Equal(new[] { new[] { "Nom", "Vanda", "Oncidium" }, new[] { "Prix", "12", "" } }, colonnes);
    }

    [Fact]
    public void ImporterExcelOnAMissingFileFailsAndWritesNothing()
    {
        string data = Run.Data();
        string output = Run.Failing("importerExcel", data, data + "absent.xls");
        Assert.Contains("FileNotFoundException", output);
        // The failed import leaves no excel.xml behind.
        Assert.False(File.Exists(data + "excel.xml"));
    }

    [Fact]
    public void RecordSheetsShowTheMemoAndTheCultureNoteInEveryLayout()
    {
        string data = Run.Data();
        foreach (string layout in new[] { "1", "2", "3", "4" })
        {
            Run.Layout(data, layout);
            // Each layout writes its own file, named after the layout number.
            Run.Program("word", "0", data, "phal001.xml", "0", data + layout + ".rtf");
            Assert.Contains("Arroser peu en hiver", Run.Text(data + layout + ".rtf"));
            Assert.Contains("Brumiser le matin", Run.Text(data + layout + ".rtf"));
            // "peu" must be bold in every layout.
            Assert.Contains(@"\b peu\b0", File.ReadAllText(data + layout + ".rtf"));
        }
        // The list job shows the same texts after their labels "Note de culture" and "Mémo".
        Run.Program("word", "4", data, data + "liste.rtf");
        string text = Run.Text(data + "liste.rtf");
        Assert.Contains("Note de culture: Beaucoup de lumière", text);
        Assert.Contains("Mémo: Fournisseur: Serres du Nord", text);
    }
}
