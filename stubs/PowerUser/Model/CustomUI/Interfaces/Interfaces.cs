// Replacement for the maker's shared Office library: custom UI interfaces.
using System.Xml.Linq;

namespace PowerUser.Model.CustomUI.Interfaces
{
    /// <summary>
    /// A node of the custom UI tree.
    /// </summary>
    public interface IControlContainer
    {
        XElement ToXml();
    }

    public interface IRibbonConstantWord
    {
    }
}
