/*
 * Exports the orchid records from JDOMClient into a one-sheet Excel workbook through jxl. The
 * constructor loads the records and keeps the output path and sort choice. creer then sorts the
 * records, and the sort also sums their prices into prixTotal_. It writes a header row, one row
 * per record, three padding rows and a total line. Settings flags switch optional columns on and
 * off between Etat and Prix, and the settings currency picks the suffix on the total.
 */
using System;

internal sealed class XlsExporter : Object
{
    /// <summary>
    /// Records as loaded at construction; the sort replaces this array with copies, and sheet row
    /// j+1 holds mesFiches_[j].
    /// </summary>
    private Fiche[] mesFiches_;

    private int choix_;

    private String destination_;

    /// <summary>
    /// Sum of every parsed price, added up while sorting and written in the total row; it starts at
    /// zero and nothing here resets it.
    /// </summary>
    private double prixTotal_;

    /// <summary>
    /// destination is the output file path; choix picks the sort order, 0 for by name and any other
    /// value for by number.
    /// </summary>
    public XlsExporter(String destination, int choix)
    {
        JDOMClient client = new JDOMClient();
        // The list is read once here, so later changes to the stored data are not seen by creer.
        this.mesFiches_ = client.getListeOrchidees();
        this.destination_ = destination;
        this.choix_ = choix;
    }

