/*
 * Holds one stored translation for a workspace: the provider Id, the source and target language
 * Ids, the source text, the translated text and a separate overriding text. Every value is a plain
 * field set through SetProperty. The three Guid properties carry ForeignKey attributes that name
 * their relations.
 */
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CSWorkspaceTranslation : CSWorkspaceAppModelBaseT<CSWorkspaceTranslation>
    {
        #region ForeignKeys
        private Guid _csTranslationProviderId;

        [ForeignKey(Name = "CSWorkspaceTranslationCSTranslationProviderRef")]
        public Guid CSTranslationProviderId
        {
            get
            {
                return _csTranslationProviderId;
            }
            set
            {
                SetProperty(ref _csTranslationProviderId, value);
            }
        }

        private Guid _fromCSLanguageId;

        [ForeignKey(Name = "CSWorkspaceTranslationFromCSLanguageRef")]
        public Guid FromCSLanguageId
        {
            get
            {
                return _fromCSLanguageId;
            }
            set
            {
                SetProperty(ref _fromCSLanguageId, value);
            }
        }

        private string _fromExpression;

        public string FromExpression
        {
            get
            {
                return _fromExpression;
            }
            set
            {
                SetProperty(ref _fromExpression, value);
            }
        }

        private Guid _toCSLanguageId;

        [ForeignKey(Name = "CSWorkspaceTranslationToCSLanguageRef")]
        public Guid ToCSLanguageId
        {
            get
            {
                return _toCSLanguageId;
            }
            set
            {
                SetProperty(ref _toCSLanguageId, value);
            }
        }

        private string _toExpression;

        public string ToExpression
        {
            get
            {
                return _toExpression;
            }
            set
            {
                SetProperty(ref _toExpression, value);
            }
        }

        /// <summary>
        /// Stored independently of ToExpression; setting one leaves the other unchanged, and
        /// nothing in this class picks one over the other.
        /// </summary>
        private string _overriddenToExpression;

        public string OverriddenToExpression
        {
            get
            {
                return _overriddenToExpression;
            }
            set
            {
                SetProperty(ref _overriddenToExpression, value);
            }
        }
        #endregion

        /// <summary>
        /// The list label is the inherited Code rather than any of the expressions, so two records
        /// with equal Code look the same in a list.
        /// </summary>
        public override string GetUIListName()
        {
            return Code;
        }
    }
}
