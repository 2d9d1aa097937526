/*
 * Writes an array of plant records into an RTF file that Word can open, one page per record. For
 * each record it builds a two-column table: a full-width title row with the genus and species, a
 * full-width photo row, then a notes cell on the left and a details cell on the right. When the
 * settings ask for events, a second table lists the record's dated events two per row before the
 * page break. The RTF writer is tied to the file stream before the document opens and is closed
 * before the stream, and the stream is also closed if anything fails.
 */
using com.lowagie.text;
using com.lowagie.text.rtf.style;
using java.awt;
using java.io;
using java.lang;
using javax.swing;

    /// <summary>
    /// Classe d'exportation de fiches au format .rtf, permettant l'ouverture et la lecture par Word.
    /// </summary>
    internal sealed partial class WORDExporter : Object
    {
        /// <summary>
        /// Builds the whole file at chemin in one pass, and an existing file at that path is
        /// overwritten by the FileOutputStream. An empty fiches array opens and closes the document
        /// without adding any table.
        /// </summary>
        private static void affichage3(Fiche[] fiches, string chemin)
        {
            FileOutputStream fileOutputStream = null;
            try
            {
                fileOutputStream = new FileOutputStream(chemin);
                Document document = new Document();
                // The writer must be bound before open so that everything added afterwards is
                // written into the stream.
                com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileOutputStream);
                document.open();
                for (int i = 0; i < fiches.Length; i++)
                {
                    Fiche f = new Fiche(fiches[i]);
                    // Widths are relative, so 70 and 30 split the full page width set below. Cells
                    // without a colspan fill one column each, which puts the notes cell on the
                    // left and the details cell on the right of the same row.
                    Table table = new Table(2);
                    table.setBorderWidth(0F);
                    table.setWidth(100F);
                    table.setPadding(10F);
                    table.setSpacing(0F);
                    table.setWidths(new float[]
                    {
                        70F,
                        30F
                    });
                    // The title uses bold italic Times, and the same colour is reused for every
                    // framed cell border in this method.
                    RtfFont rtfFont = new RtfFont("Times New Roman", 18F, Font.BOLDITALIC, new Color(0x31, 0x62, 0xA6));
                    Phrase phrase = new Phrase("");
                    // The genus goes in upper case, followed by a space and then the species
                    // phrase built by formaliserGrex.
                    phrase.add(new Phrase(f.getGenreUpperCase() + " ", rtfFont));
                    phrase.add(formaliserGrex(f.getEspece()));
                    Cell cell = new Cell(new Paragraph(phrase));
                    cell.setBorderWidth(1F);
                    cell.setColspan(2);
                    cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
                    cell.setVerticalAlignment(5);
                    cell.setHorizontalAlignment(1);
                    table.addCell(cell);
                    // From here rtfFont holds the bold label font and rtfFont2 the plain value
                    // font, and both are reused in the events table.
                    rtfFont = new RtfFont("Times New Roman", 11F, Font.BOLD, Color.black);
                    RtfFont rtfFont2 = new RtfFont("Times New Roman", 11F, Font.NORMAL, Color.black);
                    phrase = new Phrase("");
                    Photos[] photos = f.getPhotos();
                    if (photos != null && WORDExporter.imageCourante_ < photos.Length)
                    {
                        // Only the photo at imageCourante_ is exported; a record with fewer photos
                        // gets none.
                        string text = ApplicationData.path_ + "data" + File.separator + "galerie" + File.separator + photos[WORDExporter.imageCourante_].getUrl();
                        // The pixel size is read through Swing only to choose the scaling box. The
                        // image embedded in the RTF is loaded again from the same path as an
                        // absolute file name below.
                        ImageIcon imageIcon = new ImageIcon(Toolkit.getDefaultToolkit().getImage(text));
                        int largeur = imageIcon.getIconWidth();
                        int hauteur = imageIcon.getIconHeight();
                        // Scaling only happens when the width or the height exceeds 320. A narrow
                        // image such as 300x900 becomes 106x320.
                        if (largeur > 320 || hauteur > 320)
                        {
                            // A square image takes the last branch and becomes 320x320.
                            if (largeur > hauteur)
                            {
                                // Integer division truncates the height. For example, 1000x600
                                // becomes 600*320/1000 = 192, which gives 320x192.
                                hauteur = hauteur * 320 / largeur;
                                largeur = 320;
                            }
                            else if (largeur < hauteur)
                            {
                                // The same rule applies on the other side: 600x1000 gives
                                // 600*320/1000 = 192, so the box is 192x320.
                                largeur = largeur * 320 / hauteur;
                                hauteur = 320;
                            }
                            else
                            {
                                hauteur = 320;
                                largeur = 320;
                            }
                        }

                        File file = new File(text);
                        com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                        // scaleToFit keeps the aspect ratio inside the computed box, so the photo
                        // never exceeds largeur x hauteur points.
                        image.scaleToFit(largeur, hauteur);
                        phrase.add(new com.lowagie.text.Chunk(image, 0F, 0F));
                        // Two line breaks in the label font leave space below the photo inside its
                        // cell.
                        phrase.add(new Phrase("\n\n", rtfFont));
                    }

                    // This full-width cell is added whether or not a photo was used, so a record
                    // without one keeps an empty row here.
                    cell = new Cell(phrase);
                    cell.setBorderWidth(0F);
                    cell.setColspan(2);
                    cell.setVerticalAlignment(5);
                    cell.setHorizontalAlignment(1);
                    table.addCell(cell);
                    phrase = new Phrase("");
                    phrase.add(new Phrase("Note de culture: \n", rtfFont));
                    // memo_ is added right after setMemo receives the text, so each setMemo call
                    // must stay directly before its add. The culture note is always written, even
                    // when empty. The plant memo below is written only when non-empty, though its
                    // label always appears.
                    setMemo(f.getMemoCulture() + "\n\n");
                    phrase.add(memo_);
                    phrase.add(new Phrase("Mémo: \n", rtfFont));
                    if (!String.instancehelper_equals(f.getMemoPlante(), ""))
                    {
                        setMemo(f.getMemoPlante() + "\n\n");
                        phrase.add(memo_);
                    }

                    cell = new Cell(new Paragraph(phrase));
                    cell.setHorizontalAlignment(3);
                    cell.setBorderWidth(0F);
                    table.addCell(cell);
                    // Details are label/value pairs with bold labels and plain values, and each
                    // pair ends in a line break.
                    phrase = new Phrase("");
                    phrase.add(new Phrase("Numéro: ", rtfFont));
                    phrase.add(new Phrase(f.getNumero() + "\n", rtfFont2));
                    phrase.add(new Phrase("Arrivée: ", rtfFont));
                    phrase.add(new Phrase(f.getArrivee() + "\n", rtfFont2));
                    phrase.add(new Phrase("Fournisseur: ", rtfFont));
                    phrase.add(new Phrase(f.getNomVendeur() + "\n", rtfFont2));
                    phrase.add(new Phrase("Valeur initiale: ", rtfFont));
                    phrase.add(new Phrase(f.getPrix(), rtfFont2));
                    // The currency in monnaie_ is appended only when a price is present. "12" is
                    // followed by monnaie_, while an empty price leaves just the line break.
                    if (String.instancehelper_equals(f.getPrix(), ""))
                    {
                        phrase.add(new Phrase("\n", rtfFont2));
                    }
                    else
                    {
                        phrase.add(new Phrase(WORDExporter.monnaie_ + "\n", rtfFont2));
                    }

                    phrase.add(new Phrase("Origine: ", rtfFont));
                    phrase.add(new Phrase(f.getOrigine() + "\n", rtfFont2));
                    // Any type other than "botanique", including an empty one, is shown as
                    // Hybride.
                    if (String.instancehelper_equals(f.getType(), "botanique"))
                    {
                        phrase.add(new Phrase("Botanique", rtfFont));
                    }
                    else
                    {
                        phrase.add(new Phrase("Hybride", rtfFont));
                    }

                    // A non-empty scent value adds " parfumé" to the same line as the type, giving
                    // "Hybride parfumé". Otherwise the line ends after the type.
                    if (!String.instancehelper_equals(f.getParfum(), ""))
                    {
                        phrase.add(new Phrase(" parfumé\n", rtfFont));
                    }
                    else
                    {
                        phrase.add(new Phrase("\n", rtfFont));
                    }

                    // Only the presence of a rest value matters here, and its content is not
                    // shown.
                    if (!String.instancehelper_equals(f.getRepos(), ""))
                    {
                        phrase.add(new Phrase("Période de repos nécessaire\n", rtfFont));
                    }

                    phrase.add(new Phrase("Climat: ", rtfFont));
                    phrase.add(new Phrase(f.getClimat() + "\n", rtfFont2));
                    phrase.add(new Phrase("Hygrométrie: ", rtfFont));
                    phrase.add(new Phrase(f.getHygrometrie() + "\n", rtfFont2));
                    phrase.add(new Phrase("Habitat: ", rtfFont));
                    phrase.add(new Phrase(f.getHabitat() + "\n", rtfFont2));
                    phrase.add(new Phrase("Luminosité: ", rtfFont));
                    phrase.add(new Phrase(f.getLuminosite() + "\n", rtfFont2));
                    phrase.add(new Phrase("Arrosage: ", rtfFont));
                    phrase.add(new Phrase(f.getArrosage() + "\n", rtfFont2));
                    // The stored state is made readable: "&" separators become " / " and "divise"
                    // becomes "divisée", so "divise&fleur" is shown as "divisée / fleur".
                    string etat = f.getEtat();
                    etat = etat.Replace("&", " / ");
                    etat = etat.Replace("divise", "divisée");
                    phrase.add(new Phrase("Etat: ", rtfFont));
                    phrase.add(new Phrase(etat + "\n", rtfFont2));
                    phrase.add(new Phrase("Méthode de culture: ", rtfFont));
                    phrase.add(new Phrase(f.getSubstrat() + "\n", rtfFont2));
                    cell = new Cell(new Paragraph(phrase));
                    cell.setBorderWidth(1F);
                    cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
                    table.addCell(cell);
                    // The record table is added before the events so that the events appear below
                    // it, ahead of the page break.
                    document.add(table);
                    JDOMClient jdomclient = new JDOMClient();
                    // Settings are read again for each record. Events are included only when
                    // inclureEvenements returns exactly "y", and a null settings result skips
                    // them.
                    Settings settings = jdomclient.lectureSettings();
                    if (settings != null && String.instancehelper_equals(settings.inclureEvenements(), "y"))
                    {
                        EvenementsFiche[] evenements = f.getEvenements();
                        if (evenements != null)
                        {
                            // Three line breaks separate the events table from the record table.
                            Phrase phrase3 = new Phrase("\n\n\n");
                            document.add(phrase3);
                            table = new Table(2);
                            table.setBorderWidth(0F);
                            table.setWidth(100F);
                            table.setPadding(10F);
                            table.setSpacing(0F);
                            table.setWidths(new float[]
                            {
                                50F,
                                50F
                            });
                            // num3 counts the cells in the current row and goes 1, 0, 1, 0 as
                            // events are added, so after the loop it is 1 only when the count is
                            // odd.
                            int num3 = 0;
                            Cell cell3;
                            for (int j = 0; j < evenements.Length; j++)
                            {
                                phrase3 = new Phrase("");
                                phrase3.add(new Phrase("Évènements du " + evenements[j].getDate() + ":\n", rtfFont));
                                phrase3.add(new Phrase(evenements[j].getText(), rtfFont2));
                                cell3 = new Cell(new Paragraph(phrase3));
                                cell3.setBorderColor(new Color(0x31, 0x62, 0xA6));
                                cell3.setBorderWidth(1F);
                                table.addCell(cell3);
                                num3++;
                                if (num3 == 2)
                                {
                                    num3 = 0;
                                }
                            }

                            // An odd count leaves the last row half filled, and an empty framed
                            // cell completes it. With three events num3 ends at 1, one blank cell
                            // is added, and the table has two full rows.
                            if (num3 == 1)
                            {
                                phrase3 = new Phrase("");
                                cell3 = new Cell(new Paragraph(phrase3));
                                cell3.setBorderColor(new Color(0x31, 0x62, 0xA6));
                                cell3.setBorderWidth(1F);
                                table.addCell(cell3);
                            }

                            document.add(table);
                        }
                    }

                    // Each record, with its events, ends on its own page.
                    document.newPage();
                }

                // Closing the document first lets the writer finish the RTF output before the
                // stream is flushed and closed.
                document.close();
                fileOutputStream.flush();
                fileOutputStream.close();
            }
            catch (System.Exception)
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
