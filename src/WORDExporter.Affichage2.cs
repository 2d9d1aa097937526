internal sealed partial class WORDExporter : java.lang.Object
{
	/// <summary>
	/// Writes one record to the file at cheminFichier as RTF, all through iText. The output is a
	/// two-column table with a header cell spanning both columns, a left cell holding the optional
	/// photo and the memo, and a right cell holding labelled fields. A second table of events can
	/// follow. The member memo_ is shared and is refilled by setMemo before each of its two uses.
	/// </summary>
	private static void affichage2(Fiche fiche, string cheminFichier)
	{
		java.io.FileOutputStream fileOutputStream = null;
		try
		{
			fileOutputStream = new java.io.FileOutputStream(cheminFichier);
			com.lowagie.text.Document document = new com.lowagie.text.Document();
			// Binding the RTF writer to the document and stream must happen before open, so that
			// everything added later is written out as RTF to fileOutputStream.
			com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileOutputStream);
			document.open();
			com.lowagie.text.Table table = new com.lowagie.text.Table(2);
			table.setBorderWidth(0f);
			table.setWidth(100f);
			table.setPadding(10f);
			table.setSpacing(0f);
			// These are relative column widths. The left column gets 65 percent, for the photo and
			// the plant memo, and the right column gets 35 percent, for the field list.
			table.setWidths(new float[] { 65f, 35f });
			com.lowagie.text.rtf.style.RtfFont rtfFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
			com.lowagie.text.Phrase phrase = new com.lowagie.text.Phrase("");
			phrase.add(new com.lowagie.text.Phrase(fiche.getGenreUpperCase() + " ", rtfFont));
			// The genre is shown in upper case in the bold italic blue font, followed by whatever
			// formaliserGrex builds from the espece.
			phrase.add(formaliserGrex(fiche.getEspece()));
			com.lowagie.text.Cell cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
			cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
			cell.setBorderWidth(1f);
			cell.setColspan(2);
			cell.setVerticalAlignment(5);
			cell.setHorizontalAlignment(1);
			table.addCell(cell);
			rtfFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
			com.lowagie.text.rtf.style.RtfFont rtfFont2 = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
			phrase = new com.lowagie.text.Phrase("");
			Photos[] photos = fiche.getPhotos();
			if (photos != null)
			{
				// Only the photo at imageCourante_ is exported. An index outside the array throws,
				// which sends control to the catch block.
				string path = ApplicationData.path_ + "data" + java.io.File.separator + "galerie" + java.io.File.separator + photos[imageCourante_].getUrl();
				// The icon is loaded only to read the image's pixel size, which becomes the box
				// size worked out below.
				javax.swing.ImageIcon imageIcon = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(path));
				int width = imageIcon.getIconWidth();
				int height = imageIcon.getIconHeight();
				// Once either side is over 320, the longer side becomes 320 and the other keeps
				// the ratio with integer division. For example, 640x480 gives 320x240 and 400x800
				// gives 160x320.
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
				java.io.File file = new java.io.File(path);
				com.lowagie.text.Image image = com.lowagie.text.Image.getInstance(file.getAbsolutePath());
				// scaleToFit keeps the image's aspect ratio inside the given box. An image already
				// at or under 320 on both sides is therefore fitted to its own pixel size.
				image.scaleToFit(width, height);
				phrase.add(new com.lowagie.text.Chunk(image, 0f, 0f));
			}
			// The bold label is written even when the memo is empty, so the left cell always has
			// at least this heading.
			phrase.add(new com.lowagie.text.Phrase("Mémo: \n", rtfFont));
			if (!fiche.getMemoPlante().Equals(""))
			{
				// setMemo fills memo_, which is added on the next line. The same field is reused
				// for the culture note further down, so each setMemo call must come right before
				// its own add.
				setMemo(fiche.getMemoPlante() + "\n\n");
				phrase.add(memo_);
			}
			cell = new com.lowagie.text.Cell(phrase);
			cell.setBorderWidth(1f);
			cell.setHorizontalAlignment(3);
			cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
			table.addCell(cell);
			phrase = new com.lowagie.text.Phrase("");
			phrase.add(new com.lowagie.text.Phrase("Numéro: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getNumero() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Arrivée: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getArrivee() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Fournisseur: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getNomVendeur() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Valeur initiale: ", rtfFont));
			// The price text is written as it is. The currency in monnaie_ is added after it only
			// when the price is not empty, so an empty price leaves the label followed by a bare
			// line break.
			phrase.add(new com.lowagie.text.Phrase(fiche.getPrix(), rtfFont2));
			if (fiche.getPrix().Equals(""))
			{
				phrase.add(new com.lowagie.text.Phrase("\n", rtfFont2));
			}
			else
			{
				phrase.add(new com.lowagie.text.Phrase(monnaie_ + "\n", rtfFont2));
			}
			phrase.add(new com.lowagie.text.Phrase("Origine: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getOrigine() + "\n", rtfFont2));
			// Only the exact value "botanique" prints Botanique. Any other type, including an
			// empty one, prints Hybride.
			if (fiche.getType().Equals("botanique"))
			{
				phrase.add(new com.lowagie.text.Phrase("Botanique", rtfFont));
			}
			else
			{
				phrase.add(new com.lowagie.text.Phrase("Hybride", rtfFont));
			}
			// A non-empty parfum adds " parfumé" on the same line as the type. Otherwise that line
			// just ends.
			if (!fiche.getParfum().Equals(""))
			{
				phrase.add(new com.lowagie.text.Phrase(" parfumé\n", rtfFont));
			}
			else
			{
				phrase.add(new com.lowagie.text.Phrase("\n", rtfFont));
			}
			if (!fiche.getRepos().Equals(""))
			{
				phrase.add(new com.lowagie.text.Phrase("Période de repos nécessaire\n", rtfFont));
			}
			phrase.add(new com.lowagie.text.Phrase("Climat: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getClimat() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Hygrométrie: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getHygrometrie() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Habitat: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getHabitat() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Luminosité: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getLuminosite() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Arrosage: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getArrosage() + "\n", rtfFont2));
			string text = fiche.getEtat();
			// These replacements turn the stored state into readable text. For example,
			// "divise&fleur" becomes "divisée / fleur".
			text = text.Replace("&", " / ");
			text = text.Replace("divise", "divisée");
			phrase.add(new com.lowagie.text.Phrase("Etat: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(text + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Méthode de culture: ", rtfFont));
			phrase.add(new com.lowagie.text.Phrase(fiche.getSubstrat() + "\n", rtfFont2));
			phrase.add(new com.lowagie.text.Phrase("Note de culture: \n", rtfFont));
			// Unlike the plant memo, the culture note is added even when it is empty, after its
			// label.
			setMemo(fiche.getMemoCulture() + "\n");
			phrase.add(memo_);
			cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
			cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
			cell.setHorizontalAlignment(3);
			cell.setBorderWidth(1f);
			table.addCell(cell);
			// The main table is added to the document before the settings are read, so the event
			// section can only ever follow it.
			document.add(table);
			JDOMClient jDOMClient = new JDOMClient();
			Settings settings = jDOMClient.lectureSettings();
			// Events are included only when the settings could be read and inclureEvenements
			// returns exactly "y".
			if (settings != null && settings.inclureEvenements().Equals("y"))
			{
				EvenementsFiche[] evenements = fiche.getEvenements();
				if (evenements != null)
				{
					phrase = new com.lowagie.text.Phrase("\n\n\n");
					document.add(phrase);
					table = new com.lowagie.text.Table(2);
					table.setBorderWidth(0f);
					table.setWidth(100f);
					table.setPadding(10f);
					table.setSpacing(0f);
					table.setWidths(new float[] { 50f, 50f });
					// column counts the cells placed in the current row of the two-column table
					// and wraps back to 0 after each pair.
					int column = 0;
					for (int i = 0; i < evenements.Length; i++)
					{
						phrase = new com.lowagie.text.Phrase("");
						phrase.add(new com.lowagie.text.Phrase("Évènements du " + evenements[i].getDate() + ":\n", rtfFont));
						phrase.add(new com.lowagie.text.Phrase(evenements[i].getText(), rtfFont2));
						cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
						cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
						cell.setBorderWidth(1f);
						table.addCell(cell);
						column++;
						if (column == 2)
						{
							column = 0;
						}
					}
					// A count of 1 here means the number of events was odd. For example, 3 events
					// leave column at 1, so one empty bordered cell is added to complete the last
					// row.
					if (column == 1)
					{
						phrase = new com.lowagie.text.Phrase("");
						cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
						cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
						cell.setBorderWidth(1f);
						table.addCell(cell);
					}
					document.add(table);
				}
			}
			// Closing the document finishes the RTF output before the stream is flushed and
			// closed.
			document.close();
			fileOutputStream.flush();
			fileOutputStream.close();
		}
		catch (System.Exception)
		{
			// The file is released and every exception passed on, so a failed Java I/O or iText
			// call reaches the caller.
			if (fileOutputStream != null)
			{
				fileOutputStream.close();
			}
			throw;
		}
	}
}
