// Replacement for the maker's shared Office library: interfaces of the host application and its settings.
namespace PowerUser.Model.Interfaces
{
    /// <summary>
    /// How shared code reaches Word's documents.
    /// </summary>
    public interface IApplicationWord
    {
        Microsoft.Office.Interop.Word.Application Application_Word { get; }
    }

    public interface IOfficeEvents
    {
    }

    public interface ITabExplorerSettings
    {
        bool OneLinePerApplication { get; }
    }

    public interface ITaskPaneLibrarySettings
    {
    }

    public interface ICompanyTemplates
    {
    }

    public interface IServerManagerWord
    {
    }
}
