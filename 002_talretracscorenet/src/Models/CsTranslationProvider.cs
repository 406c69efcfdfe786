using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

#nullable enable

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Describes a translation provider that is identified by name and class name, with an active
    /// flag; it cannot be persisted.
    /// </summary>
    public class CsTranslationProvider : CsModelBaseT<CsTranslationProvider>
    {
        #region Private Fields
        private string _translationProviderName;
        /// <summary>
        /// Expected to name a class implementing ICsTranslateProvider; nothing here checks that the
        /// name resolves.
        /// </summary>
        private string _translationProviderClassName;
        private bool _isActive;
        #endregion Private Fields

        #region Public Properties
        /// <summary>
        /// The given name for the translation provider for general identification ex.: Something Translator
        /// </summary>
        public string TranslationProviderName
        {
            get => _translationProviderName;
            set => SetProperty(ref _translationProviderName, value);
        }

        /// <summary>
        /// The fully qualified name of the C# class that implements ICsTranslateProvider
        /// </summary>
        public string TranslationProviderClassName
        {
            get => _translationProviderClassName;
            set => SetProperty(ref _translationProviderClassName, value);
        }
        
        /// <summary>
        /// If the translation provider if active for use by general business logic
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }
        #endregion Public Properties

        #region Overriden Methods
        /// <summary>
        /// Always throws, so any code that asks this model for a target database must not be used
        /// with it.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException("Can't GetDefaultTargetPersistenceCsDatabaseEnum() because this model is not persistable!");
        }

        /// <summary>
        /// Returns the provider name directly, so an unnamed provider shows as an empty list entry.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
        {
            return TranslationProviderName;
        }
        #endregion Overriden Methods
    }
}
