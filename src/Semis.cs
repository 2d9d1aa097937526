/*
 * Stores one Semis record: a plant name, a number, a date string laid out as dd/MM/yyyy, growing
 * conditions and an array of EvenementSemis. Every event that enters the object is duplicated with
 * the EvenementSemis copy constructor, whether it comes through a constructor, setEvenements,
 * addEvenement or addEvenements. getEvenements, however, hands back the internal array itself.
 * Records are ordered by date: compareTo parses both dates and, if parsing fails, compares the
 * fixed character positions that getJour, getMois and getAnnee extract. The Comparable and
 * IComparable members both route to that same comparison.
 */
using System;
using java.lang;
using org.jdom;
using java.io;
using java.util;

internal sealed class Semis : global::java.lang.Object, global::java.lang.Comparable, global::System.IComparable
{
	
	private string plante_;
	
	private string numero_;
	
	private string date_;
	
	private string milieuCulture_;
	
	private string luminosite_;
	
	private string temperature_;
	
	/// <summary>
	/// Null when no events were given or after removeEvenement; it holds an empty array only when
	/// an empty array is passed in.
	/// </summary>
	private global::EvenementSemis[] evenements_;
	
	public Semis(global::System.String plante, global::System.String numero, global::System.String date, global::System.String milieuCulture, global::System.String luminosite, global::System.String temperature, global::EvenementSemis[] evenements) : 
			base()
	{
		this.plante_ = plante;
		this.numero_ = numero;
		this.date_ = date;
		this.milieuCulture_ = milieuCulture;
		this.luminosite_ = luminosite;
		this.temperature_ = temperature;
		if (evenements != null)
		{
			this.evenements_ = new global::EvenementSemis[evenements.Length];
			for (int i = 0; i < evenements.Length; i++)
			{
				this.evenements_[i] = new global::EvenementSemis(evenements[i]);
			}
		}
	}
	
	/// <summary>
	/// Copy constructor: the strings are shared, but each event is rebuilt through the
	/// EvenementSemis copy constructor rather than shared by reference.
	/// </summary>
	public Semis(global::Semis autre) : 
			base()
	{
		this.plante_ = autre.plante_;
		this.numero_ = autre.numero_;
		this.date_ = autre.date_;
		this.milieuCulture_ = autre.milieuCulture_;
		this.luminosite_ = autre.luminosite_;
		this.temperature_ = autre.temperature_;
		if (autre.evenements_ != null)
		{
			this.evenements_ = new global::EvenementSemis[autre.evenements_.Length];
			for (int i = 0; i < autre.evenements_.Length; i++)
			{
				this.evenements_[i] = new global::EvenementSemis(autre.evenements_[i]);
			}
		}
	}
	
	public global::System.String getMois()
	{
		// Reads characters 3 and 4 of the date, the MM part of dd/MM/yyyy. A shorter date string
		// throws IndexOutOfRangeException.
		return new global::java.lang.StringBuilder().append("").append(this.date_[3]).append(this.date_[4]).toString();
	}
	
	public global::System.String getAnnee()
	{
		// Characters 6 to 9, the yyyy part, kept as text with any leading zeros.
		return new global::java.lang.StringBuilder().append("").append(this.date_[6]).append(this.date_[7]).append(this.date_[8]).append(this.date_[9]).toString();
	}
	
	public global::System.String getJour()
	{
		// Characters 0 and 1, the dd part.
		return new global::java.lang.StringBuilder().append("").append(this.date_[0]).append(this.date_[1]).toString();
	}
	
	public global::System.Int32 compareTo(global::Semis autre)
	{
		try
		{
			// The formatter is built on each call. A parse failure raises a Java exception, which
			// sends control to the fallback below instead of leaving the method.
			global::java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd/MM/yyyy");
			return format.parse(this.date_).compareTo(format.parse(autre.date_));
		}
		catch (global::System.Exception ex)
		{
			// Only exceptions that map to java.lang.Exception are swallowed; anything else is
			// rethrown unchanged.
			if (!(global::ikvm.runtime.Util.mapException(ex) is global::java.lang.Exception))
			{
				throw;
			}
		}
		// Fallback comparison by year, then month, then day, each read from fixed character
		// positions. For example, day 05 month 11 against day 20 month 03 of the same year returns
		// 1, because 11 > 3, before the days are ever compared. Non-digit characters make parseInt
		// throw, and that exception leaves compareTo.
		global::System.Int32 mois = global::java.lang.Integer.parseInt(this.getMois());
		global::System.Int32 annee = global::java.lang.Integer.parseInt(this.getAnnee());
		global::System.Int32 jour = global::java.lang.Integer.parseInt(this.getJour());
		global::System.Int32 moisAutre = global::java.lang.Integer.parseInt(autre.getMois());
		global::System.Int32 anneeAutre = global::java.lang.Integer.parseInt(autre.getAnnee());
		global::System.Int32 jourAutre = global::java.lang.Integer.parseInt(autre.getJour());
		if (annee > anneeAutre)
		{
			return 1;
		}
		if (annee < anneeAutre)
		{
			return -1;
		}
		if (mois > moisAutre)
		{
			return 1;
		}
		if (mois < moisAutre)
		{
			return -1;
		}
		if (jour > jourAutre)
		{
			return 1;
		}
		if (jour < jourAutre)
		{
			return -1;
		}
		return 0;
	}
	
