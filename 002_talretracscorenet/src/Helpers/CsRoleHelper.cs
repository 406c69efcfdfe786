using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Interfaces.Helpers;
using talretra.cs.core.net.Models;
using System;
using System.Collections.Generic;

namespace talretra.cs.core.net.Helpers
{
    public class CsRoleHelper
    {
        private static CsRoleHelper _SharedCSRoleHelper;
        public static CsRoleHelper SharedInstance
        {
            get
            {
                if (_SharedCSRoleHelper == null)
                {
                    _SharedCSRoleHelper = new CsRoleHelper();
                }

                return _SharedCSRoleHelper;
            }
        }

        #region AC Utilities Methods

        /// <summary>
        /// Access is granted if any of four lookups finds a granting row. They cover the logged-in
        /// user with the aspect, the user without the aspect, Guid.Empty as the member with the
        /// aspect, and Guid.Empty without the aspect. All four queries run on every call.
        /// </summary>
        public bool HasCSRolePermission(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSConcept csConcept, ICSConceptAspect csConceptAspect, CSActionEnum csActionEnum, string overridedCSActionName)
        {
            ICSUser loggedInUserAsCSUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
            // With no logged-in user, the id stays Guid.Empty, so the first two lookups match the
            // same members as the last two.
            Guid loggedInCSUserId = Guid.Empty;

            if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(loggedInUserAsCSUser))
            {
                loggedInCSUserId = loggedInUserAsCSUser.Id;
            }

            Boolean hasAccessGranted1 = QueryCSRolePermission(csContext, existingCSPersistenceConnectionWrappersContainer, csConcept, csConceptAspect, csActionEnum, overridedCSActionName, loggedInCSUserId, true);
            Boolean hasAccessGranted2 = QueryCSRolePermission(csContext, existingCSPersistenceConnectionWrappersContainer, csConcept, null, csActionEnum, overridedCSActionName, loggedInCSUserId, true);
            Boolean hasAccessGranted3 = QueryCSRolePermission(csContext, existingCSPersistenceConnectionWrappersContainer, csConcept, csConceptAspect, csActionEnum, overridedCSActionName, Guid.Empty, true);
            Boolean hasAccessGranted4 = QueryCSRolePermission(csContext, existingCSPersistenceConnectionWrappersContainer, csConcept, null, csActionEnum, overridedCSActionName, Guid.Empty, true);

            return hasAccessGranted1 || hasAccessGranted2 || hasAccessGranted3 || hasAccessGranted4;
        }

