    /*
     * Holds a quarantine record for a plant number: a reason, a date string laid out as
     * dd/MM/yyyy, and an optional array of EvenementQuarantaine. Constructors, setEvenements and
     * the add methods store a new EvenementQuarantaine built from each incoming element, but
     * getEvenements hands back the internal array itself. The add methods grow the array by
     * allocating a larger one and copying the existing references across. Ordering is by date:
     * compareTo parses both dates with SimpleDateFormat and, if that throws, compares year, month
     * and day read from fixed character positions.
     */
    using System;
    
    internal sealed class Quarantaine : global::java.lang.Object, global::java.lang.Comparable, global::System.IComparable {
        
        private string raison_;
        
        private string date_;
        
        private string numeroPlante_;
        
        /// <summary>
        /// Null means no events; it stays null when constructors get null and is reset by
        /// removeEvenement or setEvenements(null), while an empty input array gives an empty,
        /// non-null array.
        /// </summary>
        private EvenementQuarantaine[] evenements_;
        
        public Quarantaine(string raison, string date, string numeroPlante, EvenementQuarantaine[] evenements) {
            raison_ = raison;
            date_ = date;
            numeroPlante_ = numeroPlante;
            if (evenements != null) {
                evenements_ = new EvenementQuarantaine[evenements.Length];
                for (int index = 0; index < evenements.Length; index++) {
                    evenements_[index] = new EvenementQuarantaine(evenements[index]);
                }
            }
        }
        
        /// <summary>
        /// Strings are shared with autre, but the event array is rebuilt element by element, so
        /// later additions to one record don't change the other's array.
        /// </summary>
        public Quarantaine(Quarantaine autre) {
            raison_ = autre.raison_;
            date_ = autre.date_;
            numeroPlante_ = autre.numeroPlante_;
            if (autre.evenements_ != null) {
                evenements_ = new EvenementQuarantaine[autre.evenements_.Length];
                for (int index = 0; index < autre.evenements_.Length; index++) {
                    evenements_[index] = new EvenementQuarantaine(autre.evenements_[index]);
                }
            }
        }
        
        public EvenementQuarantaine[] getEvenements() {
            return evenements_;
        }
        
        /// <summary>
        /// Clears every event at once, so getEvenements returns null afterwards.
        /// </summary>
        public void removeEvenement() {
            evenements_ = null;
        }
        
        public void addEvenements(EvenementQuarantaine[] evenements) {
            if (evenements != null) {
                if (evenements_ != null) {
                    // With 2 stored events and 3 incoming, this makes a 5-slot array: the old
                    // references stay in slots 0–1 and new instances fill slots 2–4.
                    EvenementQuarantaine[] nouveaux = new EvenementQuarantaine[evenements_.Length + evenements.Length];
                    global::System.Array.Copy(evenements_, 0, nouveaux, 0, evenements_.Length);
                    for (int index = 0; index < evenements.Length; index++) {
                        nouveaux[evenements_.Length + index] = new EvenementQuarantaine(evenements[index]);
                    }
                    evenements_ = nouveaux;
                }
                else {
                    evenements_ = new EvenementQuarantaine[evenements.Length];
                    for (int index = 0; index < evenements.Length; index++) {
                        evenements_[index] = new EvenementQuarantaine(evenements[index]);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads characters 3 and 4, so "07/03/2021" gives "03"; a date shorter than five
        /// characters makes charAt throw.
        /// </summary>
        public string getMois() {
            return new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 3)).append(global::java.lang.String.instancehelper_charAt(date_, 4)).toString();
        }
        
        /// <summary>
        /// Characters 6 to 9, giving "2021" for "07/03/2021".
        /// </summary>
        public string getAnnee() {
            return new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 6)).append(global::java.lang.String.instancehelper_charAt(date_, 7)).append(global::java.lang.String.instancehelper_charAt(date_, 8)).append(global::java.lang.String.instancehelper_charAt(date_, 9)).toString();
        }
        
        /// <summary>
        /// Characters 0 and 1, giving "07" for "07/03/2021".
        /// </summary>
        public string getJour() {
            return new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 0)).append(global::java.lang.String.instancehelper_charAt(date_, 1)).toString();
        }
        
        public int compareTo(Quarantaine autre) {
            try {
                // If either date fails to parse, the exception is swallowed and the positional
                // comparison below runs instead.
                global::java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd/MM/yyyy");
                global::java.util.Date date = format.parse(date_);
                return date.compareTo(format.parse(autre.date_));
            }
            catch (global::java.lang.Exception) {
            }
            // Fallback: "07/03/2021" yields jour 7, mois 3, annee 2021; non-digit characters make
            // parseInt throw out of compareTo.
            int mois = global::java.lang.Integer.parseInt(getMois());
            int annee = global::java.lang.Integer.parseInt(getAnnee());
            int jour = global::java.lang.Integer.parseInt(getJour());
            int moisAutre = global::java.lang.Integer.parseInt(autre.getMois());
            int anneeAutre = global::java.lang.Integer.parseInt(autre.getAnnee());
            int jourAutre = global::java.lang.Integer.parseInt(autre.getJour());
            // Year decides first, then month, then day; 15/02/2020 against 01/03/2020 has equal
            // years and 2 < 3, so it returns -1.
            if (annee > anneeAutre) {
                return 1;
            }
            if (annee < anneeAutre) {
                return -1;
            }
            if (mois > moisAutre) {
                return 1;
            }
            if (mois < moisAutre) {
                return -1;
            }
            if (jour > jourAutre) {
                return 1;
            }
            if (jour < jourAutre) {
                return -1;
            }
            return 0;
        }
        
        public Quarantaine(string raison, string date, string numeroPlante) {
            raison_ = raison;
            date_ = date;
            numeroPlante_ = numeroPlante;
            evenements_ = null;
        }
        
        /// <summary>
        /// A null evenement leaves evenements_ null rather than a one-slot array holding null.
        /// </summary>
        public Quarantaine(string raison, string date, string numeroPlante, EvenementQuarantaine evenement) {
            raison_ = raison;
            date_ = date;
            numeroPlante_ = numeroPlante;
            if (evenement != null) {
                evenements_ = new EvenementQuarantaine[1];
                evenements_[0] = new EvenementQuarantaine(evenement);
            }
        }
        
        public string getRaison() {
            return raison_;
        }
        
        public string getDate() {
            return date_;
        }
        
        public string getNumeroPlante() {
            return numeroPlante_;
        }
        
        /// <summary>
        /// Replaces the whole array; null clears it, matching removeEvenement.
        /// </summary>
        public void setEvenements(EvenementQuarantaine[] evenements) {
            if (evenements != null) {
                evenements_ = new EvenementQuarantaine[evenements.Length];
                for (int index = 0; index < evenements.Length; index++) {
                    evenements_[index] = new EvenementQuarantaine(evenements[index]);
                }
            }
            else {
                evenements_ = null;
            }
        }
        
        /// <summary>
        /// A null evenement is ignored; otherwise the array grows by one and the new instance takes
        /// the last slot.
        /// </summary>
        public void addEvenement(EvenementQuarantaine evenement) {
            if (evenement != null) {
                if (evenements_ != null) {
                    EvenementQuarantaine[] nouveaux = new EvenementQuarantaine[evenements_.Length + 1];
                    global::System.Array.Copy(evenements_, 0, nouveaux, 0, evenements_.Length);
                    nouveaux[evenements_.Length] = new EvenementQuarantaine(evenement);
                    evenements_ = nouveaux;
                }
                else {
                    evenements_ = new EvenementQuarantaine[1];
                    evenements_[0] = new EvenementQuarantaine(evenement);
                }
            }
        }
        
        /// <summary>
        /// Serves the Java Comparable contract; an argument that is not a Quarantaine fails the
        /// cast.
        /// </summary>
        public int compareTo(object autre) {
            return this.compareTo((Quarantaine)autre);
        }

        /// <summary>
        /// Routes .NET sorting through the same date ordering as the Java overload.
        /// </summary>
        int global::System.IComparable.CompareTo(object autre) {
            return this.compareTo(autre);
        }
    }
