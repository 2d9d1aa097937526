/*
 * Writes plant records (Fiche) as RTF documents through the iText RTF writer. The output file
 * takes a .doc name when toWORD builds it. toWORD loads one record by name, stores the chosen
 * photo index in the static imageCourante_ and hands the record and a path in the tmp folder to
 * affichage. affichage4 writes every record it is given as its own page: a three-column table of
 * title, details, photo and memos, then an optional table of events. setMemo turns memo text into
 * the shared static memo_, which callers read right after each call. getCouleur maps a hex code to
 * the entry at the same position in COULEURS.
 */
using System;
using com.lowagie.text;
using com.lowagie.text.rtf;
using com.lowagie.text.rtf.style;
using javax.swing;
	internal sealed partial class WORDExporter : java.lang.Object
	{
		/// <summary>
		/// Fills the static lookup tables once, when the class is first used, and resets the photo
		/// index to the first photo.
		/// </summary>
		static WORDExporter()
		{
			// The order matters: entry n here is the colour returned by getCouleur for the nth
			// code in its table.
			COULEURS = new java.awt.Color[]
			{
				java.awt.Color.black,
				java.awt.Color.blue,
				java.awt.Color.cyan,
				java.awt.Color.darkGray,
				java.awt.Color.gray,
				java.awt.Color.green,
				java.awt.Color.lightGray,
				java.awt.Color.magenta,
				java.awt.Color.orange,
				java.awt.Color.pink,
				java.awt.Color.red,
				java.awt.Color.yellow
			};
			TAILLE = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
			// Asks the local graphics environment for the installed font family names, so the list
			// depends on the machine running the code.
			FONTLIST = java.awt.GraphicsEnvironment.getLocalGraphicsEnvironment().getAvailableFontFamilyNames();
			imageCourante_ = 0;
		}

		private static void affichage4(Fiche[] fiches, string chemin)
		{
			// Any Java exception, such as an unwritable path or an unreadable image, closes the
			// file, partly written, and is passed on to the caller.
			java.io.FileOutputStream fileOutputStream = null;
			try
			{
				// Opening the stream creates the file or truncates an existing one before anything
				// is written.
				fileOutputStream = new java.io.FileOutputStream(chemin);
				Document document = new Document();
				// The RTF writer must be attached before open so that the document content goes to
				// this stream.
				RtfWriter2.getInstance(document, fileOutputStream);
				document.open();
				int num = 0;
				while (num < fiches.Length)
				{
					Fiche fiche = new Fiche(fiches[num]);
					// The first row holds three cells (title, arrival, number) sized 65/20/15
					// relative to the full width. The second row holds the photo and memo cell
					// plus a details cell spanning the last two columns.
					com.lowagie.text.Table table = new com.lowagie.text.Table(3);
					table.setBorderWidth(0f);
					table.setWidth(100f);
					table.setPadding(10f);
					table.setSpacing(0f);
					table.setWidths(new float[]
					{
						65f,
						20f,
						15f
					});
					// Bold italic blue title, the same blue later used for event cell borders.
					com.lowagie.text.rtf.style.RtfFont rtfFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, Font.BOLDITALIC, new java.awt.Color(0x31, 0x62, 0xA6));
					Phrase phrase = new Phrase("");
					// Genus in upper case and a space, followed by the species from
					// formaliserGrex.
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getGenreUpperCase()).append(" ").toString(), rtfFont));
					phrase.add(formaliserGrex(fiche.getEspece()));
					com.lowagie.text.Cell cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
					cell.setBorderWidth(0f);
					// In iText's Element constants, 5 is vertical middle and 1 is horizontal
					// centre; 3, used further on, is justified.
					cell.setVerticalAlignment(5);
					cell.setHorizontalAlignment(1);
					table.addCell(cell);
					rtfFont = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, Font.BOLD, java.awt.Color.black);
					com.lowagie.text.rtf.style.RtfFont rtfFont2 = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, Font.NORMAL, java.awt.Color.black);
					phrase = new Phrase("");
					phrase.add(new Phrase("Arrivée: ", rtfFont));
					phrase.add(new Phrase(fiche.getArrivee(), rtfFont2));
					cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
					cell.setBorderWidth(0f);
					cell.setVerticalAlignment(5);
					cell.setHorizontalAlignment(1);
					table.addCell(cell);
					phrase = new Phrase("");
					phrase.add(new Phrase("Numéro: ", rtfFont));
					phrase.add(new Phrase(fiche.getNumero(), rtfFont2));
					cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
					cell.setBorderWidth(0f);
					cell.setVerticalAlignment(5);
					cell.setHorizontalAlignment(1);
					table.addCell(cell);
					phrase = new Phrase("");
					Photos[] array = fiche.getPhotos();
					if (array != null && imageCourante_ < array.Length)
					{
						// Only the photo at imageCourante_ is used, and the same index applies to
						// every record in the loop. A record with fewer photos is shown without one.
						string text = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("galerie").append(java.io.File.separator).append(array[imageCourante_].getUrl()).toString();
						ImageIcon imageIcon = new ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(text));
						int largeur = imageIcon.getIconWidth();
						int hauteur = imageIcon.getIconHeight();
						// Only images wider or taller than 320 are shrunk, keeping the aspect ratio
						// with integer division. For example 640x480 becomes 320x240 and 400x800
						// becomes 160x320.
						if (largeur > 320 || hauteur > 320)
						{
							if (largeur > hauteur)
							{
								hauteur = hauteur * 320 / largeur;
								largeur = 320;
							}
							else
							{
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
						java.io.File file = new java.io.File(text);
						// iText reads the file again from its absolute path; the ImageIcon only
						// served to measure it. scaleToFit then shrinks it into the box computed
						// above.
						Image instance = Image.getInstance(file.getAbsolutePath());
						instance.scaleToFit(largeur, hauteur);
						// A Chunk with zero offsets puts the image inline at the start of the memo
						// cell.
						phrase.add(new Chunk(instance, 0f, 0f));
					}
					phrase.add(new Phrase("Mémo: \n", rtfFont));
					// The plant memo is added only when it is not empty, whereas the culture memo
					// below is always added.
					if (!fiche.getMemoPlante().Equals(""))
					{
						setMemo(new java.lang.StringBuilder().append(fiche.getMemoPlante()).append("\n\n").toString());
						// setMemo rebuilds memo_ on each call from this plant's memo, read back from
						// its HTML file.
						phrase.add(WORDExporter.memo_);
					}
					// This cell fills the first column of the second row.
					cell = new com.lowagie.text.Cell(phrase);
					cell.setHorizontalAlignment(3);
					cell.setBorderWidth(0f);
					table.addCell(cell);
					phrase = new Phrase("");
					phrase.add(new Phrase("Fournisseur: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getNomVendeur()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Valeur initiale: ", rtfFont));
					phrase.add(new Phrase(fiche.getPrix(), rtfFont2));
					// The currency symbol follows the price only when a price exists, so an empty
					// price leaves just the line break.
					if (fiche.getPrix().Equals(""))
					{
						phrase.add(new Phrase("\n", rtfFont2));
					}
					else
					{
						phrase.add(new Phrase(new java.lang.StringBuilder().append(WORDExporter.monnaie_).append("\n").toString(), rtfFont2));
					}
					phrase.add(new Phrase("Origine: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getOrigine()).append("\n").toString(), rtfFont2));
					// Any type other than exactly "botanique" is shown as Hybride.
					if (fiche.getType().Equals("botanique"))
					{
						phrase.add(new Phrase("Botanique", rtfFont));
					}
					else
					{
						phrase.add(new Phrase("Hybride", rtfFont));
					}
					// Any non-empty perfume value adds " parfumé" to the same line.
					if (!fiche.getParfum().Equals(""))
					{
						phrase.add(new Phrase(" parfumé\n", rtfFont));
					}
					else
					{
						phrase.add(new Phrase("\n", rtfFont));
					}
					if (!fiche.getRepos().Equals(""))
					{
						phrase.add(new Phrase("Période de repos nécessaire\n", rtfFont));
					}
					phrase.add(new Phrase("Climat: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getClimat()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Hygrométrie: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getHygrometrie()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Habitat: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getHabitat()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Luminosité: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getLuminosite()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Arrosage: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getArrosage()).append("\n").toString(), rtfFont2));
					// For example "fleur&divise" is shown as "fleur / divisée".
					string text2 = fiche.getEtat().Replace("&", " / ");
					text2 = text2.Replace("divise", "divisée");
					phrase.add(new Phrase("Etat: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(text2).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Méthode de culture: ", rtfFont));
					phrase.add(new Phrase(new java.lang.StringBuilder().append(fiche.getSubstrat()).append("\n").toString(), rtfFont2));
					phrase.add(new Phrase("Note de culture: \n", rtfFont));
					setMemo(new java.lang.StringBuilder().append(fiche.getMemoCulture()).append("\n").toString());
					phrase.add(WORDExporter.memo_);
					// Spans the two right-hand columns so it finishes the second row.
					cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
					cell.setHorizontalAlignment(3);
					cell.setColspan(2);
					cell.setBorderWidth(0f);
					table.addCell(cell);
					document.add(table);
					// Settings are read again for each record, and events are listed only when
					// inclureEvenements returns exactly "y".
					JDOMClient jDOMClient = new JDOMClient();
					Settings settings = jDOMClient.lectureSettings();
					if (settings != null && settings.inclureEvenements().Equals("y"))
					{
						EvenementsFiche[] array2 = fiche.getEvenements();
						if (array2 != null)
						{
							// Three blank lines separate the record table from the events table.
							phrase = new Phrase("\n\n\n");
							document.add(phrase);
							table = new com.lowagie.text.Table(2);
							table.setBorderWidth(0f);
							table.setWidth(100f);
							table.setPadding(10f);
							table.setSpacing(0f);
							table.setWidths(new float[]
							{
								50f,
								50f
							});
							// num6 counts cells in the current two-column row and goes back to 0
							// when a row is full. With 3 events it goes 1, 0, 1, so the last row
							// is still half full.
							int num6 = 0;
							for (int num7 = 0; num7 < array2.Length; num7++)
							{
								phrase = new Phrase("");
								phrase.add(new Phrase(new java.lang.StringBuilder().append("Évènements du ").append(array2[num7].getDate()).append(":\n").toString(), rtfFont));
								phrase.add(new Phrase(array2[num7].getText(), rtfFont2));
								cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
								cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
								cell.setBorderWidth(1f);
								table.addCell(cell);
								num6++;
								if (num6 == 2)
								{
									num6 = 0;
								}
							}
							// An odd number of events leaves one cell missing, so an empty
							// bordered cell completes the last row.
							if (num6 == 1)
							{
								phrase = new Phrase("");
								cell = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(phrase));
								cell.setBorderColor(new java.awt.Color(0x31, 0x62, 0xA6));
								cell.setBorderWidth(1f);
								table.addCell(cell);
							}
							document.add(table);
						}
					}
					// Each record, including the last one, is followed by a page break.
					document.newPage();
					num++;
				}
				// The document is closed before the stream so the RTF writer can write its
				// remaining content first.
				document.close();
				fileOutputStream.flush();
				fileOutputStream.close();
			}
			catch (System.Exception ex) when (ikvm.runtime.Util.mapException(ex) is java.lang.Exception)
			{
				// The stream can still be null if the FileOutputStream constructor threw.
				if (fileOutputStream != null)
				{
					fileOutputStream.close();
				}
				throw;
			}
		}
		
		/// <summary>
		/// memo_ is replaced first, so if anything fails it stays an empty phrase or holds only the
		/// elements added before the failure.
		/// </summary>
		public static void setMemo(string memo)
		{
			WORDExporter.memo_ = new Phrase("");
			// The text is wrapped as HTML and written to tmp/memoTmpWord.html, overwriting the
			// previous file, then read back into memo_ so its bold, italics and colours carry
			// over. Any failure is ignored.
			string text = new java.lang.StringBuilder().append("<html><body>").append(memo).append("</body></html>").toString();
			try
			{
				string text2 = new java.lang.StringBuilder().append(ApplicationData.path_).append("tmp").toString();
				// Only the single tmp level is created, under ApplicationData.path_.
				if (!new java.io.File(text2).exists())
				{
					new java.io.File(text2).mkdir();
				}
				// The false flag overwrites the file instead of appending, so each call reads back
				// only its own memo.
				java.io.FileWriter fileWriter = new java.io.FileWriter(new java.lang.StringBuilder().append(text2).append(java.io.File.separator).append("memoTmpWord.html").toString(), false);
				fileWriter.write(text, 0, text.Length);
				fileWriter.close();
				// HTMLWorker.parseToList turns the HTML into iText elements; the null argument
				// means no style sheet is applied.
				java.util.ArrayList elements = com.lowagie.text.html.simpleparser.HTMLWorker.parseToList(new java.io.FileReader(new java.lang.StringBuilder().append(text2).append(java.io.File.separator).append("memoTmpWord.html").toString()), null);
				for (int i = 0; i < elements.size(); i++)
				{
					WORDExporter.memo_.add(elements.get(i));
				}
			}
			catch (System.Exception ex) when (ikvm.runtime.Util.mapException(ex) is java.lang.Exception)
			{
			}
		}
		
		/// <summary>
		/// numeroImage picks which photo index is used. The result is the file name only, inside the
		/// tmp folder. null is returned only if affichage throws a Java exception.
		/// </summary>
		public static string toWORD(string nomFiche, int numeroImage)
		{
			// The record is loaded from data/fiche under the application path, using nomFiche as
			// the file name.
			string text = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append(nomFiche).toString();
			Fiche fiche = new Fiche(text);
			// imageCourante_ is static, so this index stays in force for any later call to
			// affichage4 as well.
			WORDExporter.imageCourante_ = numeroImage;
			text = new java.lang.StringBuilder().append(ApplicationData.path_).append("tmp").toString();
			java.io.File file = new java.io.File(text);
			if (!file.exists())
			{
				file.mkdir();
			}
			// The full path is built here; for record number "12" the file is tmp/fiche12.doc.
			text = new java.lang.StringBuilder().append(text).append(java.io.File.separator).append("fiche").append(fiche.getNumero()).append(".doc").toString();
			try
			{
				WORDExporter.affichage(fiche, text);
				return new java.lang.StringBuilder().append("fiche").append(fiche.getNumero()).append(".doc").toString();
			}
			catch (System.Exception ex) when (ikvm.runtime.Util.mapException(ex) is java.lang.Exception)
			{
			}
			return null;
		}
		
		/// <summary>
		/// Searches the code table in order and returns the colour at the matching position. For
		/// example "ff0000" is at index 10 and returns Color.red. A code is matched only if it is
		/// written exactly as listed, in lower case. Any value not in the table pushes the index
		/// past the end and ends in an IndexOutOfRangeException.
		/// </summary>
		public static java.awt.Color getCouleur(string codeCouleur)
		{
			string[] array = new string[]
			{
				"333333",
				"0000ff",
				"00ffff",
				"404040",
				"808080",
				"00ff00",
				"c0c0c0",
				"ff00ff",
				"ffc800",
				"ffafaf",
				"ff0000",
				"ffff00"
			};
			int num = 0;
			bool trouve = false;
			while (!trouve)
			{
				if (array[num].Equals(codeCouleur))
				{
					trouve = true;
				}
				else
				{
					num++;
				}
			}
			return WORDExporter.COULEURS[num];
		}
	}