    public void creer()
    {
        jxl.write.WritableWorkbook workbook = null;
        jxl.write.WritableSheet sheet;
        JDOMClient jDOMClient;
        Settings settings;
        int nbOptions;
        int j;
        String etat;
        int colonne;
        // Sorting must run before any cell is written: it fixes the row order and is the only
        // place prixTotal_ is filled.
        this.rangerFiches();
        try
        {
            workbook = jxl.Workbook.createWorkbook(new java.io.File(this.destination_));
            sheet = workbook.createSheet("test", 0);
            sheet.addCell(new jxl.write.Label(0, 0, "Numéro"));
            sheet.addCell(new jxl.write.Label(1, 0, "Nom plante"));
            sheet.addCell(new jxl.write.Label(2, 0, "Date arrivée"));
            sheet.addCell(new jxl.write.Label(3, 0, "Vendeur"));
            sheet.addCell(new jxl.write.Label(4, 0, "Etat"));
            jDOMClient = new JDOMClient();
            settings = jDOMClient.lectureSettings();
            // nbOptions counts the enabled optional columns, and each one takes the next free
            // column after Etat (column 4), so the order of these checks sets the column order.
            // For example, with only Habitat and Type enabled, Habitat goes to 5, Type to 6 and
            // Prix to 7.
            nbOptions = 0;
            // With no settings, every optional column is left out; a flag counts only when it
            // equals "y" exactly.
            if (settings != null && settings.inclureClimat().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5, 0, "Climat"));
                nbOptions++;
            }
            if (settings != null && settings.inclureHabitat().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Habitat"));
                nbOptions++;
            }
            if (settings != null && settings.inclureOrigine().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Origine"));
                nbOptions++;
            }
            if (settings != null && settings.inclureHygrometrie().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Hygrométrie"));
                nbOptions++;
            }
            if (settings != null && settings.inclureType().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Type de plante"));
                nbOptions++;
            }
            if (settings != null && settings.inclureLuminosite().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Luminosité"));
                nbOptions++;
            }
            if (settings != null && settings.inclureArrosage().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Arrosage"));
                nbOptions++;
            }
            if (settings != null && settings.inclureMethodeCulture().Equals("y"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Methode de culture"));
                nbOptions++;
            }
            // Prix is always the last header, at column 5 + nbOptions.
            sheet.addCell(new jxl.write.Label(5 + nbOptions, 0, "Prix"));
            for (j = 0; j < this.mesFiches_.Length; j++)
            {
                etat = this.mesFiches_[j].getEtat();
                // Etat text is reworded for display: "&" becomes " / " and "divise" becomes
                // "divisée".
                etat = etat.Replace("&", " / ");
                etat = etat.Replace("divise", "divisée");
                sheet.addCell(new jxl.write.Label(0, j + 1, this.mesFiches_[j].getNumero()));
                sheet.addCell(new jxl.write.Label(1, j + 1, this.mesFiches_[j].getNom()));
                sheet.addCell(new jxl.write.Label(2, j + 1, this.mesFiches_[j].getArrivee()));
                sheet.addCell(new jxl.write.Label(3, j + 1, this.mesFiches_[j].getVendeur()));
                sheet.addCell(new jxl.write.Label(4, j + 1, etat));
                // colonne rebuilds nbOptions for each row using the same checks in the same order,
                // so each value lands under its header.
                colonne = 0;
                if (settings != null && settings.inclureClimat().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5, j + 1, this.mesFiches_[j].getClimat()));
                    colonne++;
                }
                if (settings != null && settings.inclureHabitat().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getHabitat()));
                    colonne++;
                }
                if (settings != null && settings.inclureOrigine().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getOrigine()));
                    colonne++;
                }
                if (settings != null && settings.inclureHygrometrie().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getHygrometrie()));
                    colonne++;
                }
                if (settings != null && settings.inclureType().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getType()));
                    colonne++;
                }
                if (settings != null && settings.inclureLuminosite().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getLuminosite()));
                    colonne++;
                }
                if (settings != null && settings.inclureArrosage().Equals("y"))
                {
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getArrosage()));
                    colonne++;
                }
                if (settings != null && settings.inclureMethodeCulture().Equals("y"))
                {
                    // The "Methode de culture" column is filled from getSubstrat.
                    sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getSubstrat()));
                    colonne++;
                }
                // The price is written as its original text, not as the number used for the total.
                sheet.addCell(new jxl.write.Label(5 + colonne, j + 1, this.mesFiches_[j].getPrix()));
            }
            // Rows Length+1 and Length+2 get empty labels in columns 0 to 5 + nbOptions, which is
            // up to and including the Prix column.
            sheet.addCell(new jxl.write.Label(0, this.mesFiches_.Length + 1, ""));
            sheet.addCell(new jxl.write.Label(1, this.mesFiches_.Length + 1, ""));
            sheet.addCell(new jxl.write.Label(2, this.mesFiches_.Length + 1, ""));
            sheet.addCell(new jxl.write.Label(3, this.mesFiches_.Length + 1, ""));
            sheet.addCell(new jxl.write.Label(4, this.mesFiches_.Length + 1, ""));
            sheet.addCell(new jxl.write.Label(5, this.mesFiches_.Length + 1, ""));
            j = 1;
            while (j < nbOptions + 1)
            {
                sheet.addCell(new jxl.write.Label(5 + j, this.mesFiches_.Length + 1, ""));
                j++;
            }
            sheet.addCell(new jxl.write.Label(0, this.mesFiches_.Length + 2, ""));
            sheet.addCell(new jxl.write.Label(1, this.mesFiches_.Length + 2, ""));
            sheet.addCell(new jxl.write.Label(2, this.mesFiches_.Length + 2, ""));
            sheet.addCell(new jxl.write.Label(3, this.mesFiches_.Length + 2, ""));
            sheet.addCell(new jxl.write.Label(4, this.mesFiches_.Length + 2, ""));
            sheet.addCell(new jxl.write.Label(5, this.mesFiches_.Length + 2, ""));
            j = 1;
            while (j < nbOptions + 1)
            {
                sheet.addCell(new jxl.write.Label(5 + j, this.mesFiches_.Length + 2, ""));
                j++;
            }
            // On row Length+3, columns 0 to 3 + nbOptions are empty, "total" goes in 4 +
            // nbOptions, and the amount sits in the Prix column. For example, with 10 records and
            // 2 options, row 13 holds "total" in column 6 and the amount in column 7.
            sheet.addCell(new jxl.write.Label(0, this.mesFiches_.Length + 3, ""));
            sheet.addCell(new jxl.write.Label(1, this.mesFiches_.Length + 3, ""));
            sheet.addCell(new jxl.write.Label(2, this.mesFiches_.Length + 3, ""));
            sheet.addCell(new jxl.write.Label(3, this.mesFiches_.Length + 3, ""));
            j = 1;
            while (j < nbOptions + 1)
            {
                sheet.addCell(new jxl.write.Label(3 + j, this.mesFiches_.Length + 3, ""));
                j++;
            }
            sheet.addCell(new jxl.write.Label(4 + nbOptions, this.mesFiches_.Length + 3, "total"));
            // The total is the double as Java prints it, plus a suffix. For example, 12.5 becomes
            // "12.5€" for EUR or no settings, "$" for USD and "£" for GBP. Any other currency code
            // is appended as it is, as in "12.5CHF".
            if (settings == null)
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, this.mesFiches_.Length + 3, new java.lang.StringBuilder().append("").append(this.prixTotal_).append("€").toString()));
            }
            else if (settings.getMonnaie().Equals("EUR"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, this.mesFiches_.Length + 3, new java.lang.StringBuilder().append("").append(this.prixTotal_).append("€").toString()));
            }
            else if (settings.getMonnaie().Equals("USD"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, this.mesFiches_.Length + 3, new java.lang.StringBuilder().append("").append(this.prixTotal_).append("$").toString()));
            }
            else if (settings.getMonnaie().Equals("GBP"))
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, this.mesFiches_.Length + 3, new java.lang.StringBuilder().append("").append(this.prixTotal_).append("£").toString()));
            }
            else
            {
                sheet.addCell(new jxl.write.Label(5 + nbOptions, this.mesFiches_.Length + 3, new java.lang.StringBuilder().append("").append(this.prixTotal_).append(settings.getMonnaie()).toString()));
            }
            // The file is only written once close runs; any exception before that leaves no
            // finished workbook and is passed on to the caller.
            workbook.write();
            workbook.close();
        }
        catch (Exception)
        {
            // Closing here releases the file even when writing failed part way.
            if (workbook != null)
            {
                workbook.close();
            }
            throw;
        }
    }

    /// <summary>
    /// A choix_ of 0 sorts by name and any other value sorts by number; both paths also build
    /// prixTotal_.
    /// </summary>
    private void rangerFiches()
    {
        if (this.choix_ == 0)
        {
            this.rangerFichesParOrdreAlphabetique();
        }
        else
        {
            this.rangerFichesParNumerosCroissants();
        }
    }

    /// <summary>
    /// Copies the records into a list, totals their prices, and sorts the list with
    /// Collections.sort, which uses Fiche's own ordering.
    /// </summary>
    private void rangerFichesParOrdreAlphabetique()
    {
        java.util.ArrayList arrayList = new java.util.ArrayList();
        int num = 0;
        while (true)
        {
            if (num >= this.mesFiches_.Length)
            {
                break;
            }
            this.prixTotal_ += this.formaterPrix(this.mesFiches_[num].getPrix());
            arrayList.add(this.mesFiches_[num]);
            num++;
        }
        java.util.Collections.sort(arrayList);
        java.util.Iterator iterator = arrayList.iterator();
        int taille = this.mesFiches_.Length;
        this.mesFiches_ = new Fiche[taille];
        // The loop body is empty: each pass stores a copy of the next sorted record in the
        // increment step, and the new array is as long as the list.
        for (num = 0; iterator.hasNext(); this.mesFiches_[num++] = new Fiche((Fiche)iterator.next()))
        {
        }
    }

    /// <summary>
    /// Parses every number into a parallel int array and totals prices in the same pass. It then
    /// sorts both arrays together, restarting at index 0 after every swap. For example, [3,1,2]
    /// swaps to [1,3,2], restarts, and then swaps to [1,2,3]. Only a strict greater-than swaps, so
    /// equal numbers keep their order.
    /// </summary>
    private void rangerFichesParNumerosCroissants()
    {
        int[] array = new int[this.mesFiches_.Length];
        for (int i = 0; i < this.mesFiches_.Length; i++)
        {
            // A number that is not a plain integer makes parseInt throw, which ends the whole
            // export before the workbook is made.
            array[i] = java.lang.Integer.parseInt(this.mesFiches_[i].getNumero());
            this.prixTotal_ += this.formaterPrix(this.mesFiches_[i].getPrix());
        }
        int j = 0;
        while (j < this.mesFiches_.Length - 1)
        {
            if (array[j] > array[j + 1])
            {
                int num = array[j];
                array[j] = array[j + 1];
                array[j + 1] = num;
                // Records are swapped as new copies, keeping mesFiches_[k] matched to array[k].
                Fiche temp = new Fiche(this.mesFiches_[j]);
                this.mesFiches_[j] = new Fiche(this.mesFiches_[j + 1]);
                this.mesFiches_[j + 1] = new Fiche(temp);
                j = 0;
            }
            else
            {
                j++;
            }
        }
    }

    /// <summary>
    /// Strips spaces and "€" and parses the rest, so " 12 €" gives 12.0 and an empty or all-space
    /// price gives 0. Any other text, such as a comma decimal or another currency sign, makes
    /// parseDouble throw.
    /// </summary>
    private double formaterPrix(String prix)
    {
        prix = prix.Replace(" ", "").Replace("€", "");
        double result = 0.0;
        if (!prix.Equals(""))
        {
            result = java.lang.Double.parseDouble(prix);
        }
        return result;
    }
}
