// Replacement for the maker's shared Office library: keyboard shortcuts.
using System.Collections.Generic;

namespace PowerUser.Model.Shortcuts
{
    public class Shortcut
    {
        public Shortcut(string title, string keys)
        {
            Title = title;
            Keys = keys;
        }

        public string Title { get; }
        public string Keys { get; }
    }

    public class ShortcutGroup
    {
        public ShortcutGroup(string title)
        {
            Title = title;
        }

        public string Title { get; }
        public List<Shortcut> Shortcuts { get; } = new List<Shortcut>();
    }
}
