/*
 * Creates or updates the framework's user record from an MFA user, falling back to the login
 * request's email address when no user matches the MFA Id. SharedInstance constructs the helper on
 * first access and returns that same object afterwards. All reads and writes go through the
 * context's user data manager, using the caller's connection container.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;

namespace talretra.cs.core.net.Helpers
{
    public class MFACSUserHelper
    {
        static MFACSUserHelper _SharedInstance;
        public static MFACSUserHelper SharedInstance
        {
            get
            {
                if (_SharedInstance == null)
                {
                    _SharedInstance = new MFACSUserHelper();
                }

                return _SharedInstance;
            }
        }

        public void AddUpdateMFAUserInCS(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSUserLoginRequest csUserLoginRequest, IMFACSUser mfaCSUser)
        {
            // Look up the user first by Id, then by Email address
            ICSUser existingCSUser = csContext.CSModelHelper.CSUserDataManager.GetModelById(csContext, csContext.CSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, mfaCSUser.Id);
            if (!csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(existingCSUser))
            {
                // This runs only when no user has mfaCSUser.Id. A user found by email keeps its
                // own Id, because the update below never copies mfaCSUser.Id.
                existingCSUser = csContext.CSModelHelper.CSUserDataManager.GetModelByAspectName(csContext, csContext.CSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, "EmailAddress", csUserLoginRequest.EmailAddress);
            }

            // The test is repeated here because the email lookup can also return null or a model
            // with an empty Id.
            if (existingCSUser == null || existingCSUser.Id.Equals(Guid.Empty)) // New Guy
            {
                var newCSUser = csContext.CSModelHelper.CSUser_GetNew(csContext, existingCSPersistenceConnectionWrappersContainer, mfaCSUser.Id, mfaCSUser.Code, null);
                newCSUser.FirstName = mfaCSUser.FirstName;
                newCSUser.LastName = mfaCSUser.LastName;
                newCSUser.EmailAddress = mfaCSUser.EmailAddress;
                newCSUser.IsNew = true;

                // Lookups use csContext.CSDatabaseEnum, but this write goes to CSUser's default
                // target database.
                csContext.CSModelHelper.CSUserDataManager.AddModel(csContext, Models.CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, newCSUser);
            }
            else // Old Guy
            {
                existingCSUser.EmailAddress = mfaCSUser.EmailAddress;
                existingCSUser.FirstName = mfaCSUser.FirstName;
                existingCSUser.LastName = mfaCSUser.LastName;
                existingCSUser.IsNew = false;

                // Passes csContext.IsServer through and sets allowFireAndForget to false. IsNew is
                // reset above so the record is not marked as new.
                csContext.CSModelHelper.CSUserDataManager.UpdateModel(csContext, Models.CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, existingCSUser, csContext.IsServer, allowFireAndForget: false);
            }
        }
    }
}
