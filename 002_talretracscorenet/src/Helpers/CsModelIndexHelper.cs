/*
 * Builds CsModelIndex descriptions from an id, a uniqueness flag and the concept-aspect entries
 * the index covers, checks the input and derives the index name. A lazily created shared instance
 * is offered through SharedInstance, while the class keeps its default public constructor.
 * GetCsModelIndex throws CsBreakoutException when no aspect entries are given, or when provider
 * restriction is requested without providers.
 */
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.core.net.Helpers
{
    public class CsModelIndexHelper
    {
        static CsModelIndexHelper _sharedModelIndexHelper;
        public static CsModelIndexHelper SharedInstance {
            get {
                // Created on first access and reused afterwards; the helper has no instance
                // fields, so all callers share one stateless object.
                if(_sharedModelIndexHelper == null)
                {
                    _sharedModelIndexHelper = new CsModelIndexHelper();
                }              

                return _sharedModelIndexHelper;

            }
        }

        public CsModelIndex GetCsModelIndex(
            Guid modelIndexId
            , bool isUnique
            , List<CsConceptAspectIndex> csConceptAspectIndexs
            , bool isRestrictedToSpecificDBProviders = false
            , List<string> specificDBProviders = null
            , string overriddenName = null
            , string prefix = "ix")
        {

            // Null and empty lists are rejected alike: an index must cover at least one aspect.
            if(csConceptAspectIndexs == null || csConceptAspectIndexs.Count() == 0)
            {
                throw new CsBreakoutException($"Can't Add a CsModel Index without CsConceptAspectIndexs");
            }

            CsModelIndex resultModelIndex = new CsModelIndex
            {
                Id = modelIndexId
                , IsUnique = isUnique
            };            

            // An empty override counts as absent, so both null and "" fall back to the Guid-based
            // name.
            var forceOverriddenName = (overriddenName != null && !overriddenName.Equals(string.Empty));

            // Example: with the default prefix and id 0f8fad5b-d9cb-469f-a165-70867728950e the
            // name is "ix0f8fad5b_d9cb_469f_a165_70867728950e"; with overriddenName "Orders" it is
            // "ixOrders".
            string csModelIndexName = prefix + (forceOverriddenName ? overriddenName : modelIndexId.ToString().Replace("-", "_"));

            resultModelIndex.Name = csModelIndexName;

            resultModelIndex.CsConceptAspectIndexs = csConceptAspectIndexs;

            resultModelIndex.IsRestrictedToSpecificDBProviders = isRestrictedToSpecificDBProviders;
            if (resultModelIndex.IsRestrictedToSpecificDBProviders)
            {
                // Checked only when restriction is on; an empty list is refused just like null.
                if (specificDBProviders == null || !specificDBProviders.Any())
                {
                    throw new CsBreakoutException($"If isRestrictedToSpecificDBProviders is true then specificDBProviders MUST be provided!");
                }

            }

            // Stored even when restriction is off, so a provider list passed with
            // isRestrictedToSpecificDBProviders false stays on the index as given.
            resultModelIndex.SpecificDBProviders = specificDBProviders;

            return resultModelIndex;
        }
    }
}
