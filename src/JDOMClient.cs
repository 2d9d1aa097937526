/*
 * Reads the application's XML data files under ApplicationData.path_ with JDOM and turns them into
 * settings, orchid sheets, quarantine and sowing records, and photo URLs. Each method builds its
 * own path, parses it with a new SAXBuilder and leaves the parsed document in the shared document
 * field, so each call overwrites what the previous one stored. The list methods share one pattern:
 * they fill an array that grows by ten slots, trim it to the filled count, and return null when
 * nothing was collected. Quarantine and sowing records, and the events inside each, are sorted
 * with Collections.sort before being returned.
 */
using System;

internal sealed class JDOMClient : java.lang.Object
{
	internal JDOMClient()
	{
		document = null;
	}

	/// <summary>
	/// Returns null when data/settings.xml does not exist; parse errors from build are not caught
	/// and propagate. The elements langue, connexion, mail/smtp, mail/email, fond, affichage,
	/// monnaie and gravure are required: JDOM's getChild returns null for a missing child, so the
	/// chained call throws outside any try.
	/// </summary>
	public Settings lectureSettings()
	{
		Settings settings = null;
		java.io.File file = new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("settings.xml").toString());
		if (file.exists())
		{
			org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
			document = saxbuilder.build(file);
			racine = document.getRootElement();
			string langue = racine.getChild("langue").getText();
			string adresse = racine.getChild("connexion").getAttributeValue("adresse");
			string port = racine.getChild("connexion").getAttributeValue("port");
			string smtp = racine.getChild("mail").getChild("smtp").getText();
			string email = racine.getChild("mail").getChild("email").getText();
			string user;
			// Optional mail/user: a missing element makes getChild return null, the getText call
			// throws, and the catch turns that into an empty user name.
			try
			{
				user = racine.getChild("mail").getChild("user").getText();
			}
			catch (System.Exception)
			{
				user = "";
			}
			string typeConnexion;
			try
			{
				typeConnexion = racine.getChild("mail").getChild("type").getText();
			}
			catch (System.Exception)
			{
				// A missing mail/type falls back to "none", and a missing mail/port falls back to
				// the usual SMTP port 25 below.
				typeConnexion = "none";
			}
			string mailPort;
			try
			{
				mailPort = racine.getChild("mail").getChild("port").getText();
			}
			catch (System.Exception)
			{
				mailPort = "25";
			}
			string inclureEvts;
			string type;
			string habitat;
			string origine;
			string hygrometrie;
			string climat;
			string luminosite;
			string arrosage;
			string methodeCulture;
			// These nine values share one try, so they are all or nothing. If evenements is
			// present but excel is missing, the exception on the excel read also resets
			// inclureEvts to "n", although it was read successfully.
			try
			{
				inclureEvts = racine.getChild("evenements").getText();
				type = racine.getChild("excel").getChild("type").getText();
				habitat = racine.getChild("excel").getChild("habitat").getText();
				origine = racine.getChild("excel").getChild("origine").getText();
				hygrometrie = racine.getChild("excel").getChild("hygrometrie").getText();
				climat = racine.getChild("excel").getChild("climat").getText();
				luminosite = racine.getChild("excel").getChild("luminosite").getText();
				arrosage = racine.getChild("excel").getChild("arrosage").getText();
				methodeCulture = racine.getChild("excel").getChild("methodeCulture").getText();
			}
			catch (System.Exception)
			{
				inclureEvts = "n";
				type = "n";
				habitat = "n";
				origine = "n";
				hygrometrie = "n";
				climat = "n";
				luminosite = "n";
				arrosage = "n";
				methodeCulture = "n";
			}
			string urlImage = racine.getChild("fond").getText();
			string affichage = racine.getChild("affichage").getText();
			string monnaie = racine.getChild("monnaie").getText();
			// gravure carries two values: its type attribute and, as its text, a path.
			string neroType = racine.getChild("gravure").getAttributeValue("type");
			string neroPath = racine.getChild("gravure").getText();
			// The constructor's argument order differs from the read order: urlImage through
			// neroPath come before inclureEvts and the nine excel flags.
			settings = new Settings(langue, adresse, port, smtp, email, user, typeConnexion, mailPort, urlImage, affichage, monnaie, neroType, neroPath, inclureEvts, type, habitat, origine, hygrometrie, climat, luminosite, arrosage, methodeCulture);
		}
		return settings;
	}

	/// <summary>
	/// Reads data/fiche/index.xml, whose genre elements hold orchid elements. The ean attribute of
	/// each orchid is used as a file name in the same folder. Only files that exist become a Fiche.
	/// The method returns null when the index is missing, cannot be parsed, or lists no existing
	/// file.
	/// </summary>
	public Fiche[] getListeOrchidees()
	{
		if (new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append("index.xml").toString()).exists())
		{
			org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
			try
			{
				document = saxbuilder.build(new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append("index.xml").toString()));
			}
			catch (System.Exception)
			{
				// A file that cannot be read gives no list, as a missing one does.
				document = null;
			}
			if (document != null)
			{
				racine = document.getRootElement();
				java.util.List children = racine.getChildren("genre");
				java.util.Iterator iterator = children.iterator();
				// Starts with ten slots and grows by ten when full. For example, 23 existing
				// sheets grow the array from 10 to 20 to 30, and the trim below then cuts it to
				// 23.
				Fiche[] array = new Fiche[10];
				int num = 0;
				while (iterator.hasNext())
				{
					org.jdom.Element element = (org.jdom.Element)iterator.next();
					java.util.List children2 = element.getChildren("orchid");
					java.util.Iterator iterator2 = children2.iterator();
					while (iterator2.hasNext())
					{
						org.jdom.Element element2 = (org.jdom.Element)iterator2.next();
						string text = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).toString();
						text = new java.lang.StringBuilder().append(text).append(element2.getAttributeValue("ean")).toString();
						// Listed entries whose file is absent are skipped without notice, so the
						// result can be shorter than the number of orchid elements.
						if (new java.io.File(text).exists())
						{
							if (num >= array.Length)
							{
								Fiche[] array2 = new Fiche[array.Length + 10];
								java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
								array = array2;
							}
							array[num] = new Fiche(text);
							num++;
						}
					}
				}
				// Copies only the filled slots, so callers never see trailing null entries. An
				// empty result is reported as null, not as a zero-length array.
				if (num != 0)
				{
					Fiche[] array3 = new Fiche[num];
					java.lang.System.arraycopy(array, 0, array3, 0, num);
					array = array3;
				}
				else
				{
					array = null;
				}
				return array;
			}
		}
		return null;
	}

	/// <summary>
	/// Same as getListeOrchidees, but it reads listeToWord.xml directly under path_ rather than
	/// under data, and it takes each file name from the text of a top-level ean element instead of
	/// from an attribute.
	/// </summary>
	public Fiche[] getListeOrchideesToWord()
	{
		if (new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("listeToWord.xml").toString()).exists())
		{
			org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
			try
			{
				document = saxbuilder.build(new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("listeToWord.xml").toString()));
			}
			catch (System.Exception)
			{
				// A file that cannot be read gives no list, as a missing one does.
				document = null;
			}
			if (document != null)
			{
				racine = document.getRootElement();
				java.util.List children = racine.getChildren("ean");
				java.util.Iterator iterator = children.iterator();
				Fiche[] array = new Fiche[10];
				int num = 0;
				while (iterator.hasNext())
				{
					org.jdom.Element element = (org.jdom.Element)iterator.next();
					string text = new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).toString();
					text = new java.lang.StringBuilder().append(text).append(element.getText()).toString();
					if (new java.io.File(text).exists())
					{
						if (num >= array.Length)
						{
							Fiche[] array2 = new Fiche[array.Length + 10];
							java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
							array = array2;
						}
						array[num] = new Fiche(text);
						num++;
					}
				}
				if (num != 0)
				{
					Fiche[] array3 = new Fiche[num];
					java.lang.System.arraycopy(array, 0, array3, 0, num);
					array = array3;
				}
				else
				{
					array = null;
				}
				return array;
			}
		}
		return null;
	}

	/// <summary>
	/// Reads data/quarantaine/index.xml, one plante element per record with evenement children.
	/// Unlike the orchid lists, a parse failure here is not caught and propagates to the caller.
	/// Returns null when the file is missing or has no plante element.
	/// </summary>
	public Quarantaine[] getListeQuarantaine()
	{
		if (new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("quarantaine").append(java.io.File.separator).append("index.xml").toString()).exists())
		{
			org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
			document = saxbuilder.build(new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("quarantaine").append(java.io.File.separator).append("index.xml").toString()));
			org.jdom.Element element = document.getRootElement();
			java.util.List children = element.getChildren("plante");
			java.util.Iterator iterator = children.iterator();
			Quarantaine[] array = new Quarantaine[10];
			int num = 0;
			while (iterator.hasNext())
			{
				org.jdom.Element element2 = (org.jdom.Element)iterator.next();
				// The array is grown before the record is read, so slot num always exists by the
				// time it is assigned.
				if (num >= array.Length)
				{
					Quarantaine[] array2 = new Quarantaine[array.Length + 10];
					java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
					array = array2;
				}
				string attributeValue = element2.getAttributeValue("numero");
				string attributeValue2 = element2.getAttributeValue("cause");
				string attributeValue3 = element2.getAttributeValue("date");
				java.util.List children2 = element2.getChildren("evenement");
				java.util.Iterator iterator2 = children2.iterator();
				EvenementQuarantaine[] array3 = new EvenementQuarantaine[10];
				int num2 = 0;
				while (iterator2.hasNext())
				{
					if (num2 >= array3.Length)
					{
						EvenementQuarantaine[] array4 = new EvenementQuarantaine[array3.Length + 10];
						java.lang.System.arraycopy(array3, 0, array4, 0, array3.Length);
						array3 = array4;
					}
					org.jdom.Element element3 = (org.jdom.Element)iterator2.next();
					string attributeValue4 = element3.getAttributeValue("date");
					string text = element3.getText();
					string attributeValue5 = element3.getAttributeValue("photo");
					// C# string != compares values, so a photo attribute that is null, empty or a
					// single space counts as no photo. The Photos object is built from the plant's
					// date, not the event's date.
					if (attributeValue5 != null && attributeValue5 != "" && attributeValue5 != " ")
					{
						Photos photos = new Photos(attributeValue3, attributeValue5);
						array3[num2] = new EvenementQuarantaine(text, attributeValue4, attributeValue, photos);
					}
					else
					{
						array3[num2] = new EvenementQuarantaine(text, attributeValue4, attributeValue);
					}
					num2++;
				}
				// A plant without events gets a null event array rather than an empty one.
				if (num2 == 0)
				{
					array3 = null;
				}
				else
				{
					EvenementQuarantaine[] array4 = new EvenementQuarantaine[num2];
					java.lang.System.arraycopy(array3, 0, array4, 0, num2);
					java.util.ArrayList arrayList = new java.util.ArrayList();
					for (int i = 0; i < num2; i++)
					{
						arrayList.add(array4[i]);
					}
					// Collections.sort uses natural ordering, so EvenementQuarantaine must
					// implement java.lang.Comparable or this throws ClassCastException. Each
					// sorted event is then copied through the copy constructor into a new array.
					java.util.Collections.sort(arrayList);
					array3 = new EvenementQuarantaine[num2];
					for (int i = 0; i < num2; i++)
					{
						array3[i] = new EvenementQuarantaine((EvenementQuarantaine)arrayList.get(i));
					}
				}
				// Argument order is cause, date, numero, then the events, which is not the order
				// in which the attributes were read.
				array[num] = new Quarantaine(attributeValue2, attributeValue3, attributeValue, array3);
				num++;
			}
			// With no plante element, num stays 0 and control falls through to return null.
			if (num != 0)
			{
				Quarantaine[] array5 = new Quarantaine[num];
				java.lang.System.arraycopy(array, 0, array5, 0, num);
				java.util.ArrayList arrayList2 = new java.util.ArrayList();
				for (int j = 0; j < num; j++)
				{
					arrayList2.add(array5[j]);
				}
				java.util.Collections.sort(arrayList2);
				array = new Quarantaine[num];
				for (int j = 0; j < num; j++)
				{
					array[j] = new Quarantaine((Quarantaine)arrayList2.get(j));
				}
				return array;
			}
		}
		return null;
	}

	/// <summary>
	/// Mirrors getListeQuarantaine for data/semis/index.xml and its semis elements, reading six
	/// attributes per record. Parse errors propagate in the same way.
	/// </summary>
	public Semis[] getListeSemis()
	{
		if (new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("semis").append(java.io.File.separator).append("index.xml").toString()).exists())
		{
			org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
			document = saxbuilder.build(new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("semis").append(java.io.File.separator).append("index.xml").toString()));
			org.jdom.Element element = document.getRootElement();
			java.util.List children = element.getChildren("semis");
			java.util.Iterator iterator = children.iterator();
			Semis[] array = new Semis[10];
			int num = 0;
			while (iterator.hasNext())
			{
				org.jdom.Element element2 = (org.jdom.Element)iterator.next();
				if (num >= array.Length)
				{
					Semis[] array2 = new Semis[array.Length + 10];
					java.lang.System.arraycopy(array, 0, array2, 0, array.Length);
					array = array2;
				}
				string attributeValue = element2.getAttributeValue("numero");
				string attributeValue2 = element2.getAttributeValue("date");
				string attributeValue3 = element2.getAttributeValue("temperature");
				string attributeValue4 = element2.getAttributeValue("plante");
				string attributeValue5 = element2.getAttributeValue("milieuCulture");
				string attributeValue6 = element2.getAttributeValue("luminosite");
				java.util.List children2 = element2.getChildren("evenement");
				java.util.Iterator iterator2 = children2.iterator();
				EvenementSemis[] array3 = new EvenementSemis[10];
				int num2 = 0;
				while (iterator2.hasNext())
				{
					if (num2 >= array3.Length)
					{
						EvenementSemis[] array4 = new EvenementSemis[array3.Length + 10];
						java.lang.System.arraycopy(array3, 0, array4, 0, array3.Length);
						array3 = array4;
					}
					org.jdom.Element element3 = (org.jdom.Element)iterator2.next();
					string attributeValue7 = element3.getAttributeValue("date");
					string text = element3.getText();
					string attributeValue8 = element3.getAttributeValue("photo");
					if (attributeValue8 != null && attributeValue8 != "" && attributeValue8 != " ")
					{
						// As in the quarantine list, the photo is tied to the record's date
						// (attributeValue2), not to the event's own date.
						Photos photos = new Photos(attributeValue2, attributeValue8);
						array3[num2] = new EvenementSemis(text, attributeValue7, attributeValue, photos);
					}
					else
					{
						array3[num2] = new EvenementSemis(text, attributeValue7, attributeValue);
					}
					num2++;
				}
				if (num2 == 0)
				{
					array3 = null;
				}
				else
				{
					EvenementSemis[] array4 = new EvenementSemis[num2];
					java.lang.System.arraycopy(array3, 0, array4, 0, num2);
					java.util.ArrayList arrayList = new java.util.ArrayList();
					for (int i = 0; i < num2; i++)
					{
						arrayList.add(array4[i]);
					}
					java.util.Collections.sort(arrayList);
					array3 = new EvenementSemis[num2];
					for (int i = 0; i < num2; i++)
					{
						array3[i] = new EvenementSemis((EvenementSemis)arrayList.get(i));
					}
				}
				// Constructor order is plante, numero, date, milieuCulture, luminosite,
				// temperature, then the events.
				array[num] = new Semis(attributeValue4, attributeValue, attributeValue2, attributeValue5, attributeValue6, attributeValue3, array3);
				num++;
			}
			if (num != 0)
			{
				Semis[] array5 = new Semis[num];
				java.lang.System.arraycopy(array, 0, array5, 0, num);
				java.util.ArrayList arrayList2 = new java.util.ArrayList();
				for (int j = 0; j < num; j++)
				{
					arrayList2.add(array5[j]);
				}
				// Records are sorted by Semis's natural ordering and rebuilt through its copy
				// constructor, so the returned objects are new instances.
				java.util.Collections.sort(arrayList2);
				array = new Semis[num];
				for (int j = 0; j < num; j++)
				{
					array[j] = new Semis((Semis)arrayList2.get(j));
				}
				return array;
			}
		}
		return null;
	}

	/// <summary>
	/// file is a name relative to data/fiche. There is no existence check, so a missing or
	/// malformed file, or a root without a photos child, throws. Returns the url attribute of each
	/// photo in document order, or null when there is none.
	/// </summary>
	public string[] getPhotosFiche(string file)
	{
		org.jdom.input.SAXBuilder saxbuilder = new org.jdom.input.SAXBuilder();
		document = saxbuilder.build(new java.io.File(new java.lang.StringBuilder().append(ApplicationData.path_).append("data").append(java.io.File.separator).append("fiche").append(java.io.File.separator).append(file).toString()));
		org.jdom.Element element = document.getRootElement();
		java.util.List children = element.getChild("photos").getChildren("photo");
		java.util.Iterator iterator = children.iterator();
		string[] array = new string[10];
		int num = 0;
		while (iterator.hasNext())
		{
			// Grows by ten before storing, so a sheet with 12 photos uses a 20-slot array that is
			// trimmed to 12 below.
			if (num >= array.Length)
			{
				string[] array2 = new string[array.Length + 10];
				Array.Copy(array, 0, array2, 0, array.Length);
				array = array2;
			}
			org.jdom.Element element2 = (org.jdom.Element)iterator.next();
			array[num] = element2.getAttributeValue("url");
			num++;
		}
		if (num != 0)
		{
			string[] array3 = new string[num];
			Array.Copy(array, 0, array3, 0, num);
			array = array3;
		}
		else
		{
			array = null;
		}
		return array;
	}

	/// <summary>
	/// Holds the last document parsed by any method. Callers should not rely on it between calls,
	/// since each read replaces it.
	/// </summary>
	private org.jdom.Document document;
	/// <summary>
	/// Root of the last document parsed by lectureSettings or by the two orchid-list methods. The
	/// quarantine, sowing and photo readers use a local root instead and leave this field
	/// unchanged.
	/// </summary>
	private org.jdom.Element racine;
}
