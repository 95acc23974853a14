/*
 * Joint connection type, a reinforcement connection whose constructor takes a connection area but
 * sets nothing itself.
 */
using System;

namespace alraNor.Anschluesse
{
    [Serializable]
    public class AnschlussFuge : BewehrungsAnschluss
    {
        public AnschlussFuge(AnschlussBereich ab)
        {
        }
    }
}
