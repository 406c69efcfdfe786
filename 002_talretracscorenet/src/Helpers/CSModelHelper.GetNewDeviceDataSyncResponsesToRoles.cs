/*
 * Factory methods that each create one new model of a fixed concrete type through the shared
 * generic GetNew, passing that type's own DefaultTargetPersistenceCSDatabaseEnum as the target
 * database. Each method then hands the new model straight to IndicateModification, with the same
 * context and connection container, before returning it. Callers receive the model typed as its
 * interface. Every method here keeps that two-step order, so none returns a model before
 * IndicateModification has run on it. The Id, Code and parent are passed on unchanged, and how
 * they are used is decided inside GetNew.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Enums.GeneralEnums;
using talretra.cs.core.net.Helpers.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper : ICSModelHelper
    {
        /// <summary>
        /// Static, so a single list is shared by every instance of every class derived from
        /// CSModelHelper for the life of the process; it starts empty.
        /// </summary>
        private static List<string> _InitPersistenceTableForTargetCSDatabaseEnumList = new List<string>();

        /// <summary>
        /// The argument order differs between this signature and GetNew: GetNew takes the parent
        /// model before the connection container, so keep that order when adding another factory of
        /// this shape.
        /// </summary>
        public ICSDeviceDataSyncResponse CSDeviceDataSyncResponse_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSDeviceDataSyncResponse newModel = GetNew<CSDeviceDataSyncResponse>(csContext, CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            // Both calls receive the same context and existing container. IndicateModification
            // runs only after GetNew has returned, so it is given the finished model.
            IndicateModification<CSDeviceDataSyncResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        /// <summary>
        /// The database enum passed is the item type's own default, read from
        /// CSDeviceDataSyncResponseItem, even when parentCSModel is a response.
        /// </summary>
        public ICSDeviceDataSyncResponseItem CSDeviceDataSyncResponseItem_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSDeviceDataSyncResponseItem newModel = GetNew<CSDeviceDataSyncResponseItem>(csContext, CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSDeviceDataSyncResponseItem>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        /// <summary>
        /// The class named in both generic calls must be the same class whose static
        /// DefaultTargetPersistenceCSDatabaseEnum is read here, or the model and the database it is
        /// created for would not match.
        /// </summary>
        public ICSHome CSHome_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSHome newModel = GetNew<CSHome>(csContext, CSHome.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSHome>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        /// <summary>
        /// This method sets no fields itself. Anything beyond what GetNew fills in must be set by
        /// the caller on the returned model.
        /// </summary>
        public ICSLicence CSLicence_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSLicence newModel = GetNew<CSLicence>(csContext, CSLicence.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSLicence>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        public ICSWarmer CSWarmer_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSWarmer newModel = GetNew<CSWarmer>(csContext, CSWarmer.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSWarmer>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        /// <summary>
        /// This method does no lookup of an existing model with the same Id or Code; any such check
        /// would have to happen inside GetNew.
        /// </summary>
        public ICSDataSourceProviderType CSDataSourceProviderType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSDataSourceProviderType newModel = GetNew<CSDataSourceProviderType>(csContext, CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSDataSourceProviderType>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        public ICSDataSourceProvider CSDataSourceProvider_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSDataSourceProvider newModel = GetNew<CSDataSourceProvider>(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSDataSourceProvider>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        /// <summary>
        /// To add a factory for another model, copy this shape and change all three type references
        /// together: the interface returned, the class in both generic calls, and the class whose
        /// default database is read.
        /// </summary>
        public ICSRoleType CSRoleType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSRoleType newModel = GetNew<CSRoleType>(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSRoleType>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        public ICSRole CSRole_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSRole newModel = GetNew<CSRole>(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSRole>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        public ICSRoleMember CSRoleMember_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSRoleMember newModel = GetNew<CSRoleMember>(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSRoleMember>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }

        public ICSRoleCSConceptCSAction CSRoleCSConceptCSAction_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
        {
            ICSRoleCSConceptCSAction newModel = GetNew<CSRoleCSConceptCSAction>(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            IndicateModification<CSRoleCSConceptCSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, newModel);
            return newModel;
        }
    }
}
