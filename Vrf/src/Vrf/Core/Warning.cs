/*
 * Immutable warning value that pairs a WarningId with a message text. It is built either from text
 * or from a message id translated through the application instance. Implicit conversions from
 * string and int let a property return bare text or a number, with the id set to Undefined.
 * Equality and hashing use both the id and the message.
 */
using System;

using LanriDor;

namespace Vrf.Core
{
    public sealed class Warning : IEquatable<Warning>
    {
        private readonly WarningId _warningId;
        private readonly string _message;

        public Warning(WarningId warningId, int messageId) :
            this(warningId, TSApplication.Instance.translateString(messageId))
        {
        }

        public Warning(WarningId warningId, string message)
        {
            // Null and empty text are both rejected with ArgumentNullException, so _message is
            // never null afterwards and GetHashCode can call it directly.
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException("message");
            }

            _warningId = warningId;
            _message = message;
        }

        public static implicit operator Warning(string message)
        {
            return new Warning(WarningId.Undefined, message);
        }

        public static implicit operator Warning(int messageId)
        {
            return new Warning(WarningId.Undefined, messageId);
        }

        /// <summary>
        /// Control wires of one outdoor crossing or overlapping; the text of legacy warning 1658.
        /// </summary>
        public static Warning ControlWiresIntersectedOrOverlapped
        {
            // The int converts implicitly, so each read builds a new Warning. Two reads are Equal
            // but are not the same reference.
            get { return 1658; }
        }

        public WarningId Id
        {
            get { return _warningId; }
        }

        public string Message
        {
            get { return _message; }
        }

        public bool Equals(Warning other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // string.Equals here is an ordinal, case-sensitive comparison.
            return _warningId == other._warningId && string.Equals(_message, other._message);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj is Warning && Equals((Warning) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (_message.GetHashCode()*397) ^ (int) _warningId;
            }
        }
    }
}
