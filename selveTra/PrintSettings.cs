/*
 * Stores the printer name and which sections of the printout are switched on, as plain read/write
 * properties with no checks between them.
 */
namespace selveTra
{
	/// <summary>
	/// Summary description for PrintSettings.
	/// </summary>
	public class PrintSettings
	{
		private string druckerName = "";
		/// <summary>
		/// By default the mat sketch, total weight, file name and status are printed. Dimensioning,
		/// mat table, connection systems, contractor list and diameters are off.
		/// </summary>
		private bool mattenSkizze = true;
		private bool lineareBemassung = false;
		private bool lageBemassung = false;
		private bool mattenTabelle = false;
		private bool gesamtGewicht = true;
		private bool anschlussSysteme = false;
		private bool unternehmerListe = false;
		private bool dateinameAusgeben = true;
		private bool mitDurchmesser = false;
		private bool statusAusgeben = true;

		public string DruckerName{get{return this.druckerName;} set{this.druckerName=value;}}
		public bool MattenSkizze{get{return this.mattenSkizze;} set{this.mattenSkizze=value;}}
		public bool LineareBemassung{get{return this.lineareBemassung;} set{this.lineareBemassung=value;}}
		public bool LageBemassung{get{return this.lageBemassung;} set{this.lageBemassung=value;}}
		public bool MattenTabelle{get{return this.mattenTabelle;} set{this.mattenTabelle=value;}}
		public bool GesamtGewicht{get{return this.gesamtGewicht;} set{this.gesamtGewicht=value;}}
		public bool AnschlussSysteme{get{return this.anschlussSysteme;} set{this.anschlussSysteme=value;}}
		public bool UnternehmerListe{get{return this.unternehmerListe;} set{this.unternehmerListe=value;}}
		public bool DateinameAusgeben{get{return this.dateinameAusgeben;} set{this.dateinameAusgeben=value;}}
		public bool MitDurchmesser{get{return this.mitDurchmesser;} set{this.mitDurchmesser=value;}}
		public bool StatusAusgeben{get{return this.statusAusgeben;} set{this.statusAusgeben=value;}}

		/// <summary>
		/// Does no work. Every default comes from the field initializers above.
		/// </summary>
		public PrintSettings()
		{}
	}
}
