/*
 * Checks these rules partly in-process and partly through Run for the RTF cases. In-process tests
 * point ApplicationData.path_ at a fresh data copy, then call JDOMClient, Fiche, EvenementsFiche
 * and XlsExporter directly. Since path_ is static, each test sets it before any call that reads
 * data, and tests run one at a time. Several tests edit or delete a file in their copy first, to
 * reach a fallback or an unusual value.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

/// <summary>
/// The rules the jobs rest on: date order, settings fallbacks, name formatting, the price total
/// and the sort by number, the photo box and the event selection cursor.
/// </summary>
public class RuleTests
{
    [Fact]
    public void DatesSortByCalendarWithLenientDaysAndAFieldByFieldFallback()
    {
        // Calendar order holds across a year boundary.
        Assert.True(new EvenementsFiche("31/12/2020", "").compareTo(new EvenementsFiche("01/01/2021", "")) < 0);
        // The day is lenient: 31/02/2021 rolls past February's 28 days to 3 March, so both dates
        // compare equal.
        Assert.Equal(0, new EvenementsFiche("31/02/2021", "").compareTo(new EvenementsFiche("03/03/2021", "")));
        // Not dd/MM/yyyy: compared by the fixed positions, year, then month, then day.
        Assert.True(new EvenementsFiche("01-02-2021", "").compareTo(new EvenementsFiche("15.01.2021", "")) > 0);
        // Year 2020 against 2021 decides before the months are looked at.
        Assert.True(new EvenementsFiche("20-01-2020", "").compareTo(new EvenementsFiche("15.01.2021", "")) < 0);
        // A non-numeric day throws even though the months, 02 and 01, already differ.
        Assert.ThrowsAny<Exception>(() => new EvenementsFiche("xx-02-2021", "").compareTo(new EvenementsFiche("15.01.2021", "")));
    }

    [Fact]
    public void SettingsFallBackWhenPartsAreMissing()
    {
        string data = Run.Data();
        ApplicationData.path_ = data;
        // Removes one child of the excel block from settings.xml.
        File.WriteAllText(data + "data/settings.xml", File.ReadAllText(data + "data/settings.xml").Replace("<arrosage>n</arrosage>", ""));
        Settings settings = new JDOMClient().lectureSettings();
        // Mail user, type and port fall back to "", "none" and "25".
        Assert.Equal(("", "none", "25"), (settings.getMailUser(), settings.getMailType(), settings.getMailPort()));
        // One excel child missing turns the whole block, evenements included, to "n".
        Assert.Equal("n", settings.inclureType());
        Assert.Equal("n", settings.inclureEvenements());
        Assert.Equal("EUR", settings.getMonnaie());
        File.Delete(data + "data/settings.xml");
        // Without settings.xml the reader returns null rather than defaults.
        Assert.Null(new JDOMClient().lectureSettings());
    }

    [Fact]
    public void QuarantineLogIsSortedByDate()
    {
        ApplicationData.path_ = Run.Data();
        Quarantaine[] log = new JDOMClient().getListeQuarantaine();
        // Entries come back in log order: plant 1's quarantine before plant 2's.
        Assert.Equal(new[] { "1", "2" }, log.Select(q => q.getNumeroPlante()));
        // Each entry's events are sorted by date.
        Assert.Equal(new[] { "03/05/2021", "08/05/2021" }, log[0].getEvenements().Select(e => e.getDate()));
        Assert.Equal("cochenilles.png", log[0].getEvenements()[0].getPhoto().getUrl());
    }

    [Fact]
    public void NamesAreFormatted()
    {
        ApplicationData.path_ = Run.Data();
        Assert.Equal("Dendrobium nobile", new Fiche(10).getNom());
        // A capitalised grex stays as written. A lowercase species goes in <i>, "var" and "var."
        // both become "var.", and the variety is italic too.
        Assert.Equal("Rouge Vif", Fiche.formaliserGrex("Rouge Vif"));
        Assert.Equal("<i>laelia</i> var. <i>alba</i>", Fiche.formaliserGrex("laelia var. alba"));
        Assert.Equal("<i>laelia</i> var. <i>alba</i>", Fiche.formaliserGrex("laelia var alba"));
        Assert.Equal("<i>nobile</i>", Fiche.formaliserGrex("nobile"));
    }

    [Fact]
    public void PricesAddUpAndPlantsSortByNumber()
    {
        string data = Run.Data();
        ApplicationData.path_ = data;
        // A price written "1 200 €", with a space and a euro sign, must still count as 1200.
        File.WriteAllText(data + "data/fiche/phal001.xml", File.ReadAllText(data + "data/fiche/phal001.xml").Replace("<prix>25</prix>", "<prix>1 200 €</prix>"));
        // With settings.xml gone, Prix moves to column 5, against column 9 in the excel job.
        File.Delete(data + "data/settings.xml");
        // Passing 1 orders the rows by plant number.
        new XlsExporter(data + "numeros.xls", 1).creer();
        using FileStream stream = File.OpenRead(data + "numeros.xls");
        ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
        Assert.Equal("Prix", sheet.GetRow(0).GetCell(5).StringCellValue);
        // Numeric order gives 1, 2, 10, where text order would give 1, 10, 2.
        Assert.Equal(new[] { "1", "2", "10" }, new[] { 1, 2, 3 }.Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
        // Plant 10 has an empty price.
        Assert.Equal("", sheet.GetRow(3).GetCell(5).StringCellValue);
        // 1212.5 is 1200 + 12.5, the same 12.5 that with the former 25 made 37.5 in the excel job;
        // the empty price adds nothing.
        Assert.Equal("1212.5€", sheet.GetRow(6).GetCell(5).StringCellValue);
    }

    [Fact]
    public void OnlyAPhotoLargerThanTheBoxShrinksKeepingItsRatio()
    {
        string data = Run.Data();
        Run.Program("word", "0", data, "phal001.xml", "0", data + "large.rtf");
        Run.Program("word", "0", data, "phal001.xml", "1", data + "haute.rtf");
        Run.Program("word", "1", data, "phal001.xml", "1", data + "evenement.rtf");
        // Run.Pictures turns twips into points by dividing by 20. On the record sheet the wide
        // photo ends 320 by 240 and the tall one 96 by 320, each keeping its ratio.
        Assert.Equal((320, 240), Run.Pictures(data + "large.rtf")[0]);
        Assert.Equal((96, 320), Run.Pictures(data + "haute.rtf")[0]);
        // The event photo comes out 400 by 200, wider than either record-sheet photo.
        Assert.Equal((400, 200), Run.Pictures(data + "evenement.rtf")[0]);
    }

    [Fact]
    public void TheEventCursorOnlyMovesForward()
    {
        string data = Run.Data();
        // With "1;;;0" the cursor does not go back from event 1 to event 0, so only event 1 is
        // written.
        Run.Program("word", "5", data, "0", "1;;;0", data + "semis.rtf");
        string text = Run.Text(data + "semis.rtf");
        Assert.Contains("Protocormes visibles", text);
        Assert.DoesNotContain("Germination", text);
    }
}
