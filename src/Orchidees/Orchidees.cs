    using System;
    
    /// <summary>
    /// Implements both the Java and the .NET comparison interfaces so quarantine entries can be
    /// sorted by date from either side; ordering comes only from the date string.
    /// </summary>
    internal sealed class Quarantaine : global::java.lang.Object, global::java.lang.Comparable, global::System.IComparable {
        
        private string raison_;
        
        private string date_;
        
        private string numeroPlante_;
        
        private EvenementQuarantaine[] evenements_;
        
        /// <summary>
        /// Each event is copied on the way in, so later changes to the caller's events do not reach
        /// this entry; a null array leaves the list null rather than empty.
        /// </summary>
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
        /// Copy constructor that duplicates each event, so the two entries never share event
        /// objects.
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
        
        /// <summary>
        /// Returns the internal array itself, so changes to its elements are seen by this entry;
        /// the result may be null when there are no events.
        /// </summary>
        public EvenementQuarantaine[] getEvenements() {
            return evenements_;
        }
        
        /// <summary>
        /// Clears every event, not just one, leaving the list null as if none had been added.
        /// </summary>
        public void removeEvenement() {
            evenements_ = null;
        }
        
        /// <summary>
        /// Appends copies of the new events after the existing ones, keeping their order; a null
        /// argument changes nothing.
        /// </summary>
        public void addEvenements(EvenementQuarantaine[] evenements) {
            if (evenements != null) {
                if (evenements_ != null) {
                    EvenementQuarantaine[] nouveaux = new EvenementQuarantaine[evenements_.Length + evenements.Length];
                    // Existing events are carried over by reference, since they were already
                    // copied when added.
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
        
        public string getMois() {
            // Reads characters 3 and 4, so "07/03/2021" gives "03"; a date shorter than five
            // characters throws here.
            string mois = new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 3)).append(global::java.lang.String.instancehelper_charAt(date_, 4)).toString();
            return mois;
        }
        
        public string getAnnee() {
            // Reads characters 6 to 9, so "07/03/2021" gives "2021"; the date must be at least ten
            // characters long.
            string annee = new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 6)).append(global::java.lang.String.instancehelper_charAt(date_, 7)).append(global::java.lang.String.instancehelper_charAt(date_, 8)).append(global::java.lang.String.instancehelper_charAt(date_, 9)).toString();
            return annee;
        }
        
        public string getJour() {
            // Reads characters 0 and 1, so "07/03/2021" gives "07".
            string jour = new global::java.lang.StringBuilder().append("").append(global::java.lang.String.instancehelper_charAt(date_, 0)).append(global::java.lang.String.instancehelper_charAt(date_, 1)).toString();
            return jour;
        }
        
        /// <summary>
        /// Parses both dates as dd/MM/yyyy first; if either parse throws, falls back to comparing
        /// the fixed character positions field by field, year then month then day.
        /// </summary>
        public int compareTo(Quarantaine autre) {
            try {
                global::java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd/MM/yyyy");
                global::java.util.Date date = format.parse(date_);
                return date.compareTo(format.parse(autre.date_));
            }
            catch (global::java.lang.Exception) {
            }
            // The fallback needs both dates to be at least ten characters with digits at positions
            // 0-1, 3-4 and 6-9, for example "07/03/2021" gives day 7, month 3, year 2021;
            // otherwise charAt or parseInt throws out of compareTo.
            int mois = global::java.lang.Integer.parseInt(getMois());
            int annee = global::java.lang.Integer.parseInt(getAnnee());
            int jour = global::java.lang.Integer.parseInt(getJour());
            int moisAutre = global::java.lang.Integer.parseInt(autre.getMois());
            int anneeAutre = global::java.lang.Integer.parseInt(autre.getAnnee());
            int jourAutre = global::java.lang.Integer.parseInt(autre.getJour());
            // Year decides first, then month, then day, so "31/12/2020" sorts before "01/01/2021".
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
        /// Replaces the whole list with copies; passing null clears it.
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
        /// Appends a copy of one event and grows the array by exactly one; a null event is ignored.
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
        /// Casts without a check, so comparing against anything but a Quarantaine throws an invalid
        /// cast.
        /// </summary>
        public int compareTo(object autre) {
            return this.compareTo((Quarantaine)autre);
        }

        /// <summary>
        /// Routes .NET sorting through the same date comparison as the Java interface.
        /// </summary>
        int global::System.IComparable.CompareTo(object autre) {
            return this.compareTo(autre);
        }
    }
    
    /// <summary>
    /// Seller record holding contact fields and the plant sheets bought from that seller; the sheet
    /// list is null, never empty, when the seller has none.
    /// </summary>
    internal sealed class Vendeur : global::java.lang.Object {
        
        private string nom_;
        
        private string telVendeur_;
        
        private string emailVendeur_;
        
        private string gsmVendeur_;
        
        private string faxVendeur_;
        
        private string siteWebVendeur_;
        
        private string horaireVendeur_;
        
        private string memoVendeur_;
        
        private Fiche[] mesFiches_;
        
        public Vendeur(string nom, string tel, string email, string gsm, string fax, string siteWeb, string horaire, string memo) {
            nom_ = nom;
            telVendeur_ = tel;
            emailVendeur_ = email;
            gsmVendeur_ = gsm;
            faxVendeur_ = fax;
            siteWebVendeur_ = siteWeb;
            horaireVendeur_ = horaire;
            memoVendeur_ = memo;
            mesFiches_ = null;
        }
        
        /// <summary>
        /// Copy constructor that duplicates every sheet so the two sellers never share Fiche
        /// objects.
        /// </summary>
        public Vendeur(Vendeur autre) {
            nom_ = autre.nom_;
            telVendeur_ = autre.telVendeur_;
            emailVendeur_ = autre.emailVendeur_;
            gsmVendeur_ = autre.gsmVendeur_;
            faxVendeur_ = autre.faxVendeur_;
            siteWebVendeur_ = autre.siteWebVendeur_;
            horaireVendeur_ = autre.horaireVendeur_;
            memoVendeur_ = autre.memoVendeur_;
            mesFiches_ = null;
            if (autre.mesFiches_ != null) {
                mesFiches_ = new Fiche[autre.mesFiches_.Length];
                for (int index = 0; index < autre.mesFiches_.Length; index++) {
                    mesFiches_[index] = new Fiche(autre.mesFiches_[index]);
                }
            }
        }
        
        public Vendeur(string nom, string tel, string email, string gsm, string fax, string siteWeb, string horaire, string memo, Fiche[] fiches) {
            nom_ = nom;
            telVendeur_ = tel;
            emailVendeur_ = email;
            gsmVendeur_ = gsm;
            faxVendeur_ = fax;
            siteWebVendeur_ = siteWeb;
            horaireVendeur_ = horaire;
            memoVendeur_ = memo;
            mesFiches_ = null;
            if (fiches != null) {
                mesFiches_ = new Fiche[fiches.Length];
                for (int index = 0; index < fiches.Length; index++) {
                    mesFiches_[index] = new Fiche(fiches[index]);
                }
            }
        }
        
        public Vendeur(string nom, string tel, string email, string gsm, string fax, string siteWeb, string horaire, string memo, Fiche fiche) {
            nom_ = nom;
            telVendeur_ = tel;
            emailVendeur_ = email;
            gsmVendeur_ = gsm;
            faxVendeur_ = fax;
            siteWebVendeur_ = siteWeb;
            horaireVendeur_ = horaire;
            memoVendeur_ = memo;
            mesFiches_ = null;
            if (fiche != null) {
                mesFiches_ = new Fiche[1];
                mesFiches_[0] = new Fiche(fiche);
            }
        }
        
        /// <summary>
        /// Builds one line per field joined by newlines; a null field is appended by the Java
        /// string builder as the text "null".
        /// </summary>
        public string getInfos() {
            string infos = new global::java.lang.StringBuilder().append("Nom: ").append(nom_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nTel: ").append(telVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nEmail: ").append(emailVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nGSM: ").append(gsmVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nFax: ").append(faxVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nSite: ").append(siteWebVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nHoraire: ").append(horaireVendeur_).toString();
            infos = new global::java.lang.StringBuilder().append(infos).append("\nMémo: ").append(memoVendeur_).toString();
            return infos;
        }
        
        public string getNom() {
            return nom_;
        }
        
        public string getTelVendeur() {
            return telVendeur_;
        }
        
        public string getEmailVendeur() {
            return emailVendeur_;
        }
        
        public string getGsmVendeur() {
            return gsmVendeur_;
        }
        
        public string getFaxVendeur() {
            return faxVendeur_;
        }
        
        public string getSiteWebVendeur() {
            return siteWebVendeur_;
        }
        
        public string getHoraireVendeur() {
            return horaireVendeur_;
        }
        
        public string getMemoVendeur() {
            return memoVendeur_;
        }
        
        /// <summary>
        /// Returns the internal array, which is null when the seller has no sheets.
        /// </summary>
        public Fiche[] getFiches() {
            return mesFiches_;
        }
        
        /// <summary>
        /// Stores a copy of the sheet at the end, growing the array by one; the sheet must not be
        /// null because it is copied.
        /// </summary>
        public void ajouterFiche(Fiche fiche) {
            if (mesFiches_ != null) {
                Fiche[] nouvelles = new Fiche[mesFiches_.Length + 1];
                global::System.Array.Copy(mesFiches_, 0, nouvelles, 0, mesFiches_.Length);
                mesFiches_ = nouvelles;
                mesFiches_[mesFiches_.Length - 1] = new Fiche(fiche);
            }
            else {
                mesFiches_ = new Fiche[1];
                mesFiches_[0] = new Fiche(fiche);
            }
        }
        
        /// <summary>
        /// Removes every sheet whose EAN matches the given sheet's EAN, so duplicates go together;
        /// the argument must not be null, and each stored sheet's EAN must be non-null for the
        /// match.
        /// </summary>
        public void supprimerFiche(Fiche fiche) {
            if (mesFiches_ != null) {
                int restantes = 0;
                // Sized to the current count because at most every sheet is kept; the kept part is
                // trimmed to length afterwards.
                Fiche[] conservees = new Fiche[mesFiches_.Length];
                for (int index = 0; index < mesFiches_.Length; index++) {
                    if (!global::java.lang.String.instancehelper_equals(mesFiches_[index].getEAN(), (object)fiche.getEAN())) {
                        conservees[restantes] = new Fiche(mesFiches_[index]);
                        restantes++;
                    }
                }
                // Keeps the rule that an empty list is stored as null rather than as a zero-length
                // array.
                if (restantes == 0) {
                    mesFiches_ = null;
                }
                else {
                    mesFiches_ = new Fiche[restantes];
                    global::System.Array.Copy(conservees, 0, mesFiches_, 0, restantes);
                }
            }
        }
    }
