// Replacement for the maker's shared Office library: a host-independent shape.
namespace PowerUser.Model
{
    /// <summary>
    /// A shape of the host document; each host wraps its own shape type.
    /// </summary>
    public abstract class OfficeShape
    {
        public abstract string Name { get; set; }
        public abstract int Id { get; }
        public abstract string AlternativeText { get; set; }
    }
}
