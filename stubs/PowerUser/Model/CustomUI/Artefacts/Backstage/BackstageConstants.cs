// Replacement for the maker's shared Office library: the backstage control table and its root.
using System.Xml.Linq;
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.Backstage
{
    public abstract class BackstageConstants : ArtefactConstants
    {
    }

    /// <summary>
    /// The backstage element holding the entries.
    /// </summary>
    public class BackstageObject : ControlBase
    {
        protected override string ElementName => "backstage";

        public override XElement ToXml() => ToContainerXml();
    }
}
