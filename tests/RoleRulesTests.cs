// The role rules of the shared action managers (issue 5), through the caller's registered action
// managers (SdkCallerCsActionManagers, ActionManagerTests.cs). The refusal of a CsRoleMember saved
// with no role ("Role Not Specified!") is run there by RunCsAction_NewSaveView_...; here the
// member's own factory, GetNewTAsync, with a parent CsRole.
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using Xunit;

namespace talretra.Tests;

[Collection("Sdk")]
public class RoleRulesTests
{
    [Fact]
    public async Task GetNewT_ParentCsRoleFillsOnlyAnEmptyCsRoleId()
    {
        SdkCallerContext csContext = SdkCaller.Start();
        SdkCallerCsActionManagers.Register();
        // What the defaults need: the concept named after the model class, the app of the
        // context's system code and the logged-out user (no one is logged in).
        CsConcept csConcept = new CsConcept { Id = Guid.NewGuid(), Code = nameof(CsRoleMember) };
        SdkCaller.Store<CsConcept>().Models[csConcept.Id] = csConcept;
        CsApp csApp = new CsApp { Id = Guid.NewGuid(), Code = csContext.SystemCode };
        SdkCaller.Store<CsApp>().Models[csApp.Id] = csApp;
        CsUser loggedOutCsUser = new CsUser { Id = Guid.NewGuid(), Code = "LoggedOutCsUser" };
        SdkCaller.Store<CsUser>().Models[loggedOutCsUser.Id] = loggedOutCsUser;
        using ICsRoleMemberCsActionManagerT members = csContext.CsModelHelper.GetNewCsRoleMemberCsActionManagerT(null);
        CsRole parentCsRole = new CsRole { Id = Guid.NewGuid() };

        // Code is left out: the member's code falls back to its Id.
        CsRoleMember noRoleGiven = await members.GetNewTAsync(csContext, parentCsRole, false, null, Guid.Empty, true);
        Guid givenCsRoleId = Guid.NewGuid();
        CsRoleMember roleGiven = await members.GetNewTAsync(csContext, parentCsRole, false, null, givenCsRoleId, true);

        Assert.Equal(parentCsRole.Id, noRoleGiven.CsRoleId);
        Assert.Equal(noRoleGiven.Id.ToString(), noRoleGiven.Code);
        Assert.Equal(csConcept.Id, noRoleGiven.CsConceptId);
        Assert.Equal(givenCsRoleId, roleGiven.CsRoleId);
    }
}
