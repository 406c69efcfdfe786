/*
 * Stores one translation in a workspace: the provider id, the two language ids, the source
 * expression, the translated expression and an overriding expression. Each value is written
 * through the base SetProperty. The UI list name joins the source and target text with the word
 * "to". Example: "Hello" and "Bonjour" give "Hello to Bonjour".
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CsWorkspaceTranslation : CsWorkspaceAppModelBaseT<CsWorkspaceTranslation>
    {
        #region Serialized Properties
        private Guid _csTranslationProviderId;
        private Guid _fromCsLanguageId;
        private string _fromExpression;
        private Guid _toCsLanguageId;
        private string _toExpression;
        private string _overriddenToExpression;
        #endregion

        #region Serialized Property Accessors
        /// <summary>
        /// Flagged with the ForeignKey attribute, as are both language ids. No navigation method
        /// loads these models here.
        /// </summary>
        [Attributes.ForeignKey]
        public Guid CsTranslationProviderId
        {
            get
            {
                return this._csTranslationProviderId;
            }
            set
            {
                this.SetProperty(ref this._csTranslationProviderId, value);
            }
        }

        [Attributes.ForeignKey]
        public Guid FromCsLanguageId
        {
            get
            {
                return this._fromCsLanguageId;
            }
            set
            {
                this.SetProperty(ref this._fromCsLanguageId, value);
            }
        }

        public string FromExpression
        {
            get
            {
                return this._fromExpression;
            }
            set
            {
                this.SetProperty(ref this._fromExpression, value);
            }
        }

        [Attributes.ForeignKey]
        public Guid ToCsLanguageId
        {
            get
            {
                return this._toCsLanguageId;
            }
            set
            {
                this.SetProperty(ref this._toCsLanguageId, value);
            }
        }

        public string ToExpression
        {
            get
            {
                return this._toExpression;
            }
            set
            {
                this.SetProperty(ref this._toExpression, value);
            }
        }

        /// <summary>
        /// Stored separately from ToExpression. It is not part of the list name below.
        /// </summary>
        public string OverriddenToExpression
        {
            get
            {
                return _overriddenToExpression;
            }
            set
            {
                this.SetProperty(ref _overriddenToExpression, value);
            }
        }
        #endregion

        // Concrete overrides:

        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Reads the backing field _toExpression, which holds the value ToExpression returns. A
            // null part is concatenated as empty text, so a missing target gives "Hello to ".
            return this.FromExpression + " to " + this._toExpression;
        }
    }
}
