/*
 * Serves concept-aspect records: it builds their list captions and assembles the filtered query
 * that fills a related-record picker. It creates, adds or updates aspects from typed values, from
 * strings or from an import row, loads the records they refer to, and validates their fields.
 * Nearly every read, write, default and modification call goes through CastCsActionManagerT, the
 * action manager handed to the constructor. Codes naming other records become Guids through
 * short-lived helper managers made by csContext.CsModelHelper, each disposed once its single
 * lookup ends. The write paths share one order: obtain or create the model, assign every field,
 * call IndicateModificationAsync, then call AddModelAsync for new records or UpdateModelAsync for
 * existing ones.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
    #region using;

    using System;
    using System.Collections.Generic;
    using Interfaces;
    using Models;
    using Newtonsoft.Json;
    using System.Linq;
    using System.Reflection;
    using GalaSoft.MvvmLight.Ioc;
    using Enums;
    using Types;
    using Exceptions;
    using Helpers;
    using System.Threading.Tasks;
    using Models.Helper;

    #endregion using;

    /// <summary>
    /// Class CsConceptAspectCsActionManagerTShared.
    /// Implements the <see cref="talretra.cs.core.net.CsActionManagerTShared.CsActionManagerTSharedBase{talretra.cs.core.net.Models.CsConceptAspect}" />
    /// </summary>
    /// <seealso cref="talretra.cs.core.net.CsActionManagerTShared.CsActionManagerTSharedBase{talretra.cs.core.net.Models.CsConceptAspect}" />
    public class CsConceptAspectCsActionManagerTShared : CsActionManagerTSharedBase<CsConceptAspect>
    {
        #region IsConceptFunctions;

        #region GetUiListNameAsync;

        /// <summary>
        /// Builds the caption used in lists from the parent concept's name, a dot and the aspect's
        /// display name. Example: ConceptName "Invoice" and AspectDisplayName "Total" give
        /// "Invoice.Total". When no concept comes back, the prefix and dot are dropped and the
        /// result is "Total".
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            CsConceptAspect csModelT = CastToT(csModel);
            // The concept comes from the action manager rather than from this class's own lookup
            // method of the same name. A null result is handled on the next line instead of being
            // treated as an error.
            CsConcept csConcept = await CastCsActionManagerT.UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(csContext, csModelT);
            // String concatenation treats a null AspectDisplayName as empty. A found concept with
            // a null display name therefore gives "Invoice." rather than throwing.
            return (csConcept != null ? csConcept.ConceptName + "." : string.Empty) + csModelT.AspectDisplayName;
        }

        #endregion GetUiListNameAsync;

        /// <summary>
        /// Builds the picker items for a relation aspect. It loads the aspect by Id, gets the
        /// action manager of the concept the aspect points to, and runs a query filtered by that
        /// concept's own flags and by this call's context. Each returned row becomes an Id and
        /// caption pair, sorted by caption. When showIsLockedForEdit is false, rows whose
        /// IsLockedForEdit is set are hidden. parentCsModel feeds the owner and parent filters in
        /// GetCsDataQueryAsync.
        /// </summary>
        public async Task<List<CsSelectItem>> GetRelatedCsConceptCsSelectItemsAsync(ICsContext csContext, ICsModel parentCsModel, Guid csConceptAspectId, bool showIsLockedForEdit)
        {
            CsConceptAspect csConceptAspect = await CastCsActionManagerT.GetModelTAsync(csContext, csConceptAspectId, true);
            // Both a null model and a model with an empty Id fail this test: the null-conditional
            // yields null, and null != true is true. Either way the caller gets
            // CsBreakoutException instead of an empty list.
            if ((csConceptAspect?.IsIdNotEmpty()) != true)
            {
                // The exception carries only this message, so a caller cannot tell a missing
                // record from one with an empty Id.
                throw new CsBreakoutException("csConceptAspect could not be found!");
            }

            // RelatedCsConceptId names the concept whose rows the picker lists, not the concept
            // this aspect belongs to.
            Guid csConceptId = csConceptAspect.RelatedCsConceptId;
            // The helper returns the action manager for that related concept. The query below
            // therefore runs against the related records, not against concept aspects, and this
            // class's own manager is passed along as context.
            ICsActionManager relatedCsActionManager = await csContext.CsActionManagerHelper.GetBasedOnCsConceptIdAsync(csContext, csConceptId, this.CastCsActionManagerT);
            // The query is built from the aspect and the parent model, not from the related
            // manager. GetCsDataQueryAsync decides which Where parts apply.
            CsDataQuery csDataQuery = await GetCsDataQueryAsync(csContext, parentCsModel, csConceptAspect, showIsLockedForEdit);
            // The rows come back as ICsModel from the related manager. An empty result leads to an
            // empty list, not to an error.
            List<ICsModel> relatedItems = await relatedCsActionManager.GetModelsByCsDataQueryAsync(csContext, csDataQuery);
            // Sorting happens in memory on the UiListName each model already carries, before the
            // loop below computes Description. The order therefore comes from that property, not
            // from the Description strings built below.
            relatedItems = relatedItems.OrderBy(x => x.UiListName).ToList();
            int max = relatedItems.Count;
            List<CsSelectItem> relatedCsSelectItems = new List<CsSelectItem>();
            // Each caption is awaited in turn, so one GetUiListNameAsync call runs per row and the
            // items keep the sorted order.
            for (int i = 0; i < max; i++)
            {
                ICsModel relatedCsModel = relatedItems[i];
                // Only the Id and the caption reach the picker; the rest of the related model is
                // dropped here.
                CsSelectItem csSelectItem = new CsSelectItem()
                {
                    Id = relatedCsModel.Id,
                    Description = await relatedCsActionManager.GetUiListNameAsync(csContext, relatedCsModel),
                };
                relatedCsSelectItems.Add(csSelectItem);
            }
            // One item per related row, in the order set by the sort above.
            return relatedCsSelectItems;
        }

        /// <summary>
        /// Finds one aspect of a concept by its AspectName. The query selects every field and
        /// requires both ParentCsConceptId equal to parentCsConceptId and AspectName equal to
        /// aspectName, with the two Where parts joined by AND. GetCsDataQueryAsync uses it to test
        /// whether a concept has fields such as IsActive, and treats a null or empty-Id result as
        /// absent.
        /// </summary>
        public async Task<CsConceptAspect> GetByParentCsConceptIdAndAspectNameAsync(ICsContext csContext, Guid parentCsConceptId, string aspectName)
        {
            // Each AddCsDataQueryAspect call returns the query, so the Select part and both Where
            // parts chain onto one CsDataQuery built with no aspect, join or order-by lists. The
            // parts are added in the order Select, ParentCsConceptId, AspectName, all with the
            // Equals comparison on literal values.
            ICsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, false, null, null, null)
                .AddCsDataQueryAspect(new CsDataQueryAspect(
                    CsEnums.CsDataQueryAspectTypeEnum.Select,
                    "currentModel",
                    "*",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    null,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false))
                .AddCsDataQueryAspect(new CsDataQueryAspect(
                    CsEnums.CsDataQueryAspectTypeEnum.Where,
                    "currentModel",
                    "ParentCsConceptId",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    parentCsConceptId,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false))
                .AddCsDataQueryAspect(new CsDataQueryAspect(
                    CsEnums.CsDataQueryAspectTypeEnum.Where,
                    "currentModel",
                    "AspectName",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    aspectName,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false));
            // A single model is returned for the query. The callers in this class read it through
            // ?. and IsIdNotEmpty, so both null and an empty-Id model count as not found.
            return await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, csDataQuery);
        }

        /// <summary>
        /// Assembles the query behind GetRelatedCsConceptCsSelectItemsAsync. It starts with a
        /// Select of every field and adds guarded Where parts. Workspace, activity, debug and
        /// selectability filters apply only when the related concept has an aspect of that name.
        /// The IsLockedForEdit filter applies only when showIsLockedForEdit is false. Owner and
        /// parent filters apply only when this aspect sets the matching flag and the needed Id is
        /// not empty.
        /// </summary>
        private async Task<CsDataQuery> GetCsDataQueryAsync(ICsContext csContext, ICsModel parentCsModel, ICsConceptAspect csConceptAspect, bool showIsLockedForEdit)
        {
            // This is the concept whose rows are being filtered, so the probes below inspect that
            // concept's fields, not those of this aspect's parent.
            Guid relatedCsConceptId = csConceptAspect.RelatedCsConceptId;
            // A separate concept action manager is made for this lookup and disposed in the
            // finally block, whatever path leaves the try.
            ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                // csConcept.Id is read on the next lines without a null check, so the related
                // concept must exist. A missing one ends in NullReferenceException before any
                // filter is built.
                CsConcept csConcept = await csConceptCsActionManagerT.GetModelTAsync(csContext, relatedCsConceptId, true);
                // Each of the four probes asks whether the related concept defines a field with
                // that AspectName, and the flags decide which Where parts follow. None of these
                // four filters is placed on a field the concept does not declare. Example: a
                // concept with IsActive but no CsWksId gets an IsActive filter and no workspace
                // filter.
                CsConceptAspect csWksIdCsConceptAspect = await GetByParentCsConceptIdAndAspectNameAsync(csContext, csConcept.Id, "CsWksId");
                // ?? false turns a null probe into false, so a missing aspect and an aspect with
                // an empty Id are treated alike.
                bool csWksIdCsConceptAspectComputed = ((csWksIdCsConceptAspect?.IsIdNotEmpty()) ?? false);
                CsConceptAspect isActiveCsConceptAspect = await GetByParentCsConceptIdAndAspectNameAsync(csContext, csConcept.Id, "IsActive");
                bool isActiveCsConceptAspectComputed = ((isActiveCsConceptAspect?.IsIdNotEmpty()) ?? false);
                CsConceptAspect isOnlyForDebugCsConceptAspect = await GetByParentCsConceptIdAndAspectNameAsync(csContext, csConcept.Id, "IsOnlyForDebug");
                bool isOnlyForDebugCsConceptAspectComputed = ((isOnlyForDebugCsConceptAspect?.IsIdNotEmpty()) ?? false);
                CsConceptAspect isUiSelectableCsConceptAspect = await GetByParentCsConceptIdAndAspectNameAsync(csContext, csConcept.Id, "IsUiSelectable");
                bool isUiSelectableCsConceptAspectComputed = ((isUiSelectableCsConceptAspect?.IsIdNotEmpty()) ?? false);

                CsEnums.CsDataQueryTypeEnum csDataQueryType = CsEnums.CsDataQueryTypeEnum.Select;
                List<ICsDataQueryJoin> csDataQueryJoins = new List<ICsDataQueryJoin>();
                // The query always starts from a Select of every field of the current model. Every
                // Where part added after it is joined by AND, except the second workspace part,
                // which uses OR.
                List<ICsDataQueryAspect> csDataQueryAspects = new List<ICsDataQueryAspect>()
                {
                    new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select,
                        "currentModel",
                        "*",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        null,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false)
                };

                // With a CsWksId field present, the query compares CsWksId with
                // csContext.LoggedInCsWksId and, in a second part joined by OR, with Guid.Empty.
                // The two parts differ in their last two flags: true then false on the first,
                // false then true on the second. They are added as a pair and must stay adjacent
                // and in this order.
                if (csWksIdCsConceptAspectComputed)
                {
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "CsWksId",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        csContext.LoggedInCsWksId,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        true,
                        false));
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "CsWksId",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        Guid.Empty,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.OR,
                        false,
                        true));
                }

                // Locked rows are hidden unless the caller asks to see them. This filter does not
                // depend on the related concept declaring an IsLockedForEdit field, so a concept
                // without that field still gets the condition.
                if (!showIsLockedForEdit)
                {
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "IsLockedForEdit",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        false,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false));
                }

                // When the concept has an IsActive field, only rows with IsActive equal to true
                // are offered.
                if (isActiveCsConceptAspectComputed)
                {
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "IsActive",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        true,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false));
                }

                // Debug-only rows are filtered out only outside debugging. While
                // csContext.IsDebugging is true, no IsOnlyForDebug condition is added and those
                // rows appear too.
                if (isOnlyForDebugCsConceptAspectComputed && !csContext.IsDebugging)
                {
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "IsOnlyForDebug",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        false,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false));
                }

                // When the concept has an IsUiSelectable field, rows with IsUiSelectable false are
                // left out of the picker.
                if (isUiSelectableCsConceptAspectComputed)
                {
                    csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "IsUiSelectable",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        true,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false));
                }

                // Owner filtering ties related rows to the parent model. The column name is the
                // Code of this aspect's own parent concept plus "Id", and its value is
                // parentCsModel.Id. Example: a parent concept with Code "Order" and a parent model
                // with Id G add the condition OrderId = G. An empty parent Id adds nothing, so
                // every row passes this step.
                if (csConceptAspect.IsAspectFilteredByOwnerId)
                {
                    // This call also stores the concept in the aspect's
                    // Selected_ParentCsConceptId_CsConcept. ownerCsConcept.Code is read with no
                    // null check, so the aspect's parent concept must exist whenever
                    // IsAspectFilteredByOwnerId is set.
                    CsConcept ownerCsConcept = await UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(csContext, csConceptAspect);
                    string idPropertyTestName = ownerCsConcept.Code + "Id";
                    Guid idPropertyId = parentCsModel.Id;
                    if (!idPropertyId.Equals(Guid.Empty))
                    {
                        csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                            "currentModel",
                            idPropertyTestName,
                            CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                            CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                            CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                            null,
                            idPropertyId,
                            null,
                            CsEnums.CsDataQueryClauseAppenderEnum.AND,
                            false,
                            false));
                    }
                }

                // Parent filtering follows a two-step chain: RelatedCsConceptAspectId leads to
                // another aspect, and that aspect's parent concept supplies a Code. The Code plus
                // "Id" names a property read by reflection from parentCsModel, and the related
                // rows are limited to the one whose Id equals that value. Example: Code "Customer"
                // reads parentCsModel.CustomerId; if it holds G, the picker offers only the row
                // with Id G.
                if (csConceptAspect.IsAspectFilteredByParentId)
                {
                    // Both lookups also fill the Selected_ properties of the aspects they receive.
                    // Neither result is null-checked, so the related aspect and its parent concept
                    // must both exist when IsAspectFilteredByParentId is set.
                    CsConceptAspect aspectValueParameterCsConceptAspect = await UpdateAndGetSelected_RelatedCsConceptAspectId_CsConceptAspectAsync(csContext, csConceptAspect);
                    CsConcept parentCsConcept = await UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(csContext, aspectValueParameterCsConceptAspect);
                    string idPropertyTestName = parentCsConcept.Code + "Id";
                    // GetProperty matches a public property by exact, case-sensitive name, so the
                    // concept Code must match the property's spelling on the parent model's
                    // runtime type.
                    PropertyInfo idPropertyInfo = parentCsModel.GetType().GetProperty(idPropertyTestName);
                    // A missing property is an error. An empty property value, handled below, only
                    // skips the filter.
                    if (idPropertyInfo == null)
                    {
                        throw new CsBreakoutException("Property " + idPropertyTestName + " could not be found!");
                    }
                    // as Guid? yields null when the property holds null or a value of another
                    // type, and ?? maps that to Guid.Empty. An empty value then skips the filter
                    // instead of matching nothing.
                    Guid idPropertyId = (idPropertyInfo.GetValue(parentCsModel) as Guid?) ?? Guid.Empty;
                    if (!idPropertyId.Equals(Guid.Empty))
                    {
                        // The condition is on the related row's own Id, so only rows whose Id
                        // equals the parent model's reference pass.
                        csDataQueryAspects.Add(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                            "currentModel",
                            "Id",
                            CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                            CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                            CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                            null,
                            idPropertyId,
                            null,
                            CsEnums.CsDataQueryClauseAppenderEnum.AND,
                            false,
                            false));
                    }
                }

                // No order-by is set. GetRelatedCsConceptCsSelectItemsAsync sorts the rows in
                // memory after the query returns.
                List<ICsDataQueryOrderByAspect> csDataQueryOrderByAspects = new List<ICsDataQueryOrderByAspect>();
                CsDataQuery csDataQuery = new CsDataQuery(csDataQueryType, true, csDataQueryAspects, csDataQueryJoins, csDataQueryOrderByAspects);
                return csDataQuery;
            }
            finally
            {
                // ?. guards against a null manager from the helper. Disposal runs even when a
                // lookup above throws, and the exception then passes on to the caller.
                csConceptCsActionManagerT?.Dispose();
            }
        }

        /// <summary>
        /// Returns the UI-visible aspects of one concept in display order. ParentCsConceptId must
        /// equal parentCsModel.Id and IsAspectUIVisible must be true, and results are sorted by
        /// AspectUIOrder ascending. Example: visible aspects with AspectUIOrder 3, 1 and 2 come
        /// back as 1, 2, 3, and a hidden aspect is left out whatever its order.
        /// </summary>
        public async Task<List<CsConceptAspect>> GetForCsViewSectionRelationAsync(ICsContext csContext, ICsModel parentCsModel)
        {
            // The container is obtained from SimpleIoc.Default without being cached there, so this
            // method holds the instance and disposes it in the finally block.
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICsPersistenceConnectionWrappersContainer>();
            try
            {
                CsEnums.CsDataQueryTypeEnum csDataQueryType = CsEnums.CsDataQueryTypeEnum.Select;
                List<ICsDataQueryJoin> csDataQueryJoins = new List<ICsDataQueryJoin>();
                // The parent field name is assembled from CsCodes.CsConcept between "Parent" and
                // "Id", so it follows whatever that code holds.
                List<ICsDataQueryAspect> csDataQueryAspects = new List<ICsDataQueryAspect>()
                {
                    new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select,
                        "currentModel",
                        "*",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        null,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false),
                    new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "Parent" + CsCodes.CsConcept + "Id",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        parentCsModel.Id,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false),
                    new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "IsAspectUIVisible",
                        CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                        CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        true,
                        null,
                        CsEnums.CsDataQueryClauseAppenderEnum.AND,
                        false,
                        false)
                };
                // The data query does the ordering here, unlike the picker query, which sorts in
                // memory.
                List<ICsDataQueryOrderByAspect> csDataQueryOrderByAspects = new List<ICsDataQueryOrderByAspect>()
                {
                    new CsDataQueryOrderByAspect("currentModel", "AspectUIOrder", CsEnums.CsDataQueryOrderByAspectDirectionEnum.Ascending)
                };
                CsDataQuery csDataQuery = new CsDataQuery(csDataQueryType, false, csDataQueryAspects, csDataQueryJoins, csDataQueryOrderByAspects);
                // The await sits inside the try, so the container is disposed only after the query
                // has finished, not as soon as the task is created.
                return await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery);
            }
            finally
            {
                // Runs whether the query succeeds or throws; ?. covers a null instance.
                existingCsPersistenceConnectionWrappersContainer?.Dispose();
            }
        }

        #endregion IsConceptFunctions;

        #region Constructor;

        /// <summary>
        /// Casts the base CsActionManager again on every read instead of holding a typed copy. If
        /// the manager passed to the constructor does not implement
        /// ICsConceptAspectCsActionManagerT, each access throws InvalidCastException rather than
        /// construction failing.
        /// </summary>
        protected ICsConceptAspectCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsConceptAspectCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// The class declares no fields of its own. The manager given here is what
        /// CastCsActionManagerT casts on each use.
        /// </summary>
        public CsConceptAspectCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        #endregion Constructor;

        #region GetNewT;

        /// <summary>
        /// Creates a new aspect in memory only. It obtains a bare model, copies the required values
        /// in, and replaces null optional values with neutral defaults. ApplyDefaultsAsync and
        /// IndicateModificationAsync run next. Nothing here calls AddModelAsync, so the caller must
        /// add the model to store it.
        /// </summary>
        public async Task<CsConceptAspect> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
                Guid ParentCsConceptId,
                Guid CsConceptAspectTypeId,
                string AspectName,
                string AspectDisplayName,
                string AspectParameterDataType,
                string AspectParameterName,
                int AspectUIOrder,
                bool IsInherited,
                bool IsAspectFilteredByParentId,
                bool IsAspectFilteredByOwnerId,
                bool IsNullValueAllowed,
                bool IsAspectInstructionsShownByDefault,
                bool IsAspectActive,
                bool IsAspectRequired,
                string AspectCodeDataType,
                bool IsAspectUIVisible,
                string DependencyOrder,
                CsLongString? Code = null,
                CsLongString? IntegrationCode = null,
                Guid? Id = null,
                Guid? CsConceptId = null,
                CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
                bool? IsPartOfCs = null,
                DateTime? CreationDateTimeUtc = null,
                DateTime? LastModifiedDateTimeUtc = null,
                string? DefaultValue = null,
                string? ParameterDefaultValue = null,
                string? ValueMask = null,
                string? AspectHelpText = null,
                string? AspectInstructions = null,
                Guid? RelatedCsConceptAspectId = null,
                Guid? RelatedCsConceptId = null,
                int? MinValueLength = null,
                int? MaxValueLength = null)
        {
            // The model is created for CsConceptAspect's default target database with the given Id
            // and Code. The ! only silences the nullable warning and has no runtime effect, so a
            // null Code still goes through the string conversion.
            CsConceptAspect csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code!, utcNow);
            // Required values are copied exactly as given, with no check here. Empty names or ids
            // are caught only if ValidateAspectsAsync runs later.
            csModel.ParentCsConceptId = ParentCsConceptId;
            csModel.CsConceptAspectTypeId = CsConceptAspectTypeId;
            csModel.AspectName = AspectName;
            csModel.AspectDisplayName = AspectDisplayName;
            csModel.AspectParameterDataType = AspectParameterDataType;
            csModel.AspectParameterName = AspectParameterName;
            csModel.AspectUIOrder = AspectUIOrder;
            csModel.IsInherited = IsInherited;
            csModel.IsAspectFilteredByParentId = IsAspectFilteredByParentId;
            csModel.IsAspectFilteredByOwnerId = IsAspectFilteredByOwnerId;
            csModel.IsNullValueAllowed = IsNullValueAllowed;
            csModel.IsAspectInstructionsShownByDefault = IsAspectInstructionsShownByDefault;
            csModel.IsAspectActive = IsAspectActive;
            csModel.IsAspectRequired = IsAspectRequired;
            csModel.AspectCodeDataType = AspectCodeDataType;
            csModel.IsAspectUIVisible = IsAspectUIVisible;
            csModel.DependencyOrder = DependencyOrder;
            // A null IntegrationCode is stored as CsLongString.Empty converted to string.
            csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
            // Each (x != null ? x : d) ?? d pair gives x when set and d otherwise. Example:
            // CsConceptId null gives Guid.Empty, IsPartOfCs null gives false, and MinValueLength
            // null gives 0.
            csModel.CsConceptId = (CsConceptId != null ? CsConceptId : Guid.Empty) ?? Guid.Empty;
            // A null PersistenceCsDatabaseEnum becomes CsDatabaseEnum.Empty, not the default
            // target database used to create the model.
            csModel.PersistenceCsDatabaseEnum = (PersistenceCsDatabaseEnum != null ? PersistenceCsDatabaseEnum : CsEnums.CsDatabaseEnum.Empty) ?? CsEnums.CsDatabaseEnum.Empty;
            csModel.IsPartOfCs = (IsPartOfCs != null ? IsPartOfCs : false) ?? false;
            // Null timestamps become DateTime.MinValue rather than the current time. utcNow is
            // passed only to the calls below.
            csModel.CreationDateTimeUtc = (CreationDateTimeUtc != null ? CreationDateTimeUtc : DateTime.MinValue) ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = (LastModifiedDateTimeUtc != null ? LastModifiedDateTimeUtc : DateTime.MinValue) ?? DateTime.MinValue;
            // Null strings become string.Empty, so none of these five fields holds null after this
            // step.
            csModel.DefaultValue = DefaultValue ?? string.Empty;
            csModel.ParameterDefaultValue = ParameterDefaultValue ?? string.Empty;
            csModel.ValueMask = ValueMask ?? string.Empty;
            csModel.AspectHelpText = AspectHelpText ?? string.Empty;
            csModel.AspectInstructions = AspectInstructions ?? string.Empty;
            csModel.RelatedCsConceptAspectId = (RelatedCsConceptAspectId != null ? RelatedCsConceptAspectId : Guid.Empty) ?? Guid.Empty;
            // Both related Ids default to Guid.Empty. ValidateAspectsAsync accepts that for them,
            // unlike ParentCsConceptId and CsConceptAspectTypeId, which must not be empty.
            csModel.RelatedCsConceptId = (RelatedCsConceptId != null ? RelatedCsConceptId : Guid.Empty) ?? Guid.Empty;
            csModel.MinValueLength = (MinValueLength != null ? MinValueLength : 0) ?? 0;
            // Lengths default to 0. No step here or in ValidateAspectsAsync compares
            // MinValueLength with MaxValueLength.
            csModel.MaxValueLength = (MaxValueLength != null ? MaxValueLength : 0) ?? 0;
            // Defaults are applied after the explicit values are set, so ApplyDefaultsAsync sees
            // them. Running it earlier would let the assignments above overwrite whatever it
            // fills.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code!, parentCsModel, utcNow);
            // Called last, after every field holds its final value, with the same utcNow given to
            // creation and defaults.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        #endregion GetNewT;

        #region AddOrUpdate;

        #region AddOrUpdateByStringParameters;

        /// <summary>
        /// Adds or updates one aspect from text values. It decides between add and update, lets
        /// PopulateFromStringValuesAsync parse every string into the model, then writes the model.
        /// Related records are named by Code and resolved to Ids during population.
        /// createCsDeviceDataRecords controls only the options passed to the final add or update.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string? IdAsString = "", string? CodeAsString = "", string? IntegrationCodeAsString = "", string? CsConceptCodeAsString = "", string? PersistenceCsDatabaseEnumAsString = "", string? ParentCsConceptCodeAsString = "", string? CsConceptAspectTypeCodeAsString = "", string? AspectNameAsString = "", string? AspectDisplayNameAsString = "", string? AspectParameterDataTypeAsString = "", string? AspectParameterNameAsString = "", string? AspectUIOrderAsString = "", string? IsInheritedAsString = "", string? RelatedCsConceptAspectCodeAsString = "", string? DefaultValueAsString = "", string? ParameterDefaultValueAsString = "", string? ValueMaskAsString = "", string? RelatedCsConceptCodeAsString = "", string? IsAspectFilteredByParentIdAsString = "", string? IsAspectFilteredByOwnerIdAsString = "", string? MinValueLengthAsString = "", string? MaxValueLengthAsString = "", string? IsNullValueAllowedAsString = "", string? IsAspectInstructionsShownByDefaultAsString = "", string? AspectHelpTextAsString = "", string? AspectInstructionsAsString = "", string? IsAspectActiveAsString = "", string? IsAspectRequiredAsString = "", string? AspectCodeDataTypeAsString = "", string? IsAspectUIVisibleAsString = "", string? IsPartOfCsAsString = "", string? DependencyOrderAsString = "", string? CreationDateTimeUtcAsString = "", string? LastModifiedDateTimeUtcAsString = "", string? IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            string Code = CodeAsString;
            ICsConceptAspect csModel = null;
            // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
            // spaces allowed; any other non-blank text throws FormatException. When the text is
            // blank, the lookup below sets isNew.
            bool isNew = (!String.IsNullOrWhiteSpace(IsNewAsString) ? (bool?)Convert.ToBoolean(IsNewAsString) : null) ?? true;
            // When IsNewAsString is blank, the existing record is looked up by Code. A miss,
            // or a hit with an empty Id, counts as new.
            if ((String.IsNullOrWhiteSpace(IsNewAsString)))
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = ((csModel == null) || (csModel.Id == Guid.Empty));
            }
            if (isNew)
            {
                // When isNew comes from the caller as true, csModel is null until this point.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached when IsNewAsString says false, so the record is fetched by Code. If none
                // exists, csModel stays null and reading csModel.Id in the populate call throws
                // NullReferenceException. "false" therefore requires an existing Code.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // All fields but Id, timestamps included, are overwritten from the strings; a record
            // found by Code keeps its own Id.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, ParentCsConceptCodeAsString, CsConceptAspectTypeCodeAsString, AspectNameAsString, AspectDisplayNameAsString, AspectParameterDataTypeAsString, AspectParameterNameAsString, AspectUIOrderAsString, IsInheritedAsString, RelatedCsConceptAspectCodeAsString, DefaultValueAsString, ParameterDefaultValueAsString, ValueMaskAsString, RelatedCsConceptCodeAsString, IsAspectFilteredByParentIdAsString, IsAspectFilteredByOwnerIdAsString, MinValueLengthAsString, MaxValueLengthAsString, IsNullValueAllowedAsString, IsAspectInstructionsShownByDefaultAsString, AspectHelpTextAsString, AspectInstructionsAsString, IsAspectActiveAsString, IsAspectRequiredAsString, AspectCodeDataTypeAsString, IsAspectUIVisibleAsString, IsPartOfCsAsString, DependencyOrderAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Runs after population, so it sees the parsed values, including the timestamps taken
            // from the strings.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew)
            {
                // The flag is inverted: createCsDeviceDataRecords false sets
                // DisableCreateDataAddModel true, and true sets it false.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared only after AddModelAsync returns. If the add throws, the model
                // keeps its earlier flag.
                csModel.IsNew = false;
            }
            else
            {
                // Updates use the matching inverted flag on CsUpdateModelOptions.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            // Returns the same instance that was written, with IsNew false when it was added.
            return csModel;
        }

        #endregion AddOrUpdateByStringParameters;

        #region AddOrUpdateByParameters;

        /// <summary>
        /// Adds or updates one aspect from typed values. Related records arrive as Codes and are
        /// resolved to Ids first. All fields, timestamps included, are then assigned, the
        /// modification call runs, and the model is added or updated. IsNew decides add versus
        /// update unless it is null.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string CsConceptAspectTypeCode, string AspectName, string AspectDisplayName, string AspectParameterDataType, string AspectParameterName, int AspectUIOrder, bool IsInherited, string RelatedCsConceptAspectCode, string DefaultValue, string ParameterDefaultValue, string ValueMask, string RelatedCsConceptCode, bool IsAspectFilteredByParentId, bool IsAspectFilteredByOwnerId, int MinValueLength, int MaxValueLength, bool IsNullValueAllowed, bool IsAspectInstructionsShownByDefault, string AspectHelpText, string AspectInstructions, bool IsAspectActive, bool IsAspectRequired, string AspectCodeDataType, bool IsAspectUIVisible, bool IsPartOfCs, string DependencyOrder, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsConceptAspect csModel = null;
            // IsNew null means "decide by looking up Code". A non-null value is trusted as given.
            bool isNew = IsNew ?? true;
            if ((IsNew == null))
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
                isNew = ((csModel == null) || (csModel.Id == Guid.Empty));
            }
            if (isNew)
            {
                // The Id argument is used to create the model and assigned again below. If Id is
                // Guid.Empty, that later assignment sets the model's Id to Guid.Empty, whatever
                // the creation step chose.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            }
            else if (csModel == null)
            {
                // IsNew false with no record under that Code leaves csModel null, and the first
                // field assignment below throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            }
            Guid CsConceptId = System.Guid.Empty;
            // Each Code is resolved with its own helper manager, created and disposed around a
            // single GetRelatedIdFromCodeAsync call. This local variable is reused for three
            // concept managers, but each one is disposed before it is overwritten.
            ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                // The record type is named by CsCodes.CsConcept.ToString(). Whatever Id
                // GetRelatedIdFromCodeAsync returns for the Code, an unknown or blank one
                // included, is stored without a check.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            finally
            {
                localCsConceptIdCsConceptCsActionManagerT?.Dispose();
            }
            Guid ParentCsConceptId = System.Guid.Empty;
            localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                // The resolved parent Id is stored as returned. An empty one is rejected later by
                // ValidateAspectsAsync with "Table Not Specified!", not here.
                ParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ParentCsConceptCode);
            }
            finally
            {
                localCsConceptIdCsConceptCsActionManagerT?.Dispose();
            }
            Guid CsConceptAspectTypeId = System.Guid.Empty;
            // The using blocks dispose their managers the same way as the try/finally blocks
            // around them, on success and on exception.
            using (ICsConceptAspectTypeCsActionManagerT localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectTypeCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptAspectTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT, CsCodes.CsConceptAspectType.ToString(), CsConceptAspectTypeCode);
            }
            Guid RelatedCsConceptAspectId = System.Guid.Empty;
            // Related aspects resolve through a new CsConceptAspect manager rather than through
            // the one this class wraps, so disposing it leaves CastCsActionManagerT untouched.
            using (ICsConceptAspectCsActionManagerT localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                RelatedCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), RelatedCsConceptAspectCode);
            }
            Guid RelatedCsConceptId = System.Guid.Empty;
            localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                RelatedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), RelatedCsConceptCode);
            }
            finally
            {
                localCsConceptIdCsConceptCsActionManagerT?.Dispose();
            }

            // The Id argument is written only on add; a record found by Code keeps its own Id.
            if (isNew) csModel.Id = Id;
            // From here every field is overwritten with the arguments, so an update replaces
            // stored values wholesale. Passing empty strings, zero or false clears what was
            // stored.
            csModel.Code = (string)Code;
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ParentCsConceptId = ParentCsConceptId;
            csModel.CsConceptAspectTypeId = CsConceptAspectTypeId;
            csModel.AspectName = AspectName;
            csModel.AspectDisplayName = AspectDisplayName;
            csModel.AspectParameterDataType = AspectParameterDataType;
            csModel.AspectParameterName = AspectParameterName;
            csModel.AspectUIOrder = AspectUIOrder;
            csModel.IsInherited = IsInherited;
            csModel.RelatedCsConceptAspectId = RelatedCsConceptAspectId;
            csModel.DefaultValue = DefaultValue;
            csModel.ParameterDefaultValue = ParameterDefaultValue;
            csModel.ValueMask = ValueMask;
            csModel.RelatedCsConceptId = RelatedCsConceptId;
            csModel.IsAspectFilteredByParentId = IsAspectFilteredByParentId;
            csModel.IsAspectFilteredByOwnerId = IsAspectFilteredByOwnerId;
            csModel.MinValueLength = MinValueLength;
            csModel.MaxValueLength = MaxValueLength;
            csModel.IsNullValueAllowed = IsNullValueAllowed;
            csModel.IsAspectInstructionsShownByDefault = IsAspectInstructionsShownByDefault;
            csModel.AspectHelpText = AspectHelpText;
            csModel.AspectInstructions = AspectInstructions;
            csModel.IsAspectActive = IsAspectActive;
            csModel.IsAspectRequired = IsAspectRequired;
            csModel.AspectCodeDataType = AspectCodeDataType;
            csModel.IsAspectUIVisible = IsAspectUIVisible;
            csModel.IsPartOfCs = IsPartOfCs;
            csModel.DependencyOrder = DependencyOrder;
            // Creation and modification times are taken from the arguments; utcNow is used only by
            // the calls below.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Called after all assignments, the same order as in the string path.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew)
            {
                // createCsDeviceDataRecords false sets DisableCreateDataAddModel true, and the
                // reverse.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }

        #endregion AddOrUpdateByParameters;

        #endregion AddOrUpdate;

        #region PopulateT;

        #region PopulateFromCsDataImportTableRowAsync;

        /// <summary>
        /// Fills an existing model from one import row. Row fields are matched by name into locals,
        /// Codes in the row are resolved to Ids, every field of the model is overwritten, and
        /// IndicateModificationAsync runs last. The model is not added or updated here.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // Every local starts at a neutral value, and a field missing from the row keeps it.
            // Since all locals are written back, a missing field resets the model's value.
            // Example: a row without IsAspectActive sets IsAspectActive to false, and a row
            // without AspectUIOrder sets it to 0.
            Guid localId = System.Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localParentCsConceptCode = string.Empty;
            string localCsConceptAspectTypeCode = string.Empty;
            string localAspectName = string.Empty;
            string localAspectDisplayName = string.Empty;
            string localAspectParameterDataType = string.Empty;
            string localAspectParameterName = string.Empty;
            int localAspectUIOrder = 0;
            bool localIsInherited = false;
            string localRelatedCsConceptAspectCode = string.Empty;
            string localDefaultValue = string.Empty;
            string localParameterDefaultValue = string.Empty;
            string localValueMask = string.Empty;
            string localRelatedCsConceptCode = string.Empty;
            bool localIsAspectFilteredByParentId = false;
            bool localIsAspectFilteredByOwnerId = false;
            int localMinValueLength = 0;
            int localMaxValueLength = 0;
            bool localIsNullValueAllowed = false;
            bool localIsAspectInstructionsShownByDefault = false;
            string localAspectHelpText = string.Empty;
            string localAspectInstructions = string.Empty;
            bool localIsAspectActive = false;
            bool localIsAspectRequired = false;
            string localAspectCodeDataType = string.Empty;
            bool localIsAspectUIVisible = false;
            bool localIsPartOfCs = false;
            string localDependencyOrder = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // as gives null when csModel does not implement ICsConceptAspect. The assignments at
            // the end then throw NullReferenceException, after the lookups have already run.
            ICsConceptAspect populateCsConceptAspect = csModel as ICsConceptAspect;
            int fieldsMax = csDataImportTableRow.Fields.Length;
            // Fields may come in any order. The switch compares names exactly and
            // case-sensitively, and a name that appears twice keeps the value of its last
            // occurrence.
            for (int h = 0; h < fieldsMax; h++)
            {
                CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[h];
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped returns an object that is cast to the expected type. A
                        // value of another type throws InvalidCastException, and the unboxing
                        // casts to Guid, int, bool, the enum or DateTime also throw when the value
                        // is null.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    // The row carries Codes, not Ids, for the concept, parent concept, aspect
                    // type, related aspect and related concept. They are resolved to Ids after the
                    // loop.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "ParentCsConceptCode":
                        localParentCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptAspectTypeCode":
                        localCsConceptAspectTypeCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectName":
                        localAspectName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectDisplayName":
                        localAspectDisplayName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectParameterDataType":
                        localAspectParameterDataType = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectParameterName":
                        localAspectParameterName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectUIOrder":
                        localAspectUIOrder = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsInherited":
                        localIsInherited = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "RelatedCsConceptAspectCode":
                        localRelatedCsConceptAspectCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DefaultValue":
                        localDefaultValue = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ParameterDefaultValue":
                        localParameterDefaultValue = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ValueMask":
                        localValueMask = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "RelatedCsConceptCode":
                        localRelatedCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectFilteredByParentId":
                        localIsAspectFilteredByParentId = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAspectFilteredByOwnerId":
                        localIsAspectFilteredByOwnerId = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "MinValueLength":
                        localMinValueLength = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "MaxValueLength":
                        localMaxValueLength = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsNullValueAllowed":
                        localIsNullValueAllowed = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAspectInstructionsShownByDefault":
                        localIsAspectInstructionsShownByDefault = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "AspectHelpText":
                        localAspectHelpText = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectInstructions":
                        localAspectInstructions = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectActive":
                        localIsAspectActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAspectRequired":
                        localIsAspectRequired = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "AspectCodeDataType":
                        localAspectCodeDataType = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectUIVisible":
                        localIsAspectUIVisible = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPartOfCs":
                        localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "DependencyOrder":
                        localDependencyOrder = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CreationDateTimeUtc":
                        // DateTime values are taken as returned; no conversion to UTC happens
                        // here, so the row must already hold the intended values.
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    // Unmatched names fall through here without error, so extra columns in the row
                    // are skipped.
                    default:
                        break;
                }
            }
            // Five references are resolved in turn, and the same test guards each one. When the
            // row's Code equals CsCodes.CsConcept and the default instance's type name also equals
            // CsCodes.CsConcept, every reference takes the row's own Id and no lookup runs.
            // Otherwise each Code goes to GetRelatedIdFromCodeAsync through a helper manager that
            // is disposed after the call.
            Guid localCsConceptId = Guid.Empty;
            // Both parts of the test must hold, so a row whose Code matches but whose manager's
            // default instance has another type name still goes through the lookups.
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    // A blank CsConceptCode still goes through the lookup, and its result is
                    // stored as returned.
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }
            Guid localParentCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localParentCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    localParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localParentCsConceptCode);
                }
                finally
                {
                    localParentCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }
            Guid localCsConceptAspectTypeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptAspectTypeId = localId;
            }
            else
            {
                // The aspect-type lookup uses its own manager type inside a using block; disposal
                // matches the try/finally pairs.
                using (ICsConceptAspectTypeCsActionManagerT localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectTypeCsActionManagerT(this.CastCsActionManagerT))
                {
                    localCsConceptAspectTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT, CsCodes.CsConceptAspectType.ToString(), localCsConceptAspectTypeCode);
                }
            }
            Guid localRelatedCsConceptAspectId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localRelatedCsConceptAspectId = localId;
            }
            else
            {
                // Related aspects resolve through a new CsConceptAspect manager, not through
                // CastCsActionManagerT.
                using (ICsConceptAspectCsActionManagerT localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT))
                {
                    localRelatedCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localRelatedCsConceptAspectCode);
                }
            }
            Guid localRelatedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localRelatedCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localRelatedCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    localRelatedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRelatedCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localRelatedCsConceptCode);
                }
                finally
                {
                    localRelatedCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }

            // Id is overwritten with the row's Id, or Guid.Empty when the row has none, so the
            // model's Id always comes from the row.
            populateCsConceptAspect.Id = localId;
            populateCsConceptAspect.Code = (string)localCode;
            populateCsConceptAspect.IntegrationCode = (string)localIntegrationCode;
            // These five Ids come from the resolution steps above, not directly from the row.
            populateCsConceptAspect.CsConceptId = localCsConceptId;
            populateCsConceptAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsConceptAspect.ParentCsConceptId = localParentCsConceptId;
            populateCsConceptAspect.CsConceptAspectTypeId = localCsConceptAspectTypeId;
            populateCsConceptAspect.AspectName = localAspectName;
            populateCsConceptAspect.AspectDisplayName = localAspectDisplayName;
            populateCsConceptAspect.AspectParameterDataType = localAspectParameterDataType;
            populateCsConceptAspect.AspectParameterName = localAspectParameterName;
            populateCsConceptAspect.AspectUIOrder = localAspectUIOrder;
            populateCsConceptAspect.IsInherited = localIsInherited;
            populateCsConceptAspect.RelatedCsConceptAspectId = localRelatedCsConceptAspectId;
            populateCsConceptAspect.DefaultValue = localDefaultValue;
            populateCsConceptAspect.ParameterDefaultValue = localParameterDefaultValue;
            populateCsConceptAspect.ValueMask = localValueMask;
            populateCsConceptAspect.RelatedCsConceptId = localRelatedCsConceptId;
            populateCsConceptAspect.IsAspectFilteredByParentId = localIsAspectFilteredByParentId;
            populateCsConceptAspect.IsAspectFilteredByOwnerId = localIsAspectFilteredByOwnerId;
            populateCsConceptAspect.MinValueLength = localMinValueLength;
            populateCsConceptAspect.MaxValueLength = localMaxValueLength;
            populateCsConceptAspect.IsNullValueAllowed = localIsNullValueAllowed;
            populateCsConceptAspect.IsAspectInstructionsShownByDefault = localIsAspectInstructionsShownByDefault;
            populateCsConceptAspect.AspectHelpText = localAspectHelpText;
            populateCsConceptAspect.AspectInstructions = localAspectInstructions;
            populateCsConceptAspect.IsAspectActive = localIsAspectActive;
            populateCsConceptAspect.IsAspectRequired = localIsAspectRequired;
            populateCsConceptAspect.AspectCodeDataType = localAspectCodeDataType;
            populateCsConceptAspect.IsAspectUIVisible = localIsAspectUIVisible;
            populateCsConceptAspect.IsPartOfCs = localIsPartOfCs;
            populateCsConceptAspect.DependencyOrder = localDependencyOrder;
            // Timestamps come from the row. IndicateModificationAsync is called with utcNow only
            // after all assignments.
            populateCsConceptAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsConceptAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsConceptAspect, utcNow);
        }

        #endregion PopulateFromCsDataImportTableRowAsync;

        #region PopulateFromStringValuesAsync;

        /// <summary>
        /// Follows the same flow as the import-row version, but each value arrives as its own
        /// string argument and is parsed by csContext.CsModelHelper.GetValueTyped using the target
        /// type name. Every argument is parsed, so every field is overwritten. An omitted argument
        /// passes "" and takes whatever GetValueTyped returns for it.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string? IdAsString = "", string? CodeAsString = "", string? IntegrationCodeAsString = "", string? CsConceptCodeAsString = "", string? PersistenceCsDatabaseEnumAsString = "", string? ParentCsConceptCodeAsString = "", string? CsConceptAspectTypeCodeAsString = "", string? AspectNameAsString = "", string? AspectDisplayNameAsString = "", string? AspectParameterDataTypeAsString = "", string? AspectParameterNameAsString = "", string? AspectUIOrderAsString = "", string? IsInheritedAsString = "", string? RelatedCsConceptAspectCodeAsString = "", string? DefaultValueAsString = "", string? ParameterDefaultValueAsString = "", string? ValueMaskAsString = "", string? RelatedCsConceptCodeAsString = "", string? IsAspectFilteredByParentIdAsString = "", string? IsAspectFilteredByOwnerIdAsString = "", string? MinValueLengthAsString = "", string? MaxValueLengthAsString = "", string? IsNullValueAllowedAsString = "", string? IsAspectInstructionsShownByDefaultAsString = "", string? AspectHelpTextAsString = "", string? AspectInstructionsAsString = "", string? IsAspectActiveAsString = "", string? IsAspectRequiredAsString = "", string? AspectCodeDataTypeAsString = "", string? IsAspectUIVisibleAsString = "", string? IsPartOfCsAsString = "", string? DependencyOrderAsString = "", string? CreationDateTimeUtcAsString = "", string? LastModifiedDateTimeUtcAsString = "", string? IsNewAsString = "")
        {
            Guid localId = System.Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localParentCsConceptCode = string.Empty;
            string localCsConceptAspectTypeCode = string.Empty;
            string localAspectName = string.Empty;
            string localAspectDisplayName = string.Empty;
            string localAspectParameterDataType = string.Empty;
            string localAspectParameterName = string.Empty;
            int localAspectUIOrder = 0;
            bool localIsInherited = false;
            string localRelatedCsConceptAspectCode = string.Empty;
            string localDefaultValue = string.Empty;
            string localParameterDefaultValue = string.Empty;
            string localValueMask = string.Empty;
            string localRelatedCsConceptCode = string.Empty;
            bool localIsAspectFilteredByParentId = false;
            bool localIsAspectFilteredByOwnerId = false;
            int localMinValueLength = 0;
            int localMaxValueLength = 0;
            bool localIsNullValueAllowed = false;
            bool localIsAspectInstructionsShownByDefault = false;
            string localAspectHelpText = string.Empty;
            string localAspectInstructions = string.Empty;
            bool localIsAspectActive = false;
            bool localIsAspectRequired = false;
            string localAspectCodeDataType = string.Empty;
            bool localIsAspectUIVisible = false;
            bool localIsPartOfCs = false;
            string localDependencyOrder = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // as yields null for a model of another type, and the assignments at the end then
            // throw.
            ICsConceptAspect populateCsConceptAspect = csModel as ICsConceptAspect;
            // Each string is converted by type name, and the cast that follows must match the
            // returned object's type or it throws. AddOrUpdateByStringParametersAsync passes
            // csModel.Id.ToString() here, so the Id parses back to the model's own Id.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum is produced by the helper from the type name string; the cast expects a
            // boxed CsEnums.CsDatabaseEnum.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localParentCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsConceptCodeAsString);
            localCsConceptAspectTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptAspectTypeCodeAsString);
            localAspectName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectNameAsString);
            localAspectDisplayName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectDisplayNameAsString);
            localAspectParameterDataType = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectParameterDataTypeAsString);
            localAspectParameterName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectParameterNameAsString);
            // Numbers and booleans also go through the helper, so the formats accepted are the
            // helper's.
            localAspectUIOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AspectUIOrderAsString);
            localIsInherited = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsInheritedAsString);
            localRelatedCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RelatedCsConceptAspectCodeAsString);
            localDefaultValue = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DefaultValueAsString);
            localParameterDefaultValue = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParameterDefaultValueAsString);
            localValueMask = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ValueMaskAsString);
            localRelatedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RelatedCsConceptCodeAsString);
            localIsAspectFilteredByParentId = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectFilteredByParentIdAsString);
            localIsAspectFilteredByOwnerId = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectFilteredByOwnerIdAsString);
            localMinValueLength = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", MinValueLengthAsString);
            localMaxValueLength = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", MaxValueLengthAsString);
            localIsNullValueAllowed = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsNullValueAllowedAsString);
            localIsAspectInstructionsShownByDefault = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectInstructionsShownByDefaultAsString);
            localAspectHelpText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectHelpTextAsString);
            localAspectInstructions = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectInstructionsAsString);
            localIsAspectActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectActiveAsString);
            localIsAspectRequired = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectRequiredAsString);
            localAspectCodeDataType = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectCodeDataTypeAsString);
            localIsAspectUIVisible = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectUIVisibleAsString);
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
            localDependencyOrder = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DependencyOrderAsString);
            // Timestamps are parsed like the other fields and are not set from utcNow here.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            // From here the Code-to-Id resolution matches the import-row version step for step,
            // with the same self-reference test on the row's Code and the default instance's type
            // name.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }
            Guid localParentCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localParentCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    localParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localParentCsConceptCode);
                }
                finally
                {
                    localParentCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }
            Guid localCsConceptAspectTypeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptAspectTypeId = localId;
            }
            else
            {
                using (ICsConceptAspectTypeCsActionManagerT localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectTypeCsActionManagerT(this.CastCsActionManagerT))
                {
                    localCsConceptAspectTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptAspectTypeIdCsConceptAspectTypeCsActionManagerT, CsCodes.CsConceptAspectType.ToString(), localCsConceptAspectTypeCode);
                }
            }
            Guid localRelatedCsConceptAspectId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localRelatedCsConceptAspectId = localId;
            }
            else
            {
                // A new CsConceptAspect manager is created and disposed here, leaving
                // CastCsActionManagerT open.
                using (ICsConceptAspectCsActionManagerT localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT))
                {
                    localRelatedCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRelatedCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localRelatedCsConceptAspectCode);
                }
            }
            Guid localRelatedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localRelatedCsConceptId = localId;
            }
            else
            {
                ICsConceptCsActionManagerT localRelatedCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
                try
                {
                    localRelatedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRelatedCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localRelatedCsConceptCode);
                }
                finally
                {
                    localRelatedCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }

            // All fields are written back, so this call replaces the model's contents rather than
            // merging them.
            populateCsConceptAspect.Id = localId;
            populateCsConceptAspect.Code = (string)localCode;
            populateCsConceptAspect.IntegrationCode = (string)localIntegrationCode;
            populateCsConceptAspect.CsConceptId = localCsConceptId;
            populateCsConceptAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsConceptAspect.ParentCsConceptId = localParentCsConceptId;
            populateCsConceptAspect.CsConceptAspectTypeId = localCsConceptAspectTypeId;
            populateCsConceptAspect.AspectName = localAspectName;
            populateCsConceptAspect.AspectDisplayName = localAspectDisplayName;
            populateCsConceptAspect.AspectParameterDataType = localAspectParameterDataType;
            populateCsConceptAspect.AspectParameterName = localAspectParameterName;
            populateCsConceptAspect.AspectUIOrder = localAspectUIOrder;
            populateCsConceptAspect.IsInherited = localIsInherited;
            populateCsConceptAspect.RelatedCsConceptAspectId = localRelatedCsConceptAspectId;
            populateCsConceptAspect.DefaultValue = localDefaultValue;
            populateCsConceptAspect.ParameterDefaultValue = localParameterDefaultValue;
            populateCsConceptAspect.ValueMask = localValueMask;
            populateCsConceptAspect.RelatedCsConceptId = localRelatedCsConceptId;
            populateCsConceptAspect.IsAspectFilteredByParentId = localIsAspectFilteredByParentId;
            populateCsConceptAspect.IsAspectFilteredByOwnerId = localIsAspectFilteredByOwnerId;
            populateCsConceptAspect.MinValueLength = localMinValueLength;
            populateCsConceptAspect.MaxValueLength = localMaxValueLength;
            populateCsConceptAspect.IsNullValueAllowed = localIsNullValueAllowed;
            populateCsConceptAspect.IsAspectInstructionsShownByDefault = localIsAspectInstructionsShownByDefault;
            populateCsConceptAspect.AspectHelpText = localAspectHelpText;
            populateCsConceptAspect.AspectInstructions = localAspectInstructions;
            populateCsConceptAspect.IsAspectActive = localIsAspectActive;
            populateCsConceptAspect.IsAspectRequired = localIsAspectRequired;
            populateCsConceptAspect.AspectCodeDataType = localAspectCodeDataType;
            populateCsConceptAspect.IsAspectUIVisible = localIsAspectUIVisible;
            populateCsConceptAspect.IsPartOfCs = localIsPartOfCs;
            populateCsConceptAspect.DependencyOrder = localDependencyOrder;
            populateCsConceptAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsConceptAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Runs once, after every field is set.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsConceptAspect, utcNow);
        }

        #endregion PopulateFromStringValuesAsync;

        #region UpdateSelectedPropertiesAsync;

        /// <summary>
        /// Loads the five records the aspect refers to and stores each in its Selected_ property.
        /// The cast throws InvalidCastException when csModel is not an ICsConceptAspect. The loads
        /// do not depend on one another, and each finishes before the next starts, each with its
        /// own helper manager.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsConceptAspect)csModel);
            await UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(csContext, (ICsConceptAspect)csModel);
            await UpdateAndGetSelected_CsConceptAspectTypeId_CsConceptAspectTypeAsync(csContext, (ICsConceptAspect)csModel);
            await UpdateAndGetSelected_RelatedCsConceptAspectId_CsConceptAspectAsync(csContext, (ICsConceptAspect)csModel);
            await UpdateAndGetSelected_RelatedCsConceptId_CsConceptAsync(csContext, (ICsConceptAspect)csModel);
        }

        /// <summary>
        /// Each UpdateAndGetSelected_ method follows one pattern. It makes a helper manager, loads
        /// the record by the aspect's Id field with the flag false, stores it on the aspect,
        /// returns it, and disposes the manager even on failure. Whatever GetModelTAsync returns is
        /// stored, overwriting the earlier Selected_ value.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsConceptAspect csModelT)
        {
            ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
            finally
            {
                genericCsConceptCsActionManagerT?.Dispose();
            }
        }

        /// <summary>
        /// Within this class, GetCsDataQueryAsync uses this method for the owner and parent filters
        /// and reads the result's Code without a null check.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(ICsContext csContext, ICsConceptAspect csModelT)
        {
            ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                csModelT.Selected_ParentCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.ParentCsConceptId, false);
                return csModelT.Selected_ParentCsConceptId_CsConcept;
            }
            finally
            {
                genericCsConceptCsActionManagerT?.Dispose();
            }
        }

        /// <summary>
        /// Loads the aspect type that CsConceptAspectTypeId points to, using an aspect-type helper
        /// manager.
        /// </summary>
        public async Task<CsConceptAspectType> UpdateAndGetSelected_CsConceptAspectTypeId_CsConceptAspectTypeAsync(ICsContext csContext, ICsConceptAspect csModelT)
        {
            ICsConceptAspectTypeCsActionManagerT genericCsConceptAspectTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectTypeCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                csModelT.Selected_CsConceptAspectTypeId_CsConceptAspectType = await genericCsConceptAspectTypeCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptAspectTypeId, false);
                return csModelT.Selected_CsConceptAspectTypeId_CsConceptAspectType;
            }
            finally
            {
                genericCsConceptAspectTypeCsActionManagerT?.Dispose();
            }
        }

        /// <summary>
        /// Loads the aspect that RelatedCsConceptAspectId points to. GetCsDataQueryAsync uses it to
        /// find the concept whose Code names the parent property.
        /// </summary>
        public async Task<CsConceptAspect> UpdateAndGetSelected_RelatedCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsConceptAspect csModelT)
        {
            ICsConceptAspectCsActionManagerT genericCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                csModelT.Selected_RelatedCsConceptAspectId_CsConceptAspect = await genericCsConceptAspectCsActionManagerT.GetModelTAsync(csContext, csModelT.RelatedCsConceptAspectId, false);
                return csModelT.Selected_RelatedCsConceptAspectId_CsConceptAspect;
            }
            finally
            {
                genericCsConceptAspectCsActionManagerT?.Dispose();
            }
        }

        /// <summary>
        /// Loads the concept that RelatedCsConceptId points to, the same concept whose rows the
        /// picker lists.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_RelatedCsConceptId_CsConceptAsync(ICsContext csContext, ICsConceptAspect csModelT)
        {
            ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT);
            try
            {
                csModelT.Selected_RelatedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.RelatedCsConceptId, false);
                return csModelT.Selected_RelatedCsConceptId_CsConcept;
            }
            finally
            {
                genericCsConceptCsActionManagerT?.Dispose();
            }
        }

        #endregion UpdateSelectedPropertiesAsync;

        #endregion PopulateT;

        #region ValidateAspectsAsync;

        /// <summary>
        /// Checks an aspect after the base checks pass. The checks run in a fixed order and stop at
        /// the first failure: they set ResultMessage, set ResultIsSuccessful to false on the same
        /// result object, and return it. Later problems are not reported. A null text field counts
        /// as empty through ?? string.Empty.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            CsConceptAspect csConceptAspect;
            // The base result replaces the argument. When the base fails, none of the checks below
            // run and the base result goes back unchanged.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if ((csValidationResult.ResultIsSuccessful))
            {
                // The direct cast throws InvalidCastException for a model that is not a
                // CsConceptAspect.
                csConceptAspect = (CsConceptAspect)csModel;
                if ((csValidationResult.ResultIsSuccessful))
                {
                    // Five text fields must not be empty: AspectName, AspectDisplayName,
                    // AspectParameterDataType, AspectParameterName and AspectCodeDataType.
                    // Example: an aspect with both AspectName and AspectDisplayName empty gets
                    // only "Name Not Specified!".
                    if (((csConceptAspect.AspectName ?? string.Empty).Equals(string.Empty)))
                    {
                        // The message text is user-facing. Callers should test ResultIsSuccessful,
                        // not the message.
                        csValidationResult.ResultMessage = "Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if (((csConceptAspect.AspectDisplayName ?? string.Empty).Equals(string.Empty)))
                    {
                        csValidationResult.ResultMessage = "Display Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if (((csConceptAspect.AspectParameterDataType ?? string.Empty).Equals(string.Empty)))
                    {
                        csValidationResult.ResultMessage = "AspectParameterDataType Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if (((csConceptAspect.AspectParameterName ?? string.Empty).Equals(string.Empty)))
                    {
                        csValidationResult.ResultMessage = "AspectParameterName Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if (((csConceptAspect.AspectCodeDataType ?? string.Empty).Equals(string.Empty)))
                    {
                        csValidationResult.ResultMessage = "AspectCodeDataType Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    // Empty Guids fail here, so an aspect must name its parent concept and its
                    // aspect type; the messages call these Table and Field Type.
                    if ((csConceptAspect.ParentCsConceptId.Equals(Guid.Empty)))
                    {
                        csValidationResult.ResultMessage = "Table Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.CsConceptAspectTypeId.Equals(Guid.Empty)))
                    {
                        csValidationResult.ResultMessage = "Field Type Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    // Length limits follow. Each required text field must have 1 to 255
                    // characters. Example: a 256-character AspectName fails with "Name exceeds the
                    // maximum number of characters allowed!", while 255 characters pass.
                    if ((csConceptAspect.AspectName ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectName ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectDisplayName ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Display Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectDisplayName ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Display Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectParameterDataType ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "AspectParameterDataType Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectParameterDataType ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "AspectParameterDataType exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectParameterName ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "AspectParameterName Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectParameterName ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "AspectParameterName exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.DefaultValue ?? string.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Default Value Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    // Optional text fields may be empty but may not exceed 255 characters. The
                    // same upper bound applies to ParameterDefaultValue, ValueMask, AspectHelpText
                    // and AspectInstructions.
                    if ((csConceptAspect.DefaultValue ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Default Value exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ParameterDefaultValue ?? string.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Parameter Default Value Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ParameterDefaultValue ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Parameter Default Value exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ValueMask ?? string.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Value Mask Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ValueMask ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Value Mask exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectHelpText ?? string.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Help Text Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectHelpText ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Help Text exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectInstructions ?? string.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "AspectInstructions Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectInstructions ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "AspectInstructions exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectCodeDataType ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "AspectCodeDataType Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectCodeDataType ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "AspectCodeDataType exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    // DependencyOrder is not in the Not Specified group, so an empty value is
                    // reported here with the minimum-length message instead.
                    if ((csConceptAspect.DependencyOrder ?? string.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "DependencyOrder Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.DependencyOrder ?? string.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage = "DependencyOrder exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ParentCsConceptId.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Table Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.ParentCsConceptId.ToString()).Length > 36)
                    {
                        csValidationResult.ResultMessage = "Table exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.CsConceptAspectTypeId.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Field Type Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.CsConceptAspectTypeId.ToString()).Length > 36)
                    {
                        csValidationResult.ResultMessage = "Field Type exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectUIOrder.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "AspectUIOrder Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.AspectUIOrder.ToString()).Length > 255)
                    {
                        csValidationResult.ResultMessage = "AspectUIOrder exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsInherited.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsInherited Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsInherited.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsInherited exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.RelatedCsConceptAspectId.ToString()).Length < 0)
                    {
                        csValidationResult.ResultMessage = "RelatedCsConceptAspectId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.RelatedCsConceptAspectId.ToString()).Length > 36)
                    {
                        csValidationResult.ResultMessage = "RelatedCsConceptAspectId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.RelatedCsConceptId.ToString()).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Linked Table Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.RelatedCsConceptId.ToString()).Length > 36)
                    {
                        csValidationResult.ResultMessage = "Linked Table exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectFilteredByParentId.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Filtered By Parent ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectFilteredByParentId.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "Filtered By Parent ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectFilteredByOwnerId.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Filtered By Owner ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectFilteredByOwnerId.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "Filtered By Owner ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.MinValueLength.ToString()).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Min Value Length Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.MinValueLength.ToString()).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Min Value Length exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.MaxValueLength.ToString()).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Max Value Length Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.MaxValueLength.ToString()).Length > 255)
                    {
                        csValidationResult.ResultMessage = "Max Value Length exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsNullValueAllowed.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsNullValueAllowed Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsNullValueAllowed.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsNullValueAllowed exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectInstructionsShownByDefault.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsAspectInstructionsShownByDefault Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectInstructionsShownByDefault.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsAspectInstructionsShownByDefault exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectActive.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectActive.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectRequired.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Required ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectRequired.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "Required ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectUIVisible.ToString()).Length < 1)
                    {
                        csValidationResult.ResultMessage = "UI Visible ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if ((csValidationResult.ResultIsSuccessful))
                {
                    if ((csConceptAspect.IsAspectUIVisible.ToString()).Length > 5)
                    {
                        csValidationResult.ResultMessage = "UI Visible ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Reached when the base failed or every check passed. In the second case the base
            // result comes back as it arrived, still successful, with its own message untouched.
            return csValidationResult;
        }

        #endregion ValidateAspectsAsync;
    }
}
