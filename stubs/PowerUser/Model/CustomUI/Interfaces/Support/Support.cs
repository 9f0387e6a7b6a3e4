// Replacement for the maker's shared Office library: control capability interfaces.
using System;

namespace PowerUser.Model.CustomUI.Interfaces.Support
{
    public interface ISupportId
    {
        string Id { get; }
    }

    public interface ISupportGetImage
    {
        Func<string> GetImage { get; }
    }
}
