using System;
internal sealed partial class WORDExporter : global::java.lang.Object
{
    /// <summary>
    /// Writes the quarantine history to the RTF file at cheminDocument. When numerosPlante is null,
    /// numerosEvenement holds positions counted across every plant's events in list order.
    /// Otherwise only plant numerosPlante[0] is exported, and numerosEvenement holds positions
    /// within that plant's own events. In both cases numerosEvenement must be sorted ascending,
    /// because each index is matched once as the events are walked in order.
    /// </summary>
    public WORDExporter(int[] numerosPlante, int[] numerosEvenement, string cheminDocument)
    {
        global::JDOMClient client = new global::JDOMClient();
        global::Quarantaine[] listeQuarantaine = client.getListeQuarantaine();
        global::java.io.FileOutputStream fileOutputStream = null;
        // A null numerosPlante selects the all-plants mode; any other selects the single-plant
        // mode.
        if (numerosPlante == null)
        {
            try
            {
                fileOutputStream = new global::java.io.FileOutputStream(cheminDocument);
                global::com.lowagie.text.Document document = new global::com.lowagie.text.Document();
                global::com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileOutputStream);
                document.open();
                global::com.lowagie.text.Table table = new global::com.lowagie.text.Table(1);
                table.setBorderWidth(0f);
                table.setWidth(100f);
                table.setPadding(10f);
                table.setSpacing(10f);
                // rang is the running position of an event across all plants and selection is the
                // next unmatched entry of numerosEvenement. For example, if plant 0 has 3 events
                // and plant 1 has 2, then {1, 3} selects plant 0's second event and plant 1's
                // first. An unsorted list stops matching at the first entry that is out of order.
                int rang = 0;
                int selection = 0;
                for (int i = 0; i < listeQuarantaine.Length; i++)
                {
                    global::EvenementQuarantaine[] evenements = listeQuarantaine[i].getEvenements();
                    // titreAjoute ensures a plant's title row is written once, and only when at
                    // least one of its events is selected. Plants with no selected events produce
                    // no row at all.
                    int titreAjoute = 0;
                    int index = 0;
                    // rang and index must both advance for every event, selected or not, so that
                    // positions in numerosEvenement stay aligned with the global count.
                    while (index != evenements.Length)
                    {
                        if (selection < numerosEvenement.Length && numerosEvenement[selection] == rang)
                        {
                            selection++;
                            if (titreAjoute == 0)
                            {
                                titreAjoute = 1;
                                this.maFiche_ = new Fiche(Int32.Parse(listeQuarantaine[i].getNumeroPlante()));
                                // Bold italic, so the genus stands out from the bold title text.
                                var fontGenre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, global::com.lowagie.text.Font.BOLDITALIC, new global::java.awt.Color(0x31, 0x62, 0xA6));
                                var fontTitre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, global::com.lowagie.text.Font.BOLD, new global::java.awt.Color(0x31, 0x62, 0xA6));
                                global::com.lowagie.text.Phrase titre = new global::com.lowagie.text.Phrase("");
                                titre.add(new global::com.lowagie.text.Phrase("Quarantaine de la plante n:°" + this.maFiche_.getNumero(), fontTitre));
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
                            var fontDate = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.BOLD, global::java.awt.Color.black);
                            var fontMessage = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.NORMAL, global::java.awt.Color.black);
                            global::com.lowagie.text.Phrase phrase = new global::com.lowagie.text.Phrase("");
                            phrase.add(new global::com.lowagie.text.Phrase("Évènement du " + evenements[index].getDate() + "\n", fontDate));
                            phrase.add(new global::com.lowagie.text.Phrase(evenements[index].getMessage() + "\n\n", fontMessage));
                            global::Photos photo = evenements[index].getPhoto();
                            if (photo != null)
                            {
                                string path = global::ApplicationData.path_ + "data" + global::java.io.File.separator + "quarantaine" + global::java.io.File.separator + photo.getUrl();
                                // The icon is loaded only to read the image's pixel size. The
                                // image embedded in the document is loaded separately from the
                                // same path.
                                var imageIcon = new global::javax.swing.ImageIcon(global::java.awt.Toolkit.getDefaultToolkit().getImage(path));
                                int largeur = imageIcon.getIconWidth();
                                int hauteur = imageIcon.getIconHeight();
                                // Caps the longer side at 400 while keeping the aspect ratio, when
                                // either side exceeds 400. For example, 800x600 becomes 400x300
                                // and 600x1200 becomes 200x400 after truncation to an int. A
                                // 500x500 image becomes 400x400.
                                if (largeur > 400 || hauteur > 400)
                                {
                                    if (largeur > hauteur)
                                    {
                                        hauteur = (int)((double)hauteur * 400 / largeur);
                                        largeur = 400;
                                    }
                                    else if (largeur < hauteur)
                                    {
                                        largeur = (int)((double)largeur * 400 / hauteur);
                                        hauteur = 400;
                                    }
                                    else
                                    {
                                        hauteur = 400;
                                        largeur = 400;
                                    }
                                }
                                global::java.io.File file = new global::java.io.File(path);
                                global::com.lowagie.text.Image image = global::com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                                // scaleToFit keeps the proportions inside the computed box, so the
                                // resulting size never exceeds it.
                                image.scaleToFit(largeur, hauteur);
                                // The image chunk is added after the message text, so the photo
                                // follows the message within the same cell.
                                phrase.add(new global::com.lowagie.text.Chunk(image, 0f, 0f, true));
                            }
                            global::com.lowagie.text.Cell cell2 = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
                            cell2.setBorderWidth(0f);
                            table.addCell(cell2);
                        }
                        rang++;
                        index++;
                    }
                }
                // The table goes into the document only after every row is added. Closing the
                // document before the stream lets the RTF writer emit its output first.
                document.add(table);
                document.close();
                fileOutputStream.flush();
                fileOutputStream.close();
            }
            catch (global::System.Exception)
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
                // Only the first element of numerosPlante is used, to pick the plant.
                global::EvenementQuarantaine[] evenements = listeQuarantaine[numerosPlante[0]].getEvenements();
                this.maFiche_ = new Fiche(Int32.Parse(listeQuarantaine[numerosPlante[0]].getNumeroPlante()));
                global::com.lowagie.text.Document document = new global::com.lowagie.text.Document();
                fileOutputStream = new global::java.io.FileOutputStream(cheminDocument);
                global::com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileOutputStream);
                document.open();
                global::com.lowagie.text.Table table = new global::com.lowagie.text.Table(1);
                table.setBorderWidth(0f);
                table.setWidth(100f);
                table.setPadding(10f);
                table.setSpacing(10f);
                var fontGenre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, global::com.lowagie.text.Font.BOLDITALIC, new global::java.awt.Color(0x31, 0x62, 0xA6));
                var fontTitre = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, global::com.lowagie.text.Font.BOLD, new global::java.awt.Color(0x31, 0x62, 0xA6));
                global::com.lowagie.text.Phrase titre = new global::com.lowagie.text.Phrase("");
                titre.add(new global::com.lowagie.text.Phrase("Quarantaine de la plante n:°" + this.maFiche_.getNumero(), fontTitre));
                titre.add(new global::com.lowagie.text.Phrase(" (", fontTitre));
                titre.add(new global::com.lowagie.text.Phrase(this.maFiche_.getGenreUpperCase() + " ", fontGenre));
                titre.add(formaliserGrex(this.maFiche_.getEspece()));
                titre.add(new global::com.lowagie.text.Phrase(")", fontTitre));
                global::com.lowagie.text.Cell cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(titre));
                cell.setBorderWidth(0f);
                table.addCell(cell);
                var fontDate = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.BOLD, global::java.awt.Color.black);
                var fontMessage = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.NORMAL, global::java.awt.Color.black);
                int selection = 0;
                for (int i = 0; i < evenements.Length; i++)
                {
                    // selection walks numerosEvenement in step with i, so it must list this plant's
                    // event indices in ascending order. For example, {0, 2} exports the first and
                    // third events.
                    if (selection < numerosEvenement.Length && numerosEvenement[selection] == i)
                    {
                        selection++;
                        global::com.lowagie.text.Phrase phrase = new global::com.lowagie.text.Phrase("");
                        phrase.add(new global::com.lowagie.text.Phrase("Évènement du " + evenements[i].getDate() + "\n", fontDate));
                        phrase.add(new global::com.lowagie.text.Phrase(evenements[i].getMessage() + "\n\n", fontMessage));
                        global::Photos photo = evenements[i].getPhoto();
                        if (photo != null)
                        {
                            string path = global::ApplicationData.path_ + "data" + global::java.io.File.separator + "quarantaine" + global::java.io.File.separator + photo.getUrl();
                            var imageIcon = new global::javax.swing.ImageIcon(global::java.awt.Toolkit.getDefaultToolkit().getImage(path));
                            int largeur = imageIcon.getIconWidth();
                            int hauteur = imageIcon.getIconHeight();
                            // Same size rule as the all-plants mode: the longer side is capped at
                            // 400.
                            if (largeur > 400 || hauteur > 400)
                            {
                                if (largeur > hauteur)
                                {
                                    hauteur = (int)((double)hauteur * 400 / largeur);
                                    largeur = 400;
                                }
                                else if (largeur < hauteur)
                                {
                                    largeur = (int)((double)largeur * 400 / hauteur);
                                    hauteur = 400;
                                }
                                else
                                {
                                    hauteur = 400;
                                    largeur = 400;
                                }
                            }
                            global::java.io.File file = new global::java.io.File(path);
                            global::com.lowagie.text.Image image = global::com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                            image.scaleToFit(largeur, hauteur);
                            phrase.add(new global::com.lowagie.text.Chunk(image, 0f, 0f, true));
                        }
                        global::com.lowagie.text.Cell cell2 = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
                        cell2.setBorderWidth(0f);
                        table.addCell(cell2);
                    }
                }
                // As above, the document is closed before its output stream is flushed and closed.
                document.add(table);
                document.close();
                fileOutputStream.flush();
                fileOutputStream.close();
            }
            catch (global::System.Exception)
            {
                // The file is released and the error passed on, so the caller learns the export failed.
                if (fileOutputStream != null)
                {
                    fileOutputStream.close();
                }
                throw;
            }
        }
    }

    /// <summary>
    /// Exports the collection's records to cheminDocument, using the list JDOMClient returns for
    /// Word export. The layout is left to affichage.
    /// </summary>
    public WORDExporter(string cheminDocument)
    {
        JDOMClient client = new JDOMClient();
        Fiche[] listeOrchideesToWord = client.getListeOrchideesToWord();
        affichage(listeOrchideesToWord, cheminDocument);
    }
}
