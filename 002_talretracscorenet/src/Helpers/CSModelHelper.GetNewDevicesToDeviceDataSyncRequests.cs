/*
 * Supplies one factory method per model type, each returning a new object typed as that model's
 * interface. Every method takes the same two steps: it calls the shared generic GetNew with the
 * concrete class and passes that class's static DefaultTargetPersistenceCSDatabaseEnum as the
 * database argument. It then hands the same context, connection-wrapper container and new object
 * to IndicateModification before returning. The result is the only value the two calls share, so
 * GetNew must run first. Id, Code and parentCSModel are optional; when left out they arrive as
 * Guid.Empty, null and null, and the methods pass them on as they are.
 */
namespace talretra.cs.core.net.Helpers
{
  using System;


  using talretra.cs.core.net.Enums;
  using talretra.cs.core.net.Extensions;
  using talretra.cs.core.net.Interfaces;
  using talretra.cs.core.net.Models;

  using Newtonsoft.Json;

  public abstract partial class CSModelHelper : ICSModelHelper
  {
    /// <summary>
    /// Builds a new CSDevice and returns it as ICSDevice. The parameter order here (context,
    /// container, Id, Code, parent) is not the order GetNew expects, so the body rearranges the
    /// arguments. Callers that pass only the first two arguments get whatever GetNew does with an
    /// empty Guid, a null Code and no parent.
    /// </summary>
    public ICSDevice CSDevice_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // GetNew takes the parent before the container, and Id and Code come last. A new factory
      // copied from this signature must keep this reordering, or the parent and container would
      // end up in the wrong slots.
      var result = GetNew<CSDevice>(
      csContext,
        CSDevice.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // The type argument repeats CSDevice so that both calls work on the same concrete class. The
      // context and container passed here are the ones given to GetNew.
      IndicateModification<CSDevice>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      // Returned only after IndicateModification completes; if that call throws, the caller never
      // receives the object GetNew created.
      return result;
    }

