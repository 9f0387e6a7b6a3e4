// Replacement for the maker's shared Office library: a key/value pair stored in a shape's alternative text.
namespace PowerUser.Model
{
    public class PuKeyValue
    {
        public PuKeyValue()
        {
        }

        public PuKeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
