/*
 * Fixed English messages for the registration form's validation errors, each returned by a
 * read-only static property. Some of the rules' limits, such as 4 and 255 characters, appear only
 * in this text.
 */
namespace Chapter17.Web.Resources
{
    /// <summary>
    /// The messages of the registration form's validation errors.
    /// </summary>
    public static class ValidationErrorResources
    {
        public static string ValidationErrorBadFriendlyNameLength { get { return "The friendly name can have at most 255 characters."; } }
        /// <summary>
        /// EmployeeTests expects exactly this message when a three-character RegistrationData user
        /// name is rejected.
        /// </summary>
        public static string ValidationErrorBadUserNameLength { get { return "The user name must have between 4 and 255 characters."; } }
        public static string ValidationErrorInvalidEmail { get { return "The e-mail address is not valid."; } }
        public static string ValidationErrorInvalidUserName { get { return "The user name can have only letters, digits and underscores."; } }
        public static string ValidationErrorRequiredField { get { return "This field is required."; } }
    }
}
