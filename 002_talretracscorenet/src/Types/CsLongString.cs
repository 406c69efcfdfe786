using System;

namespace talretra.cs.core.net.Types
{
    /// <summary>
    /// Wrapper that converts implicitly to and from string; the constructor maps null to an empty
    /// string.
    /// </summary>
    public class CsLongString
    {
        private string _value = string.Empty;

        /// <summary>
        /// A new wrapper holding an empty string on each read, so callers never share one instance.
        /// </summary>
        public static CsLongString Empty => new CsLongString(string.Empty);

        public String Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Unlike the constructor, the setter stores null as given.
                _value = value;
            }
        }

        public CsLongString()
        {
        }

        public CsLongString(string value)
        {
            Value = value ?? string.Empty;
        }

        /// <summary>
        /// A null wrapper gives null, so an omitted optional CsLongString passes on as null.
        /// </summary>
        public static implicit operator String(CsLongString d)
        {
            return d?._value;
        }

        public static implicit operator CsLongString(string d)
        {
            return new CsLongString(d);
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
