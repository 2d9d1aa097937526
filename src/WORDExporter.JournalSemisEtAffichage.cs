/*
 * Exports sowing (Semis) records and their events to an RTF file with iText, and routes a sheet to
 * one of several display layouts. The constructor reads every sowing from JDOMClient and builds a
 * single-column, borderless table. Each sowing gets a header cell, followed by one cell per
 * selected event holding its date, message and an optional photo capped at 400 pixels a side. With
 * no chosen sowing, event indices count across all sowings; otherwise only the first chosen sowing
 * is exported. The affichage overloads read the settings, set the shared currency symbol and then
 * dispatch on the display type, while formaliserGrex builds styled grex titles.
 */
using System;

	internal sealed partial class WORDExporter : java.lang.Object
	{
		/// <summary>
		/// Writes the RTF to fichier. A null semisChoisis selects the journal across all sowings;
		/// otherwise only semisChoisis[0] is exported. evenementsChoisis must be non-null and
		/// sorted ascending without duplicates, because each match consumes one entry and an index
		/// below the current position can never match again.
		/// </summary>
		public WORDExporter(int[] semisChoisis, int[] evenementsChoisis, string fichier, bool option)
		{
			JDOMClient client = new JDOMClient();
			Semis[] listeSemis = client.getListeSemis();
			java.awt.Color bleu = new java.awt.Color(0x31, 0x62, 0xA6);
			java.io.FileOutputStream sortie = null;

			if (semisChoisis == null)
			{
				try
				{
					sortie = new java.io.FileOutputStream(fichier);
					com.lowagie.text.Document document = new com.lowagie.text.Document();
					// Binding the RTF writer to the document before open() makes everything added
					// later go to sortie.
					com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
					document.open();

					// One column, so each header or event becomes a row of its own, with no
					// border, full width, and 10 of padding and spacing.
					com.lowagie.text.Table tableau = new com.lowagie.text.Table(1);
					tableau.setBorderWidth(0f);
					tableau.setWidth(100f);
					tableau.setPadding(10f);
					tableau.setSpacing(10f);

					// Les indices d'évènements choisis sont comptés sur l'ensemble des semis.
					int position = 0;
					// selection points to the next chosen index still to match, and position is
					// the running event index over all sowings. Example: sowings with 2 and 3
					// events and choices {1, 3} pick the second event of the first sowing and the
					// second event of the second sowing.
					int selection = 0;
					for (int numSemis = 0; numSemis < listeSemis.Length; numSemis++)
					{
						Semis semis = listeSemis[numSemis];
						EvenementSemis[] evenements = semis.getEvenements();
						// Reset for each sowing, so its header is written once, just before its
						// first selected event; a sowing with no selected event gets no cell at
						// all.
						bool enTeteAjoute = false;
						for (int numEvenement = 0; numEvenement < evenements.Length; numEvenement++)
						{
							if (selection < evenementsChoisis.Length && evenementsChoisis[selection] == position)
							{
								selection++;
								if (!enTeteAjoute)
								{
									enTeteAjoute = true;
									com.lowagie.text.rtf.style.RtfFont policeTitre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, bleu);
									com.lowagie.text.Phrase enTete = new com.lowagie.text.Phrase("");
									enTete.add(new com.lowagie.text.Phrase("Semis n:°" + semis.getNumero() + " de " + semis.getPlante() + " du " + semis.getDate() + "\n", policeTitre));
									enTete.add(new com.lowagie.text.Phrase("Milieu de culture: " + semis.getMilieuCulture() + "\n", policeTitre));
									enTete.add(new com.lowagie.text.Phrase("Température: " + semis.getTemperature() + "\n", policeTitre));
									enTete.add(new com.lowagie.text.Phrase("Luminosité: " + semis.getLuminosite() + "\n", policeTitre));
									com.lowagie.text.Cell celluleEnTete = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(enTete));
									celluleEnTete.setBorderWidth(0f);
									tableau.addCell(celluleEnTete);
								}

								EvenementSemis evenement = evenements[numEvenement];
								com.lowagie.text.rtf.style.RtfFont policeGras = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
								com.lowagie.text.rtf.style.RtfFont policeNormale = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);
								com.lowagie.text.Phrase texte = new com.lowagie.text.Phrase("");
								texte.add(new com.lowagie.text.Phrase("Évènement du " + evenement.getDate() + "\n", policeGras));
								texte.add(new com.lowagie.text.Phrase(evenement.getMessage() + "\n\n", policeNormale));

								Photos photo = evenement.getPhoto();
								if (photo != null)
								{
									// Photos are read from the data/semis folder under
									// ApplicationData.path_, with the photo's URL used as a
									// relative file name.
									string chemin = ApplicationData.path_ + "data" + java.io.File.separator + "semis" + java.io.File.separator + photo.getUrl();
									// The Swing icon is used only to learn the pixel size of the
									// picture; the iText image is loaded separately from the same
									// path below.
									javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(chemin));
									int largeur = icone.getIconWidth();
									int hauteur = icone.getIconHeight();
									// Images are shrunk only when wider or taller than 400, so the
									// longer side becomes 400 and the aspect ratio is kept. For
									// example, 800x600 becomes 400x300 and 500x1000 becomes
									// 200x400. Integer division truncates, so 1000x333 gives a
									// height of 133.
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
									// scaleToFit fits the image inside the computed box while
									// keeping its proportions, so the box only caps the size.
									image.scaleToFit(largeur, hauteur);
									// The image joins the same phrase as the text, so it sits in
									// the event's cell after the message.
									texte.add(new com.lowagie.text.Chunk(image, 0f, 0f, true));
								}

								com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(texte));
								cellule.setBorderWidth(0f);
								tableau.addCell(cellule);
							}
							// position advances for every event, chosen or not, so it stays
							// aligned with the global numbering used by evenementsChoisis.
							position++;
						}
					}

					// The table is added in one piece at the end. The document is closed before
					// the stream so the writer finishes its output before sortie is flushed and
					// closed.
					document.add(tableau);
					document.close();
					sortie.flush();
					sortie.close();
				}
				catch (Exception)
				{
					// The file is released and the error passed on, so the caller learns the
					// export failed.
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
					// Only the first chosen sowing is used; an index outside listeSemis throws,
					// and the catch below passes it on.
					Semis semis = listeSemis[semisChoisis[0]];
					EvenementSemis[] evenements = semis.getEvenements();
					com.lowagie.text.Document document = new com.lowagie.text.Document();
					// Here the document is created before the file is opened, so sortie is still
					// null if the lookup above fails, which the catch checks.
					sortie = new java.io.FileOutputStream(fichier);
					com.lowagie.text.rtf.RtfWriter2.getInstance(document, sortie);
					document.open();

					com.lowagie.text.Table tableau = new com.lowagie.text.Table(1);
					tableau.setBorderWidth(0f);
					tableau.setWidth(100f);
					tableau.setPadding(10f);
					tableau.setSpacing(10f);

					// The header is written unconditionally, so the export carries the sowing
					// details even when no event is selected.
					com.lowagie.text.rtf.style.RtfFont policeTitre = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, bleu);
					com.lowagie.text.Phrase texte = new com.lowagie.text.Phrase("");
					texte.add(new com.lowagie.text.Phrase("Semis n:°" + semis.getNumero() + " de " + semis.getPlante() + " du " + semis.getDate() + "\n", policeTitre));
					texte.add(new com.lowagie.text.Phrase("Milieu de culture: " + semis.getMilieuCulture() + "\n", policeTitre));
					texte.add(new com.lowagie.text.Phrase("Température: " + semis.getTemperature() + "\n", policeTitre));
					texte.add(new com.lowagie.text.Phrase("Luminosité: " + semis.getLuminosite() + "\n", policeTitre));
					com.lowagie.text.Cell cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(texte));
					cellule.setBorderWidth(0f);
					tableau.addCell(cellule);

					// Both event fonts are built once and shared by every event cell of this
					// sowing.
					com.lowagie.text.rtf.style.RtfFont policeGras = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.BOLD, java.awt.Color.black);
					com.lowagie.text.rtf.style.RtfFont policeNormale = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 11f, com.lowagie.text.Font.NORMAL, java.awt.Color.black);

					// Ici les indices d'évènements choisis sont relatifs au seul semis exporté.
					int selection = 0;
					for (int numEvenement = 0; numEvenement < evenements.Length; numEvenement++)
					{
						// Same matching as in the journal branch but against numEvenement, so the
						// chosen indices are 0-based within this sowing.
						if (selection < evenementsChoisis.Length && evenementsChoisis[selection] == numEvenement)
						{
							selection++;
							EvenementSemis evenement = evenements[numEvenement];
							// texte and cellule are reassigned rather than added to, so each event
							// gets a fresh cell and the header cell keeps its content.
							texte = new com.lowagie.text.Phrase("");
							texte.add(new com.lowagie.text.Phrase("Évènement du " + evenement.getDate() + "\n", policeGras));
							texte.add(new com.lowagie.text.Phrase(evenement.getMessage() + "\n\n", policeNormale));

							Photos photo = evenement.getPhoto();
							if (photo != null)
							{
								string chemin = ApplicationData.path_ + "data" + java.io.File.separator + "semis" + java.io.File.separator + photo.getUrl();
								javax.swing.ImageIcon icone = new javax.swing.ImageIcon(java.awt.Toolkit.getDefaultToolkit().getImage(chemin));
								int largeur = icone.getIconWidth();
								int hauteur = icone.getIconHeight();
								// Same 400 cap as in the journal branch: the longer side becomes
								// 400, and integer division keeps the ratio.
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
								texte.add(new com.lowagie.text.Chunk(image, 0f, 0f, true));
							}

							cellule = new com.lowagie.text.Cell(new com.lowagie.text.Paragraph(texte));
							cellule.setBorderWidth(0f);
							tableau.addCell(cellule);
						}
					}

					document.add(tableau);
					document.close();
					sortie.flush();
					sortie.close();
				}
				catch (Exception)
				{
					// The file is released and the error passed on, so the caller learns the
					// export failed.
					if (sortie != null)
					{
						sortie.close();
					}
					throw;
				}
			}
		}

		/// <summary>
		/// Any exception thrown while writing the sheet is passed on to the caller.
		/// </summary>
		private void setDocument(string fichier)
		{
			// Passes the stored sheet field to whichever affichage overload matches its type.
			affichage(maFiche_, fichier);
		}

		/// <summary>
		/// Builds a grex title in 18pt blue. Italic markup from Fiche.formaliserGrex selects bold
		/// italic over plain bold, and a " var. " splits the name into three parts. For example,
		/// "laelia var. alba" gives "laelia" in bold italic, " var. " in bold and "alba" in bold
		/// italic.
		/// </summary>
		private static com.lowagie.text.Phrase formaliserGrex(string grex)
		{
			grex = Fiche.formaliserGrex(grex);
			java.awt.Color bleu = new java.awt.Color(0x31, 0x62, 0xA6);
			com.lowagie.text.rtf.style.RtfFont policeItalique = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLDITALIC, bleu);
			com.lowagie.text.rtf.style.RtfFont policeGras = new com.lowagie.text.rtf.style.RtfFont("Times New Roman", 18f, com.lowagie.text.Font.BOLD, bleu);
			com.lowagie.text.Phrase resultat;
			// Only the presence of an opening <i> decides the italic path; every <i> and </i> tag
			// is then removed so none reaches the document.
			if (grex.IndexOf("<i>", StringComparison.Ordinal) != -1)
			{
				grex = grex.Replace("<i>", "");
				grex = grex.Replace("</i>", "");
				if (grex.IndexOf("var. ", StringComparison.Ordinal) != -1)
				{
					// The whole text before " var. " is kept as the first part.
					string partie = grex.Substring(0, grex.IndexOf(" var. ", StringComparison.Ordinal));
					resultat = new com.lowagie.text.Phrase("");
					resultat.add(new com.lowagie.text.Phrase(partie, policeItalique));
					resultat.add(new com.lowagie.text.Phrase(" var. ", policeGras));
					// The second part starts after the five characters of "var. ". For "laelia
					// var. alba", "var. " is at index 7, so the substring from 12 is "alba".
					partie = grex.Substring(grex.IndexOf("var. ", StringComparison.Ordinal) + 5);
					resultat.add(new com.lowagie.text.Phrase(partie, policeItalique));
				}
				else
				{
					resultat = new com.lowagie.text.Phrase(grex, policeItalique);
				}
			}
			else
			{
				// Without italic markup the whole name becomes one bold phrase, even if it
				// contains " var. ".
				resultat = new com.lowagie.text.Phrase(grex, policeGras);
			}
			return resultat;
		}

		/// <summary>
		/// Reads the settings on every call. When lectureSettings returns null, it uses the euro
		/// sign and the first layout.
		/// </summary>
		private static void affichage(Fiche[] fiches, string fichier)
		{
			JDOMClient client = new JDOMClient();
			Settings reglages = client.lectureSettings();
			if (reglages == null)
			{
				monnaie_ = "€";
				affichage1(fiches, fichier);
			}
			else
			{
				// EUR, USD and GBP become their symbols, and any other code is kept as read;
				// monnaie_ is set before any layout runs.
				monnaie_ = reglages.getMonnaie();
				if (monnaie_.Equals("EUR"))
				{
					monnaie_ = "€";
				}
				else if (monnaie_.Equals("USD"))
				{
					monnaie_ = "$";
				}
				else if (monnaie_.Equals("GBP"))
				{
					monnaie_ = "£";
				}
				// The display type picks one of four layouts, and a value other than "1" to "4"
				// writes nothing.
				string typeAffichage = reglages.getTypeAffichage();
				if (typeAffichage.Equals("1"))
				{
					affichage1(fiches, fichier);
				}
				else if (typeAffichage.Equals("2"))
				{
					affichage2(fiches, fichier);
				}
				else if (typeAffichage.Equals("3"))
				{
					affichage3(fiches, fichier);
				}
				else if (typeAffichage.Equals("4"))
				{
					affichage4(fiches, fichier);
				}
			}
		}

		/// <summary>
		/// Same settings handling and dispatch as the array overload, applied to a single sheet.
		/// </summary>
		private static void affichage(Fiche fiche, string fichier)
		{
			JDOMClient client = new JDOMClient();
			Settings reglages = client.lectureSettings();
			if (reglages == null)
			{
				monnaie_ = "€";
				affichage1(fiche, fichier);
			}
			else
			{
				monnaie_ = reglages.getMonnaie();
				if (monnaie_.Equals("EUR"))
				{
					monnaie_ = "€";
				}
				else if (monnaie_.Equals("USD"))
				{
					monnaie_ = "$";
				}
				else if (monnaie_.Equals("GBP"))
				{
					monnaie_ = "£";
				}
				string typeAffichage = reglages.getTypeAffichage();
				if (typeAffichage.Equals("1"))
				{
					affichage1(fiche, fichier);
				}
				else if (typeAffichage.Equals("2"))
				{
					affichage2(fiche, fichier);
				}
				else if (typeAffichage.Equals("3"))
				{
					affichage3(fiche, fichier);
				}
				else if (typeAffichage.Equals("4"))
				{
					affichage4(fiche, fichier);
				}
			}
		}
	}
