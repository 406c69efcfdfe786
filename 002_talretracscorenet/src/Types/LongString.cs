/*
 * Wraps a string with implicit conversions both ways; converting from a null string yields an
 * empty value.
 */
namespace talretra.cs.core.net.Types
{
    public class LongString
    {
        public string Value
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
        /// <summary>
        /// Starts empty, so the parameterless constructor gives an empty string, not null.
        /// </summary>
        private string _value = string.Empty;

        public LongString()
        {

        }

        public LongString(string value)
        {
            Value = value ?? string.Empty;
        }

        public static implicit operator string(LongString d)
        {
            return d._value;
        }

        /// <summary>
        /// Goes through the constructor's null check.
        /// </summary>
        public static implicit operator LongString(string d)
        {
            return new LongString(d);
        }
        public override string ToString()
        {
            return _value;
        }
    }
}
