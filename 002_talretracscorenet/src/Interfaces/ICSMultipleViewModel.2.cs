/*
 * Describes a view model that holds a concept and a list of its models, along with a title, a
 * no-results message, an action placeholder, a busy flag for loading, and an async init that
 * receives the context.
 */
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSMultipleViewModel : Interfaces.ICSActionable
    {
        ICSContext CSContext { get; }
        ICSConcept CSConcept { get; set; }
        List<Interfaces.ICSModel> CSModels { get; set; }
        string UITitle { get; set; }
        string UINoResultsMessage { get; set; }

        string ActionPlaceholder { get; }

        Type GenericType { get; }
        bool IsActionVisible { get; }
        bool IsLoadItemsBusy { get; set; }
        Task InitAsync(Interfaces.ICSContext csContext);
    }
}
