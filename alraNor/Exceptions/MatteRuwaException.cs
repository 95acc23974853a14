/*
 * Defines an application exception whose constructors hand their arguments unchanged to
 * ApplicationException.
 */
using System;

namespace alraNor.Exceptions
{
    public class MatteRuwaException : ApplicationException
    {
        public MatteRuwaException()
            : base()
        {
        }

        public MatteRuwaException( string message )
            : base( message )
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException for callers.
        /// </summary>
        public MatteRuwaException( string message, Exception inner )
            : base( message, inner )
        {
        }
    }
}
