/*
 * Links one licence to one data extract target by their Guids, with both properties tagged
 * ForeignKey, and carries an IsActive flag for the link itself; each setter stores through the
 * base SetProperty. Its UI list label is the class name, a colon and the record Id, for example
 * "CsLicenceDataExtractTarget: " followed by the Guid's default text.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsLicenceDataExtractTarget : CsModelBaseT<CsLicenceDataExtractTarget>
    {
        private Guid _csLicenceId;
        [ForeignKey]
        public Guid CsLicenceId
        {
            get { return _csLicenceId; }
            set { SetProperty(ref _csLicenceId, value); }
        }

        private Guid _csDataExtractTargetId;
        [ForeignKey]
        public Guid CsDataExtractTargetId
        {
            get { return _csDataExtractTargetId; }
            set { SetProperty(ref _csDataExtractTargetId, value); }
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
            // nameof ties the label prefix to the class name.
            return $"{nameof(CsLicenceDataExtractTarget)}: " + this.Id.ToString();
#pragma warning restore
        }

    }
}
