/*
 * Models a query as a type plus three lists: aspects (such as select and where entries), joins and
 * order-by entries, all exposed through the ICsDataQuery interface. One constructor takes finished
 * lists and checks them at once through Validate, which throws ArgumentException on the first
 * broken rule. The other constructor starts from empty lists that AddCsDataQueryAspect and
 * AddCsDataQueryJoin fill by chaining. Validate is private and runs only from the first
 * constructor, so a query assembled through the chaining calls is never checked here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Describes a data query. The list form validates it at construction through Validate; the
    /// builder form does not.
    /// </summary>
    public sealed class CsDataQuery : ICsDataQuery
    {
        #region Public Properties

        public CsEnums.CsDataQueryTypeEnum QueryType
        {
            get;
            private set;
        }

        public List<ICsDataQueryAspect> CsDataQueryAspects
        {
            get;
            private set;
        }

        public List<ICsDataQueryJoin> CsDataQueryJoins
        {
            get;
            private set;
        }

        public List<ICsDataQueryOrderByAspect> CsDataQueryOrderByAspects
        {
            get;
            private set;
        }


        #endregion // Public Properties

        #region Constructors

        /// <summary>
        /// Stores the lists as given, without copying them. Joins and order-by entries may stay
        /// null, and Validate then skips their checks, but a null joins list leaves
        /// AddCsDataQueryJoin nothing to add to.
        /// </summary>
        public CsDataQuery(CsEnums.CsDataQueryTypeEnum queryType, List<ICsDataQueryAspect> csDataQueryAspects, List<ICsDataQueryJoin> csDataQueryJoins = null, List<ICsDataQueryOrderByAspect> csDataQueryOrderByAspects = null)
        {
            QueryType = queryType;
            CsDataQueryAspects = csDataQueryAspects;
            CsDataQueryJoins = csDataQueryJoins;
            CsDataQueryOrderByAspects = csDataQueryOrderByAspects;

            Validate();
        }

        /// <summary>
        /// Builder form: aspects and joins are added afterwards through AddCsDataQueryAspect and
        /// AddCsDataQueryJoin, so this form does not validate. Lists left null start empty.
        /// initSelectedAndUiProperties is taken as its callers pass it, and not read.
        /// </summary>
        public CsDataQuery(CsEnums.CsDataQueryTypeEnum queryType, bool initSelectedAndUiProperties = false, List<ICsDataQueryAspect> csDataQueryAspects = null, List<ICsDataQueryJoin> csDataQueryJoins = null, List<ICsDataQueryOrderByAspect> csDataQueryOrderByAspects = null)
        {
            QueryType = queryType;
            CsDataQueryAspects = csDataQueryAspects ?? new List<ICsDataQueryAspect>();
            CsDataQueryJoins = csDataQueryJoins ?? new List<ICsDataQueryJoin>();
            CsDataQueryOrderByAspects = csDataQueryOrderByAspects ?? new List<ICsDataQueryOrderByAspect>();
        }

        #endregion // Constructors

        public ICsDataQuery AddCsDataQueryAspect(ICsDataQueryAspect csDataQueryAspect)
        {
            // No checks run on added entries, even when the query came from the validating
            // constructor.
            CsDataQueryAspects.Add(csDataQueryAspect);
            return this;
        }

        public ICsDataQuery AddCsDataQueryJoin(ICsDataQueryJoin csDataQueryJoin)
        {
            CsDataQueryJoins.Add(csDataQueryJoin);
            return this;
        }

        #region Private Methods

        /// <summary>
        /// Runs the checks in a fixed order: aspects present, then the aspect kind the query type
        /// requires, then join and order-by fields. The first failing rule therefore decides the
        /// message.
        /// </summary>
        private void Validate()
        {
            if (CsDataQueryAspects == null)
            {
                throw new ArgumentException("Cannot call CsDataQuery with an NULL CsDataQueryAspects parameter");
            }

            switch (QueryType)
            {
                case CsEnums.CsDataQueryTypeEnum.Select:
                    // A Select needs at least one aspect whose FieldType is Select; for example, a
                    // Select holding only Where aspects throws here.
                    if (CsDataQueryAspects.Where(arg => arg.FieldType == CsEnums.CsDataQueryAspectTypeEnum.Select).Count() == 0)
                    {
                        throw new ArgumentException("Cannot create CsDataQuery of CsDataQueryType Select with NO Select Fields");
                    }
                    break;


                // Update and Delete both demand a Where aspect, so this constructor cannot build
                // either one without a condition.
                case CsEnums.CsDataQueryTypeEnum.Update:
                    if (CsDataQueryAspects.Where(arg => arg.FieldType == CsEnums.CsDataQueryAspectTypeEnum.Where).Count() == 0)
                    {
                        throw new ArgumentException("Cannot create CsDataQuery of CsDataQueryType Update with NO Where Fields");
                    }
                    break;


                case CsEnums.CsDataQueryTypeEnum.Delete:
                    if (CsDataQueryAspects.Where(arg => arg.FieldType == CsEnums.CsDataQueryAspectTypeEnum.Where).Count() == 0)
                    {
                        throw new ArgumentException("Cannot create CsDataQuery of CsDataQueryType Delete with NO Where Fields");
                    }
                    break;
                // Any other query type passes with no aspect-kind check, and so does an empty
                // aspect list.
                default: break;
            }

            if (CsDataQueryJoins != null && CsDataQueryJoins.Count() > 0)
            {
                // Only a TableName equal to the empty string is rejected; a name of whitespace
                // passes.
                if (CsDataQueryJoins.Where(arg => arg.TableName.Equals(string.Empty)).Count() > 0)
                {
                    throw new ArgumentException("Cannot give CsDataQueryJoins with an empty TableName property");
                }

                // Every join needs at least one condition aspect, and a single empty join fails
                // the whole query.
                if (CsDataQueryJoins.Where(arg => arg.JoinCsDataQueryAspects.Count == 0).Count() > 0)
                {
                    throw new ArgumentException("Cannot give CsDataQueryJoins with an no JoinCsDataQueryAspects property");
                }
            }

            if (CsDataQueryOrderByAspects != null && CsDataQueryOrderByAspects.Count() > 0)
            {
                // The same empty-string rule applies to order-by names, though the message calls
                // the property FieldName.
                if (CsDataQueryOrderByAspects.Where(arg => arg.AspectName.Equals(string.Empty)).Count() > 0)
                {
                    throw new ArgumentException("Cannot give CsDataQueryOrderByAspects with an empty FieldName property");
                }
            }

        }

        #endregion // Private Methods
    }
}
