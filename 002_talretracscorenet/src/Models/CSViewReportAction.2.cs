/*
 * Links a view, an app report and an action through three foreign-key ids. When it is created, it
 * takes its view id from the parent view passed to ApplyCustomDefaults.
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
  /// The CSViewReportAction class
  /// </summary>
  /// <seealso cref="CSModelBaseT&lt;CSViewReportAction&gt;" />
  public class CSViewReportAction : CSModelBaseT<CSViewReportAction>
  {
    #region Variables and Properties

    private Guid _csAppViewId;

    [ForeignKey]
    public Guid CSViewId
    {
      get { return _csAppViewId; }
      set { this.SetProperty(ref _csAppViewId, value); }
    }

    private Guid _csAppReportId;

    [ForeignKey]
    public Guid CSAppReportId
    {
      get { return _csAppReportId; }
      set { this.SetProperty(ref _csAppReportId, value); }
    }

    private Guid _actionId;

    [ForeignKey]
    public Guid ActionId
    {
      get { return _actionId; }
      set { this.SetProperty(ref _actionId, value); }
    }

    #endregion

    #region Constructors

    #endregion

    #region Instance Methods
    /// <summary>
    /// Runs the base defaults first, then requires the parent to be a CSView. A null parent, or a
    /// parent of any other type, throws ArgumentNullException. Otherwise the parent's Id is
    /// assigned last, so it is the final value of CSViewId.
    /// </summary>
    public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
    {
      base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

      CSView csView = parentCSModel as CSView;

      if (csView == null)
      {
        throw new ArgumentNullException(nameof(parentCSModel), $"The {nameof(parentCSModel)} MUST be an object of type {nameof(CSView)} for this class!");
      }

      this.CSViewId = csView.Id;
    }

    /// <summary>
    /// Uses the Code from the base model as the list name.
    /// </summary>
    public override string GetUIListName() => this.Code;
    #endregion
    #region Public



    #endregion
  }
}
