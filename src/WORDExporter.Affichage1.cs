/*
 * Exports one plant record as an RTF document through the com.lowagie RTF writer, at a path chosen
 * by the caller. The method opens a file stream, binds an RtfWriter2 to a Document and fills a
 * three-column table from the record's getters. It also relies on class state kept elsewhere in
 * the partial class: imageCourante_ picks the photo, monnaie_ is appended to the price, and
 * setMemo fills memo_, which is read right after each call. A second table of events is added only
 * when the settings read through JDOMClient enable it.
 */
using com.lowagie.text;
using com.lowagie.text.rtf;
using com.lowagie.text.rtf.style;
using java.lang;
using java.io;
using javax.swing;
using java.awt;

internal sealed partial class WORDExporter : java.lang.Object
{
	/// <summary>
	/// Writes one record fiche as an RTF file at path chemin: a three-column header table, then an
	/// optional two-column table of dated events. Any exception closes the file and is passed on to the
	/// caller.
	/// </summary>
	private static void affichage1(Fiche fiche, string chemin)
	{
		FileOutputStream fileOutputStream = null;
		try
		{
			fileOutputStream = new FileOutputStream(chemin);
			Document document = new Document();
			// The writer must be bound to the document before open() so that the content added
			// later goes to the file stream.
			RtfWriter2.getInstance(document, fileOutputStream);
			document.open();
			Table table = new Table(3);
			table.setBorderWidth(0f);
			table.setWidth(100f);
			table.setPadding(10f);
			table.setSpacing(0f);
			// The widths are relative shares of the full-width table, so the title column gets 65%
			// and the two small header fields get 20% and 15%.
			table.setWidths(new float[3] { 65f, 20f, 15f });
			RtfFont font = new RtfFont("Times New Roman", 18f, Font.BOLDITALIC, new Color(0x31, 0x62, 0xA6));
			Phrase phrase = new Phrase("");
			phrase.add(new Phrase(fiche.getGenreUpperCase() + " ", font));
			phrase.add(formaliserGrex(fiche.getEspece()));
			Cell cell = new Cell(new Paragraph(phrase));
			cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
			cell.setBorderWidth(1f);
			cell.setVerticalAlignment(5);
			cell.setHorizontalAlignment(1);
			table.addCell(cell);
			// From here on, font is the bold 11-point label font, and the event table further down
			// reuses it.
			font = new RtfFont("Times New Roman", 11f, Font.BOLD, Color.black);
			RtfFont valueFont = new RtfFont("Times New Roman", 11f, Font.NORMAL, Color.black);
			phrase = new Phrase("");
			phrase.add(new Phrase("Arrivée: ", font));
			phrase.add(new Phrase(fiche.getArrivee(), valueFont));
			cell = new Cell(new Paragraph(phrase));
			cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
			cell.setBorderWidth(1f);
			cell.setVerticalAlignment(5);
			cell.setHorizontalAlignment(1);
			table.addCell(cell);
			phrase = new Phrase("");
			phrase.add(new Phrase("Numéro: ", font));
			phrase.add(new Phrase(fiche.getNumero(), valueFont));
			cell = new Cell(new Paragraph(phrase));
			cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
			cell.setBorderWidth(1f);
			cell.setVerticalAlignment(5);
			cell.setHorizontalAlignment(1);
			table.addCell(cell);
			phrase = new Phrase("");
			// The three cells above fill row one; the photo/memo cell and the two-column details
			// cell together fill row two.
			Photos[] photos = fiche.getPhotos();
			if (photos != null)
			{
				string path_ = ApplicationData.path_ + "data" + File.separator + "galerie";
				// imageCourante_ must be a valid index into photos whenever photos is not null.
				string text = path_ + File.separator + photos[imageCourante_].getUrl();
				// The AWT icon is loaded only to read the pixel size; the image placed in the RTF
				// is loaded again from the same path further down.
				ImageIcon imageIcon = new ImageIcon(Toolkit.getDefaultToolkit().getImage(text));
				int width = imageIcon.getIconWidth();
				int height = imageIcon.getIconHeight();
				// Caps the longer side at 320 and keeps the aspect ratio with integer division,
				// e.g. 800x600 becomes 320x240 and 600x800 becomes 240x320. Images already 320
				// or less on both sides keep their size.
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
				com.lowagie.text.Image instance = com.lowagie.text.Image.getInstance(new File(text).getAbsolutePath());
				// scaleToFit keeps the aspect ratio inside the bounding box worked out above.
				instance.scaleToFit(width, height);
				phrase.add(new Chunk(instance, 0f, 0f));
			}
			phrase.add(new Phrase("Mémo: \n", font));
			// The plant memo is added only when it is non-empty, while the "Mémo" label is always
			// shown.
			if (!fiche.getMemoPlante().Equals(""))
			{
				// setMemo must run before memo_ is read, because memo_ holds what was last set.
				setMemo(fiche.getMemoPlante() + "\n\n");
				phrase.add(memo_);
			}
			cell = new Cell(phrase);
			cell.setBorderWidth(1f);
			cell.setHorizontalAlignment(3);
			cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
			table.addCell(cell);
			phrase = new Phrase("");
			phrase.add(new Phrase("Fournisseur: ", font));
			phrase.add(new Phrase(fiche.getNomVendeur() + "\n", valueFont));
			phrase.add(new Phrase("Valeur initiale: ", font));
			phrase.add(new Phrase(fiche.getPrix(), valueFont));
			// The monnaie_ suffix is added only after a non-empty price, so an empty price shows
			// just the line break.
			if (fiche.getPrix().Equals(""))
			{
				phrase.add(new Phrase("\n", valueFont));
			}
			else
			{
				phrase.add(new Phrase(monnaie_ + "\n", valueFont));
			}
			phrase.add(new Phrase("Origine: ", font));
			phrase.add(new Phrase(fiche.getOrigine() + "\n", valueFont));
			// Every type other than exactly "botanique" is labelled "Hybride".
			if (fiche.getType().Equals("botanique"))
			{
				phrase.add(new Phrase("Botanique", font));
			}
			else
			{
				phrase.add(new Phrase("Hybride", font));
			}
			// Parfum and repos act as flags here: any non-empty value prints the fixed text, and
			// their content is never shown.
			if (!fiche.getParfum().Equals(""))
			{
				phrase.add(new Phrase(" parfumé\n", font));
			}
			else
			{
				phrase.add(new Phrase("\n", font));
			}
			if (!fiche.getRepos().Equals(""))
			{
				phrase.add(new Phrase("Période de repos nécessaire\n", font));
			}
			phrase.add(new Phrase("Climat: ", font));
			phrase.add(new Phrase(fiche.getClimat() + "\n", valueFont));
			phrase.add(new Phrase("Hygrométrie: ", font));
			phrase.add(new Phrase(fiche.getHygrometrie() + "\n", valueFont));
			phrase.add(new Phrase("Habitat: ", font));
			phrase.add(new Phrase(fiche.getHabitat() + "\n", valueFont));
			phrase.add(new Phrase("Luminosité: ", font));
			phrase.add(new Phrase(fiche.getLuminosite() + "\n", valueFont));
			phrase.add(new Phrase("Arrosage: ", font));
			phrase.add(new Phrase(fiche.getArrosage() + "\n", valueFont));
			string etat = fiche.getEtat();
			// For example, "divise&sain" becomes "divise / sain" and then "divisée / sain".
			etat = etat.Replace("&", " / ");
			etat = etat.Replace("divise", "divisée");
			phrase.add(new Phrase("Etat: ", font));
			phrase.add(new Phrase(etat + "\n", valueFont));
			phrase.add(new Phrase("Méthode de culture: ", font));
			phrase.add(new Phrase(fiche.getSubstrat() + "\n", valueFont));
			phrase.add(new Phrase("Note de culture: \n", font));
			// The culture note is always added, even when it is empty, and memo_ is refreshed
			// first.
			setMemo(fiche.getMemoCulture() + "\n");
			phrase.add(memo_);
			cell = new Cell(new Paragraph(phrase));
			cell.setColspan(2);
			cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
			cell.setHorizontalAlignment(3);
			cell.setBorderWidth(1f);
			table.addCell(cell);
			document.add(table);
			JDOMClient jDOMClient = new JDOMClient();
			Settings settings = jDOMClient.lectureSettings();
			// A null settings object or any value other than "y" skips the events section.
			if (settings != null && settings.inclureEvenements().Equals("y"))
			{
				EvenementsFiche[] evenements = fiche.getEvenements();
				if (evenements != null)
				{
					phrase = new Phrase("\n\n\n");
					document.add(phrase);
					table = new Table(2);
					table.setBorderWidth(0f);
					table.setWidth(100f);
					table.setPadding(10f);
					table.setSpacing(0f);
					table.setWidths(new float[2] { 50f, 50f });
					// column counts the cells in the current row modulo 2. With 3 events it ends
					// at 1, so one empty cell is added to complete the last row.
					int column = 0;
					int i = 0;
					while (i < evenements.Length)
					{
						phrase = new Phrase("");
						phrase.add(new Phrase("Évènements du " + evenements[i].getDate() + ":\n", font));
						phrase.add(new Phrase(evenements[i].getText(), valueFont));
						cell = new Cell(new Paragraph(phrase));
						cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
						cell.setBorderWidth(1f);
						table.addCell(cell);
						column++;
						if (column == 2)
						{
							column = 0;
						}
						i++;
					}
					if (column == 1)
					{
						phrase = new Phrase("");
						cell = new Cell(new Paragraph(phrase));
						cell.setBorderColor(new Color(0x31, 0x62, 0xA6));
						cell.setBorderWidth(1f);
						table.addCell(cell);
					}
					document.add(table);
				}
			}
			// The document is closed before the stream is flushed and closed, so that the writer
			// has emitted all of the RTF.
			document.close();
			fileOutputStream.flush();
			fileOutputStream.close();
		}
		catch (global::System.Exception)
		{
			// The stream is null if the FileOutputStream constructor itself threw.
			if (fileOutputStream != null)
			{
				fileOutputStream.close();
			}
			// A bare throw passes the original exception on to the caller with its stack trace
			// unchanged.
			throw;
		}
	}
}
