/*
 * Registers two users, then signs in and out through the authentication context, checking each
 * operation's result and the user that WebContext.Current holds after each step. Operations go
 * through Done, imported from EmployeeTests, before their results are read. The user listing is
 * instead awaited with Server.WaitFor and checked for its error.
 */
using System;
using System.Linq;
using Chapter17;
using Chapter17.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static Tests.EmployeeTests;

namespace Tests
{
    [TestClass]
    public class UserTests
    {
        [TestMethod]
        public void RegisteredUserLogsInAndOut()
        {
            // Creating the WebContext first gives WebContext.Current a value for the checks below.
            new WebContext();
            var registration = new UserRegistrationContext();
            var ann = new RegistrationData { UserName = "ann_0", Email = "ann0@adventure-works.com", FriendlyName = "Ann", Question = "Pet?", Answer = "Rex" };
            Assert.AreEqual(CreateUserStatus.Success, Done(registration.CreateUser(ann, "P@ssw0rd")).Value);
            Assert.AreEqual(CreateUserStatus.DuplicateUserName, Done(registration.CreateUser(ann, "other")).Value);
            // Bob has no FriendlyName, so after his login the display name is expected to fall
            // back to his user name, bob_0.
            var bob = new RegistrationData { UserName = "bob_0", Email = "bob0@adventure-works.com", Question = "Pet?", Answer = "Rex" };
            Assert.AreEqual(CreateUserStatus.Success, Done(registration.CreateUser(bob, "B0bsecret")).Value);
            var users = registration.Load(registration.GetUsersQuery());
            Server.WaitFor(() => users.IsComplete);
            Assert.IsInstanceOfType(users.Error, typeof(NotSupportedException), "the members' details are not handed out");

            var authentication = new AuthenticationContext();
            Assert.IsFalse(WebContext.Current.User.IsAuthenticated);
            // A wrong password must load no user at all.
            Assert.AreEqual(0, Done(authentication.Load(authentication.LoginQuery("ann_0", "wrong", false, null))).Entities.Count());
            var user = Done(authentication.Load(authentication.LoginQuery("ann_0", "P@ssw0rd", false, null))).Entities.Single();
            Assert.IsTrue(user.IsAuthenticated);
            Assert.AreEqual("Ann", user.DisplayName);
            Assert.AreSame(user, WebContext.Current.User);

            Done(authentication.Load(authentication.LoginQuery("bob_0", "B0bsecret", false, null)));
            Assert.AreEqual("bob_0", WebContext.Current.User.DisplayName);

            Done(authentication.Load(authentication.LogoutQuery()));
            Assert.IsFalse(WebContext.Current.User.IsAuthenticated);
        }
    }
}