    /// <summary>
    /// Same steps for CSValidationResult. The database value is read from CSValidationResult
    /// itself, so each model type chooses its own target without any branching in this helper.
    /// </summary>
    public ICSValidationResult CSValidationResult_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // Argument order follows GetNew, not this method's signature: the parent comes third and Id
      // and Code come last.
      var result = GetNew<CSValidationResult>(
      csContext,
        CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // CSValidationResult must match the GetNew type argument above; changing only one of them
      // would make the two calls refer to different classes.
      IndicateModification<CSValidationResult>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSLanguage, returned as ICSLanguage. A null Code passes straight through,
    /// because no check is made here.
    /// </summary>
    public ICSLanguage CSLanguage_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSLanguage.DefaultTargetPersistenceCSDatabaseEnum is evaluated on each call, so the value
      // in effect at call time is the one passed.
      var result = GetNew<CSLanguage>(
      csContext,
        CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSLanguage>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserType. As in every method here, Id defaults to Guid.Empty, and that value
    /// reaches GetNew unchanged.
    /// </summary>
    public ICSUserType CSUserType_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The container passed here is the caller's own instance; the same reference goes to
      // IndicateModification on the next statement.
      var result = GetNew<CSUserType>(
      csContext,
        CSUserType.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSUserType>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUser, returned through the ICSUser interface, so callers see only that
    /// interface.
    /// </summary>
    public ICSUser CSUser_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSUser>(
      csContext,
        CSUser.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // The new user is passed on under the same context as the one used to create it.
      IndicateModification<CSUser>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserDevice. The optional parent is passed through as an ICSModel, so any model
    /// type may be given; nothing here checks its kind.
    /// </summary>
    public ICSUserDevice CSUserDevice_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // Follows the GetNew argument order: context, database value, parent, container, Id, Code.
      var result = GetNew<CSUserDevice>(
      csContext,
        CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSUserDevice>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSApp, following the same create-then-indicate sequence as the methods above.
    /// </summary>
    public ICSApp CSApp_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSApp supplies its own static database value, read here rather than taken from the caller.
      var result = GetNew<CSApp>(
      csContext,
        CSApp.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSApp>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserLoginRequest. Like the others, it takes no request-specific input; any
    /// further fields have to be set by the caller on the returned object.
    /// </summary>
    public ICSUserLoginRequest CSUserLoginRequest_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSUserLoginRequest>(
      csContext,
        CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // The type argument CSUserLoginRequest keeps this call aligned with the one to GetNew.
      IndicateModification<CSUserLoginRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserRegistrationRequest, returned as ICSUserRegistrationRequest.
    /// </summary>
    public ICSUserRegistrationRequest CSUserRegistrationRequest_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The parent, when given, is passed third, ahead of the container, matching GetNew's
      // parameter order.
      var result = GetNew<CSUserRegistrationRequest>(
      csContext,
        CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSUserRegistrationRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSAppStyleProvider; the Id and Code defaults apply in the same way as in the
    /// other methods.
    /// </summary>
    public ICSAppStyleProvider CSAppStyleProvider_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum picks the database argument;
      // callers cannot override it through this method.
      var result = GetNew<CSAppStyleProvider>(
      csContext,
        CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSAppStyleProvider>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserLoginResponse, built the same way as the request types above.
    /// </summary>
    public ICSUserLoginResponse CSUserLoginResponse_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSUserLoginResponse>(
      csContext,
        CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // Called with the freshly created response before it goes back to the caller.
      IndicateModification<CSUserLoginResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSUserRegistrationResponse, returned as ICSUserRegistrationResponse.
    /// </summary>
    public ICSUserRegistrationResponse CSUserRegistrationResponse_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The Id and Code parameters go last in this call, in the same order as they appear in the
      // signature.
      var result = GetNew<CSUserRegistrationResponse>(
      csContext,
        CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSUserRegistrationResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSView. A parent model can be supplied, but the method passes it on without
    /// reading it.
    /// </summary>
    public ICSView CSView_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSView's static database value is passed in place of a caller-chosen one.
      var result = GetNew<CSView>(
      csContext,
        CSView.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSView>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSViewSection. Any link to a containing view goes only through parentCSModel,
    /// which is passed through as given.
    /// </summary>
    public ICSViewSection CSViewSection_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The type argument CSViewSection and the static member read from CSViewSection must name
      // the same class.
      var result = GetNew<CSViewSection>(
      csContext,
        CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSViewSection>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSViewSectionCSAction, returned as ICSViewSectionCSAction.
    /// </summary>
    public ICSViewSectionCSAction CSViewSectionCSAction_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSViewSectionCSAction>(
      csContext,
        CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // The same container instance received by GetNew is passed here.
      IndicateModification<CSViewSectionCSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSViewSectionAspect; a null parent reaches GetNew as null.
    /// </summary>
    public ICSViewSectionAspect CSViewSectionAspect_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The database value comes from CSViewSectionAspect, not from the parent model, even when a
      // parent is supplied.
      var result = GetNew<CSViewSectionAspect>(
      csContext,
        CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSViewSectionAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSWorkspace, returned as ICSWorkspace.
    /// </summary>
    public ICSWorkspace CSWorkspace_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // Argument order as in the other methods: the container follows the parent and comes before
      // Id and Code.
      var result = GetNew<CSWorkspace>(
      csContext,
        CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSWorkspace>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSWorkspaceCSUser. The method itself takes no references to a workspace or user
    /// beyond the optional parent.
    /// </summary>
    public ICSWorkspaceCSUser CSWorkspaceCSUser_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSWorkspaceCSUser supplies its own static database value for this call.
      var result = GetNew<CSWorkspaceCSUser>(
      csContext,
        CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSWorkspaceCSUser>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSWorkspaceCSUserContext, returned through ICSWorkspaceCSUserContext.
    /// </summary>
    public ICSWorkspaceCSUserContext CSWorkspaceCSUserContext_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSWorkspaceCSUserContext>(
      csContext,
        CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // The type argument matches CSWorkspaceCSUserContext in the GetNew call above.
      IndicateModification<CSWorkspaceCSUserContext>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSDeviceDataAdd, the first of a group of four related types (add, change, change
    /// aspect, delete).
    /// </summary>
    public ICSDeviceDataAdd CSDeviceDataAdd_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The database value is read from CSDeviceDataAdd itself, even though the related types are
      // created by sibling methods.
      var result = GetNew<CSDeviceDataAdd>(
      csContext,
        CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSDeviceDataAdd>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSDeviceDataChange; apart from the class it names, the body is identical to the
    /// other methods.
    /// </summary>
    public ICSDeviceDataChange CSDeviceDataChange_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The optional Id is passed unchanged; when omitted, GetNew receives Guid.Empty.
      var result = GetNew<CSDeviceDataChange>(
      csContext,
        CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSDeviceDataChange>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSDeviceDataChangeAspect. Any tie to a change object can only come through
    /// parentCSModel.
    /// </summary>
    public ICSDeviceDataChangeAspect CSDeviceDataChangeAspect_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // The parent goes third, ahead of the container, as in every GetNew call here.
      var result = GetNew<CSDeviceDataChangeAspect>(
      csContext,
        CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSDeviceDataChangeAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSDeviceDataDelete, returned as ICSDeviceDataDelete.
    /// </summary>
    public ICSDeviceDataDelete CSDeviceDataDelete_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      var result = GetNew<CSDeviceDataDelete>(
      csContext,
        CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      // Runs after creation, using the same context and container as GetNew.
      IndicateModification<CSDeviceDataDelete>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      return result;
    }

    /// <summary>
    /// Factory for CSDeviceDataSyncRequest, the last method in this part of the class. Adding
    /// another model type means copying this method and changing every occurrence of the class name
    /// in it.
    /// </summary>
    public ICSDeviceDataSyncRequest CSDeviceDataSyncRequest_GetNew(
       ICSContext csContext, 
       ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, 
       Guid                                      Id              = default,
       string                                    Code            = default,   
       ICSModel                                  parentCSModel    = default
       )
    {
      // CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum must exist as a static
      // member on that class for this call to compile.
      var result = GetNew<CSDeviceDataSyncRequest>(
      csContext,
        CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum, 
        parentCSModel, 
        existingCSPersistenceConnectionWrappersContainer,
        Id, 
        Code
        );
      IndicateModification<CSDeviceDataSyncRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, result);
      // The object is returned only after IndicateModification has received it.
      return result;
    }
  }
}
