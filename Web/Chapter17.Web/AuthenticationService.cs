using System.Security.Principal;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server.ApplicationServices;
using System.Web.Security;

namespace Chapter17.Web
{
    // Signs users in and out; a signed-in user carries the friendly name given at registration.
    [EnableClientAccess]
    public class AuthenticationService : AuthenticationBase<User>
    {
        protected override User GetAuthenticatedUser(IPrincipal principal)
        {
            User user = base.GetAuthenticatedUser(principal);
            // The friendly name lives in the member's Comment, where
            // UserRegistrationService.CreateUser stores it.
            user.FriendlyName = Membership.GetUser(user.Name).Comment;
            return user;
        }
    }
}
