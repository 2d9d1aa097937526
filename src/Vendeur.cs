    /// <summary>
    /// Keeps one seller's eight text fields, which getInfos shows under the labels Nom, Tel, Email,
    /// GSM, Fax, Site, Horaire and Mémo, together with an array of Fiche objects. The constructors
    /// and ajouterFiche store new Fiche objects built from the ones passed in, not the callers'
    /// objects. The array is null while there are no fiches. ajouterFiche grows it by one per call,
    /// and supprimerFiche rebuilds it without the entries whose EAN matches, setting it back to
    /// null when none remain.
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
        
        /// <summary>
        /// Null means no fiches: every constructor starts it at null and supprimerFiche returns it
        /// to null. Only an empty array passed to the array constructor leaves it as a zero-length
        /// array.
        /// </summary>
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
        /// Builds its own array with a new Fiche per entry, so later ajouterFiche or supprimerFiche
        /// calls on either seller leave the other's array untouched. A seller without fiches gives
        /// a copy without fiches.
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
            // A null fiche leaves the array null instead of making a one-element array.
            if (fiche != null) {
                mesFiches_ = new Fiche[1];
                mesFiches_[0] = new Fiche(fiche);
            }
        }
        
        /// <summary>
        /// Joins the labelled fields with \n and no trailing newline; for example, nom "A" and tel
        /// "1" start the text as "Nom: A\nTel: 1". Through the StringBuilder's append, a null field
        /// shows as the text null.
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
        /// Hands out the internal array itself, or null when there are no fiches, so callers must
        /// check for null, and any write into the array changes this seller.
        /// </summary>
        public Fiche[] getFiches() {
            return mesFiches_;
        }
        
        public void ajouterFiche(Fiche fiche) {
            if (mesFiches_ != null) {
                // Copies the n current references into an array of n + 1 and puts the new Fiche at
                // index n; for example, 2 fiches give an array of 3 with the new one at index 2.
                // The existing Fiche objects are kept as they are, not rebuilt.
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
        /// Removes every entry whose EAN equals the given fiche's, so duplicates all go at once,
        /// and does nothing while there are no fiches. For example, EANs [a, b, a] minus a leave
        /// restantes at 1 and an array holding a new Fiche built from b.
        /// </summary>
        public void supprimerFiche(Fiche fiche) {
            if (mesFiches_ != null) {
                int restantes = 0;
                Fiche[] conservees = new Fiche[mesFiches_.Length];
                for (int index = 0; index < mesFiches_.Length; index++) {
                    if (!global::java.lang.String.instancehelper_equals(mesFiches_[index].getEAN(), (object)fiche.getEAN())) {
                        conservees[restantes] = new Fiche(mesFiches_[index]);
                        restantes++;
                    }
                }
                // Removing the last match sets the array to null rather than to an empty array,
                // keeping the null-means-none rule the other methods test for.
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
