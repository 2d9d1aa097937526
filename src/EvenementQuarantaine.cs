/*
 * Models a dated quarantine event for one plant: a message, a dd/MM/yyyy date string, the plant
 * number and an optional photo. Events sort chronologically. The Java Comparable entry point and
 * the .NET IComparable entry point both funnel into the typed compareTo, so sorting from either
 * side gives the same order. Constructors that receive a photo store their own copy made with the
 * Photos copy constructor, not the caller's object.
 */
using System;
sealed class EvenementQuarantaine : java.lang.Object, java.lang.Comparable, IComparable
{
    private string message_;
    private string date_;
    private string numeroPlante_;
    private global::Photos maPhoto_;
    /// <summary>
    /// Takes characters 3 and 4 of the date, the month slot in dd/MM/yyyy; for "05/03/2021" this
    /// returns "03".
    /// </summary>
    public string getMois() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 3), global::java.lang.String.instancehelper_charAt(this.date_, 4)));
    }
    /// <summary>
    /// Takes characters 6 to 9, the year slot; for "05/03/2021" this returns "2021", so the date
    /// must be at least ten characters long.
    /// </summary>
    public string getAnnee() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 6), global::java.lang.String.instancehelper_charAt(this.date_, 7), global::java.lang.String.instancehelper_charAt(this.date_, 8), global::java.lang.String.instancehelper_charAt(this.date_, 9)));
    }
    /// <summary>
    /// Takes characters 0 and 1, the day slot; for "05/03/2021" this returns "05".
    /// </summary>
    public string getJour() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 0), global::java.lang.String.instancehelper_charAt(this.date_, 1)));
    }
    /// <summary>
    /// First parses both dates with the dd/MM/yyyy pattern and compares the resulting instants. If
    /// either parse throws, the empty catch drops the exception and execution continues to the
    /// positional comparison below.
    /// </summary>
    public int compareTo(global::EvenementQuarantaine autre) {
        try {
            java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd/MM/yyyy");
            java.util.Date maDate = format.parse(this.date_);
            return maDate.compareTo(format.parse(autre.date_));
        } catch (java.lang.Exception) {
        }
        // The fallback reads the fixed-position fields and compares year, then month, then day,
        // returning only -1, 0 or 1. A non-numeric field makes parseInt throw outside the try, so
        // that exception reaches the caller. Example: "05/03/2021" against "10/02/2021" has equal
        // years and month 3 > 2, so the result is 1.
        int mois = global::java.lang.Integer.parseInt(this.getMois());
        int annee = global::java.lang.Integer.parseInt(this.getAnnee());
        int jour = global::java.lang.Integer.parseInt(this.getJour());
        int autreMois = global::java.lang.Integer.parseInt(autre.getMois());
        int autreAnnee = global::java.lang.Integer.parseInt(autre.getAnnee());
        int autreJour = global::java.lang.Integer.parseInt(autre.getJour());
        if (annee > autreAnnee)         {
            return 1;
        }
        if (annee < autreAnnee)         {
            return -1;
        }
        if (mois > autreMois)         {
            return 1;
        }
        if (mois < autreMois)         {
            return -1;
        }
        if (jour > autreJour)         {
            return 1;
        }
        if (jour < autreJour)         {
            return -1;
        }
        return 0;
    }
    public EvenementQuarantaine(string message, string date, string numeroPlante) {
            this.message_ = message;
            this.date_ = date;
            this.numeroPlante_ = numeroPlante;
            this.maPhoto_ = null;
    }
    /// <summary>
    /// With a null photo, maPhoto_ keeps its default of null, the same as the three-argument
    /// constructor.
    /// </summary>
    public EvenementQuarantaine(string message, string date, string numeroPlante, global::Photos photo) {
            this.message_ = message;
            this.date_ = date;
            this.numeroPlante_ = numeroPlante;
            if (photo != null) {
                this.maPhoto_ = new global::Photos(photo);
            }
    }
    /// <summary>
    /// Copies the photo into a new Photos instance, so changing the copy's photo through setUrl or
    /// setDate leaves the source event unchanged.
    /// </summary>
    public EvenementQuarantaine(global::EvenementQuarantaine autre) {
            this.message_ = autre.message_;
            this.date_ = autre.date_;
            this.numeroPlante_ = autre.numeroPlante_;
            if (autre.maPhoto_ != null) {
                this.maPhoto_ = new global::Photos(autre.maPhoto_);
            }
    }
    public string getMessage() {
        return this.message_;
    }
    public string getDate() {
        return this.date_;
    }
    public string getNumeroPlante() {
        return this.numeroPlante_;
    }
    public global::Photos getPhoto() {
        return this.maPhoto_;
    }
    /// <summary>
    /// The cast throws InvalidCastException when the argument is not an EvenementQuarantaine.
    /// </summary>
    public int compareTo(object autre) {
        return this.compareTo((EvenementQuarantaine)autre);
    }
    /// <summary>
    /// Explicit .NET implementation, so List.Sort and Array.Sort order events by the same rule as
    /// the Java entry point.
    /// </summary>
    int global::System.IComparable.CompareTo(object autre) {
        return compareTo(autre);
    }
}
