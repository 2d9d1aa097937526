/*
 * Writes one plant record to the given path as an RTF document, using the Java-port iText classes.
 * A borderless three-column table holds a title row with the name, the arrival and the number. Its
 * second row holds the photo and memo beside a characteristics cell that spans two columns. When
 * the settings read through JDOMClient ask for events and the record has some, a second table of
 * bordered cells lists them two per row. Shared class state is read along the way: imageCourante_
 * picks the photo, monnaie_ follows the price, and setMemo fills memo_ before it is appended.
 */
using System;
using System.IO;

internal sealed partial class WORDExporter
{
    private static void affichage4(Fiche fiche, System.String chemin)
    {

        // Declared outside the try so the catch can close it; it stays null if the constructor
        // throws.
        java.io.FileOutputStream outStream = null;
        try
        {

            outStream = new java.io.FileOutputStream(chemin);

            com.lowagie.text.Document document = new com.lowagie.text.Document();
            // Binds the document to the stream as RTF output; this has to happen before
            // document.open() so that added content reaches the file.
            com.lowagie.text.rtf.RtfWriter2.getInstance(document, outStream);

            document.open();

            com.lowagie.text.Table table;
            // This 18-point bold-italic font is used only for the genus in the title; the variable
            // is reassigned further down.
            com.lowagie.text.rtf.style.RtfFont rtfFontBold = new com.lowagie.text.rtf.style.RtfFont(@"Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
            table = new com.lowagie.text.Table(3);

            table.setBorderWidth(0);

            table.setWidth(100);

            table.setPadding(10);

            table.setSpacing(0);

            // The relative widths 65/20/15 hold the name, the arrival and the number in the title
            // row.
            table.setWidths(new System.Single[] {65f, 20f, 15f});

            com.lowagie.text.Phrase nomPlantePhrase = new com.lowagie.text.Phrase("");

            nomPlantePhrase.add(new com.lowagie.text.Phrase(fiche.getGenreUpperCase() + " ", rtfFontBold));

            nomPlantePhrase.add(WORDExporter.formaliserGrex(fiche.getEspece()));

            com.lowagie.text.Cell nomPlanteCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(nomPlantePhrase));

            nomPlanteCell.setBorderWidth(0);

            // In iText's Element constants, 5 is vertical middle and 1 is horizontal center; the
            // three title cells use the same pair.
            nomPlanteCell.setVerticalAlignment(5);

            nomPlanteCell.setHorizontalAlignment(1);

            table.addCell(nomPlanteCell);


            // Because the variable is reassigned here, every later bold label, including the event
            // headings, is 11-point black bold.
            rtfFontBold = new com.lowagie.text.rtf.style.RtfFont(@"Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
            com.lowagie.text.rtf.style.RtfFont rtfFontPlain = new com.lowagie.text.rtf.style.RtfFont(@"Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);

            com.lowagie.text.Phrase departPhrase = new com.lowagie.text.Phrase("");

            departPhrase.add(new com.lowagie.text.Phrase("Arrivée: ", rtfFontBold));

            departPhrase.add(new com.lowagie.text.Phrase(fiche.getArrivee(), rtfFontPlain));

            com.lowagie.text.Cell departCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(departPhrase));

            departCell.setBorderWidth(0);

            departCell.setVerticalAlignment(5);

            departCell.setHorizontalAlignment(1);

            table.addCell(departCell);


            com.lowagie.text.Phrase numeroPhrase = new com.lowagie.text.Phrase("");

            numeroPhrase.add(new com.lowagie.text.Phrase("Numéro: ", rtfFontBold));

            numeroPhrase.add(new com.lowagie.text.Phrase(fiche.getNumero(), rtfFontPlain));

            com.lowagie.text.Cell numeroCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(numeroPhrase));

            numeroCell.setBorderWidth(0);

            numeroCell.setVerticalAlignment(5);

            numeroCell.setHorizontalAlignment(1);

            table.addCell(numeroCell);


            com.lowagie.text.Phrase photoPhrase = new com.lowagie.text.Phrase("");

            // A null array skips the image, so the cell then starts with the memo label.
            Photos[] photos = fiche.getPhotos();

            if (photos != null)
            {

                // The path joins the application path, data, galerie and the URL of the photo at
                // the shared index imageCourante_; an index outside the array throws and goes to
                // the catch.
                System.String s = ApplicationData.path_ + "data" + System.IO.Path.DirectorySeparatorChar + "galerie" + System.IO.Path.DirectorySeparatorChar + photos[WORDExporter.imageCourante_].getUrl();

                // The AWT image is used only to read the pixel size; the image that is embedded is
                // loaded from the file below.
                javax.swing.ImageIcon imageIcon = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(s));

                System.Int32 width = imageIcon.getIconWidth();

                System.Int32 height = imageIcon.getIconHeight();


                // Only images wider or taller than 320 are reduced, and their longer side becomes
                // 320. For 640x480 the height becomes 480*320/640 = 240. For 400x800 the width
                // becomes 400*320/800 = 160 and the height 320.
                if (width > 320 || height > 320)
                {

                    if (width > height)
                    {

                        // Integer division truncates the quotient. For example, 479*320/640 =
                        // 239.5 gives 239.
                        height = height * 320 / width;
                        width = 320;

                    }
                    else if (width < height)
                    {

                        // For a portrait image the width shrinks in proportion. For 300x500:
                        // 300*320/500 = 192, so the image becomes 192x320.
                        width = width * 320 / height;
                        height = 320;

                    }
                    else
                    {

                        // A square image larger than 320 becomes 320x320.
                        height = 320;

                        width = 320;

                    }
                }


                java.io.File file = new java.io.File(s);
                com.lowagie.text.Image img = com.lowagie.text.Image.getInstance(file.getAbsolutePath());
                // scaleToFit keeps the aspect ratio inside the computed box.
                img.scaleToFit(width, height);

                // Zero offsets place the image inline at the start of the cell, ahead of the memo
                // label.
                photoPhrase.add(new com.lowagie.text.Chunk(img, 0f, 0f));
            }


            photoPhrase.add(new com.lowagie.text.Phrase("Mémo: \n", rtfFontBold));

            // setMemo fills the shared memo_, which is appended right after, so the two calls must
            // stay in this order.
            if (!System.String.Equals(fiche.getMemoPlante(), ""))
            {

                WORDExporter.setMemo(fiche.getMemoPlante() + "\n\n");

                photoPhrase.add(WORDExporter.memo_);
            }

            // Unlike the other cells, this one is built straight from the phrase, without a
            // Paragraph.
            com.lowagie.text.Cell photoCell = new com.lowagie.text.Cell(photoPhrase);

            // 3 is the justified alignment constant.
            photoCell.setHorizontalAlignment(3);

            photoCell.setBorderWidth(0);

            table.addCell(photoCell);

            com.lowagie.text.Phrase caracteristiquesPhrase = new com.lowagie.text.Phrase("");

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Fournisseur: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getNomVendeur() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Valeur initiale: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getPrix(), rtfFontPlain));


            // The currency monnaie_ follows only a non-empty price; an empty price leaves just the
            // line break.
            if (System.String.Equals(fiche.getPrix(), ""))
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase("\n", rtfFontPlain));
            }
            else
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase(WORDExporter.monnaie_ + "\n", rtfFontPlain));
            }


            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Origine: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getOrigine() + "\n", rtfFontPlain));

            // Any type other than exactly "botanique", null included, is labelled Hybride.
            if (System.String.Equals(fiche.getType(), "botanique"))
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Botanique", rtfFontBold));
            }
            else
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Hybride", rtfFontBold));
            }

            // Any scent value other than the empty string, null included, adds " parfumé" on the
            // type's line; otherwise the line just ends.
            if (!System.String.Equals(fiche.getParfum(), ""))
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase(" parfumé\n", rtfFontBold));
            }
            else
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase("\n", rtfFontBold));
            }

            // The rest-period line appears only for a value other than the empty string.
            if (!System.String.Equals(fiche.getRepos(), ""))
            {

                caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Période de repos nécessaire\n", rtfFontBold));
            }


            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Climat: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getClimat() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Hygrométrie: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getHygrometrie() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Habitat: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getHabitat() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Luminosité: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getLuminosite() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Arrosage: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getArrosage() + "\n", rtfFontPlain));

            System.String etat = fiche.getEtat();

            // The separators are rewritten for display: "fleurie&divise" becomes "fleurie /
            // divisée".
            etat = etat.Replace("&", " / ");

            etat = etat.Replace("divise", "divisée");

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Etat: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(etat + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Méthode de culture: ", rtfFontBold));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase(fiche.getSubstrat() + "\n", rtfFontPlain));

            caracteristiquesPhrase.add(new com.lowagie.text.Phrase("Note de culture: \n", rtfFontBold));

            // setMemo is called again, this time with no empty check, and memo_ is appended
            // straight after.
            WORDExporter.setMemo(fiche.getMemoCulture() + "\n");

            caracteristiquesPhrase.add(WORDExporter.memo_);

            com.lowagie.text.Cell caracteristiquesCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(caracteristiquesPhrase));

            caracteristiquesCell.setHorizontalAlignment(3);

            // Spanning two columns makes this row the photo cell plus this cell, filling all three
            // columns.
            caracteristiquesCell.setColspan(2);

            caracteristiquesCell.setBorderWidth(0);

            table.addCell(caracteristiquesCell);


            document.add(table);


            JDOMClient jdomClient = new JDOMClient();

            Settings settingsInitiaux = jdomClient.lectureSettings();

            // Settings are read again on each export; events appear only when settings exist and
            // the flag is exactly "y".
            if ((System.Object)settingsInitiaux != null && System.String.Equals(settingsInitiaux.inclureEvenements(), "y"))
            {

                EvenementsFiche[] evenementsFiche = fiche.getEvenements();

                if (evenementsFiche != null)
                {

                    // Three line breaks separate the main table from the event table.
                    com.lowagie.text.Phrase espacePhrase = new com.lowagie.text.Phrase("\n\n\n");

                    document.add(espacePhrase);


                    table = new com.lowagie.text.Table(2);


                    table.setBorderWidth(0);

                    table.setWidth(100);

                    table.setPadding(10);

                    table.setSpacing(0);

                    table.setWidths(new System.Single[] {50f, 50f});

                    // i counts the cells in the current row of two and resets after each full row,
                    // so it ends at 1 only for an odd number of events.
                    System.Int32 i = 0;

                    for (System.Int32 e = 0; e < evenementsFiche.Length; e++)
                    {

                        com.lowagie.text.Phrase evenementsPhrase = new com.lowagie.text.Phrase("");

                        evenementsPhrase.add(new com.lowagie.text.Phrase("Évènements du " + evenementsFiche[e].getDate() + ":\n", rtfFontBold));

                        evenementsPhrase.add(new com.lowagie.text.Phrase(evenementsFiche[e].getText(), rtfFontPlain));

                        com.lowagie.text.Cell evenementsCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(evenementsPhrase));


                        evenementsCell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));

                        evenementsCell.setBorderWidth(1);

                        table.addCell(evenementsCell);

                        i++;

                        if (i == 2)
                        {

                            i = 0;
                        }
                    }


                    // With 3 events, i goes 1, 0, 1, so an empty bordered cell completes the last
                    // row.
                    if (i == 1)
                    {

                        com.lowagie.text.Phrase evenementsPhrase = new com.lowagie.text.Phrase("");

                        com.lowagie.text.Cell evenementsCell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(evenementsPhrase));


                        evenementsCell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));

                        evenementsCell.setBorderWidth(1);

                        table.addCell(evenementsCell);
                    }


                    document.add(table);

                }
            }


            // The document is closed to finish the RTF output before the stream is flushed and
            // closed.
            document.close();

            outStream.flush();

            outStream.close();

        }
        catch (System.Exception)
        {
            // The stream is non-null only if its constructor succeeded; the bare throw rethrows
            // the exception with its stack trace.
            if (outStream != null)
            {
                outStream.close();
            }
            throw;
        }
    }
}