        /// <summary>
        /// Selects CSRoleCSConceptCSAction rows whose role has the given user as a member, whose
        /// action code matches the enum, and whose concept, grant flag and overridden action name
        /// match the request.
        /// </summary>
        private bool QueryCSRolePermission(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSConcept csConcept, ICSConceptAspect csConceptAspect, CSActionEnum csActionEnum, string overridedCSActionName, Guid csUserId, Boolean isAccessGranted)
        {
            List<CSRoleCSConceptCSAction> results = null;

            CSDataQueryTypeEnum dataQueryTypeEnum = CSDataQueryTypeEnum.Select;
            List<ICSDataQueryJoin> joins = new List<ICSDataQueryJoin>();//joins
            {
                //join CSRoleMember csRoleMember on currentModel.CSRoleId = csRoleMember.CSRoleId
                String csRoleMemberJoinAlias = "csRoleMember";
                List<ICSDataQueryAspect> csRoleMemberJoinAspects = new List<ICSDataQueryAspect>();
                csRoleMemberJoinAspects.Add(new CSDataQueryAspect(
                        cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Join,
                        sourceIdentifier: "currentModel",
                        sourceFieldName: "CSRoleId",
                        cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals,
                        targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.QueryField,
                        targetValueIdentifier: csRoleMemberJoinAlias,
                        targetFieldName: "CSRoleId",
                        targetFieldNameType: null
                        )
                );
                // The user filter sits in the join condition, so only role members with exactly
                // this user id join. Rows for roles without such a member drop out of the inner
                // join.
                csRoleMemberJoinAspects.Add(new CSDataQueryAspect(
                        cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Join,
                        sourceIdentifier: csRoleMemberJoinAlias,
                        sourceFieldName: "MemberCSUserId",
                        cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals,
                        targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue,
                        targetValueIdentifier: null,
                        targetFieldName: csUserId,
                        targetFieldNameType: null
                        )
                );
                joins.Add(new CSDataQueryJoin(cSDataQueryJoinTypeEnum: CSDataQueryJoinTypeEnum.Inner, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, "CSRoleMember", csRoleMemberJoinAlias, csRoleMemberJoinAspects));
            }

            {
                //join CSAction csAction on csAction.Id = currentModel.ControlCSActionId
                String csActionJoinAlias = "csAction";
                List<ICSDataQueryAspect> joinCSActionAspects = new List<ICSDataQueryAspect>();
                // The action is matched by Code against the enum member name. Renaming an enum
                // member stops it matching existing CSAction rows.
                joinCSActionAspects.Add(new CSDataQueryAspect(
                        cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Join,
                        sourceIdentifier: csActionJoinAlias,
                        sourceFieldName: "Code",
                        cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals,
                        targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue,
                        targetValueIdentifier: null,
                        targetFieldName: csActionEnum.ToString(),
                        targetFieldNameType: null
                        )
                );
                joinCSActionAspects.Add(new CSDataQueryAspect(
                cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Join,
                sourceIdentifier: "currentModel",
                sourceFieldName: "ControlCSActionId",
                cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals,
                targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.QueryField,
                targetValueIdentifier: csActionJoinAlias,
                targetFieldName: "Id",
                targetFieldNameType: null
                )
        );
                joins.Add(new CSDataQueryJoin(cSDataQueryJoinTypeEnum: CSDataQueryJoinTypeEnum.Inner, CSAction.DefaultTargetPersistenceCSDatabaseEnum, "CSAction", csActionJoinAlias, joinCSActionAspects));
            }

            List<ICSDataQueryAspect> csDataQueryAspects = new List<ICSDataQueryAspect>();//where
            {
                csDataQueryAspects.Add(new CSDataQueryAspect(cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Select, sourceIdentifier: "currentModel", sourceFieldName: "*", cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.None, CSDataQueryAspectValueTypeEnum.LiteralValue, null, null));

                // When the context is limited to one role, only that role's rows can grant access.
                if (csContext.RestrictToSpecificCSRole != null)
                {
                    //csRoleCSConceptCSAction.CSRoleId = the specific specified role
                    csDataQueryAspects.Add(new CSDataQueryAspect(cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Where, sourceIdentifier: "currentModel", sourceFieldName: "CSRoleId", cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals, targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue, null, targetFieldName: csContext.RestrictToSpecificCSRole.Id, null));
                }

                //csRoleCSConceptCSAction.ControlCSConceptId = the requested concept.id
                csDataQueryAspects.Add(new CSDataQueryAspect(cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Where, sourceIdentifier: "currentModel", sourceFieldName: "ControlCSConceptId", cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals, targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue, null, targetFieldName: csConcept.Id, null));

                //csRoleCSConceptCSAction.IsAccessGranted = requested IsAccessGranted
                csDataQueryAspects.Add(new CSDataQueryAspect(cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Where, sourceIdentifier: "currentModel", sourceFieldName: "IsAccessGranted", cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals, targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue, null, targetFieldName: isAccessGranted, null));

                //The "ControlOverridedCSActionName" may be null or an actual value
                csDataQueryAspects.Add(new CSDataQueryAspect(cSDataQueryAspectTypeEnum: CSDataQueryAspectTypeEnum.Where, sourceIdentifier: "currentModel", sourceFieldName: "ControlOverridedCSActionName", cSDataQueryAspectComparisonOperatorEnum: CSDataQueryAspectComparisonOperatorEnum.Equals, targetValueTypeEnum: CSDataQueryAspectValueTypeEnum.LiteralValue, null, targetFieldName: overridedCSActionName, null));


            }

            List<ICSDataQueryOrderByAspect> orderByAspects = new List<ICSDataQueryOrderByAspect>();

            CSDataQuery searchCSDataQuery = new CSDataQuery(cSDataQueryTypeEnum: dataQueryTypeEnum,
               cSDataQueryAspects: csDataQueryAspects,
               joins: joins,
               orderByAspects: orderByAspects
               );

            results = (List<CSRoleCSConceptCSAction>)csContext.CSModelHelper.CSRoleCSConceptCSActionDataManager.GetModelsByCSDataQuery(
                                       csContext: csContext,
                                       searchCSDatabaseEnum: CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum,
                                       existingCSPersistenceConnectionWrappersContainer: existingCSPersistenceConnectionWrappersContainer,
                                       csDataQuery: searchCSDataQuery
                                       );

            // A null result is treated as no permission.
            return results == null ? false : (results.Count > 0);
        }

        #endregion
    }
}
