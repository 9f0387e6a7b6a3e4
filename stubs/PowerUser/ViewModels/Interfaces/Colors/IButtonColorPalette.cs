// Replacement for the maker's shared Office library: colour-button view-model interfaces.
namespace PowerUser.ViewModels.Interfaces.Colors
{
    public interface IButtonColorPalette
    {
    }

    public interface IButtonColorPalette2
    {
    }
}
