// C7 through the user's action manager (CsUserCsActionManagerTShared), joined the way a caller
// joins it (SdkCallerCsActionManagers of ActionManagerTests): the defaults of a new user, the
// e-mail query, and the logged-in user as the owner of new app records.
using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.CsActionManagerTShared;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using Xunit;

namespace talretra.Tests;

[Collection("Sdk")]
public class UserActionManagerTests
{
    private static SdkCallerContext Start()
    {
        SdkCallerContext csContext = SdkCaller.Start();
        SdkCallerCsActionManagers.Register();
        SimpleIoc.Default.Register<ICsUserLoginResponseCsActionManagerT>(() => SdkCallerCsActionManagers.Create<ICsUserLoginResponseCsActionManagerT, CsUserLoginResponse>(m => new CsUserLoginResponseCsActionManagerTShared(m)));
        csContext.IsCsSetupRunning = true;
        foreach (string code in new[] { nameof(CsConcept), nameof(CsApp), nameof(CsUser), nameof(CsRoleMember), nameof(CsUserLoginResponse) })
        {
            Put(new CsConcept { Id = Guid.NewGuid(), Code = code, ConceptName = code });
        }
        Put(new CsApp { Id = Guid.NewGuid(), Code = csContext.SystemCode });
        Put(new CsUser { Id = Guid.NewGuid(), Code = "LoggedOutCsUser" });
        return csContext;
    }

    private static T Put<T>(T csModel) where T : class, ICsModel, new()
    {
        SdkCaller.Store<T>().Models[csModel.Id] = csModel;
        return csModel;
    }

    [Fact]
    public async Task NewUser_StartsActiveVerifiedAndNotLockedOut()
    {
        SdkCallerContext csContext = Start();
        using ICsUserCsActionManagerT users = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(null);

        CsUser csUser = await users.GetNewTWithoutRequiredAspectsAsync(csContext, null);

        Assert.True(csUser.IsActive);
        Assert.True(csUser.IsVerified);
        Assert.False(csUser.IsLockedOut);
        Assert.Equal(0, csUser.IncorrectUserLoginCount);
    }

    [Fact]
    public async Task UserByEmailAddress_FindsOnlyThatAddress()
    {
        SdkCallerContext csContext = Start();
        CsUser ann = Put(new CsUser { Id = Guid.NewGuid(), Code = "ann", EmailAddress = "ann@example.com" });
        Put(new CsUser { Id = Guid.NewGuid(), Code = "bob", EmailAddress = "bob@example.com" });
        using ICsUserCsActionManagerT users = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(null);

        Assert.Same(ann, await users.GetModelTByEmailAddressAsync(csContext, "ann@example.com", false));
        Assert.Null(await users.GetModelTByEmailAddressAsync(csContext, "eve@example.com", false));
    }

    [Fact]
    public async Task NewAppRecord_WithLoggedInUser_IsOwnedByThatUser()
    {
        SdkCallerContext csContext = Start();
        CsUser ann = Put(new CsUser { Id = Guid.NewGuid(), Code = "ann" });
        csContext.CsUserLoginResponseId = Put(new CsUserLoginResponse { Id = Guid.NewGuid(), CsUserId = ann.Id }).Id;
        using ICsRoleMemberCsActionManagerT members = csContext.CsModelHelper.GetNewCsRoleMemberCsActionManagerT(null);

        CsRoleMember csRoleMember = await members.GetNewTWithoutRequiredAspectsAsync(csContext, null);

        Assert.Equal(ann.Id, csRoleMember.CreationCsUserId);
        Assert.Equal(ann.Id, csRoleMember.LastModifiedCsUserId);
    }
}
