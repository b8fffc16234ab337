using System.ComponentModel.DataAnnotations;

namespace Chapter17.Web
{
    // User Registration information is a decorated version of a Membership User
    public class RegistrationData
    {
        /// <summary>
        /// UserName and Email together form the entity key.
        /// </summary>
        [Key]
        public string UserName { get; set; }

        [Key]
        public string Email { get; set; }

        public string FriendlyName { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }
    }

    // The result of creating a user; the values are those of MembershipCreateStatus up to DuplicateEmail.
    public enum CreateUserStatus
    {
        /// <summary>
        /// UserRegistrationService.CreateUser casts MembershipCreateStatus to these values, so the
        /// members up to DuplicateEmail must keep their numbers.
        /// </summary>
        Success = 0,
        InvalidUserName = 1,
        InvalidPassword = 2,
        InvalidQuestion = 3,
        InvalidAnswer = 4,
        InvalidEmail = 5,
        DuplicateUserName = 6,
        DuplicateEmail = 7,
        Failure = 8,
    }
}
