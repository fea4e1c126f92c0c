/*
 * Declares an internal exception whose constructors hand any message and inner exception unchanged
 * to Exception.
 */
using System;
using System.Windows.Forms;
using LanriDor.Properties;
using System.Xml.Schema;
using Vrf.Persistence;

namespace LanriDor.Classes
{
    internal class AlienFileException : Exception
    {
        public AlienFileException()
        {
        }

        public AlienFileException(String message) : base(message)
        {
        }

        /// <summary>
        /// Chains the causing exception as InnerException for callers.
        /// </summary>
        public AlienFileException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
