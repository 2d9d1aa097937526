internal sealed partial class WORDExporter : java.lang.Object
{
    /// <summary>
    /// The plant record that every export reads from; each constructor loads it from the plant file
    /// named by nomFiche before building anything else.
    /// </summary>
    private Fiche maFiche_;

    /// <summary>
    /// Static, so one value is shared by every instance: the first constructor overwrites it on
    /// each call, and the last value written is the one any later reader sees.
    /// </summary>
    private static int imageCourante_;

    private static string monnaie_;

    private static com.lowagie.text.Phrase memo_;

    private static java.awt.Color[] COULEURS;

    private static int[] TAILLE;

    private static string[] FONTLIST;

    /// <summary>
    /// Exports a single image of the plant: loads the plant, records the image number, then hands
    /// the output path to setDocument.
    /// </summary>
    public WORDExporter(string nomFiche, int numeroImage, string cheminDocument)
    {
        // The plant file path is ApplicationData.path_ followed by data, fiche and nomFiche,
        // joined with the platform separator; path_ is concatenated directly with data, with no
        // separator inserted between them.
        string chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append(nomFiche).toString();
        maFiche_ = new Fiche(chemin);
        imageCourante_ = numeroImage;
        // setDocument runs only after maFiche_ and imageCourante_ are assigned, so both hold this
        // export's values when it is called.
        setDocument(cheminDocument);
    }

    /// <summary>
    /// Writes the chosen events of one plant to an RTF file as a one-column borderless table: the
    /// first row is a title and each following row holds one event's date, text and optional image.
    /// </summary>
    public WORDExporter(string nomFiche, int[] numerosEvenement, string cheminDocument)
    {
        string chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append(nomFiche).toString();
        maFiche_ = new Fiche(chemin);
        // Declared outside the try so the catch can close the stream if it was opened; if opening
        // the file itself fails, sortie stays null and nothing is closed.
        java.io.FileOutputStream sortie = null;
        try
        {
            com.lowagie.text.Document document = new com.lowagie.text.Document();
            sortie = new java.io.FileOutputStream(cheminDocument);
            // RtfWriter2.getInstance ties the document to the output stream and must come before
            // document.open, since the document writes through the writer registered here.
            com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
            document.open();
            // With a single column, each added cell becomes its own row; border 0 and width 100
            // make the table invisible and page-wide.
            com.lowagie.text.Table table = new com.lowagie.text.Table(1);
            table.setBorderWidth(0f);
            table.setWidth(100f);
            table.setPadding(10f);
            table.setSpacing(10f);
            // Both title fonts share size and colour, but the genre font adds italics, so only the
            // genre name stands out within the heading.
            com.lowagie.text.rtf.style.RtfFont policeGenre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
            com.lowagie.text.rtf.style.RtfFont policeTitre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, new java.awt.Color(0x31, 0x62, 0xA6));
            com.lowagie.text.Phrase phrase = new com.lowagie.text.Phrase("");
            // The heading is "Évènements de la plante n:°" and the plant number, then in brackets
            // the upper-cased genre followed by the species as formatted by formaliserGrex.
            phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Évènements de la plante n:°").append(maFiche_.getNumero()).toString(), policeTitre));
            phrase.add(new com.lowagie.text.Phrase(" (", policeTitre));
            phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(maFiche_.getGenreUpperCase()).append(" ").toString(), policeGenre));
            phrase.add(formaliserGrex(maFiche_.getEspece()));
            phrase.add(new com.lowagie.text.Phrase(")", policeTitre));
            com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
            cellule.setBorderWidth(0f);
            table.addCell(cellule);
            com.lowagie.text.rtf.style.RtfFont policeDate = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
            com.lowagie.text.rtf.style.RtfFont policeTexte = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
            EvenementsFiche[] evenements = maFiche_.getEvenements();
            // When the plant has no events, only the title row is written and numerosEvenement is
            // never read.
            if (evenements != null)
            {
                // Each entry of numerosEvenement indexes the plant's event array directly, in the
                // given order, so duplicates export the same event twice and an index out of range
                // raises an exception that the catch passes on to the caller.
                for (int index = 0; index < numerosEvenement.Length; index++)
                {
                    EvenementsFiche evenement = evenements[numerosEvenement[index]];
                    phrase = new com.lowagie.text.Phrase("");
                    // Each event is a bold date line followed by its text and a blank line, so an
                    // image, if any, starts below the text.
                    phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Évènement du ").append(evenement.getDate()).append("\n").toString(), policeDate));
                    phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(evenement.getText()).append("\n\n").toString(), policeTexte));
                    // A null image name means the event has no picture, and its cell holds text
                    // only.
                    string nomImage = evenement.getImage();
                    if (nomImage != null)
                    {
                        // Event pictures are read from data/evenements below
                        // ApplicationData.path_.
                        chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("evenements").append(java.io.File.separator).append(nomImage).toString();
                        // ImageIcon is used only to read the picture's pixel size; iText loads the
                        // picture again from the same path further down.
                        javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(chemin));
                        int largeur = icone.getIconWidth();
                        int hauteur = icone.getIconHeight();
                        // Images wider or taller than 400 are shrunk to fit a 400 box with the
                        // aspect ratio kept. Example: 1200x800 becomes 400x266, since integer
                        // division truncates 320000/1200.
                        if (largeur > 400 || hauteur > 400)
                        {
                            if (largeur > hauteur)
                            {
                                hauteur = hauteur * 400 / largeur;
                                largeur = 400;
                            }
                            else if (largeur < hauteur)
                            {
                                // Reached when the height exceeds the width. Example: 600x900
                                // becomes 266x400.
                                largeur = largeur * 400 / hauteur;
                                hauteur = 400;
                            }
                            else
                            {
                                // A square picture over 400 on a side becomes exactly 400x400.
                                hauteur = 400;
                                largeur = 400;
                            }
                        }
                        java.io.File fichierImage = new java.io.File(chemin);
                        // The picture that goes into the RTF is read by iText from the absolute
                        // form of the same path.
                        com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(fichierImage.getAbsolutePath());
                        // scaleToFit shrinks the picture into the computed box while keeping its
                        // proportions; a picture already within 400 on both sides gets its own
                        // size as the box.
                        image.scaleToFit(largeur, hauteur);
                        // The last argument lets the image change the line leading, so the row
                        // grows to the picture's height instead of overlapping the text.
                        phrase.add(new com.lowagie.text.Chunk(image, 0f, 0f, true));
                    }
                    // One cell per exported event, added in the order given by numerosEvenement.
                    cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                    cellule.setBorderWidth(0f);
                    table.addCell(cellule);
                }
            }
            // The whole table is added at once after every row is built; any failure before this
            // leaves an empty or truncated file, and the catch passes the error on.
            document.add(table);
            // Closing the document writes the RTF out through the stream; only after that is the
            // stream flushed and closed.
            document.close();
            sortie.flush();
            sortie.close();
        }
        catch (System.Exception exception) when (ikvm.runtime.Util.mapException(exception) is java.lang.Exception)
        {
            // The file is released and the error passed on, so the caller learns the export failed.
            if (sortie != null)
            {
                sortie.close();
            }
            throw;
        }
    }

    /// <summary>
    /// Writes quarantine events of one plant to an RTF file in one of two modes, chosen by whether
    /// numerosQuarantaine is null; both build the same borderless one-column table as the event
    /// export.
    /// </summary>
    public WORDExporter(string nomFiche, int[] numerosQuarantaine, int[] numerosEvenement, string cheminDocument)
    {
        string chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append(nomFiche).toString();
        maFiche_ = new Fiche(chemin);
        // Read once before branching, because both modes index into this array.
        Quarantaine[] quarantaines = maFiche_.getQuarantaine();
        java.io.FileOutputStream sortie = null;
        // When no quarantine is chosen, numerosEvenement holds ranks counted across all
        // quarantines in order. Example: quarantines of 2 and 3 events give ranks 0-1 and 2-4, so
        // {1, 3} exports the second event of the first quarantine and the second event of the
        // second.
        if (numerosQuarantaine == null)
        {
            try
            {
                sortie = new java.io.FileOutputStream(cheminDocument);
                com.lowagie.text.Document document = new com.lowagie.text.Document();
                com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
                document.open();
                com.lowagie.text.Table table = new com.lowagie.text.Table(1);
                table.setBorderWidth(0f);
                table.setWidth(100f);
                table.setPadding(10f);
                table.setSpacing(10f);
                com.lowagie.text.rtf.style.RtfFont policeGenre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
                com.lowagie.text.rtf.style.RtfFont policeTitre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, new java.awt.Color(0x31, 0x62, 0xA6));
                com.lowagie.text.Phrase phrase = new com.lowagie.text.Phrase("");
                phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Liste des quarantaines de la plante n:°").append(maFiche_.getNumero()).toString(), policeTitre));
                phrase.add(new com.lowagie.text.Phrase(" (", policeTitre));
                phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(maFiche_.getGenreUpperCase()).append(" ").toString(), policeGenre));
                phrase.add(formaliserGrex(maFiche_.getEspece()));
                phrase.add(new com.lowagie.text.Phrase(")", policeTitre));
                com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                cellule.setBorderWidth(0f);
                table.addCell(cellule);
                // rang is the running rank of the current event across every quarantine; selection
                // is the position of the next wanted rank in numerosEvenement.
                int rang = 0;
                int selection = 0;
                // Assumes the plant has quarantines; a null array throws and the catch passes it on.
                for (int numero = 0; numero < quarantaines.Length; numero++)
                {
                    EvenementQuarantaine[] evenements = quarantaines[numero].getEvenements();
                    bool titreAjoute = false;
                    for (int index = 0; index < evenements.Length; index++)
                    {
                        // Matching only moves forward through numerosEvenement, so it must be
                        // ascending with no duplicates. With {3, 1}, rank 3 is exported and 1 is
                        // never reached. With {1, 1}, the second 1 never matches, and every later
                        // entry is skipped too.
                        if (selection < numerosEvenement.Length && numerosEvenement[selection] == rang)
                        {
                            selection++;
                            // A quarantine heading is added at most once, and only just before
                            // that quarantine's first selected event, so a quarantine with nothing
                            // selected leaves no heading.
                            if (!titreAjoute)
                            {
                                titreAjoute = true;
                                phrase = new com.lowagie.text.Phrase("");
                                // Quarantines are numbered from one in the heading, hence numero +
                                // 1.
                                phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Quarantaine n:°").append(numero + 1).toString(), policeTitre));
                                cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                                cellule.setBorderWidth(0f);
                                table.addCell(cellule);
                            }
                            // These fonts are rebuilt for every selected event, each time with the
                            // same settings.
                            com.lowagie.text.rtf.style.RtfFont policeDate = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
                            com.lowagie.text.rtf.style.RtfFont policeTexte = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
                            EvenementQuarantaine evenement = evenements[index];
                            phrase = new com.lowagie.text.Phrase("");
                            phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Évènement du ").append(evenement.getDate()).append("\n").toString(), policeDate));
                            phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(evenement.getMessage()).append("\n\n").toString(), policeTexte));
                            Photos photo = evenement.getPhoto();
                            if (photo != null)
                            {
                                // Quarantine photos are read from data/quarantaine below
                                // ApplicationData.path_, using the name that photo.getUrl()
                                // returns.
                                chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("quarantaine").append(java.io.File.separator).append(photo.getUrl()).toString();
                                javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(chemin));
                                int largeur = icone.getIconWidth();
                                int hauteur = icone.getIconHeight();
                                // Same 400 box as the event export: 1000x500 becomes 400x200, and
                                // 300x900 becomes 133x400 because the division truncates.
                                if (largeur > 400 || hauteur > 400)
                                {
                                    if (largeur > hauteur)
                                    {
                                        hauteur = hauteur * 400 / largeur;
                                        largeur = 400;
                                    }
                                    else if (largeur < hauteur)
                                    {
                                        largeur = largeur * 400 / hauteur;
                                        hauteur = 400;
                                    }
                                    else
                                    {
                                        hauteur = 400;
                                        largeur = 400;
                                    }
                                }
                                java.io.File fichierImage = new java.io.File(chemin);
                                com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(fichierImage.getAbsolutePath());
                                image.scaleToFit(largeur, hauteur);
                                phrase.add(new com.lowagie.text.Chunk(image, 0f, 0f, true));
                            }
                            cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                            cellule.setBorderWidth(0f);
                            table.addCell(cellule);
                        }
                        // Incremented for every event, selected or not, so each rank always
                        // matches the event's position in the quarantines' events laid end to end.
                        rang++;
                    }
                }
                // Every quarantine is walked even after the last wanted rank is found; the
                // remaining events only advance rang.
                document.add(table);
                // Same close order as the other exports: the document first, so its RTF is written
                // before the stream is flushed and closed.
                document.close();
                sortie.flush();
                sortie.close();
            }
            catch (System.Exception exception) when (ikvm.runtime.Util.mapException(exception) is java.lang.Exception)
            {
                // The file is released and the error passed on, so the caller learns the export failed.
                if (sortie != null)
                {
                    sortie.close();
                }
                throw;
            }
        }
        else
        {
            try
            {
                // Only the first entry of numerosQuarantaine is used. This lookup runs before the
                // output file is created, so a bad index or a plant without quarantines throws
                // while sortie is still null, and no file is written.
                EvenementQuarantaine[] evenements = quarantaines[numerosQuarantaine[0]].getEvenements();
                com.lowagie.text.Document document = new com.lowagie.text.Document();
                sortie = new java.io.FileOutputStream(cheminDocument);
                com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
                document.open();
                com.lowagie.text.Table table = new com.lowagie.text.Table(1);
                table.setBorderWidth(0f);
                table.setWidth(100f);
                table.setPadding(10f);
                table.setSpacing(10f);
                com.lowagie.text.rtf.style.RtfFont policeGenre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
                com.lowagie.text.rtf.style.RtfFont policeTitre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, new java.awt.Color(0x31, 0x62, 0xA6));
                com.lowagie.text.Phrase phrase = new com.lowagie.text.Phrase("");
                // The heading names the chosen quarantine, numbered from one, before the plant
                // number and names.
                phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Quarantaine n:°").append(numerosQuarantaine[0] + 1).append(" de la plante n:°").append(maFiche_.getNumero()).toString(), policeTitre));
                phrase.add(new com.lowagie.text.Phrase(" (", policeTitre));
                phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(maFiche_.getGenreUpperCase()).append(" ").toString(), policeGenre));
                phrase.add(formaliserGrex(maFiche_.getEspece()));
                phrase.add(new com.lowagie.text.Phrase(")", policeTitre));
                com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                cellule.setBorderWidth(0f);
                table.addCell(cellule);
                // The fonts are built once here, unlike the all-quarantines mode, which rebuilds
                // them for every event.
                com.lowagie.text.rtf.style.RtfFont policeDate = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
                com.lowagie.text.rtf.style.RtfFont policeTexte = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
                // Here numerosEvenement holds indexes within this one quarantine and follows the
                // same ascending, no-duplicate rule; for example, {0, 2} over three events exports
                // the first and the third.
                int selection = 0;
                for (int index = 0; index < evenements.Length; index++)
                {
                    // Entries equal to or beyond the event count are never matched and are
                    // silently ignored, whereas the event export indexes directly and throws on
                    // them.
                    if (selection < numerosEvenement.Length && numerosEvenement[selection] == index)
                    {
                        selection++;
                        EvenementQuarantaine evenement = evenements[index];
                        phrase = new com.lowagie.text.Phrase("");
                        phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append("Évènement du ").append(evenement.getDate()).append("\n").toString(), policeDate));
                        phrase.add(new com.lowagie.text.Phrase(new java.lang.StringBuilder().append(evenement.getMessage()).append("\n\n").toString(), policeTexte));
                        Photos photo = evenement.getPhoto();
                        if (photo != null)
                        {
                            chemin = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("quarantaine").append(java.io.File.separator).append(photo.getUrl()).toString();
                            javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(chemin));
                            int largeur = icone.getIconWidth();
                            int hauteur = icone.getIconHeight();
                            if (largeur > 400 || hauteur > 400)
                            {
                                if (largeur > hauteur)
                                {
                                    hauteur = hauteur * 400 / largeur;
                                    largeur = 400;
                                }
                                else if (largeur < hauteur)
                                {
                                    largeur = largeur * 400 / hauteur;
                                    hauteur = 400;
                                }
                                else
                                {
                                    hauteur = 400;
                                    largeur = 400;
                                }
                            }
                            java.io.File fichierImage = new java.io.File(chemin);
                            com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(fichierImage.getAbsolutePath());
                            image.scaleToFit(largeur, hauteur);
                            phrase.add(new com.lowagie.text.Chunk(image, 0f, 0f, true));
                        }
                        cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
                        cellule.setBorderWidth(0f);
                        table.addCell(cellule);
                    }
                }
                document.add(table);
                // The document is closed before the stream, as in the other modes, so the RTF is
                // complete before flushing.
                document.close();
                sortie.flush();
                sortie.close();
            }
            catch (System.Exception exception) when (ikvm.runtime.Util.mapException(exception) is java.lang.Exception)
            {
                // The file is released and the error passed on, so the caller learns the export failed.
                if (sortie != null)
                {
                    sortie.close();
                }
                throw;
            }
        }
    }
}
