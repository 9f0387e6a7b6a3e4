// Replacement for the maker's shared Office library: the backstage control table.
namespace PowerUser.Model.CustomUI.Artefacts.Backstage
{
    public abstract class BackstageConstants : ArtefactConstants
    {
    }
}
