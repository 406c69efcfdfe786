/*
 * Gives workspace-scoped app models a CsWorkspaceId foreign key, and fills it in when defaults are
 * applied. The value comes from the parent model or, failing that, from the user's selected
 * workspace context. Base defaults run first, then the sources are tried in priority order. The
 * referenced workspace is loaded on demand and cached in a private field: the cache and the
 * current key go to the model helper, and its result replaces the cache. The index list extends
 * the base list with two indexes keyed on CsWorkspaceId.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net
{
    public abstract class CsWorkspaceAppModelBaseT<T> : CsAppModelBaseT<T>, ICsWorkspaceAppModel
    {
        #region Persisted Properties

        /// <summary>
        /// Guid.Empty stands for no workspace, and ApplyCustomDefaultsAsync can leave it that way
        /// when no source applies.
        /// </summary>
        private Guid _csWorkspaceId = Guid.Empty;

        #endregion Persisted Properties

        #region Foreign Key Properties

        [talretra.cs.core.net.Attributes.ForeignKey]
        public Guid CsWorkspaceId
        {
            get { return _csWorkspaceId; }
            set { SetProperty(ref _csWorkspaceId, value); }
        }

        #endregion Foreign Key Properties

        #region Constructors

        protected CsWorkspaceAppModelBaseT() { }

        #endregion Constructors

        #region Public Methods

        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // Only the parent's Id is checked here, so a workspace-scoped parent's CsWorkspaceId
            // is copied as is, even when that value is Guid.Empty.
            if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(parentCsModel as ICsWorkspaceAppModel))
            {
                CsWorkspaceId = ((ICsWorkspaceAppModel)parentCsModel!).CsWorkspaceId;
            }
            else if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(parentCsModel))
            {
                // When the parent is itself a workspace, its own Id is the key.
                if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(parentCsModel as CsWorkspace))
                {
                    CsWorkspaceId = ((CsWorkspace)parentCsModel!).Id;
                }
                else if (!csContext.CsWorkspaceCsUserContextId.Equals(Guid.Empty))
                {
                    var selectedCsWorkspaceCsUserContext = await csContext.SelectedCsWorkspaceCsUserContextAsync(existingCsPersistenceConnectionWrappersContainer);

                    if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(selectedCsWorkspaceCsUserContext))
                    {
                        CsWorkspaceId = selectedCsWorkspaceCsUserContext!.CsWorkspaceId;
                    }
                }
            }
        }

        #endregion Public Methods

        #region Data Lazy Load Methods

        /// <summary>
        /// Holds the last workspace returned by the helper, so later calls can reuse it.
        /// </summary>
        private CsWorkspace? _csWorkspace;

        public async Task<ICsWorkspace?> Selected_CsWorkspaceId_CsWorkspaceAsync(
           ICsContext csContext
           , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            ICsModel? csModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspace>(
                                csContext
                                , CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum
                                , existingCsPersistenceConnectionWrappersContainer
                                , _csWorkspace
                                , CsWorkspaceId);
            // The cast requires the helper to return a CsWorkspace or null; any other model type
            // would throw here.
            _csWorkspace = (CsWorkspace?)csModel;
            return _csWorkspace;
        }

        #endregion Data Lazy Load Methods

        #region Abstract Base Methods

        public override async Task<List<CsModelIndex>?> GetCsModelIndexsAsync()
        {
            var csModelIndexes = await base.GetCsModelIndexsAsync();

            // Adds a single-column index on CsWorkspaceId, ascending, identified by a fixed Guid.
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("3D7B8933-004F-4A16-9B28-C49F2A91C501"), false, new List<CsConceptAspectIndex> { new CsConceptAspectIndex { AspectName = nameof(CsWorkspaceId), IsAscending = true } }));

            // Adds a composite index on CsWorkspaceId ascending, then IsDeleted descending, with
            // its own fixed Guid.
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("4C0572A4-C3AB-4810-BE58-35A0008B48DE"), false, new List<CsConceptAspectIndex> { new CsConceptAspectIndex { AspectName = nameof(CsWorkspaceId), IsAscending = true },
                                                   new CsConceptAspectIndex { AspectName = nameof(IsDeleted), IsAscending = false }
                }));

            return csModelIndexes;
        }

        #endregion Abstract Base Methods
    }
}
