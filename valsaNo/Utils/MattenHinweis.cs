

/*
 * Pops up a taskbar hint recommending mats no larger than 9.00 by 2.80 when a checked length or
 * width exceeds that, and hides it again when a check passes.
 */
namespace valsaNo.Utils
{
	/// <summary>
	/// Summary description for MattenHinweis.
	/// </summary>
	public class MattenHinweis
	{
		private TaskbarNotifier.TaskbarNotifier notifier = new TaskbarNotifier.TaskbarNotifier ();
		/// <summary>
		/// Set by the show step and cleared by the hide step, so repeated checks above the limit
		/// pop up only once.
		/// </summary>
		private bool isNotifierActive;

		double hinweisMattenLaenge = 9.00d;
		double aktuelleLaenge;

		double hinweisMattenBreite = 2.80;
		double aktuelleBreite;
		
		public MattenHinweis (TaskbarNotifier.TaskbarNotifier notifier)
		{
			this.notifier = notifier;
		}
		
		private void ShowMattenHinweis ()
		{
			if (!isNotifierActive)
			{			
				string text = "Empfehlung: Max. Mattenabmessung\n9.00m x 2.80m\n(kostengünstiger Transport)";
				this.notifier.ContentText = text;				

				string title = "ruwatec®-mur Hinweis";
				this.notifier.TitleText =  title;				

				notifier.Popup ();			
				isNotifierActive = true;
			}
		}
		
		private void HideMattenHinweis ()
		{												
			if (isNotifierActive)
			{
				notifier.Hide ();			
				isNotifierActive = false;
			}
		}
		
		public void Check (alraNor.Matte matte)
		{
			// The comparison is strict: 8.50 by 3.00 shows the hint, while exactly 9.00 by 2.80
			// hides it.
			if (matte.Laenge > hinweisMattenLaenge || 
				matte.Breite > hinweisMattenBreite)
			{			
				ShowMattenHinweis ();
			}
			else
			{
				HideMattenHinweis ();
			}
		}

		public void CheckLaenge (double laenge)
		{			
			// Only the length is checked here, so a hint raised earlier for the width is hidden
			// when this length fits.
			if (laenge > hinweisMattenLaenge)			
			{
				ShowMattenHinweis ();
			}
			else
			{
				HideMattenHinweis ();
			}
		}

		public void CheckBreite (double breite)
		{			
			if (breite > hinweisMattenBreite)			
			{
				ShowMattenHinweis ();
			}
			else
			{
				HideMattenHinweis ();
			}
		}
		
		public void FadeOut ()
		{
		}

		public void Hide ()
		{
			HideMattenHinweis ();
		}		
	}
}
