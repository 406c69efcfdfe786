/*
 * Links one licence to one data source provider through two Guid properties tagged ForeignKey,
 * with an IsActive flag on the link, and each setter stores through the base SetProperty. The UI
 * list label is the inherited Code, returned as is. The body has no await, so the task is already
 * complete, and it differs from the extract-target link, whose label is built from the Id.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsLicenceDataSourceProvider : CsModelBaseT<CsLicenceDataSourceProvider>
    {
        private Guid _csLicenceId;
        [ForeignKey]
        public Guid CsLicenceId
        {
            get { return _csLicenceId; }
            set { SetProperty(ref _csLicenceId, value); }
        }

        private Guid _csDataSourceProviderId;
        [ForeignKey]
        public Guid CsDataSourceProviderId
        {
            get { return _csDataSourceProviderId; }
            set { SetProperty(ref _csDataSourceProviderId, value); }
        }

        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { SetProperty(ref _isActive, value); }
        }

        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
#pragma warning disable 1998
            return this.Code;
#pragma warning restore
        }

    }
}
