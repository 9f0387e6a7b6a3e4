// Replacement for the maker's shared Office library: the custom UI builder base.
namespace PowerUser.Model.CustomUI.Artefacts
{
    public abstract class CustomUiCreator
    {
        public abstract void GetCustomUi(CustomUi customUi);
    }
}
