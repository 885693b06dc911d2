// Stand-in for the outside assembly that holds Enterprise.Eka.Interfaces.EkaException: an
// exception that keeps the eka result code it was raised with.
using System;

namespace Enterprise.Eka.Interfaces
{
    public class EkaException : Exception
    {
        public EkaException(string message, uint code) : base(message)
        {
            Code = code;
        }

        public uint Code { get; }
    }
}