	/// <summary>
	/// Single-event variant: a null event leaves evenements_ null; otherwise a one-element array
	/// holds a copy of the event.
	/// </summary>
	public Semis(global::System.String plante, global::System.String numero, global::System.String date, global::System.String milieuCulture, global::System.String luminosite, global::System.String temperature, global::EvenementSemis evenement) : 
			base()
	{
		this.plante_ = plante;
		this.numero_ = numero;
		this.date_ = date;
		this.milieuCulture_ = milieuCulture;
		this.luminosite_ = luminosite;
		this.temperature_ = temperature;
		if (evenement != null)
		{
			this.evenements_ = new global::EvenementSemis[1];
			this.evenements_[0] = new global::EvenementSemis(evenement);
		}
	}

	public global::System.String getPlante() => this.plante_;

	public global::System.String getNumero() => this.numero_;

	public global::System.String getDate() => this.date_;

	public global::System.String getMilieuCulture() => this.milieuCulture_;

	public global::System.String getLuminosite() => this.luminosite_;

	public global::System.String getTemperature() => this.temperature_;

	/// <summary>
	/// Returns the stored array, not a copy, so writes into it change this record.
	/// </summary>
	public global::EvenementSemis[] getEvenements() => this.evenements_;
	
	/// <summary>
	/// Replaces the whole list with copies; null clears it, just like removeEvenement.
	/// </summary>
	public void setEvenements(global::EvenementSemis[] evenements)
	{
		if (evenements != null)
		{
			this.evenements_ = new global::EvenementSemis[evenements.Length];
			for (int i = 0; i < evenements.Length; i++)
			{
				this.evenements_[i] = new global::EvenementSemis(evenements[i]);
			}
			return;
		}
		this.evenements_ = null;
	}

	/// <summary>
	/// Drops all events at once by setting the array to null.
	/// </summary>
	public void removeEvenement() => this.evenements_ = null;
	
	/// <summary>
	/// Appends a copy at the end by allocating an array one element longer; with 2 stored events,
	/// the new one lands at index 2. Earlier entries move by reference through arraycopy and are
	/// not copied again. A null argument is ignored.
	/// </summary>
	public void addEvenement(global::EvenementSemis evenement)
	{
		if (evenement != null)
		{
			if (this.evenements_ != null)
			{
				global::EvenementSemis[] array = new global::EvenementSemis[this.evenements_.Length + 1];
				global::java.lang.System.arraycopy(this.evenements_, 0, array, 0, this.evenements_.Length);
				array[this.evenements_.Length] = new global::EvenementSemis(evenement);
				this.evenements_ = array;
				return;
			}
			this.evenements_ = new global::EvenementSemis[1];
			this.evenements_[0] = new global::EvenementSemis(evenement);
		}
	}
	
	/// <summary>
	/// Appends copies of every given event after the existing ones. With 2 stored and 3 given, the
	/// new array has 5 entries, and the first given event lands at index 2. A null argument changes
	/// nothing.
	/// </summary>
	public void addEvenements(global::EvenementSemis[] evenements)
	{
		if (evenements != null)
		{
			if (this.evenements_ != null)
			{
				global::EvenementSemis[] array = new global::EvenementSemis[this.evenements_.Length + evenements.Length];
				global::java.lang.System.arraycopy(this.evenements_, 0, array, 0, this.evenements_.Length);
				for (int i = 0; i < evenements.Length; i++)
				{
					array[this.evenements_.Length + i] = new global::EvenementSemis(evenements[i]);
				}
				this.evenements_ = array;
				return;
			}
			this.evenements_ = new global::EvenementSemis[evenements.Length];
			for (int j = 0; j < evenements.Length; j++)
			{
				this.evenements_[j] = new global::EvenementSemis(evenements[j]);
			}
		}
	}
	
	/// <summary>
	/// Casts to Semis, so comparing with another type throws InvalidCastException.
	/// </summary>
	public global::System.Int32 compareTo(global::System.Object autre) => this.compareTo((global::Semis)autre);
	
	/// <summary>
	/// Lets .NET sorting such as Array.Sort use the same date order.
	/// </summary>
	global::System.Int32 global::System.IComparable.CompareTo(global::System.Object autre) => this.compareTo(autre);
}
