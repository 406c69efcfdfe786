/*
 * Import provider with separate pre-process and process steps, each returning a bool, and a typed
 * result list.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface IFileImportProvider<T>
    {
        bool PreProcess(IFileImportModel<T> iFileImportModel);
        bool Process(IFileImportModel<T> iFileImportModel);
        List<T> ResultList { get; }
    }
}
