// Replacement for the maker's shared Office library: colour-button view-model interfaces.
using System.Windows.Input;

namespace PowerUser.ViewModels.Interfaces.Colors
{
    public interface IButtonColorPalette
    {
        ICommand NewColorCommand { get; }
        string NewHexaColor { get; set; }
    }

    public interface IButtonColorPalette2
    {
        ICommand NewColorCommand2 { get; }
        string NewHexaColor2 { get; set; }
    }
}
