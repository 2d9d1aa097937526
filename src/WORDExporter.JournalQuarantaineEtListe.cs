using System;
using System.Linq;
internal sealed partial class WORDExporter : global::java.lang.Object
{
    /// <summary>
    /// Writes the quarantine history to the RTF file at f. When d is null, e holds positions
    /// counted across every plant's events in list order. Otherwise only plant d[0] is exported,
    /// and e holds positions within that plant's own events. In both cases e must be sorted
    /// ascending, because each index is matched once as the events are walked in order.
    /// </summary>
    public WORDExporter(int[] d, int[] e, string f)
    {
        global::JDOMClient jDOMClient = new global::JDOMClient();
        global::Quarantaine[] listeQuarantaine = jDOMClient.getListeQuarantaine();
        global::java.io.FileOutputStream fileOutputStream = null;
        global::java.io.FileOutputStream fileOutputStream2 = null;
        // A null d selects the all-plants mode; any non-null d selects the single-plant mode.
        if (d == null)
        {
            try
            {
                fileOutputStream = new global::java.io.FileOutputStream(f);
                global::com.lowagie.text.Document document = new global::com.lowagie.text.Document();
                global::com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileOutputStream);
                document.open();
                global::com.lowagie.text.Table table = new global::com.lowagie.text.Table(1);
                table.setBorderWidth(0f);
                table.setWidth(100f);
                table.setPadding(10f);
                table.setSpacing(10f);
                // j is the running position of an event across all plants and k is the next
                // unmatched entry of e. For example, if plant 0 has 3 events and plant 1 has 2,
                // then e = {1, 3} selects plant 0's second event and plant 1's first. An unsorted
                // e stops matching at the first entry that is out of order.
                int j = 0;
                int k = 0;
                for (int i = 0; i < listeQuarantaine.Length; i++)
                {
                    global::EvenementQuarantaine[] evenements = listeQuarantaine[i].getEvenements();
                    // num ensures a plant's title row is written once, and only when at least one
                    // of its events is selected. Plants with no selected events produce no row at
                    // all.
                    int num = 0;
                    int x = 0;
                    // j and x must both advance for every event, selected or not, so that
                    // positions in e stay aligned with the global count.
                    while (x != evenements.Length)
                    {
                        if (k < e.Length && e[k] == j)
                        {
                            k++;
                            if (num == 0)
                            {
                                num = 1;
                                this.maFiche_ = new Fiche(Int32.Parse(listeQuarantaine[i].getNumeroPlante()));
                                // Style 3 is bold plus italic in iText, so the genus stands out
                                // from the bold title text. The colour components are parsed from
                                // hexadecimal strings.
                                var fontGenre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, 3, new global::java.awt.Color(Int32.Parse("31", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("62", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("A6", System.Globalization.NumberStyles.AllowHexSpecifier)));
                                var fontTitre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, 1, new global::java.awt.Color(Int32.Parse("31", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("62", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("A6", System.Globalization.NumberStyles.AllowHexSpecifier)));
                                global::com.lowagie.text.Phrase titre = new global::com.lowagie.text.Phrase("");
                                titre.add(new global::com.lowagie.text.Phrase("Quarantaine de la plante n:°" + this.maFiche_.getNumero() + "", fontTitre));
                                titre.add(new global::com.lowagie.text.Phrase(" (", fontTitre));
                                titre.add(new global::com.lowagie.text.Phrase(this.maFiche_.getGenreUpperCase() + " ", fontGenre));
                                // The species part is built by formaliserGrex rather than as plain
                                // text, so it carries its own formatting.
                                titre.add(formaliserGrex(this.maFiche_.getEspece()));
                                titre.add(new global::com.lowagie.text.Phrase(")", fontTitre));
                                global::com.lowagie.text.Cell cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(titre));
                                cell.setBorderWidth(0f);
                                table.addCell(cell);
                            }
                            var fontDate = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, 1, global::java.awt.Color.black);
                            var fontMessage = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, 0, global::java.awt.Color.black);
                            global::com.lowagie.text.Phrase phrase = new global::com.lowagie.text.Phrase("");
                            phrase.add(new global::com.lowagie.text.Phrase("Évènement du " + evenements[x].getDate() + "\n", fontDate));
                            phrase.add(new global::com.lowagie.text.Phrase(evenements[x].getMessage() + "\n\n", fontMessage));
                            global::Photos photo = evenements[x].getPhoto();
                            if (photo != null)
                            {
                                string path = "" + global::ApplicationData.path_ + "data" + global::java.io.File.separator + "quarantaine" + global::java.io.File.separator + photo.getUrl() + "";
                                // The icon is loaded only to read the image's pixel size. The
                                // image embedded in the document is loaded separately from the
                                // same path.
                                var imageIcon = new global::javax.swing.ImageIcon(global::java.awt.Toolkit.getDefaultToolkit().getImage(path));
                                int num2 = imageIcon.getIconWidth();
                                int num3 = imageIcon.getIconHeight();
                                // Caps the longer side at 400 while keeping the aspect ratio, when
                                // either side exceeds 400. For example, 800x600 becomes 400x300
                                // and 600x1200 becomes 200x400 after truncation to an int. A
                                // 500x500 image becomes 400x400.
                                if (num2 > 400 || num3 > 400)
                                {
                                    if (num2 > num3)
                                    {
                                        num3 = new global::java.lang.Double((double)num3 * 400 / num2).intValue();
                                        num2 = 400;
                                    }
                                    else if (num2 < num3)
                                    {
                                        num2 = new global::java.lang.Double((double)num2 * 400 / num3).intValue();
                                        num3 = 400;
                                    }
                                    else
                                    {
                                        num3 = 400;
                                        num2 = 400;
                                    }
                                }
                                global::java.io.File file = new global::java.io.File(path);
                                global::com.lowagie.text.Image image = global::com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                                // scaleToFit keeps the proportions inside the computed box, so the
                                // resulting size never exceeds it.
                                image.scaleToFit((float)num2, (float)num3);
                                // The image chunk is added after the message text, so the photo
                                // follows the message within the same cell.
                                phrase.add(new global::com.lowagie.text.Chunk(image, 0f, 0f, true));
                            }
                            global::com.lowagie.text.Cell cell2 = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
                            cell2.setBorderWidth(0f);
                            table.addCell(cell2);
                        }
                        j++;
                        x++;
                    }
                }
                // The table goes into the document only after every row is added. Closing the
                // document before the stream lets the RTF writer emit its output first.
                document.add(table);
                document.close();
                fileOutputStream.flush();
                fileOutputStream.close();
            }
            catch (global::System.Exception ex)
            {
                // The file is released and the error passed on, so the caller learns the export failed.
                if (fileOutputStream != null)
                {
                    fileOutputStream.close();
                }
                throw;
            }
        }
        else
        {
            try
            {
                // Only the first element of d is used, to pick the plant.
                global::EvenementQuarantaine[] evenements2 = listeQuarantaine[d[0]].getEvenements();
                this.maFiche_ = new Fiche(Int32.Parse(listeQuarantaine[d[0]].getNumeroPlante()));
                global::com.lowagie.text.Document document2 = new global::com.lowagie.text.Document();
                fileOutputStream2 = new global::java.io.FileOutputStream(f);
                global::com.lowagie.text.rtf.RtfWriter2.getInstance(document2, fileOutputStream2);
                document2.open();
                global::com.lowagie.text.Table table2 = new global::com.lowagie.text.Table(1);
                table2.setBorderWidth(0f);
                table2.setWidth(100f);
                table2.setPadding(10f);
                table2.setSpacing(10f);
                var fontGenre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, 3, new global::java.awt.Color(Int32.Parse("31", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("62", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("A6", System.Globalization.NumberStyles.AllowHexSpecifier)));
                var fontTitre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, 1, new global::java.awt.Color(Int32.Parse("31", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("62", System.Globalization.NumberStyles.AllowHexSpecifier), Int32.Parse("A6", System.Globalization.NumberStyles.AllowHexSpecifier)));
                global::com.lowagie.text.Phrase phrase2 = new global::com.lowagie.text.Phrase("");
                phrase2.add(new global::com.lowagie.text.Phrase("Quarantaine de la plante n:°" + this.maFiche_.getNumero() + "", fontTitre));
                phrase2.add(new global::com.lowagie.text.Phrase(" (", fontTitre));
                phrase2.add(new global::com.lowagie.text.Phrase(this.maFiche_.getGenreUpperCase() + " ", fontGenre));
                phrase2.add(formaliserGrex(this.maFiche_.getEspece()));
                phrase2.add(new global::com.lowagie.text.Phrase(")", fontTitre));
                global::com.lowagie.text.Cell cell3 = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase2));
                cell3.setBorderWidth(0f);
                table2.addCell(cell3);
                var fontDate = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, 1, global::java.awt.Color.black);
                var fontMessage = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, 0, global::java.awt.Color.black);
                int num4 = 0;
                for (int i = 0; i < evenements2.Length; i++)
                {
                    // num4 walks e in step with i, so e must list this plant's event indices in
                    // ascending order. For example, e = {0, 2} exports the first and third events.
                    if (num4 < e.Length && e[num4] == i)
                    {
                        num4++;
                        global::com.lowagie.text.Phrase phrase = new global::com.lowagie.text.Phrase("");
                        phrase.add(new global::com.lowagie.text.Phrase("Évènement du " + evenements2[i].getDate() + "\n", fontDate));
                        phrase.add(new global::com.lowagie.text.Phrase(evenements2[i].getMessage() + "\n\n", fontMessage));
                        global::Photos photo = evenements2[i].getPhoto();
                        if (photo != null)
                        {
                            string path = "" + global::ApplicationData.path_ + "data" + global::java.io.File.separator + "quarantaine" + global::java.io.File.separator + photo.getUrl() + "";
                            var imageIcon2 = new global::javax.swing.ImageIcon(global::java.awt.Toolkit.getDefaultToolkit().getImage(path));
                            int num5 = imageIcon2.getIconWidth();
                            int num6 = imageIcon2.getIconHeight();
                            // Same size rule as the all-plants mode: the longer side is capped at
                            // 400.
                            if (num5 > 400 || num6 > 400)
                            {
                                if (num5 > num6)
                                {
                                    num6 = new global::java.lang.Double((double)num6 * 400 / num5).intValue();
                                    num5 = 400;
                                }
                                else if (num5 < num6)
                                {
                                    num5 = new global::java.lang.Double((double)num5 * 400 / num6).intValue();
                                    num6 = 400;
                                }
                                else
                                {
                                    num6 = 400;
                                    num5 = 400;
                                }
                            }
                            global::java.io.File file = new global::java.io.File(path);
                            global::com.lowagie.text.Image image = global::com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                            image.scaleToFit((float)num5, (float)num6);
                            phrase.add(new global::com.lowagie.text.Chunk(image, 0f, 0f, true));
                        }
                        global::com.lowagie.text.Cell cell4 = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
                        cell4.setBorderWidth(0f);
                        table2.addCell(cell4);
                    }
                }
                // As above, the document is closed before its output stream is flushed and closed.
                document2.add(table2);
                document2.close();
                fileOutputStream2.flush();
                fileOutputStream2.close();
            }
            catch (global::System.Exception ex2)
            {
                // The file is released and the error passed on, so the caller learns the export failed.
                if (fileOutputStream2 != null)
                {
                    fileOutputStream2.close();
                }
                throw;
            }
        }
    }

    /// <summary>
    /// Exports the collection's records to d, using the list JDOMClient returns for Word export.
    /// The layout is left to affichage.
    /// </summary>
    public WORDExporter(string d)
    {
        try
        {
            JDOMClient jDOMClient = new JDOMClient();
            Fiche[] listeOrchideesToWord = jDOMClient.getListeOrchideesToWord();
            affichage(listeOrchideesToWord, d);
        }
        catch (Exception ex)
        {
            throw;
        }
    }
}
