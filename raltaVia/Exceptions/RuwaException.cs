using System;

namespace raltaVia.Exceptions
{
    /// <summary>
    /// Diese Klasse ist die Basisklasse für alle projektspezifischen
    /// Exceptions.
    /// Als Basisklasse muss jede spezifische Exception die Ableitung 
    /// von dieser Klasse enthalten.
    /// </summary>
    public class RuwaException : ApplicationException
    {
        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public RuwaException()
            : base()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="message">Übergebene Fehlermeldung</param>
        public RuwaException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="message">Übergebene Fehlermeldung</param>
        /// <param name="inner">Inner Exception</param>
        public RuwaException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
