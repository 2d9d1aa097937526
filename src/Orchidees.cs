/*
 * Command-line entry point that picks a job from the first argument: "word" with a numeric mode,
 * "excel", or "importerExcel". Each branch first stores an argument in ApplicationData.path_. It
 * then builds a WORDExporter, XlsExporter or XlsImporter from the remaining arguments and ends
 * with System.exit(0). Identifier lists arrive as one argument joined by ";;;" and are parsed into
 * int arrays before any construction.
 */
using System;
using java.lang;
using org.jdom;
using java.io;
using java.util;

public class Orchidees : global::java.lang.Object
{
	
	public Orchidees()
	{
	}
	
	/// <summary>
	/// Lets the .NET runtime start the program through the Java-style main below.
	/// </summary>
	public static void Main(global::System.String[] args) => main(args);

	public static void main(global::System.String[] args)
	{
		// With no arguments, the process exits with status 0 and no job runs.
		if (args == null || args.Length == 0)
		{
			global::java.lang.System.exit(0);
			return;
		}
		global::System.String commande = args[0];
		// Commands are matched with ordinal, case-sensitive comparison, so "Word" matches no
		// branch.
		if (global::System.String.CompareOrdinal(commande, "word") == 0)
		{
			// The word command reads args[1] as the mode and args[2] as the path. Later positions
			// depend on the mode, from 4 arguments in mode 4 up to 7 in mode 2.
			global::System.String mode = args[1];
			global::ApplicationData.path_ = args[2];
			if (global::System.String.CompareOrdinal(mode, "0") == 0)
			{
				global::System.String source = args[3];
				// Integer.parseInt throws NumberFormatException if args[4] is not a decimal
				// integer.
				global::System.Int32 identifiant = global::java.lang.Integer.parseInt(args[4]);
				global::System.String sortie = args[5];
				new global::WORDExporter(source, identifiant, sortie);
			}
			else if (global::System.String.CompareOrdinal(mode, "1") == 0)
			{
				global::System.String source = args[3];
				// Splits a joined list, so "12;;;7;;;30" becomes {"12","7","30"} and then
				// identifiants {12, 7, 30}. Java's split takes a regular expression, but ";;;"
				// contains no special characters.
				global::System.String[] valeurs = global::java.lang.String.instancehelper_split(args[4], ";;;");
				global::System.Int32[] identifiants = new global::System.Int32[valeurs.Length];
				for (int i = 0; i < valeurs.Length; i++)
				{
					identifiants[i] = global::java.lang.Integer.parseInt(valeurs[i]);
				}
				global::System.String sortie = args[5];
				new global::WORDExporter(source, identifiants, sortie);
			}
			else if (global::System.String.CompareOrdinal(mode, "2") == 0)
			{
				global::System.String source = args[3];
				global::System.String[] valeurs = global::java.lang.String.instancehelper_split(args[4], ";;;");
				global::System.Int32[] identifiants = new global::System.Int32[valeurs.Length];
				for (int j = 0; j < valeurs.Length; j++)
				{
					identifiants[j] = global::java.lang.Integer.parseInt(valeurs[j]);
				}
				// Mode 2 takes two identifier lists, args[4] and args[5], which moves the output
				// path to args[6].
				global::System.String[] valeurs2 = global::java.lang.String.instancehelper_split(args[5], ";;;");
				global::System.Int32[] identifiants2 = new global::System.Int32[valeurs2.Length];
				for (int k = 0; k < valeurs2.Length; k++)
				{
					identifiants2[k] = global::java.lang.Integer.parseInt(valeurs2[k]);
				}
				global::System.String sortie = args[6];
				new global::WORDExporter(source, identifiants, identifiants2, sortie);
			}
			else if (global::System.String.CompareOrdinal(mode, "3") == 0)
			{
				// Mode 3 has no source argument: both lists start at args[3], and the output is
				// args[5].
				global::System.String[] valeurs = global::java.lang.String.instancehelper_split(args[3], ";;;");
				global::System.Int32[] identifiants = new global::System.Int32[valeurs.Length];
				for (int l = 0; l < valeurs.Length; l++)
				{
					identifiants[l] = global::java.lang.Integer.parseInt(valeurs[l]);
				}
				global::System.String[] valeurs2 = global::java.lang.String.instancehelper_split(args[4], ";;;");
				global::System.Int32[] identifiants2 = new global::System.Int32[valeurs2.Length];
				for (int m = 0; m < valeurs2.Length; m++)
				{
					identifiants2[m] = global::java.lang.Integer.parseInt(valeurs2[m]);
				}
				global::System.String sortie = args[5];
				new global::WORDExporter(identifiants, identifiants2, sortie);
			}
			else if (global::System.String.CompareOrdinal(mode, "4") == 0)
			{
				// Mode 4 passes only args[3] to the exporter.
				new global::WORDExporter(args[3]);
			}
			else if (global::System.String.CompareOrdinal(mode, "5") == 0)
			{
				global::System.String[] valeurs = global::java.lang.String.instancehelper_split(args[3], ";;;");
				global::System.Int32[] identifiants = new global::System.Int32[valeurs.Length];
				for (int n = 0; n < valeurs.Length; n++)
				{
					identifiants[n] = global::java.lang.Integer.parseInt(valeurs[n]);
				}
				global::System.String[] valeurs2 = global::java.lang.String.instancehelper_split(args[4], ";;;");
				global::System.Int32[] identifiants2 = new global::System.Int32[valeurs2.Length];
				for (int num = 0; num < valeurs2.Length; num++)
				{
					identifiants2[num] = global::java.lang.Integer.parseInt(valeurs2[num]);
				}
				global::System.String sortie = args[5];
				// Same arguments as mode 3, plus a true flag that selects the four-parameter
				// constructor.
				new global::WORDExporter(identifiants, identifiants2, sortie, true);
			}
			// Reached for any mode, including one that matched no branch, which exports nothing
			// and still exits with status 0.
			global::java.lang.System.exit(0);
			return;
		}
		if (global::System.String.CompareOrdinal(commande, "excel") == 0)
		{
			global::ApplicationData.path_ = args[1];
			// The excel command reads args[1] as the path, passes args[2] as the first constructor
			// argument, and parses args[3] as an integer identifier before creer() is called.
			global::System.Int32 identifiant = global::java.lang.Integer.parseInt(args[3]);
			new global::XlsExporter(args[2], identifiant).creer();
			global::java.lang.System.exit(0);
			return;
		}
		if (global::System.String.CompareOrdinal(commande, "importerExcel") == 0)
		{
			global::ApplicationData.path_ = args[1];
			// The import takes no identifier: args[2] goes to XlsImporter before creer() runs. An
			// unrecognised command skips all three branches, and main simply returns.
			new global::XlsImporter(args[2]).creer();
			global::java.lang.System.exit(0);
		}
	}
}
