// Stand-in for the sign-in store (the ASP.NET membership database): a MembershipProvider that keeps the
// users in memory for the life of the process. Only what creating, finding, updating and checking users
// needs is here; the rest throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Web.Security;

namespace Stubs
{
    public class InMemoryMembershipProvider : MembershipProvider
    {
        /// <summary>
        /// Users live in this static dictionary, shared by all instances and lost with the
        /// application domain, rather than in a database as with SqlMembershipProvider.
        /// </summary>
        static readonly Dictionary<string, Tuple<MembershipUser, string>> users = new Dictionary<string, Tuple<MembershipUser, string>>(StringComparer.OrdinalIgnoreCase);

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            lock (users)
            {
                // Only a duplicate name is refused; SqlMembershipProvider also checks password
                // length and strength.
                if (users.ContainsKey(username))
                {
                    status = MembershipCreateStatus.DuplicateUserName;
                    return null;
                }
                var now = DateTime.Now;
                var user = new MembershipUser(Name, username, Guid.NewGuid(), email, passwordQuestion, null, isApproved, false, now, now, now, now, DateTime.MinValue);
                users[username] = Tuple.Create(user, password);
                status = MembershipCreateStatus.Success;
                return user;
            }
        }

        public override bool ValidateUser(string username, string password)
        {
            lock (users)
                return users.ContainsKey(username) && users[username].Item2 == password && users[username].Item1.IsApproved;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // Every call returns the one stored MembershipUser and ignores userIsOnline;
            // SqlMembershipProvider builds a new object each time and, when userIsOnline is true,
            // updates the last-activity time.
            lock (users)
                return users.ContainsKey(username) ? users[username].Item1 : null;
        }

        public override void UpdateUser(MembershipUser user)
        {
            lock (users)
                users[user.UserName] = Tuple.Create(user, users[user.UserName].Item2);
        }

        public override string ApplicationName { get { return "/"; } set { throw new NotSupportedException(); } }
        public override bool EnablePasswordReset { get { throw new NotSupportedException(); } }
        public override bool EnablePasswordRetrieval { get { throw new NotSupportedException(); } }
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int MinRequiredNonAlphanumericCharacters { get { throw new NotSupportedException(); } }
        public override int MinRequiredPasswordLength { get { throw new NotSupportedException(); } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override MembershipPasswordFormat PasswordFormat { get { throw new NotSupportedException(); } }
        public override string PasswordStrengthRegularExpression { get { throw new NotSupportedException(); } }
        public override bool RequiresQuestionAndAnswer { get { throw new NotSupportedException(); } }
        public override bool RequiresUniqueEmail { get { throw new NotSupportedException(); } }
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
    }
}
