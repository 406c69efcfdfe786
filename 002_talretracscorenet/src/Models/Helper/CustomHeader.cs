/*
 * A name and an untyped value for one custom header.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CustomHeader
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public CustomHeader() { }
    }
}
