/*
 * Wraps a string and converts implicitly to and from string. The string-taking constructor turns
 * null into an empty string, while the Value setter stores what it is given.
 */
using System;

namespace talretra.cs.core.net.Types
{
    public class String500
    {
        private string _value = string.Empty;
        public String Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        public String500()
        {
        }

        public String500(string value)
        {
            Value = value ?? string.Empty;
        }

        public static implicit operator String(String500 d)
        {
            return d._value;
        }

        /// <summary>
        /// Each conversion from string allocates a new wrapper, and a null string becomes an empty
        /// one.
        /// </summary>
        public static implicit operator String500(string d)
        {
            return new String500(d);
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
