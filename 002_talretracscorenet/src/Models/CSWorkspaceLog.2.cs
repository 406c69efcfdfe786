/*
 * Ties a workspace to a log entry through CSLogId. SelectedCSLog loads that entry through a
 * container opened for each read. The list label is the entry's LogTitle, so producing the label
 * triggers a load.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.resx;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Models
{
	public class CSWorkspaceLog : CSWorkspaceAppModelBaseT<CSWorkspaceLog>
	{
		private Guid _csLogId;
		private CSLog _csLog;

		[ForeignKey]
		public Guid CSLogId
		{
			get
			{
				return _csLogId;
			}
			set
			{
				SetProperty<Guid>(ref _csLogId, value, "CSLogId");
			}
		}

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public CSLog SelectedCSLog
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._csLog = (CSLog)CSContext.CSModelHelper.UpdateSelectedProperty<CSLog>(CSContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._csLog, this.CSLogId);
				}
				return this._csLog;
			}
			// Setting the model stores it first, then asks the helper to derive CSLogId from it,
			// passing the current id as well, so the id and the model are set together.
			set
			{
				SetProperty<CSLog>(ref _csLog, value);
				CSLogId = base.CSContext.CSModelHelper.DetermineIdProperty<CSLog>(value, CSLogId);
			}
		}

		public override string GetUIListName()
		{
			return SelectedCSLog.LogTitle;
		}
	}
}
