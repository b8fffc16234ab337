using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using System.Web.Security;

namespace Chapter17.Web
{
    // Registers new users through the membership provider named in the config.
    [EnableClientAccess]
    public class UserRegistrationService : DomainService
    {
        [Invoke(HasSideEffects = true)]
        public CreateUserStatus CreateUser(RegistrationData user, string password)
        {
            MembershipCreateStatus createStatus;
            // The true argument approves the member at once.
            MembershipUser member = Membership.CreateUser(user.UserName, password, user.Email, user.Question, user.Answer, true, out createStatus);
            if (createStatus != MembershipCreateStatus.Success)
                return createStatus <= MembershipCreateStatus.DuplicateEmail ? (CreateUserStatus)createStatus : CreateUserStatus.Failure;
            // the friendly name is kept with the member
            member.Comment = user.FriendlyName;
            // Membership.CreateUser takes no comment, so the name is saved by a second update.
            Membership.UpdateUser(member);
            return CreateUserStatus.Success;
        }

        // RIA Services exposes RegistrationData through a default query; no member's details are handed out
        [Query(IsDefault = true)]
        public IEnumerable<RegistrationData> GetUsers()
        {
            throw new NotSupportedException();
        }
    }
}
