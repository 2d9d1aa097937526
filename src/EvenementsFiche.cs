/*
 * Describes one dated entry on a plant record: a dd/MM/yyyy date, a text message and an optional
 * image URL. Entries sort by date through compareTo, which both the Java Comparable and .NET
 * IComparable paths call. Unlike the event classes, the image is a plain URL string, not a Photos
 * object.
 */
using System;
sealed class EvenementsFiche : java.lang.Object, java.lang.Comparable, IComparable
{
    private string date_;
    private string message_;
    private string urlImage_;
    /// <summary>
    /// Month from characters 3 and 4 of the date, e.g. "03" for "05/03/2021".
    /// </summary>
    public string getMois() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 3), global::java.lang.String.instancehelper_charAt(this.date_, 4)));
    }
    /// <summary>
    /// Year from characters 6 through 9, e.g. "2021" for "05/03/2021".
    /// </summary>
    public string getAnnee() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 6), global::java.lang.String.instancehelper_charAt(this.date_, 7), global::java.lang.String.instancehelper_charAt(this.date_, 8), global::java.lang.String.instancehelper_charAt(this.date_, 9)));
    }
    /// <summary>
    /// Day from characters 0 and 1, e.g. "05" for "05/03/2021".
    /// </summary>
    public string getJour() {
                return (global::System.String.Concat(global::java.lang.String.instancehelper_charAt(this.date_, 0), global::java.lang.String.instancehelper_charAt(this.date_, 1)));
    }
    /// <summary>
    /// Parses both dates as dd/MM/yyyy and compares them as instants. Any parse exception is
    /// ignored, and the method falls back to the field-by-field check.
    /// </summary>
    public int compareTo(global::EvenementsFiche autre) {
        try {
            java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd/MM/yyyy");
            java.util.Date maDate = format.parse(this.date_);
            return maDate.compareTo(format.parse(autre.date_));
        } catch (java.lang.Exception) {
        }
        // Compares year, then month, then day, and returns -1, 0 or 1. Example: "10/02/2021"
        // against "10/02/2021" matches on all three fields and returns 0. Non-numeric fields make
        // parseInt throw to the caller.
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
    public EvenementsFiche(string date, string message) {
            this.date_ = date;
            this.message_ = message;
            this.urlImage_ = null;
    }
    /// <summary>
    /// A null or empty URL leaves urlImage_ null, so getImage gives null for both.
    /// </summary>
    public EvenementsFiche(string date, string message, string urlImage) {
            this.date_ = date;
            this.message_ = message;
            if (urlImage != null && !global::java.lang.String.instancehelper_equals(urlImage, ""))             {
                this.urlImage_ = urlImage;
            }
    }
    /// <summary>
    /// The fields are all strings, so copying the references is enough to duplicate the entry.
    /// </summary>
    public EvenementsFiche(global::EvenementsFiche autre) {
            this.date_ = autre.date_;
            this.message_ = autre.message_;
            this.urlImage_ = autre.urlImage_;
    }
    public string getText() {
        return this.message_;
    }
    public string getDate() {
        return this.date_;
    }
    public string getImage() {
        return this.urlImage_;
    }
    /// <summary>
    /// Casts to EvenementsFiche; any other argument type throws InvalidCastException.
    /// </summary>
    public int compareTo(object autre) {
        return this.compareTo((EvenementsFiche)autre);
    }
    /// <summary>
    /// Lets .NET sorting use the same date order as the Java path.
    /// </summary>
    int global::System.IComparable.CompareTo(object autre) {
        return compareTo(autre);
    }
}
