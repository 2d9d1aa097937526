/*
 * Writes an array of records to an RTF file through iText's RtfWriter2, one page per record. For
 * each record it builds a three-column table: a title cell, an arrival cell, a number cell, a
 * photo-and-memo cell, and a details cell spanning two columns. After that table, it may add a
 * two-column events table, depending on settings that are read again for each record. The code
 * reads the static values imageCourante_, monnaie_ and memo_, and each time it calls setMemo just
 * before adding memo_. The output stream is opened first and closed on both the normal path and
 * the error path.
 */
using System;

internal sealed partial class WORDExporter : global::java.lang.Object
{
	/// <summary>
	/// Writes one page per record in fiches to the RTF file at path chemin; each page holds a
	/// 3-column fiche table and, when settings ask for it, an events table. Any exception closes the
	/// file and is passed on to the caller.
	/// </summary>
	private static void affichage1(global::Fiche[] fiches, string chemin)
	{
		global::com.lowagie.text.Phrase phrase;
		global::com.lowagie.text.Cell cell;
		Photos[] photos;
		string text;
		global::javax.swing.ImageIcon imageicon;
		int width;
		int height;
		global::java.io.File file;
		global::com.lowagie.text.Image image;
		global::JDOMClient jdomclient;
		global::Settings settings;
		global::EvenementsFiche[] aevenementsfiche;
		int k;
		// Starts as null so the catch block can tell whether the file was ever opened.
		global::java.io.FileOutputStream fileoutputstream = null;
		try
		{
			fileoutputstream = new global::java.io.FileOutputStream(chemin);
			global::com.lowagie.text.Document document = new global::com.lowagie.text.Document();
			// The writer has to be bound to the stream before document.open(), or nothing reaches
			// the file.
			global::com.lowagie.text.rtf.RtfWriter2.getInstance(document, fileoutputstream);
			document.open();
			// With an empty array the document is opened and closed with no pages in it.
			for (int j = 0; j < fiches.Length; j++)
			{
				global::Fiche fiche = new global::Fiche(fiches[j]);
				
				// Cells fill the table row by row: the first row holds the title, arrival and
				// number; the second row holds the photo-and-memo cell in the 65 column and the
				// details cell spanning the other two.
				global::com.lowagie.text.Table table = new global::com.lowagie.text.Table(3);
				table.setBorderWidth(0f);
				table.setWidth(100f);
				table.setPadding(10f);
				table.setSpacing(0f);
				table.setWidths(new float[]{65f, 20f, 15f});
				
				global::com.lowagie.text.rtf.style.RtfFont rtffont = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, global::com.lowagie.text.Font.BOLDITALIC, new global::java.awt.Color(0x31, 0x62, 0xA6));
				phrase = new global::com.lowagie.text.Phrase("");
				// The genus is uppercased and followed by a space, and formaliserGrex's result for
				// the species comes after it in the same phrase.
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getGenreUpperCase() + " ", rtffont));
				phrase.add(global::WORDExporter.formaliserGrex(fiche.getEspece()));
				cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
				cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
				cell.setBorderWidth(1f);
				cell.setVerticalAlignment(5);
				cell.setHorizontalAlignment(1);
				table.addCell(cell);
				
