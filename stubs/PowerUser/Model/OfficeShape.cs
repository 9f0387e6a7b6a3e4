// Replacement for the maker's shared Office library: a host-independent shape.
using System.Collections.Generic;
using PuCommon.Model;

namespace PowerUser.Model
{
    /// <summary>
    /// A shape of the host document; each host wraps its own shape type.
    /// </summary>
    public abstract class OfficeShape
    {
        public abstract string Name { get; set; }
        public abstract string AlternativeText { get; set; }
        public abstract float Left { get; set; }
        public abstract float Top { get; set; }
        public abstract float Width { get; set; }
        public abstract float Height { get; set; }

        /// <summary>Null: no fill.</summary>
        public abstract PuColor FillColor { get; set; }

        /// <summary>Null: no outline.</summary>
        public abstract PuColor LineColor { get; set; }

        public abstract string Text { get; set; }
        public abstract bool Visible { get; set; }

        /// <summary>The items of a group; empty for any other shape.</summary>
        public abstract List<OfficeShape> GroupItems { get; }

        public abstract void Select(bool replace);
        public abstract void SendToBack();
        public abstract void Delete();
    }
}
