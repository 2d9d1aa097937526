/*
 * Writes one Fiche record to an RTF file at chemin, using the com.lowagie RTF writer. It builds a
 * two-column table: a full-width title row, a full-width photo row, then a memo cell and a details
 * cell side by side. If the settings read through JDOMClient ask for events, it adds a second
 * table with two events per row. It depends on class members not declared here: imageCourante_
 * picks the photo, memo_ holds whatever the last setMemo call prepared, and monnaie_ follows the
 * price. The output stream is closed on success, and also before rethrowing any failure that is
 * not a java.lang.Error.
 */
using System;

internal sealed partial class WORDExporter : java.lang.Object {
private static void affichage3(Fiche fiche, string chemin)
{
    // Declared outside the try so that the catch block can close it.
    java.io.FileOutputStream flux = null;
    try {
        flux = new java.io.FileOutputStream(chemin);
        com.lowagie.text.Document doc = new com.lowagie.text.Document();
        // The writer has to be bound to doc before doc.open(), so that all content is written to
        // flux as RTF.
        com.lowagie.text.rtf.RtfWriter2.getInstance(doc, flux);
        doc.open();
        com.lowagie.text.Table grille = new com.lowagie.text.Table(2);
        grille.setBorderWidth(0.0F);
        grille.setWidth(100.0F);
        grille.setPadding(10.0F);
        grille.setSpacing(0.0F);
        // The widths are relative, so the memo column gets 70% of the table and the details column
        // 30%.
        float[] nombres = new float[2];
        nombres[0] = 70.0F;
        nombres[1] = 30.0F;
        grille.setWidths(nombres);
        com.lowagie.text.rtf.style.RtfFont monFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18.0F, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
        com.lowagie.text.Phrase ph = new com.lowagie.text.Phrase("");
        ph.add(new com.lowagie.text.Phrase(fiche.getGenreUpperCase() + " ", monFont));
        ph.add(formaliserGrex(fiche.getEspece()));
        com.lowagie.text.Cell cel = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(ph));
        cel.setBorderWidth(1.0F);
        // Spanning both columns makes the title a row of its own. In iText's Element constants, 5
        // means vertical middle and 1 means horizontal center.
        cel.setColspan(2);
        cel.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
        cel.setVerticalAlignment(5);
        cel.setHorizontalAlignment(1);
        grille.addCell(cel);
        monFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11.0F, com.lowagie.text.Font.BOLD, java.awt.Color.black);
        com.lowagie.text.rtf.style.RtfFont monFont2 = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11.0F, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
        ph = new com.lowagie.text.Phrase("");
        // Only the photo at index imageCourante_ is exported, and only when getPhotos returns a
        // non-null array.
        Photos[] photos = fiche.getPhotos();
        if (photos != null)
        {
            string url = ApplicationData.path_ + "data" + java.io.File.separator + "galerie" + java.io.File.separator + photos[imageCourante_].getUrl();
            // The ImageIcon is loaded only to read the pixel size. iText loads the image it embeds
            // again, separately, from the same path.
            javax.swing.ImageIcon monImageIcon = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(url));
            int width = monImageIcon.getIconWidth();
            int height = monImageIcon.getIconHeight();
            // If either side is over 320, the longer side becomes 320 and the other keeps the
            // aspect ratio, using integer division. For example, 800x600 gives 600*320/800 = 240,
            // so 320x240. A square image becomes 320x320. Images of 320 or less on both sides keep
            // their own size.
            if (width > 320 || height > 320)
            {
                if (width > height)
                {
                    height = height * 320 / width;
                    width = 320;
                }
                else if (width < height)
                {
                    width = width * 320 / height;
                    height = 320;
                }
                else
                {
                    height = 320;
                    width = 320;
                }
            }
            java.io.File fichier = new java.io.File(url);
            com.lowagie.text.Image img = com.lowagie.text.Image.getInstance(fichier.getAbsolutePath());
            // scaleToFit keeps the aspect ratio inside the box computed above.
            img.scaleToFit(width, height);
            ph.add(new com.lowagie.text.Chunk(img, 0.0F, 0.0F));
            ph.add(new com.lowagie.text.Phrase("\n\n", monFont));
        }
        // This full-width row is added even when there is no photo, as an empty cell, so the memo
        // and details cells always form the next row.
        cel = new com.lowagie.text.Cell(ph);
        cel.setBorderWidth(0.0F);
        cel.setColspan(2);
        cel.setVerticalAlignment(5);
        cel.setHorizontalAlignment(1);
        grille.addCell(cel);
        ph = new com.lowagie.text.Phrase("");
        ph.add(new com.lowagie.text.Phrase("Note de culture: \n", monFont));
        // setMemo has to run before each ph.add(memo_), because memo_ only reflects the most
        // recent call. The culture note is always added, even when empty.
        setMemo(fiche.getMemoCulture() + "\n\n");
        ph.add(memo_);
        // The label is always written, but the plant memo text follows it only when that text is
        // non-empty.
        ph.add(new com.lowagie.text.Phrase("Mémo: \n", monFont));
        if (!fiche.getMemoPlante().Equals(""))
        {
            setMemo(fiche.getMemoPlante() + "\n\n");
            ph.add(memo_);
        }
        cel = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(ph));
        // 3 is iText's justified alignment.
        cel.setHorizontalAlignment(3);
        cel.setBorderWidth(0.0F);
        grille.addCell(cel);
        ph = new com.lowagie.text.Phrase("");
        ph.add(new com.lowagie.text.Phrase("Numéro: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getNumero() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Arrivée: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getArrivee() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Fournisseur: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getNomVendeur() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Valeur initiale: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getPrix(), monFont2));
        // The currency is appended only when there is a price. An empty price leaves the label
        // followed by just a line break.
        if (fiche.getPrix().Equals(""))
        {
            ph.add(new com.lowagie.text.Phrase("\n", monFont2));
        }
        else
        {
            ph.add(new com.lowagie.text.Phrase(monnaie_ + "\n", monFont2));
        }
        ph.add(new com.lowagie.text.Phrase("Origine: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getOrigine() + "\n", monFont2));
        // Any type other than exactly "botanique" is labeled Hybride.
        if (fiche.getType().Equals("botanique"))
        {
            ph.add(new com.lowagie.text.Phrase("Botanique", monFont));
        }
        else
        {
            ph.add(new com.lowagie.text.Phrase("Hybride", monFont));
        }
        // A non-empty parfum value adds " parfumé" on the same line as the type, otherwise that
        // line is simply ended.
        if (!fiche.getParfum().Equals(""))
        {
            ph.add(new com.lowagie.text.Phrase(" parfumé\n", monFont));
        }
        else
        {
            ph.add(new com.lowagie.text.Phrase("\n", monFont));
        }
        // The rest-period line appears only when getRepos is non-empty, and it has no value of its
        // own.
        if (!fiche.getRepos().Equals(""))
        {
            ph.add(new com.lowagie.text.Phrase("Période de repos nécessaire\n", monFont));
        }
        ph.add(new com.lowagie.text.Phrase("Climat: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getClimat() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Hygrométrie: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getHygrometrie() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Habitat: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getHabitat() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Luminosité: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getLuminosite() + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Arrosage: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getArrosage() + "\n", monFont2));
        // A stored value such as "x&divise" is shown as "x / divisée".
        string etat = fiche.getEtat().Replace("&", " / ").Replace("divise", "divisée");
        ph.add(new com.lowagie.text.Phrase("Etat: ", monFont));
        ph.add(new com.lowagie.text.Phrase(etat + "\n", monFont2));
        ph.add(new com.lowagie.text.Phrase("Méthode de culture: ", monFont));
        ph.add(new com.lowagie.text.Phrase(fiche.getSubstrat() + "\n", monFont2));
        cel = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(ph));
        cel.setBorderWidth(1.0F);
        cel.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
        grille.addCell(cel);
        // The main table is added to the document before any event table, so the events always
        // come after it.
        doc.add(grille);
        JDOMClient cl = new JDOMClient();
        Settings settings = cl.lectureSettings();
        // Settings are read again on every export. Events are included only when inclureEvenements
        // returns exactly "y".
        if (settings != null && settings.inclureEvenements().Equals("y"))
        {
            EvenementsFiche[] evenementsFiches = fiche.getEvenements();
            if (evenementsFiches != null)
            {
                ph = new com.lowagie.text.Phrase("\n\n\n");
                doc.add(ph);
                grille = new com.lowagie.text.Table(2);
                grille.setBorderWidth(0.0F);
                grille.setWidth(100.0F);
                grille.setPadding(10.0F);
                grille.setSpacing(0.0F);
                float[] floats = new float[2];
                floats[0] = 50.0F;
                floats[1] = 50.0F;
                grille.setWidths(floats);
                // compteur counts the cells in the current row, modulo 2. With 3 events it goes 1,
                // 0, 1, so it ends at 1 and the last row needs one more cell.
                int compteur = 0;
                for (int i = 0; i < evenementsFiches.Length; i++)
                {
                    ph = new com.lowagie.text.Phrase("");
                    ph.add(new com.lowagie.text.Phrase("Évènements du " + evenementsFiches[i].getDate() + ":\n", monFont));
                    ph.add(new com.lowagie.text.Phrase(evenementsFiches[i].getText(), monFont2));
                    cel = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(ph));
                    cel.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
                    cel.setBorderWidth(1.0F);
                    grille.addCell(cel);
                    compteur++;
                    if (compteur == 2)
                    {
                        compteur = 0;
                    }
                }
                // The empty bordered cell fills the second column of an odd final row, so that row
                // is complete.
                if (compteur == 1)
                {
                    ph = new com.lowagie.text.Phrase("");
                    cel = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(ph));
                    cel.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
                    cel.setBorderWidth(1.0F);
                    grille.addCell(cel);
                }
                doc.add(grille);
            }
        }
        // The document is closed before the stream, so the writer can finish its output into flux
        // first.
        doc.close();
        flux.flush();
        flux.close();
    } catch (java.lang.Error) {
        throw;
    } catch (Exception) {
        // flux is still null if the FileOutputStream constructor threw. In that case there is
        // nothing to close before rethrowing.
        if (flux != null) {
            flux.close();
        }
        throw;
    }
}
}
