/*
 * Keeps a wall from its constructor; CreateAnschluss returns null for every connection area passed
 * to it, so callers receive no connection object.
 */
#region using directives


#endregion

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Klasse fuer die Automatische Erstellung aller Wandanschluesse.
    /// </summary>
    public class AnschlussFactory
    {
        private Wand wand;

        public AnschlussFactory(Wand wand)
        {
            this.wand = wand;
        }

        public Anschluss CreateAnschluss(AnschlussBereich ab)
        {
            Anschluss anschluss = null;
            return anschluss;
        }
    }
}
