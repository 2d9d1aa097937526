internal sealed partial class WORDExporter : java.lang.Object
{
	/// <summary>
	/// Writes one RTF page per record, in array order. Any exception stops the export, closes the
	/// output file as far as it got and is passed on to the caller.
	/// </summary>
	private static void affichage2(Fiche[] fiches, string cheminFichier)
	{
		// Stays null until the stream opens, so the catch block can tell whether there is anything
		// to close.
		java.io.FileOutputStream sortie = null;
		try
		{
			sortie = new java.io.FileOutputStream(cheminFichier);
			com.lowagie.text.Document document = new com.lowagie.text.Document();
			// Binding the RTF writer to the output stream has to happen before document.open(), or
			// nothing written to the document reaches the file.
			com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
			document.open();
			for (int index = 0; index < fiches.Length; index++)
			{
				Fiche fiche = new Fiche(fiches[index]);
				// Each record gets a fresh two-column table sized to the full page width; the
				// widths on the next lines split it 65 to 35.
				com.lowagie.text.Table table = new com.lowagie.text.Table(2);
				table.setBorderWidth(0.0f);
				table.setWidth(100.0f);
				table.setPadding(10.0f);
				table.setSpacing(0.0f);
				table.setWidths(new float[]{65.0f, 35.0f});
				// The header font uses the same RGB colour that the cell borders on this page use.
				com.lowagie.text.rtf.style.RtfFont police = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
				com.lowagie.text.Phrase phrase = new com.lowagie.text.Phrase("");
				// The genus and the formatted species share one header phrase, separated by a
				// single space.
				phrase.add(new com.lowagie.text.Phrase(fiche.getGenreUpperCase() + " ", police));
				phrase.add(formaliserGrex(fiche.getEspece()));
				com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
				cellule.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
				cellule.setBorderWidth(1.0f);
				// The header cell spans both columns, so the memo and details cells below start a
				// new row.
				cellule.setColspan(2);
				cellule.setVerticalAlignment(5);
				cellule.setHorizontalAlignment(1);
				table.addCell(cellule);
				// The variable police is reused from here on as the bold 11-point label font,
				// while policeNormale is used for the values.
				police = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
				com.lowagie.text.rtf.style.RtfFont policeNormale = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
				phrase = new com.lowagie.text.Phrase("");
				Photos[] photos = fiche.getPhotos();
				// A null photo array and an out-of-range index both skip the image, and the memo
				// label still follows.
				if (photos != null && WORDExporter.imageCourante_ < photos.Length)
				{
					// Only the photo at the shared index imageCourante_ is exported; a record with
					// fewer photos gets none.
					string cheminImage = ApplicationData.path_ + "data" + java.io.File.separator + "galerie" + java.io.File.separator + photos[WORDExporter.imageCourante_].getUrl();
					javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(cheminImage));
					int largeur = icone.getIconWidth();
					int hauteur = icone.getIconHeight();
					// Only images wider or taller than 320 are shrunk.
					if (largeur > 320 || hauteur > 320)
					{
						if (largeur > hauteur)
						{
							// Integer division truncates the new height: 800x600 gives
							// 600*320/800 = 240, and 1000x333 gives 106 rather than 106.56.
							hauteur = hauteur * 320 / largeur;
							largeur = 320;
						}
						else
						{
							// This branch handles portrait images: 600x900 becomes 600*320/900 =
							// 213 wide by 320 high. Square images fall through to 320x320.
							if (largeur < hauteur)
							{
								largeur = largeur * 320 / hauteur;
								hauteur = 320;
							}
							else
							{
								hauteur = 320;
								largeur = 320;
							}
						}
					}
					java.io.File fichierImage = new java.io.File(cheminImage);
					com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(fichierImage.getAbsolutePath());
					// scaleToFit keeps the aspect ratio inside the computed box rather than
					// stretching to it.
					image.scaleToFit(largeur, hauteur);
					phrase.add(new com.lowagie.text.Chunk(image, 0.0f, 0.0f));
				}
				// The memo label is always written, even when the memo is empty.
				phrase.add(new com.lowagie.text.Phrase("Mémo: \n", police));
				if (!fiche.getMemoPlante().Equals(""))
				{
					// setMemo fills the shared static memo_, which the next line reads, so the two
					// calls must stay in this order. The same field is overwritten again for the
					// culture note.
					WORDExporter.setMemo(fiche.getMemoPlante() + "\n\n");
					phrase.add(WORDExporter.memo_);
				}
				// This cell holds the image and the memo and becomes the left, wider column of the
				// second row.
				cellule = new com.lowagie.text.Cell((com.lowagie.text.Element) phrase);
				cellule.setBorderWidth(1.0f);
				cellule.setHorizontalAlignment(3);
				cellule.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
				table.addCell(cellule);
				phrase = new com.lowagie.text.Phrase("");
				phrase.add(new com.lowagie.text.Phrase("Numéro: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getNumero() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Arrivée: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getArrivee() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Fournisseur: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getNomVendeur() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Valeur initiale: ", police));
				// The price is written as-is. The currency suffix is added only when the price is
				// not empty, so "12" prints as "12" followed by monnaie_, and an empty price gives
				// a bare line break.
				phrase.add(new com.lowagie.text.Phrase(fiche.getPrix(), policeNormale));
				if (fiche.getPrix().Equals(""))
				{
					phrase.add(new com.lowagie.text.Phrase("\n", policeNormale));
				}
				else
				{
					phrase.add(new com.lowagie.text.Phrase(WORDExporter.monnaie_ + "\n", policeNormale));
				}
				phrase.add(new com.lowagie.text.Phrase("Origine: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getOrigine() + "\n", policeNormale));
				// Any type other than exactly "botanique", including an empty one, is labelled
				// Hybride.
				if (fiche.getType().Equals("botanique"))
				{
					phrase.add(new com.lowagie.text.Phrase("Botanique", police));
				}
				else
				{
					phrase.add(new com.lowagie.text.Phrase("Hybride", police));
				}
				// The scent marker is written on the same line as the type, for example "Botanique
				// parfumé", and either branch ends that line.
				if (!fiche.getParfum().Equals(""))
				{
					phrase.add(new com.lowagie.text.Phrase(" parfumé\n", police));
				}
				else
				{
					phrase.add(new com.lowagie.text.Phrase("\n", police));
				}
				// The rest line appears only when getRepos() is non-empty; there is no line at all
				// otherwise.
				if (!fiche.getRepos().Equals(""))
				{
					phrase.add(new com.lowagie.text.Phrase("Période de repos nécessaire\n", police));
				}
				phrase.add(new com.lowagie.text.Phrase("Climat: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getClimat() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Hygrométrie: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getHygrometrie() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Habitat: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getHabitat() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Luminosité: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getLuminosite() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Arrosage: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getArrosage() + "\n", policeNormale));
				string etat = fiche.getEtat();
				// The ampersand is replaced before the word is expanded. For example,
				// "rempote&divise" becomes "rempote / divisée".
				etat = etat.Replace("&", " / ");
				etat = etat.Replace("divise", "divisée");
				phrase.add(new com.lowagie.text.Phrase("Etat: ", police));
				phrase.add(new com.lowagie.text.Phrase(etat + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Méthode de culture: ", police));
				phrase.add(new com.lowagie.text.Phrase(fiche.getSubstrat() + "\n", policeNormale));
				phrase.add(new com.lowagie.text.Phrase("Note de culture: \n", police));
				// Unlike the plant memo, the culture note is always appended, even when empty.
				WORDExporter.setMemo(fiche.getMemoCulture() + "\n");
				phrase.add(WORDExporter.memo_);
				cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
				cellule.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
				cellule.setHorizontalAlignment(3);
				cellule.setBorderWidth(1.0f);
				table.addCell(cellule);
				document.add(table);
				JDOMClient client = new JDOMClient();
				// The settings are read again for each record; if they are missing, or the flag is
				// anything but "y", events are left out.
				Settings settings = client.lectureSettings();
				if (settings != null && settings.inclureEvenements().Equals("y"))
				{
					EvenementsFiche[] evenements = fiche.getEvenements();
					if (evenements != null)
					{
						// The three line breaks separate the record table from the events table.
						phrase = new com.lowagie.text.Phrase("\n\n\n");
						document.add(phrase);
						table = new com.lowagie.text.Table(2);
						table.setBorderWidth(0.0f);
						table.setWidth(100.0f);
						table.setPadding(10.0f);
						table.setSpacing(0.0f);
						table.setWidths(new float[]{50.0f, 50.0f});
						// This counter tracks the column of the current row and wraps back to 0
						// after the second cell.
						int colonne = 0;
						for (int indexEvenement = 0; indexEvenement < evenements.Length; indexEvenement++)
						{
							phrase = new com.lowagie.text.Phrase("");
							phrase.add(new com.lowagie.text.Phrase("Évènements du " + evenements[indexEvenement].getDate() + ":\n", police));
							phrase.add(new com.lowagie.text.Phrase(evenements[indexEvenement].getText(), policeNormale));
							cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
							cellule.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
							cellule.setBorderWidth(1.0f);
							table.addCell(cellule);
							colonne++;
							if (colonne == 2)
							{
								colonne = 0;
							}
						}
						// An odd number of events leaves a half-filled last row, which a blank
						// bordered cell completes. For example, three events leave the counter at
						// 1, 0, 1, so one pad cell is added. An empty array adds a table with no
						// cells.
						if (colonne == 1)
						{
							phrase = new com.lowagie.text.Phrase("");
							cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
							cellule.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
							cellule.setBorderWidth(1.0f);
							table.addCell(cellule);
						}
						document.add(table);
					}
				}
				// A page break follows every record, including the last one.
				document.newPage();
			}
			// The document is closed before the stream is flushed and closed, so the RTF writer
			// finishes its output first.
			document.close();
			(sortie).flush();
			sortie.close();
		}
		catch (System.Exception)
		{
			// If the FileOutputStream constructor itself threw, sortie is still null and there is
			// nothing to close.
			if (sortie != null)
			{
				sortie.close();
			}
			// A bare throw passes the original exception on with its stack trace intact.
			throw;
		}
	}
}
