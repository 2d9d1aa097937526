/*
 * Read-only holder for 22 string settings: language, an address and port, mail connection values,
 * an image location, display mode, currency, two nero values and a set of inclusion values.
 * Everything is fixed at construction. One constructor takes every value positionally, and the
 * copy constructor duplicates another instance field by field. Each field has exactly one getter
 * with no conversion, so the inclure getters return the stored strings rather than booleans.
 */
using System;
using java.lang;
using org.jdom;
using java.io;
using java.util;

internal sealed class Settings : global::java.lang.Object
{
	
	/// <summary>
	/// smtp_ through mailPort_ are read back by getSmtp, getEmail, getMailUser, getMailType and
	/// getMailPort, in that order.
	/// </summary>
	private string smtp_;
	
	private string email_;
	
	private string user_;
	
	private string typeConnexion_;
	
	private string mailPort_;
	
	private string langue_;
	
	private string adresse_;
	
	private string port_;
	
	/// <summary>
	/// Returned by getImage, while affichage_ below is returned by getTypeAffichage.
	/// </summary>
	private string urlImage_;
	
	private string affichage_;
	
	private string monnaie_;
	
	/// <summary>
	/// Read by getNeroPath; neroType_ below is read by getNeroType.
	/// </summary>
	private string neroPath_;
	
	private string neroType_;
	
	/// <summary>
	/// inclureEvts_ through methodeCulture_ are read by the inclure getters in the same order, for
	/// example inclureEvts_ by inclureEvenements and type_ by inclureType.
	/// </summary>
	private string inclureEvts_;
	
	private string type_;
	
	private string habitat_;
	
	private string origine_;
	
	private string hygrometrie_;
	
	private string climat_;
	
	private string luminosite_;
	
	private string arrosage_;
	
	private string methodeCulture_;
	
	/// <summary>
	/// Parameter order differs from field order: langue, adresse and port come first, and neroType
	/// comes before neroPath. Callers must follow this signature, not the declaration order above.
	/// No argument is checked, so null values are stored as given.
	/// </summary>
	public Settings(global::System.String langue, global::System.String adresse, global::System.String port, global::System.String smtp, global::System.String email, global::System.String user, global::System.String typeConnexion, global::System.String mailPort, global::System.String urlImage, global::System.String affichage, global::System.String monnaie, global::System.String neroType, global::System.String neroPath, global::System.String inclureEvts, global::System.String type, global::System.String habitat, global::System.String origine, global::System.String hygrometrie, global::System.String climat, global::System.String luminosite, global::System.String arrosage, global::System.String methodeCulture) : 
			base()
	{
		this.smtp_ = smtp;
		this.email_ = email;
		this.user_ = user;
		this.typeConnexion_ = typeConnexion;
		this.mailPort_ = mailPort;
		this.langue_ = langue;
		this.adresse_ = adresse;
		this.port_ = port;
		this.urlImage_ = urlImage;
		this.affichage_ = affichage;
		this.monnaie_ = monnaie;
		this.neroPath_ = neroPath;
		this.neroType_ = neroType;
		this.inclureEvts_ = inclureEvts;
		this.type_ = type;
		this.habitat_ = habitat;
		this.origine_ = origine;
		this.hygrometrie_ = hygrometrie;
		this.climat_ = climat;
		this.luminosite_ = luminosite;
		this.arrosage_ = arrosage;
		this.methodeCulture_ = methodeCulture;
	}

	/// <summary>
	/// Copies all 22 references, so both objects share the same string instances. Those values
	/// cannot change, because strings are immutable and the class has no setters.
	/// </summary>
	public Settings(global::Settings autre) : 
			base()
	{
		this.smtp_ = autre.smtp_;
		this.email_ = autre.email_;
		this.user_ = autre.user_;
		this.typeConnexion_ = autre.typeConnexion_;
		this.mailPort_ = autre.mailPort_;
		this.langue_ = autre.langue_;
		this.adresse_ = autre.adresse_;
		this.port_ = autre.port_;
		this.urlImage_ = autre.urlImage_;
		this.affichage_ = autre.affichage_;
		this.monnaie_ = autre.monnaie_;
		this.neroPath_ = autre.neroPath_;
		this.neroType_ = autre.neroType_;
		this.inclureEvts_ = autre.inclureEvts_;
		this.type_ = autre.type_;
		this.habitat_ = autre.habitat_;
		this.origine_ = autre.origine_;
		this.hygrometrie_ = autre.hygrometrie_;
		this.climat_ = autre.climat_;
		this.luminosite_ = autre.luminosite_;
		this.arrosage_ = autre.arrosage_;
		this.methodeCulture_ = autre.methodeCulture_;
	}

	public global::System.String getSmtp() => this.smtp_;

	public global::System.String getEmail() => this.email_;

	public global::System.String getLangue() => this.langue_;

	public global::System.String getAdresse() => this.adresse_;

	public global::System.String getPort() => this.port_;

	public global::System.String getImage() => this.urlImage_;

	public global::System.String getTypeAffichage() => this.affichage_;

	public global::System.String getMonnaie() => this.monnaie_;

	public global::System.String getNeroType() => this.neroType_;

	public global::System.String getNeroPath() => this.neroPath_;

	public global::System.String getMailPort() => this.mailPort_;

	public global::System.String getMailUser() => this.user_;

	public global::System.String getMailType() => this.typeConnexion_;

	/// <summary>
	/// Returns the raw string; any reading of it as a yes/no value is left to the caller.
	/// </summary>
	public global::System.String inclureEvenements() => this.inclureEvts_;

	public global::System.String inclureType() => this.type_;

	public global::System.String inclureHabitat() => this.habitat_;

	public global::System.String inclureOrigine() => this.origine_;

	public global::System.String inclureHygrometrie() => this.hygrometrie_;

	public global::System.String inclureClimat() => this.climat_;

	public global::System.String inclureLuminosite() => this.luminosite_;

	public global::System.String inclureArrosage() => this.arrosage_;

	public global::System.String inclureMethodeCulture() => this.methodeCulture_;
}
