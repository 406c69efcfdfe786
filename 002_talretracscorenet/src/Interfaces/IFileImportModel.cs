/*
 * Names a file to import by its directory, its file name and a pre-processed file name.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface IFileImportModel<T>
    {
        string DirectoryName { get; set; }
        string FileName { get; set; }
        string PreProcessedFileName { get; set; }
    }
}
