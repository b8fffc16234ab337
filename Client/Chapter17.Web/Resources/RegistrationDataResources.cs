/*
 * Fixed English text for the registration form, one read-only static property per field label plus
 * one field description. Each getter returns a constant literal, so every caller gets the same
 * text.
 */
namespace Chapter17.Web.Resources
{
    /// <summary>
    /// The labels of the registration form's fields.
    /// </summary>
    public static class RegistrationDataResources
    {
        public static string EmailLabel { get { return "E-mail"; } }
        /// <summary>
        /// This is the only description here; every other property is a label.
        /// </summary>
        public static string FriendlyNameDescription { get { return "The name by which you are greeted"; } }
        public static string FriendlyNameLabel { get { return "Friendly name"; } }
        public static string SecurityAnswerLabel { get { return "Security answer"; } }
        public static string SecurityQuestionLabel { get { return "Security question"; } }
        public static string UserNameLabel { get { return "User name"; } }
    }
}
