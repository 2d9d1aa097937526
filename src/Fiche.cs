/*
 * Represents one plant record read from an XML file with JDOM, holding its descriptive, culture
 * and seller text plus arrays of photos, events, quarantines and history entries. Two constructors
 * parse a file: one takes a path, and one takes an integer that trouverEAN resolves, through
 * data/fiche/index.xml, to a file name under data/fiche. The other constructors copy an existing
 * record, optionally swapping in new photo or event arrays. Every list field is null rather than
 * empty when it holds nothing, and the counting getters turn null into 0. Records sort by the
 * capitalized genre followed by the species, compared without regard to case.
 */
using System;

/// <summary>
/// Implements both the Java Comparable and the .NET IComparable, so java.util.Collections.sort and
/// .NET sorting both order records through compareTo.
/// </summary>
sealed class Fiche : java.lang.Object , java.lang.Comparable, global::System.IComparable
{
	/// <summary>
	/// Genre as read from the file; getNom and getGenreUpperCase index its first character, so an
	/// empty genre makes both throw.
	/// </summary>
	private string genre_;
	private string numeroPlante_;
	private string ean_;
	private string espece_;
	private string type_;
	private string parfum_;
	/// <summary>
	/// Arrival date text; getJour, getMois and getAnnee slice it at fixed character positions.
	/// </summary>
	private string dateAchat_;
	private string prix_;
	private string vendeur_;
	private string memoPlante_;
	private string origine_;
	private string repos_;
	private string climat_;
	private string hygrometrie_;
	private string habitat_;
	private string luminosite_;
	private string arrosage_;
	private string substrat_;
	private string etat_;
	private string memoCulture_;
	/// <summary>
	/// The photo, event, quarantine and history arrays hold exactly as many slots as items after
	/// parsing, and are null when there are none.
	/// </summary>
	private Photos[] listePhotos_;
	private EvenementsFiche[] listeEvenements_;
	private Quarantaine[] quarantaine_;
	/// <summary>
	/// After any addToHistorique call this holds at most ten entries, even when the file supplied
	/// more.
	/// </summary>
	private EvenementsFiche[] historique_;
	private string nomVendeur_;
	private string telVendeur_;
	private string emailvendeur_;
	private string gsmVendeur_;
	private string faxVendeur_;
	private string siteVendeur_;
	private string horaireVendeur_;
	private string memoVendeur_;
	/// <summary>
	/// Built only when at least one seller string is non-empty, otherwise null; setInfosVendeur
	/// does not rebuild it.
	/// </summary>
	private Vendeur monVendeur_;
	/// <summary>
	/// formaliserGrex compares each one-letter string with the first character of a name to detect
	/// a leading uppercase A to Z.
	/// </summary>
	private static string[] CAPITALLETTERS = {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"};

	/// <summary>
	/// Looks up, in data/fiche/index.xml, the ean attribute of the first &lt;orchid&gt; whose
	/// number attribute equals numero. The search runs across every &lt;genre&gt;. Returns "" when
	/// no orchid matches.
	/// </summary>
	private string trouverEAN(string numero)
	{
		org.jdom.input.SAXBuilder sxb = new org.jdom.input.SAXBuilder();
		// Turning off external general and parameter entities stops the parser from pulling entity
		// content from outside the index file.
		sxb.setFeature("http://xml.org/sax/features/external-general-entities", false);
		sxb.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
		// An index that cannot be read stays this empty one, so no orchid matches.
		org.jdom.Document doc = new org.jdom.Document(new org.jdom.Element("orchidees"));
		// Any read or parse failure is swallowed, so the empty document set just above yields an
		// empty ean.
		try
		{
			// The path is ApplicationData.path_ followed by data, fiche and index.xml, joined with
			// the platform file separator.
			doc = sxb.build(new global::java.io.File(ApplicationData.path_ + "data" + global::java.io.File.separator + "fiche" + global::java.io.File.separator + "index.xml"));
		}
		catch (global::System.Exception)
		{
		}
		org.jdom.Element rootElement = doc.getRootElement();
		global::java.util.List genres = rootElement.getChildren("genre");
		global::java.util.Iterator i = genres.iterator();
		// Setting stop to 1 on the first match ends both loops, so the first orchid in document
		// order wins when several share a number.
		int stop = 0;
		string ean = "";
		while (i.hasNext() && stop == 0)
		{
			org.jdom.Element genre = (org.jdom.Element)i.next();
			global::java.util.List listeOrchid = genre.getChildren("orchid");
			global::java.util.Iterator j = listeOrchid.iterator();
			while (j.hasNext() && stop == 0)
			{
				org.jdom.Element orchid = (org.jdom.Element)j.next();
				// numero is the receiver of Equals, so a null numero throws, while an orchid with
				// no number attribute gives null and simply does not match.
				if (numero.Equals(orchid.getAttributeValue("number")))
				{
					ean = orchid.getAttributeValue("ean");
					stop = 1;
				}
			}
		}
		return ean;
	}

	/// <summary>
	/// Builds "Genre espece" by upper-casing only the first character of the genre and appending
	/// the rest unchanged: genre "cattleya" with species "labiata" gives "Cattleya labiata".
	/// </summary>
	public string getNom()
	{
		string tmp = "" + genre_[0];
		tmp = tmp.ToUpper();
		for (int i = 1; i < genre_.Length; i++)
		{
			tmp = tmp + genre_[i];
		}
		tmp = tmp + " " + espece_;
		return tmp;
	}

	/// <summary>
	/// Compares the two getNom results with Java's case-insensitive order, so "Cattleya labiata"
	/// and "cattleya LABIATA" compare equal; both records need a non-empty genre.
	/// </summary>
	public int compareTo(Fiche autre)
	{
		return global::java.lang.String.CASE_INSENSITIVE_ORDER.compare(getNom(), autre.getNom());
	}

	/// <summary>
	/// Parses the fiche XML at path. When no document can be built from it, every field keeps its
	/// default null and the record is empty.
	/// </summary>
	public Fiche(string path)
	{
		org.jdom.input.SAXBuilder sxb = new org.jdom.input.SAXBuilder();
		sxb.setFeature("http://xml.org/sax/features/external-general-entities", false);
		sxb.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
		org.jdom.Document doc = null;
		try
		{
			doc = sxb.build(new global::java.io.File(path));
		}
		catch (global::System.Exception)
		{
			doc = null;
		}

		if (doc != null)
		{
			// The single-value children fetched below must all exist: a missing one, or a missing
			// culture or infoVendeur parent, makes a later call on it throw out of the
			// constructor, because only the four list sections are wrapped in try.
			org.jdom.Element rootElement = doc.getRootElement();
			org.jdom.Element genreChild = rootElement.getChild("genre");
			org.jdom.Element numChild = rootElement.getChild("numero");
			org.jdom.Element eanChild = rootElement.getChild("ean");
			org.jdom.Element especeChild = rootElement.getChild("espece");
			org.jdom.Element typeChild = rootElement.getChild("type");
			org.jdom.Element parfumChild = rootElement.getChild("parfum");
			org.jdom.Element arriveeChild = rootElement.getChild("arrivee");
			org.jdom.Element prixChild = rootElement.getChild("prix");
			org.jdom.Element vendeurChild = rootElement.getChild("vendeur");
			org.jdom.Element memoChild = rootElement.getChild("memo");
			org.jdom.Element infoCultureChild = rootElement.getChild("culture");
			org.jdom.Element origineChild = infoCultureChild.getChild("origine");
			org.jdom.Element reposChild = infoCultureChild.getChild("repos");
			org.jdom.Element climatChild = infoCultureChild.getChild("climat");
			org.jdom.Element hygrometrieChild = infoCultureChild.getChild("hygrometrie");
			org.jdom.Element habitatChild = infoCultureChild.getChild("habitat");
			org.jdom.Element luminositeChild = infoCultureChild.getChild("luminosite");
			org.jdom.Element arrosageChild = infoCultureChild.getChild("arrosage");
			org.jdom.Element substratChild = infoCultureChild.getChild("substrat");
			org.jdom.Element etatChild = infoCultureChild.getChild("etat");
			org.jdom.Element memoChildCulture = infoCultureChild.getChild("memo");
			org.jdom.Element photosChild = rootElement.getChild("photos");
			org.jdom.Element evenementsChild = rootElement.getChild("evenements");
			org.jdom.Element infoVendeurChild = rootElement.getChild("infoVendeur");
			org.jdom.Element nomChild = infoVendeurChild.getChild("nom");
			org.jdom.Element telChild = infoVendeurChild.getChild("tel");
			org.jdom.Element emailChild = infoVendeurChild.getChild("email");
			org.jdom.Element gsmChild = infoVendeurChild.getChild("gsm");
			org.jdom.Element faxChild = infoVendeurChild.getChild("fax");
			org.jdom.Element siteChild = infoVendeurChild.getChild("site");
			org.jdom.Element horaireChild = infoVendeurChild.getChild("horaire");
			org.jdom.Element memoVendeurChild = infoVendeurChild.getChild("memo");
			org.jdom.Element quarantaineChilds = rootElement.getChild("quarantaines");
			org.jdom.Element historique = rootElement.getChild("historique");
			// JDOM's getText gives "" for an element with no text, so present but empty elements
			// become empty strings rather than null.
			genre_ = genreChild.getText();
			numeroPlante_ = numChild.getText();
			ean_ = eanChild.getText();
			espece_ = especeChild.getText();
			type_ = typeChild.getText();
			parfum_ = parfumChild.getText();
			dateAchat_ = arriveeChild.getText();
			prix_ = prixChild.getText();
			vendeur_ = vendeurChild.getText();
			memoPlante_ = memoChild.getText();
			origine_ = origineChild.getText();
			repos_ = reposChild.getText();
			climat_ = climatChild.getText();
			hygrometrie_ = hygrometrieChild.getText();
			habitat_ = habitatChild.getText();
			luminosite_ = luminositeChild.getText();
			arrosage_ = arrosageChild.getText();
			substrat_ = substratChild.getText();
			etat_ = etatChild.getText();
			memoCulture_ = memoChildCulture.getText();
			listePhotos_ = null;
			// Each list section has its own try, so a missing photos element or a bad entry leaves
			// only that list null while parsing goes on.
			try
			{
				global::java.util.List photos = photosChild.getChildren("photo");
				global::java.util.Iterator i = photos.iterator();
				// The scratch array starts with 10 slots and grows by 10 when full, then is
				// trimmed to the exact count: 23 photos grow it to 20 and then 30 slots, and the
				// stored array has 23.
				Photos[] archive = new Photos[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						Photos[] tmp = new Photos[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element photo = (org.jdom.Element)i.next();
					archive[taille] = new Photos(photo.getAttributeValue("date"), photo.getAttributeValue("url"));
					taille++;
				}
				// With no photo children the field stays null rather than becoming an empty array.
				if (taille > 0)
				{
					Photos[] listePhotos = new Photos[taille];
					Array.Copy(archive, 0, listePhotos, 0, taille);
					listePhotos_ = listePhotos;
				}
			}
			catch (global::System.Exception)
			{
				listePhotos_ = null;
			}

			listeEvenements_ = null;
			try
			{
				global::java.util.List evenements = evenementsChild.getChildren("evenement");
				global::java.util.Iterator i = evenements.iterator();
				EvenementsFiche[] archive = new EvenementsFiche[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						EvenementsFiche[] tmp = new EvenementsFiche[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element evenement = (org.jdom.Element)i.next();
					// Each event takes the date attribute, the element text and the photo
					// attribute; an absent attribute reaches EvenementsFiche as null.
					archive[taille] = new EvenementsFiche(evenement.getAttributeValue("date"), evenement.getText(), evenement.getAttributeValue("photo"));
					taille++;
				}
				if (taille > 0)
				{
					EvenementsFiche[] listeEvenements = new EvenementsFiche[taille];
					Array.Copy(archive, 0, listeEvenements, 0, taille);
					listeEvenements_ = listeEvenements;
				}
			}
			catch (global::System.Exception)
			{
				listeEvenements_ = null;
			}

			quarantaine_ = null;
			try
			{
				// Each quarantaine element supplies cause and date attributes plus its own nested
				// evenement list, which is built and sorted before the Quarantaine object is
				// created.
				global::java.util.List quarantaines = quarantaineChilds.getChildren("quarantaine");
				global::java.util.Iterator i = quarantaines.iterator();
				Quarantaine[] archive = new Quarantaine[10];
				int taille = 0;
				while (i.hasNext())
				{
					org.jdom.Element quarantaine = (org.jdom.Element)i.next();
					if (taille >= archive.Length)
					{
						Quarantaine[] tmp = new Quarantaine[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					string cause = quarantaine.getAttributeValue("cause");
					string date = quarantaine.getAttributeValue("date");
					global::java.util.List evenements = quarantaine.getChildren("evenement");
					global::java.util.Iterator j = evenements.iterator();
					// Nested events use the same grow-by-10 scratch array, restarted for every
					// quarantine.
					EvenementQuarantaine[] listeEvenementsQuarantaine = new EvenementQuarantaine[10];
					int tailleEvenement = 0;
					while (j.hasNext())
					{
						if (tailleEvenement >= listeEvenementsQuarantaine.Length)
						{
							EvenementQuarantaine[] tmp = new EvenementQuarantaine[listeEvenementsQuarantaine.Length + 10];
							Array.Copy(listeEvenementsQuarantaine, 0, tmp, 0, listeEvenementsQuarantaine.Length);
							listeEvenementsQuarantaine = tmp;
						}
						org.jdom.Element evenement = (org.jdom.Element)j.next();
						string dateEvenement = evenement.getAttributeValue("date");
						string texteEvenement = evenement.getText();
						string urlPhoto = evenement.getAttributeValue("photo");
						// An event gets a Photos object only when its photo attribute is present
						// and is neither "" nor a single space; otherwise the constructor without
						// a photo is used.
						if (urlPhoto != null && !urlPhoto.Equals("") && !urlPhoto.Equals(" "))
						{
							Photos aPhoto = new Photos(date, urlPhoto);
							listeEvenementsQuarantaine[tailleEvenement] = new EvenementQuarantaine(texteEvenement, dateEvenement, numeroPlante_, aPhoto);
						}
						else
						{
							listeEvenementsQuarantaine[tailleEvenement] = new EvenementQuarantaine(texteEvenement, dateEvenement, numeroPlante_);
						}
						tailleEvenement++;
					}
					// A quarantine with no events receives a null event list.
					if (tailleEvenement == 0)
					{
						listeEvenementsQuarantaine = null;
					}
					else
					{
						EvenementQuarantaine[] archiveEvenementsQuarantaine = new EvenementQuarantaine[tailleEvenement];
						Array.Copy(listeEvenementsQuarantaine, 0, archiveEvenementsQuarantaine, 0, tailleEvenement);
						// Sorting goes through a java.util.ArrayList so Collections.sort can use
						// EvenementQuarantaine's compareTo; each sorted item is then copied into a
						// fresh array of exact size.
						global::java.util.ArrayList listeTrier = new global::java.util.ArrayList();
						int k;
						for (k = 0; k < tailleEvenement; k++)
						{
							listeTrier.add(archiveEvenementsQuarantaine[k]);
						}
						global::java.util.Collections.sort(listeTrier);
						listeEvenementsQuarantaine = new EvenementQuarantaine[tailleEvenement];
						for (k = 0; k < tailleEvenement; k++)
						{
							listeEvenementsQuarantaine[k] = new EvenementQuarantaine((EvenementQuarantaine)listeTrier.get(k));
						}
					}
					// Every nested event and the quarantine itself carry numeroPlante_, which was
					// read earlier in the constructor.
					archive[taille] = new Quarantaine(cause, date, numeroPlante_, listeEvenementsQuarantaine);
					taille++;
				}
				if (taille > 0)
				{
					Quarantaine[] listeQuarantaine = new Quarantaine[taille];
					Array.Copy(archive, 0, listeQuarantaine, 0, taille);
					global::java.util.ArrayList listeTrier = new global::java.util.ArrayList();
					int q;
					for (q = 0; q < taille; q++)
					{
						listeTrier.add(listeQuarantaine[q]);
					}
					// Quarantines are stored in their compareTo order, not in file order.
					global::java.util.Collections.sort(listeTrier);
					quarantaine_ = new Quarantaine[taille];
					for (q = 0; q < taille; q++)
					{
						quarantaine_[q] = new Quarantaine((Quarantaine)listeTrier.get(q));
					}
				}
			}
			catch (global::System.Exception)
			{
				quarantaine_ = null;
			}

			historique_ = null;
			try
			{
				// History entries are kept in file order, unsorted, and are not capped at ten
				// here.
				global::java.util.List lhistoriques = historique.getChildren("evenement");
				global::java.util.Iterator i = lhistoriques.iterator();
				EvenementsFiche[] archive = new EvenementsFiche[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						EvenementsFiche[] tmp = new EvenementsFiche[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element lhistorique = (org.jdom.Element)i.next();
					archive[taille] = new EvenementsFiche(lhistorique.getAttributeValue("date"), lhistorique.getText(), lhistorique.getAttributeValue("photo"));
					taille++;
				}
				if (taille > 0)
				{
					EvenementsFiche[] historique1 = new EvenementsFiche[taille];
					Array.Copy(archive, 0, historique1, 0, taille);
					historique_ = historique1;
				}
			}
			catch (global::System.Exception)
			{
				historique_ = null;
			}

			nomVendeur_ = nomChild.getText();
			telVendeur_ = telChild.getText();
			emailvendeur_ = emailChild.getText();
			gsmVendeur_ = gsmChild.getText();
			faxVendeur_ = faxChild.getText();
			siteVendeur_ = siteChild.getText();
			horaireVendeur_ = horaireChild.getText();
			memoVendeur_ = memoVendeurChild.getText();
			// Equals is called on each of the eight seller strings, so every seller child must be
			// present; a Vendeur is made only if any of them is non-empty.
			if (!nomVendeur_.Equals("") || !telVendeur_.Equals("") || !emailvendeur_.Equals("") || !gsmVendeur_.Equals("") || !faxVendeur_.Equals("") || !siteVendeur_.Equals("") || !horaireVendeur_.Equals("") || !memoVendeur_.Equals(""))
			{
				monVendeur_ = new Vendeur(nomVendeur_, telVendeur_, emailvendeur_, gsmVendeur_, faxVendeur_, siteVendeur_, horaireVendeur_, memoVendeur_);
			}
		}

	}

	/// <summary>
	/// Copies another record. Strings are shared, while each array is a new array filled through
	/// the element types' copy constructors, so adding or removing entries in one record's arrays
	/// leaves the other's unchanged.
	/// </summary>
	public Fiche(Fiche fiche)
	{
		ean_ = fiche.ean_;
		genre_ = fiche.genre_;
		numeroPlante_ = fiche.numeroPlante_;
		espece_ = fiche.espece_;
		type_ = fiche.type_;
		parfum_ = fiche.parfum_;
		dateAchat_ = fiche.dateAchat_;
		prix_ = fiche.prix_;
		vendeur_ = fiche.vendeur_;
		memoPlante_ = fiche.memoPlante_;
		origine_ = fiche.origine_;
		repos_ = fiche.repos_;
		climat_ = fiche.climat_;
		hygrometrie_ = fiche.hygrometrie_;
		habitat_ = fiche.habitat_;
		luminosite_ = fiche.luminosite_;
		arrosage_ = fiche.arrosage_;
		substrat_ = fiche.substrat_;
		etat_ = fiche.etat_;
		memoCulture_ = fiche.memoCulture_;
		nomVendeur_ = fiche.nomVendeur_;
		telVendeur_ = fiche.telVendeur_;
		emailvendeur_ = fiche.emailvendeur_;
		gsmVendeur_ = fiche.gsmVendeur_;
		faxVendeur_ = fiche.faxVendeur_;
		siteVendeur_ = fiche.siteVendeur_;
		horaireVendeur_ = fiche.horaireVendeur_;
		memoVendeur_ = fiche.memoVendeur_;
		listePhotos_ = null;
		// A null source list stays null in the copy instead of becoming an empty array.
		if (fiche.listePhotos_ != null)
		{
			listePhotos_ = new Photos[fiche.listePhotos_.Length];
			for (int i = 0; i < fiche.listePhotos_.Length; i++)
			{
				listePhotos_[i] = new Photos(fiche.listePhotos_[i]);
			}
		}
		listeEvenements_ = null;
		if (fiche.listeEvenements_ != null)
		{
			listeEvenements_ = new EvenementsFiche[fiche.listeEvenements_.Length];
			for (int i = 0; i < fiche.listeEvenements_.Length; i++)
			{
				listeEvenements_[i] = new EvenementsFiche(fiche.listeEvenements_[i]);
			}
		}
		historique_ = null;
		if (fiche.historique_ != null)
		{
			historique_ = new EvenementsFiche[fiche.historique_.Length];
			for (int i = 0; i < fiche.historique_.Length; i++)
			{
				historique_[i] = new EvenementsFiche(fiche.historique_[i]);
			}
		}
		quarantaine_ = null;
		if (fiche.quarantaine_ != null)
		{
			quarantaine_ = new Quarantaine[fiche.quarantaine_.Length];
			for (int i = 0; i < fiche.quarantaine_.Length; i++)
			{
				quarantaine_[i] = new Quarantaine(fiche.quarantaine_[i]);
			}
		}
		// Without a source Vendeur, monVendeur_ keeps its default null.
		if (fiche.monVendeur_ != null)
		{
			monVendeur_ = new Vendeur(fiche.monVendeur_);
		}

	}

	/// <summary>
	/// Same copy as Fiche(Fiche), except the photos come from tabPhotos; a null tabPhotos gives a
	/// record with no photos, whatever the source held.
	/// </summary>
	public Fiche(Fiche fiche, Photos[] tabPhotos)
	{
		ean_ = fiche.ean_;
		genre_ = fiche.genre_;
		numeroPlante_ = fiche.numeroPlante_;
		espece_ = fiche.espece_;
		type_ = fiche.type_;
		parfum_ = fiche.parfum_;
		dateAchat_ = fiche.dateAchat_;
		prix_ = fiche.prix_;
		vendeur_ = fiche.vendeur_;
		memoPlante_ = fiche.memoPlante_;
		origine_ = fiche.origine_;
		repos_ = fiche.repos_;
		climat_ = fiche.climat_;
		hygrometrie_ = fiche.hygrometrie_;
		habitat_ = fiche.habitat_;
		luminosite_ = fiche.luminosite_;
		arrosage_ = fiche.arrosage_;
		substrat_ = fiche.substrat_;
		etat_ = fiche.etat_;
		memoCulture_ = fiche.memoCulture_;
		nomVendeur_ = fiche.nomVendeur_;
		telVendeur_ = fiche.telVendeur_;
		emailvendeur_ = fiche.emailvendeur_;
		gsmVendeur_ = fiche.gsmVendeur_;
		faxVendeur_ = fiche.faxVendeur_;
		siteVendeur_ = fiche.siteVendeur_;
		horaireVendeur_ = fiche.horaireVendeur_;
		memoVendeur_ = fiche.memoVendeur_;
		listePhotos_ = null;
		if (tabPhotos != null)
		{
			listePhotos_ = new Photos[tabPhotos.Length];
			for (int i = 0; i < tabPhotos.Length; i++)
			{
				listePhotos_[i] = new Photos(tabPhotos[i]);
			}
		}
		listeEvenements_ = null;
		if (fiche.listeEvenements_ != null)
		{
			listeEvenements_ = new EvenementsFiche[fiche.listeEvenements_.Length];
			for (int i = 0; i < fiche.listeEvenements_.Length; i++)
			{
				listeEvenements_[i] = new EvenementsFiche(fiche.listeEvenements_[i]);
			}
		}
		historique_ = null;
		if (fiche.historique_ != null)
		{
			historique_ = new EvenementsFiche[fiche.historique_.Length];
			for (int i = 0; i < fiche.historique_.Length; i++)
			{
				historique_[i] = new EvenementsFiche(fiche.historique_[i]);
			}
		}
		quarantaine_ = null;
		if (fiche.quarantaine_ != null)
		{
			quarantaine_ = new Quarantaine[fiche.quarantaine_.Length];
			for (int i = 0; i < fiche.quarantaine_.Length; i++)
			{
				quarantaine_[i] = new Quarantaine(fiche.quarantaine_[i]);
			}
		}
		if (fiche.monVendeur_ != null)
		{
			monVendeur_ = new Vendeur(fiche.monVendeur_);
		}

	}

	/// <summary>
	/// Same copy as Fiche(Fiche), except the events come from tabEvenements; null gives no events.
	/// </summary>
	public Fiche(Fiche fiche, EvenementsFiche[] tabEvenements)
	{
		ean_ = fiche.ean_;
		genre_ = fiche.genre_;
		numeroPlante_ = fiche.numeroPlante_;
		espece_ = fiche.espece_;
		type_ = fiche.type_;
		parfum_ = fiche.parfum_;
		dateAchat_ = fiche.dateAchat_;
		prix_ = fiche.prix_;
		vendeur_ = fiche.vendeur_;
		memoPlante_ = fiche.memoPlante_;
		origine_ = fiche.origine_;
		repos_ = fiche.repos_;
		climat_ = fiche.climat_;
		hygrometrie_ = fiche.hygrometrie_;
		habitat_ = fiche.habitat_;
		luminosite_ = fiche.luminosite_;
		arrosage_ = fiche.arrosage_;
		substrat_ = fiche.substrat_;
		etat_ = fiche.etat_;
		memoCulture_ = fiche.memoCulture_;
		nomVendeur_ = fiche.nomVendeur_;
		telVendeur_ = fiche.telVendeur_;
		emailvendeur_ = fiche.emailvendeur_;
		gsmVendeur_ = fiche.gsmVendeur_;
		faxVendeur_ = fiche.faxVendeur_;
		siteVendeur_ = fiche.siteVendeur_;
		horaireVendeur_ = fiche.horaireVendeur_;
		memoVendeur_ = fiche.memoVendeur_;
		listePhotos_ = null;
		if (fiche.listePhotos_ != null)
		{
			listePhotos_ = new Photos[fiche.listePhotos_.Length];
			for (int i = 0; i < fiche.listePhotos_.Length; i++)
			{
				listePhotos_[i] = new Photos(fiche.listePhotos_[i]);
			}
		}
		listeEvenements_ = null;
		if (tabEvenements != null)
		{
			listeEvenements_ = new EvenementsFiche[tabEvenements.Length];
			for (int i = 0; i < tabEvenements.Length; i++)
			{
				listeEvenements_[i] = new EvenementsFiche(tabEvenements[i]);
			}
		}
		historique_ = null;
		if (fiche.historique_ != null)
		{
			historique_ = new EvenementsFiche[fiche.historique_.Length];
			for (int i = 0; i < fiche.historique_.Length; i++)
			{
				historique_[i] = new EvenementsFiche(fiche.historique_[i]);
			}
		}
		quarantaine_ = null;
		if (fiche.quarantaine_ != null)
		{
			quarantaine_ = new Quarantaine[fiche.quarantaine_.Length];
			for (int i = 0; i < fiche.quarantaine_.Length; i++)
			{
				quarantaine_[i] = new Quarantaine(fiche.quarantaine_[i]);
			}
		}
		if (fiche.monVendeur_ != null)
		{
			monVendeur_ = new Vendeur(fiche.monVendeur_);
		}

	}

	/// <summary>
	/// Same copy as Fiche(Fiche), with both photos and events taken from the arguments; either
	/// argument may be null to leave that list empty.
	/// </summary>
	public Fiche(Fiche fiche, Photos[] tabphotos, EvenementsFiche[] tabEvenements)
	{
		ean_ = fiche.ean_;
		genre_ = fiche.genre_;
		numeroPlante_ = fiche.numeroPlante_;
		espece_ = fiche.espece_;
		type_ = fiche.type_;
		parfum_ = fiche.parfum_;
		dateAchat_ = fiche.dateAchat_;
		prix_ = fiche.prix_;
		vendeur_ = fiche.vendeur_;
		memoPlante_ = fiche.memoPlante_;
		origine_ = fiche.origine_;
		repos_ = fiche.repos_;
		climat_ = fiche.climat_;
		hygrometrie_ = fiche.hygrometrie_;
		habitat_ = fiche.habitat_;
		luminosite_ = fiche.luminosite_;
		arrosage_ = fiche.arrosage_;
		substrat_ = fiche.substrat_;
		etat_ = fiche.etat_;
		memoCulture_ = fiche.memoCulture_;
		nomVendeur_ = fiche.nomVendeur_;
		telVendeur_ = fiche.telVendeur_;
		emailvendeur_ = fiche.emailvendeur_;
		gsmVendeur_ = fiche.gsmVendeur_;
		faxVendeur_ = fiche.faxVendeur_;
		siteVendeur_ = fiche.siteVendeur_;
		horaireVendeur_ = fiche.horaireVendeur_;
		memoVendeur_ = fiche.memoVendeur_;
		listePhotos_ = null;
		if (tabphotos != null)
		{
			listePhotos_ = new Photos[tabphotos.Length];
			for (int i = 0; i < tabphotos.Length; i++)
			{
				listePhotos_[i] = new Photos(tabphotos[i]);
			}
		}
		listeEvenements_ = null;
		if (tabEvenements != null)
		{
			listeEvenements_ = new EvenementsFiche[tabEvenements.Length];
			for (int i = 0; i < tabEvenements.Length; i++)
			{
				listeEvenements_[i] = new EvenementsFiche(tabEvenements[i]);
			}
		}
		historique_ = null;
		if (fiche.historique_ != null)
		{
			historique_ = new EvenementsFiche[fiche.historique_.Length];
			for (int i = 0; i < fiche.historique_.Length; i++)
			{
				historique_[i] = new EvenementsFiche(fiche.historique_[i]);
			}
		}
		quarantaine_ = null;
		if (fiche.quarantaine_ != null)
		{
			quarantaine_ = new Quarantaine[fiche.quarantaine_.Length];
			for (int i = 0; i < fiche.quarantaine_.Length; i++)
			{
				quarantaine_[i] = new Quarantaine(fiche.quarantaine_[i]);
			}
		}
		if (fiche.monVendeur_ != null)
		{
			monVendeur_ = new Vendeur(fiche.monVendeur_);
		}

	}

	/// <summary>
	/// Turns the integer into its decimal text, finds the index orchid whose number attribute
	/// equals it, and loads data/fiche/ plus that orchid's ean attribute. For example, 42 looks up
	/// number="42", and an ean of "x.xml" makes it read data/fiche/x.xml.
	/// </summary>
	public Fiche(int ean)
	{
		string num = "" + ean;
		string eanGrex = trouverEAN(num);
		// When no orchid matches, eanGrex is "" and the path ends at the fiche directory instead
		// of a file.
		string path = ApplicationData.path_ + "data" + global::java.io.File.separator + "fiche" + global::java.io.File.separator + eanGrex;
		org.jdom.input.SAXBuilder sxb = new org.jdom.input.SAXBuilder();
		sxb.setFeature("http://xml.org/sax/features/external-general-entities", false);
		sxb.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
		org.jdom.Document doc = null;
		try
		{
			doc = sxb.build(new global::java.io.File(path));
		}
		catch (global::System.Exception)
		{
			doc = null;
		}

		// From here on the parsing matches Fiche(string path) step for step, so a change to the
		// XML layout has to be made in both places.
		if (doc != null)
		{
			org.jdom.Element rootElement = doc.getRootElement();
			org.jdom.Element genreChild = rootElement.getChild("genre");
			org.jdom.Element numChild = rootElement.getChild("numero");
			org.jdom.Element eanChild = rootElement.getChild("ean");
			org.jdom.Element especeChild = rootElement.getChild("espece");
			org.jdom.Element typeChild = rootElement.getChild("type");
			org.jdom.Element parfumChild = rootElement.getChild("parfum");
			org.jdom.Element arriveeChild = rootElement.getChild("arrivee");
			org.jdom.Element prixChild = rootElement.getChild("prix");
			org.jdom.Element vendeurChild = rootElement.getChild("vendeur");
			org.jdom.Element memoChild = rootElement.getChild("memo");
			org.jdom.Element infoCultureChild = rootElement.getChild("culture");
			org.jdom.Element origineChild = infoCultureChild.getChild("origine");
			org.jdom.Element reposChild = infoCultureChild.getChild("repos");
			org.jdom.Element climatChild = infoCultureChild.getChild("climat");
			org.jdom.Element hygrometrieChild = infoCultureChild.getChild("hygrometrie");
			org.jdom.Element habitatChild = infoCultureChild.getChild("habitat");
			org.jdom.Element luminositeChild = infoCultureChild.getChild("luminosite");
			org.jdom.Element arrosageChild = infoCultureChild.getChild("arrosage");
			org.jdom.Element substratChild = infoCultureChild.getChild("substrat");
			org.jdom.Element etatChild = infoCultureChild.getChild("etat");
			org.jdom.Element memoChildCulture = infoCultureChild.getChild("memo");
			org.jdom.Element photosChild = rootElement.getChild("photos");
			org.jdom.Element evenementsChild = rootElement.getChild("evenements");
			org.jdom.Element infoVendeurChild = rootElement.getChild("infoVendeur");
			org.jdom.Element nomChild = infoVendeurChild.getChild("nom");
			org.jdom.Element telChild = infoVendeurChild.getChild("tel");
			org.jdom.Element emailChild = infoVendeurChild.getChild("email");
			org.jdom.Element gsmChild = infoVendeurChild.getChild("gsm");
			org.jdom.Element faxChild = infoVendeurChild.getChild("fax");
			org.jdom.Element siteChild = infoVendeurChild.getChild("site");
			org.jdom.Element horaireChild = infoVendeurChild.getChild("horaire");
			org.jdom.Element memoVendeurChild = infoVendeurChild.getChild("memo");
			org.jdom.Element quarantaineChilds = rootElement.getChild("quarantaines");
			org.jdom.Element historique = rootElement.getChild("historique");
			genre_ = genreChild.getText();
			numeroPlante_ = numChild.getText();
			ean_ = eanChild.getText();
			espece_ = especeChild.getText();
			type_ = typeChild.getText();
			parfum_ = parfumChild.getText();
			dateAchat_ = arriveeChild.getText();
			prix_ = prixChild.getText();
			vendeur_ = vendeurChild.getText();
			memoPlante_ = memoChild.getText();
			origine_ = origineChild.getText();
			repos_ = reposChild.getText();
			climat_ = climatChild.getText();
			hygrometrie_ = hygrometrieChild.getText();
			habitat_ = habitatChild.getText();
			luminosite_ = luminositeChild.getText();
			arrosage_ = arrosageChild.getText();
			substrat_ = substratChild.getText();
			etat_ = etatChild.getText();
			memoCulture_ = memoChildCulture.getText();
			listePhotos_ = null;
			try
			{
				global::java.util.List photos = photosChild.getChildren("photo");
				global::java.util.Iterator i = photos.iterator();
				// Same grow-by-10 scratch array as in the path constructor, trimmed to the photo
				// count at the end.
				Photos[] archive = new Photos[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						Photos[] tmp = new Photos[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element photo = (org.jdom.Element)i.next();
					archive[taille] = new Photos(photo.getAttributeValue("date"), photo.getAttributeValue("url"));
					taille++;
				}
				if (taille > 0)
				{
					Photos[] listePhotos = new Photos[taille];
					Array.Copy(archive, 0, listePhotos, 0, taille);
					listePhotos_ = listePhotos;
				}
			}
			catch (global::System.Exception)
			{
				listePhotos_ = null;
			}

			listeEvenements_ = null;
			try
			{
				global::java.util.List evenements = evenementsChild.getChildren("evenement");
				global::java.util.Iterator i = evenements.iterator();
				EvenementsFiche[] archive = new EvenementsFiche[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						EvenementsFiche[] tmp = new EvenementsFiche[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element evenement = (org.jdom.Element)i.next();
					archive[taille] = new EvenementsFiche(evenement.getAttributeValue("date"), evenement.getText(), evenement.getAttributeValue("photo"));
					taille++;
				}
				if (taille > 0)
				{
					EvenementsFiche[] listeEvenements = new EvenementsFiche[taille];
					Array.Copy(archive, 0, listeEvenements, 0, taille);
					listeEvenements_ = listeEvenements;
				}
			}
			catch (global::System.Exception)
			{
				listeEvenements_ = null;
			}

			quarantaine_ = null;
			try
			{
				global::java.util.List quarantaines = quarantaineChilds.getChildren("quarantaine");
				global::java.util.Iterator i = quarantaines.iterator();
				Quarantaine[] archive = new Quarantaine[10];
				int taille = 0;
				while (i.hasNext())
				{
					org.jdom.Element quarantaine = (org.jdom.Element)i.next();
					if (taille >= archive.Length)
					{
						Quarantaine[] tmp = new Quarantaine[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					string cause = quarantaine.getAttributeValue("cause");
					string date = quarantaine.getAttributeValue("date");
					global::java.util.List evenements = quarantaine.getChildren("evenement");
					global::java.util.Iterator j = evenements.iterator();
					EvenementQuarantaine[] listeEvenementsQuarantaine = new EvenementQuarantaine[10];
					int tailleEvenement = 0;
					while (j.hasNext())
					{
						if (tailleEvenement >= listeEvenementsQuarantaine.Length)
						{
							EvenementQuarantaine[] tmp = new EvenementQuarantaine[listeEvenementsQuarantaine.Length + 10];
							Array.Copy(listeEvenementsQuarantaine, 0, tmp, 0, listeEvenementsQuarantaine.Length);
							listeEvenementsQuarantaine = tmp;
						}
						org.jdom.Element evenement = (org.jdom.Element)j.next();
						string dateEvenement = evenement.getAttributeValue("date");
						string texteEvenement = evenement.getText();
						string urlPhoto = evenement.getAttributeValue("photo");
						// A photo attribute that is absent, "" or a single space gives an event
						// without a Photos object.
						if (urlPhoto != null && !urlPhoto.Equals("") && !urlPhoto.Equals(" "))
						{
							Photos aPhoto = new Photos(date, urlPhoto);
							listeEvenementsQuarantaine[tailleEvenement] = new EvenementQuarantaine(texteEvenement, dateEvenement, numeroPlante_, aPhoto);
						}
						else
						{
							listeEvenementsQuarantaine[tailleEvenement] = new EvenementQuarantaine(texteEvenement, dateEvenement, numeroPlante_);
						}
						tailleEvenement++;
					}
					if (tailleEvenement == 0)
					{
						listeEvenementsQuarantaine = null;
					}
					else
					{
						EvenementQuarantaine[] archiveEvenementsQuarantaine = new EvenementQuarantaine[tailleEvenement];
						Array.Copy(listeEvenementsQuarantaine, 0, archiveEvenementsQuarantaine, 0, tailleEvenement);
						global::java.util.ArrayList listeTrier = new global::java.util.ArrayList();
						int k;
						for (k = 0; k < tailleEvenement; k++)
						{
							listeTrier.add(archiveEvenementsQuarantaine[k]);
						}
						global::java.util.Collections.sort(listeTrier);
						listeEvenementsQuarantaine = new EvenementQuarantaine[tailleEvenement];
						for (k = 0; k < tailleEvenement; k++)
						{
							listeEvenementsQuarantaine[k] = new EvenementQuarantaine((EvenementQuarantaine)listeTrier.get(k));
						}
					}
					archive[taille] = new Quarantaine(cause, date, numeroPlante_, listeEvenementsQuarantaine);
					taille++;
				}
				if (taille > 0)
				{
					Quarantaine[] listeQuarantaine = new Quarantaine[taille];
					Array.Copy(archive, 0, listeQuarantaine, 0, taille);
					global::java.util.ArrayList listeTrier = new global::java.util.ArrayList();
					int q;
					for (q = 0; q < taille; q++)
					{
						listeTrier.add(listeQuarantaine[q]);
					}
					// Quarantines end up in their compareTo order here too.
					global::java.util.Collections.sort(listeTrier);
					quarantaine_ = new Quarantaine[taille];
					for (q = 0; q < taille; q++)
					{
						quarantaine_[q] = new Quarantaine((Quarantaine)listeTrier.get(q));
					}
				}
			}
			catch (global::System.Exception)
			{
				quarantaine_ = null;
			}

			historique_ = null;
			try
			{
				global::java.util.List lhistoriques = historique.getChildren("evenement");
				global::java.util.Iterator i = lhistoriques.iterator();
				EvenementsFiche[] archive = new EvenementsFiche[10];
				int taille = 0;
				while (i.hasNext())
				{
					if (taille >= archive.Length)
					{
						EvenementsFiche[] tmp = new EvenementsFiche[archive.Length + 10];
						Array.Copy(archive, 0, tmp, 0, archive.Length);
						archive = tmp;
					}
					org.jdom.Element lhistorique = (org.jdom.Element)i.next();
					archive[taille] = new EvenementsFiche(lhistorique.getAttributeValue("date"), lhistorique.getText(), lhistorique.getAttributeValue("photo"));
					taille++;
				}
				if (taille > 0)
				{
					EvenementsFiche[] historique1 = new EvenementsFiche[taille];
					Array.Copy(archive, 0, historique1, 0, taille);
					historique_ = historique1;
				}
			}
			catch (global::System.Exception)
			{
				historique_ = null;
			}

			nomVendeur_ = nomChild.getText();
			telVendeur_ = telChild.getText();
			emailvendeur_ = emailChild.getText();
			gsmVendeur_ = gsmChild.getText();
			faxVendeur_ = faxChild.getText();
			siteVendeur_ = siteChild.getText();
			horaireVendeur_ = horaireChild.getText();
			memoVendeur_ = memoVendeurChild.getText();
			if (!nomVendeur_.Equals("") || !telVendeur_.Equals("") || !emailvendeur_.Equals("") || !gsmVendeur_.Equals("") || !faxVendeur_.Equals("") || !siteVendeur_.Equals("") || !horaireVendeur_.Equals("") || !memoVendeur_.Equals(""))
			{
				monVendeur_ = new Vendeur(nomVendeur_, telVendeur_, emailvendeur_, gsmVendeur_, faxVendeur_, siteVendeur_, horaireVendeur_, memoVendeur_);
			}
		}

	}

	public string getEAN()
	{
		return ean_;
	}

	public string getNumero()
	{
		return numeroPlante_;
	}

	public string getGenre()
	{
		return genre_;
	}

	public void setGenre(string genre)
	{
		genre_ = genre;
	}

	/// <summary>
	/// Same capitalization as getNom without the species: "cattleya" gives "Cattleya"; an empty
	/// genre throws.
	/// </summary>
	public string getGenreUpperCase()
	{
		string tmp = "" + genre_[0];
		tmp = tmp.ToUpper();
		for (int i = 1; i < genre_.Length; i++)
		{
			tmp = tmp + genre_[i];
		}
		return tmp;
	}

	public string getEspece()
	{
		return espece_;
	}

	public void setEspece(string espece)
	{
		espece_ = espece;
	}

	public string getType()
	{
		return type_;
	}

	public string getParfum()
	{
		return parfum_;
	}

	public string getArrivee()
	{
		return dateAchat_;
	}

	public string getPrix()
	{
		return prix_;
	}

	public string getVendeur()
	{
		return vendeur_;
	}

	public string getMemoPlante()
	{
		return memoPlante_;
	}

	public string getOrigine()
	{
		return origine_;
	}

	public string getRepos()
	{
		return repos_;
	}

	public string getClimat()
	{
		return climat_;
	}

	public string getHygrometrie()
	{
		return hygrometrie_;
	}

	public string getHabitat()
	{
		return habitat_;
	}

	public string getLuminosite()
	{
		return luminosite_;
	}

	public string getArrosage()
	{
		return arrosage_;
	}

	public string getSubstrat()
	{
		return substrat_;
	}

	public string getEtat()
	{
		return etat_;
	}

	public string getMemoCulture()
	{
		return memoCulture_;
	}

	/// <summary>
	/// Maps a null photo list to 0, so callers can count without a null check.
	/// </summary>
	public int getNbrePhotos()
	{
		if (listePhotos_ != null)
		{
			return listePhotos_.Length;
		}
		return 0;
	}

	/// <summary>
	/// Returns the internal array itself, possibly null, so changes to its slots are seen by this
	/// record.
	/// </summary>
	public Photos[] getPhotos()
	{
		return listePhotos_;
	}

	public int getNbreEvenements()
	{
		if (listeEvenements_ != null)
		{
			return listeEvenements_.Length;
		}
		return 0;
	}

	/// <summary>
	/// Returns the internal array itself, possibly null; getNbreEvenements gives 0 in that case.
	/// </summary>
	public EvenementsFiche[] getEvenements()
	{
		return listeEvenements_;
	}

	public string getNomVendeur()
	{
		return nomVendeur_;
	}

	public string getTelVendeur()
	{
		return telVendeur_;
	}

	public string getEmailVendeur()
	{
		return emailvendeur_;
	}

	public string getGSMVendeur()
	{
		return gsmVendeur_;
	}

	public string getFaxVendeur()
	{
		return faxVendeur_;
	}

	public string getSiteVendeur()
	{
		return siteVendeur_;
	}

	public string getHoraireVendeur()
	{
		return horaireVendeur_;
	}

	public string getMemoVendeur()
	{
		return memoVendeur_;
	}

	public Vendeur getMonVendeur()
	{
		return monVendeur_;
	}

	/// <summary>
	/// Assumes the day sits at characters 0 and 1 of dateAchat_; a shorter string throws
	/// IndexOutOfRangeException.
	/// </summary>
	public string getJour()
	{
		return "" + dateAchat_[0] + dateAchat_[1];
	}

	/// <summary>
	/// The month is read from characters 3 and 4.
	/// </summary>
	public string getMois()
	{
		return "" + dateAchat_[3] + dateAchat_[4];
	}

	/// <summary>
	/// The year is read from characters 6 to 9, so dateAchat_ needs at least ten characters.
	/// </summary>
	public string getAnnee()
	{
		return "" + dateAchat_[6] + dateAchat_[7] + dateAchat_[8] + dateAchat_[9];
	}

	/// <summary>
	/// Formats a grex or species name for HTML-style display. A name whose first character is an
	/// uppercase A to Z comes back unchanged. Otherwise the part before " var." and the part
	/// after "var." are each wrapped in &lt;i&gt;. For example, "laelia var. alba" gives
	/// "&lt;i&gt;laelia&lt;/i&gt; var. &lt;i&gt;alba&lt;/i&gt;".
	/// </summary>
	public static string formaliserGrex(string gr)
	{
		// Only the first character decides: the loop returns the name unchanged when it equals one
		// of the 26 entries in CAPITALLETTERS. An empty gr throws here.
		string tmp = "" + gr[0];
		for (int i = 0; i < CAPITALLETTERS.Length; i++)
		{
			if (CAPITALLETTERS[i].Equals(tmp))
			{
				return gr;
			}
		}
		// " var. " is tried before " var ", so a name that contains both is split at the dotted
		// form.
		int indiceVar = gr.IndexOf(" var. ", StringComparison.Ordinal);
		int indiceVar2 = gr.IndexOf(" var ", StringComparison.Ordinal);
		if (indiceVar != -1)
		{
			tmp = gr.Substring(0, indiceVar);
			tmp = "<i>" + tmp + "</i> var. ";
			tmp = tmp + "<i>" + gr.Substring(gr.IndexOf("var. ", StringComparison.Ordinal) + 5) + "</i>";
			return tmp;
		}

		// Without the dot the output still reads " var. ": "laelia var alba" gives "<i>laelia</i>
		// var. <i>alba</i>".
		if (indiceVar2 != -1)
		{
			tmp = gr.Substring(0, indiceVar2);
			tmp = "<i>" + tmp + "</i> var. ";
			tmp = tmp + "<i>" + gr.Substring(gr.IndexOf("var ", StringComparison.Ordinal) + 4) + "</i>";
			return tmp;
		}

		// A name with neither marker is wrapped whole: "labiata" gives "<i>labiata</i>".
		return "<i>" + gr + "</i>";
	}

	public EvenementsFiche[] getHistorique()
	{
		return historique_;
	}

	public Quarantaine[] getQuarantaine()
	{
		return quarantaine_;
	}

	/// <summary>
	/// Replaces the quarantines with copies of tabQ's items, keeping the given order; null clears
	/// them.
	/// </summary>
	public void setQuarantaine(Quarantaine[] tabQ)
	{
		if (tabQ != null)
		{
			quarantaine_ = new Quarantaine[tabQ.Length];
			for (int i = 0; i < tabQ.Length; i++)
			{
				quarantaine_[i] = new Quarantaine(tabQ[i]);
			}
		}
		else
		{
			quarantaine_ = null;
		}

	}

	/// <summary>
	/// Appends a copy of q by growing the array by one slot. Unlike the parsing constructors it
	/// does not re-sort, and a null q is ignored.
	/// </summary>
	public void addQuarantaine(Quarantaine q)
	{
		if (q != null)
		{
			if (quarantaine_ != null)
			{
				Quarantaine[] archive = new Quarantaine[quarantaine_.Length + 1];
				Array.Copy(quarantaine_, 0, archive, 0, quarantaine_.Length);
				quarantaine_ = archive;
				quarantaine_[quarantaine_.Length - 1] = new Quarantaine(q);
			}
			else
			{
				quarantaine_ = new Quarantaine[1];
				quarantaine_[0] = new Quarantaine(q);
			}
		}
	}

	/// <summary>
	/// Keeps history bounded. With fewer than ten entries a copy of the event is appended. With ten
	/// or more, the entries are sorted by EvenementsFiche's compareTo, the first nine are kept and
	/// the new event goes last, so the length becomes ten. A null history starts a one-entry array.
	/// </summary>
	public void addToHistorique(EvenementsFiche evenement)
	{
		if (historique_ != null && historique_.Length + 1 <= 10)
		{
			EvenementsFiche[] archive = new EvenementsFiche[historique_.Length + 1];
			Array.Copy(historique_, 0, archive, 0, historique_.Length);
			historique_ = archive;
			historique_[historique_.Length - 1] = new EvenementsFiche(evenement);
		}
		else if (historique_ != null && historique_.Length + 1 > 10)
		{
			// Sorting goes through a java.util.ArrayList so Collections.sort can use the entries'
			// compareTo; with 14 entries, only the first nine in that order survive.
			global::java.util.ArrayList listeTrier = new global::java.util.ArrayList();
			for (int i = 0; i < historique_.Length; i++)
			{
				listeTrier.add(historique_[i]);
			}
			global::java.util.Collections.sort(listeTrier);
			historique_ = new EvenementsFiche[10];
			for (int i = 0; i < 9; i++)
			{
				historique_[i] = new EvenementsFiche((EvenementsFiche)listeTrier.get(i));
			}
			// Slot 9 is reserved for the new event, which takes no part in the sort.
			historique_[9] = new EvenementsFiche(evenement);
		}
		else
		{
			historique_ = new EvenementsFiche[1];
			historique_[0] = new EvenementsFiche(evenement);
		}
	}

	/// <summary>
	/// Removes the event at index and deletes its image file under data/evenements when getImage is
	/// not null. The remaining events are copied, in order, into an array one slot shorter. A null
	/// list leaves nothing to do.
	/// </summary>
	public void supprimerEvenement(int index)
	{
		if (listeEvenements_ != null)
		{
			if (listeEvenements_.Length == 1)
			{
				if (listeEvenements_[0].getImage() != null)
				{
					// With a single event the list becomes null rather than an empty array, after
					// its image file is deleted.
					new global::java.io.File(ApplicationData.path_ + "data" + global::java.io.File.separator + "evenements" + global::java.io.File.separator + listeEvenements_[0].getImage()).delete();
				}
				listeEvenements_ = null;
			}
			else
			{
				int ind = 0;
				EvenementsFiche[] archive = new EvenementsFiche[listeEvenements_.Length - 1];
				for (int i = 0; i < listeEvenements_.Length; i++)
				{
					if (i != index)
					{
						archive[ind] = new EvenementsFiche(listeEvenements_[i]);
						ind++;
					}
					else
					{
						// Only the skipped entry's file is deleted; the kept entries are copied.
						if (listeEvenements_[i].getImage() != null) new global::java.io.File(ApplicationData.path_ + "data" + global::java.io.File.separator + "evenements" + global::java.io.File.separator + listeEvenements_[i].getImage()).delete();
					}
				}
				listeEvenements_ = archive;
			}
		}
	}

	/// <summary>
	/// Removes event indiceE from quarantine indiceQ, first deleting that event's photo file under
	/// data/quarantaine. If it was the quarantine's only event, the whole quarantine is dropped,
	/// and quarantine_ becomes null when it was the last one. quarantine_ must be non-null and both
	/// indices in range, or an indexing exception is thrown.
	/// </summary>
	public void supprimerEvenementQuarantaine(int indiceQ, int indiceE)
	{
		EvenementQuarantaine[] tabE = quarantaine_[indiceQ].getEvenements();
		if (tabE != null)
		{
			Photos p = tabE[indiceE].getPhoto();
			if (p != null)
			{
				new global::java.io.File(ApplicationData.path_ + "data" + global::java.io.File.separator + "quarantaine" + global::java.io.File.separator + p.getUrl()).delete();
			}
			if (tabE.Length == 1)
			{
				if (quarantaine_.Length == 1)
				{
					quarantaine_ = null;
				}
				else
				{
					// The other quarantines are copied in order into an array one slot shorter.
					Quarantaine[] tabf = new Quarantaine[quarantaine_.Length - 1];
					int index = 0;
					for (int i = 0; i < quarantaine_.Length; i++)
					{
						if (i != indiceQ)
						{
							tabf[index] = new Quarantaine(quarantaine_[i]);
							index++;
						}
					}
					quarantaine_ = tabf;
				}
			}
			else
			{
				// The shortened list is built from tabE, which was fetched before removeEvenement
				// ran, and is then handed back through addEvenements.
				quarantaine_[indiceQ].removeEvenement();
				EvenementQuarantaine[] tabff = new EvenementQuarantaine[tabE.Length - 1];
				int index = 0;
				for (int i = 0; i < tabE.Length; i++)
				{
					if (i != indiceE)
					{
						tabff[index] = new EvenementQuarantaine(tabE[i]);
						index++;
					}
				}
				tabE = tabff;
				quarantaine_[indiceQ].addEvenements(tabE);
			}
		}
	}

	public void setNumero(string num)
	{
		numeroPlante_ = num;
	}

	/// <summary>
	/// vendeur_ is set to the same name as nomVendeur_; monVendeur_ is left as it was, so
	/// getMonVendeur does not show these values.
	/// </summary>
	public void setInfosVendeur(string nom, string tel, string email, string gsm, string fax, string site, string horaire, string memo)
	{
		vendeur_ = nom;
		nomVendeur_ = nom;
		telVendeur_ = tel;
		emailvendeur_ = email;
		gsmVendeur_ = gsm;
		faxVendeur_ = fax;
		siteVendeur_ = site;
		horaireVendeur_ = horaire;
		memoVendeur_ = memo;
	}

	/// <summary>
	/// Casts to Fiche, so an argument of any other type throws InvalidCastException; this overload
	/// matches the object-typed Comparable signature.
	/// </summary>
	public int compareTo(object other)
	{
		return this.compareTo((Fiche)other);
	}

	/// <summary>
	/// .NET sorting reaches the same name comparison through this explicit implementation.
	/// </summary>
	int global::System.IComparable.CompareTo(object other)
	{
		return this.compareTo(other);
	}
}
