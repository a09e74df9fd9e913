/*
 * Defines a serializable application exception whose three constructors each pass their message
 * and inner exception to Exception.
 */
using System;

namespace POTA_Log_File_Cleaner
{
    [Serializable]
    public class InvalidDataException : Exception
    {
        public InvalidDataException()
        {
        }

        public InvalidDataException(string message) : base(message)
        {
        }

        public InvalidDataException(string message, Exception e) : base(message, e)
        {
        }
    }
}
