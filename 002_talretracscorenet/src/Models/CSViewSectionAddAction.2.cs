/*
 * Links a view section to an action and to the concept and view it adds, all by foreign-key ids.
 * When it is created, it copies the section id from the parent section given to
 * ApplyCustomDefaults.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Models
{
  /// <summary>
  /// The CSViewSectionAddAction class
  /// </summary>
  /// <seealso cref="CSModelBaseT&lt;CSViewSectionAddAction&gt;" />
  public class CSViewSectionAddAction : CSModelBaseT<CSViewSectionAddAction>
  {
    #region Variables and Properties

    private Guid _csAppViewSectionId;

    [ForeignKey]
    public Guid CSViewSectionId
    {
      get { return _csAppViewSectionId; }
      set { this.SetProperty(ref _csAppViewSectionId, value); }
    }

    private Guid _actionId;

    [ForeignKey]
    public Guid ActionId
    {
      get { return _actionId; }
      set { this.SetProperty(ref _actionId, value); }
    }

    private Guid _addCSAppConceptId;

    [ForeignKey]
    public Guid AddCSAppConceptId
    {
      get { return _addCSAppConceptId; }
      set { this.SetProperty(ref _addCSAppConceptId, value); }
    }

    /// <summary>
    /// Non-nullable, so an unset value is Guid.Empty, unlike CSView's nullable primary concept id.
    /// </summary>
    private Guid _addCSViewId;

    [ForeignKey]
    public Guid AddCSViewId
    {
      get { return _addCSViewId; }
      set { this.SetProperty(ref _addCSViewId, value); }
    }

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods

    /// <summary>
    /// Base defaults run first. The parent must then be a CSViewSection, or ArgumentNullException
    /// is thrown, even for a non-null parent of another type. Because the assignment comes last,
    /// CSViewSectionId ends up holding the parent's Id.
    /// </summary>
    public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
    {
      base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

      CSViewSection csViewSection = parentCSModel as CSViewSection;

      if(csViewSection == null)
      {
        throw new ArgumentNullException(nameof(parentCSModel), $"The {nameof(parentCSModel)} MUST be an object of type {nameof(CSViewSection)} for this class!");
      }

      this.CSViewSectionId = csViewSection.Id;
    }

    /// <summary>
    /// Lists show the base Code.
    /// </summary>
    public override string GetUIListName() => this.Code;
    #endregion
    #region Public



    #endregion
  }
}
