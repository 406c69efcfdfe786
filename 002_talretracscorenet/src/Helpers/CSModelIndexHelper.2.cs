/*
 * Builds CSModelIndex descriptions from an index id, a uniqueness flag and the concept aspects the
 * index covers, validating the inputs and deriving the index name. A single instance, created
 * lazily on first access to SharedInstance, is handed out to callers.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.core.net.Helpers
{
    public class CSModelIndexHelper
    {
        private static CSModelIndexHelper _sharedModelIndexHelper;
        public static CSModelIndexHelper SharedInstance
        {
            get
            {
                if (_sharedModelIndexHelper == null)
                {
                    _sharedModelIndexHelper = new CSModelIndexHelper();
                }

                return _sharedModelIndexHelper;
            }
        }

        public CSModelIndex GetCSModelIndex(Guid modelIndexId,
            bool isUnique,
            List<CSConceptAspectIndex> csConceptAspectIndexs,
            bool isRestrictedToSpecificDBProviders = false,
            List<string> specificDBProviders = null,
            string overriddenName = null,
            string prefix = "ix"
            )
        {
            // Throws before anything is built when the aspect list is null or empty.
            if (csConceptAspectIndexs == null || csConceptAspectIndexs.Count() == 0)
            {
                throw new Exception("Can't Add a CSModel Index without CSConceptAspectIndexs");
            }

            CSModelIndex modelIndex = new CSModelIndex()
            {
                Id = modelIndexId,
                IsUnique = isUnique
            };

            // An empty overriddenName counts as not given, so the id-based name is used.
            Boolean nameIsOverridden = (overriddenName != null && !overriddenName.Equals(String.Empty));

            // The prefix is always prepended. Id 0f8fad5b-d9cb-469f-a165-70867728950e with the
            // default prefix gives ix0f8fad5b_d9cb_469f_a165_70867728950e, while overriddenName
            // "Email" gives ixEmail.
            String theName = prefix + ((nameIsOverridden) ? overriddenName : modelIndexId.ToString().Replace("-", "_"));

            modelIndex.Name = theName;
            modelIndex.CSConceptAspectIndexs = csConceptAspectIndexs;
            modelIndex.IsRestrictedToSpecificDBProviders = isRestrictedToSpecificDBProviders;
            if (modelIndex.IsRestrictedToSpecificDBProviders)
            {
                if (specificDBProviders == null || specificDBProviders.Count() == 0)
                {
                    throw new Exception("If isRestrictedToSpecificDBProviders is true then specificDBProviders MUST be provided!");
                }
            }

            // When the restriction flag is false, specificDBProviders is stored exactly as passed,
            // whether null or not.
            modelIndex.SpecificDBProviders = specificDBProviders;

            return modelIndex;
        }
    }
}