				// rtffont now holds the bold 11-point label font, which every later label and
				// event heading uses.
				rtffont = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.BOLD, global::java.awt.Color.black);
				
				global::com.lowagie.text.rtf.style.RtfFont rtffontNormal = new global::com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, global::com.lowagie.text.Font.NORMAL, global::java.awt.Color.black);
				phrase = new global::com.lowagie.text.Phrase("");
				phrase.add(new global::com.lowagie.text.Phrase("Arrivée: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getArrivee(), rtffontNormal));
				cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
				cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
				cell.setBorderWidth(1f);
				cell.setVerticalAlignment(5);
				cell.setHorizontalAlignment(1);
				table.addCell(cell);
				phrase = new global::com.lowagie.text.Phrase("");
				phrase.add(new global::com.lowagie.text.Phrase("Numéro: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getNumero(), rtffontNormal));
				cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
				cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
				cell.setBorderWidth(1f);
				cell.setVerticalAlignment(5);
				cell.setHorizontalAlignment(1);
				table.addCell(cell);
				phrase = new global::com.lowagie.text.Phrase("");
				// A null photo array skips the image but still builds the memo cell.
				photos = fiche.getPhotos();
				if (photos != null && global::WORDExporter.imageCourante_ < photos.Length)
				{
					// Only the photo at imageCourante_ is shown; a fiche with fewer photos is shown
					// without one.
					text = global::ApplicationData.path_ + "data" + global::java.io.File.separator + "galerie" + global::java.io.File.separator + photos[global::WORDExporter.imageCourante_].getUrl();
					imageicon = new global::javax.swing.ImageIcon(global::java.awt.Toolkit.getDefaultToolkit().getImage(text));
					width = imageicon.getIconWidth();
					height = imageicon.getIconHeight();
					// Only images wider or taller than 320 are shrunk, keeping the aspect ratio on
					// the longer side; for example 640x480 becomes 320x240 and 400x800 becomes
					// 160x320.
					if (width > 320 || height > 320)
					{
						if (width > height)
						{
							// Integer division truncates, so 500x333 gives 333*320/500 = 213,
							// which makes 320x213.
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
							// Square images over the limit become exactly 320x320.
							height = 320;
							width = 320;
						}
					}
					file = new global::java.io.File(text);
					// The ImageIcon above only supplies the pixel size, and the embedded picture
					// is loaded separately from the same path.
					image = global::com.lowagie.text.Image.getInstance(file.getAbsolutePath());
					image.scaleToFit(width, height);
					phrase.add(new global::com.lowagie.text.Chunk(image, 0f, 0f));
				}
				// The Mémo label is written even when there is no memo text.
				phrase.add(new global::com.lowagie.text.Phrase("Mémo: \n", rtffont));
				// String.Equals treats null as different from "", so a null memo still reaches
				// setMemo, with two line breaks appended.
				if (!global::System.String.Equals(fiche.getMemoPlante(), ""))
				{
					global::WORDExporter.setMemo(fiche.getMemoPlante() + "\n\n");
					phrase.add(global::WORDExporter.memo_);
				}
				// Unlike the other cells, this one takes the phrase directly, because the phrase
				// may hold an image chunk.
				cell = new global::com.lowagie.text.Cell(phrase);
				cell.setBorderWidth(1f);
				cell.setHorizontalAlignment(3);
				cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
				table.addCell(cell);
				phrase = new global::com.lowagie.text.Phrase("");
				phrase.add(new global::com.lowagie.text.Phrase("Fournisseur: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getNomVendeur() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Valeur initiale: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getPrix(), rtffontNormal));
				// The currency suffix appears only after a non-empty price; for example "12" shows
				// as "12" followed by monnaie_.
				if (global::System.String.Equals(fiche.getPrix(), ""))
					phrase.add(new global::com.lowagie.text.Phrase("\n", rtffontNormal));
				else
					phrase.add(new global::com.lowagie.text.Phrase(global::WORDExporter.monnaie_ + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Origine: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getOrigine() + "\n", rtffontNormal));
				// Any other type value, null included, is shown as Hybride.
				if (global::System.String.Equals(fiche.getType(), "botanique"))
					phrase.add(new global::com.lowagie.text.Phrase("Botanique", rtffont));
				else
					phrase.add(new global::com.lowagie.text.Phrase("Hybride", rtffont));
				// A non-empty parfum value adds " parfumé" to the same line, and otherwise a bare
				// line break ends it.
				if (!global::System.String.Equals(fiche.getParfum(), ""))
					phrase.add(new global::com.lowagie.text.Phrase(" parfumé\n", rtffont));
				else
					phrase.add(new global::com.lowagie.text.Phrase("\n", rtffont));
				if (!global::System.String.Equals(fiche.getRepos(), ""))
					phrase.add(new global::com.lowagie.text.Phrase("Période de repos nécessaire\n", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase("Climat: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getClimat() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Hygrométrie: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getHygrometrie() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Habitat: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getHabitat() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Luminosité: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getLuminosite() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Arrosage: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getArrosage() + "\n", rtffontNormal));
				// Etat text is reshaped before display, for example "sain&divise" becomes "sain /
				// divisée".
				text = fiche.getEtat();
				
				text = text.Replace("&", " / ");
				
				text = text.Replace("divise", "divisée");
				phrase.add(new global::com.lowagie.text.Phrase("Etat: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(text + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Méthode de culture: ", rtffont));
				phrase.add(new global::com.lowagie.text.Phrase(fiche.getSubstrat() + "\n", rtffontNormal));
				phrase.add(new global::com.lowagie.text.Phrase("Note de culture: \n", rtffont));
				// The culture note is always written, even when empty, with one trailing line
				// break.
				global::WORDExporter.setMemo(fiche.getMemoCulture() + "\n");
				phrase.add(global::WORDExporter.memo_);
				cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
				// Spanning two columns completes the second row next to the memo cell.
				cell.setColspan(2);
				cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
				cell.setHorizontalAlignment(3);
				cell.setBorderWidth(1f);
				table.addCell(cell);
				// The fiche table is added before any events, so the events table follows it on
				// the same page.
				document.add(table);
				jdomclient = new global::JDOMClient();
				// Settings are read again on every pass, and a null result leaves the events table
				// out.
				settings = jdomclient.lectureSettings();
				// Only the exact value "y" turns the events table on.
				if (settings != null && global::System.String.Equals(settings.inclureEvenements(), "y"))
				{
					aevenementsfiche = fiche.getEvenements();
					if (aevenementsfiche != null)
					{
						// Three line breaks separate the events table from the fiche table.
						phrase = new global::com.lowagie.text.Phrase("\n\n\n");
						document.add(phrase);
						table = new global::com.lowagie.text.Table(2);
						table.setBorderWidth(0f);
						table.setWidth(100f);
						table.setPadding(10f);
						table.setSpacing(0f);
						table.setWidths(new float[]{50f, 50f});
						// k holds the column position in the current row: 0 at the start of a row
						// and 1 after a left cell.
						k = 0;
						for (int index = 0; index < aevenementsfiche.Length; index++)
						{
							phrase = new global::com.lowagie.text.Phrase("");
							phrase.add(new global::com.lowagie.text.Phrase("Évènements du " + aevenementsfiche[index].getDate() + ":\n", rtffont));
							phrase.add(new global::com.lowagie.text.Phrase(aevenementsfiche[index].getText(), rtffontNormal));
							cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
							cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
							cell.setBorderWidth(1f);
							table.addCell(cell);
							k++;
							if (k == 2)
								k = 0;
						}
						// With an odd count, such as three events, k ends at 1, and one empty
						// bordered cell completes the last row; with no events the table is added
						// with no cells.
						if (k == 1)
						{
							phrase = new global::com.lowagie.text.Phrase("");
							cell = new global::com.lowagie.text.Cell(new global::com.lowagie.text.Paragraph(phrase));
							cell.setBorderColor(new global::java.awt.Color(0x31, 0x62, 0xA6));
							cell.setBorderWidth(1f);
							table.addCell(cell);
						}
						document.add(table);
					}
				}
				// A page break follows every record, including the last one.
				document.newPage();
			}
			// The document is closed before the stream is flushed and closed, so all of the
			// writer's output is in the file first.
			document.close();
			fileoutputstream.flush();
			fileoutputstream.close();
		}
		catch (global::System.Exception)
		{
			// The file is released and every exception passed on, so a failed export reaches the
			// caller.
			if (fileoutputstream != null)
				fileoutputstream.close();
			// A bare throw passes the original exception on with its stack trace intact.
			throw;
		}
	}
}
