namespace Chapter17 {
    
    
    /// <summary>
    /// This class represents the application context for this Silverlight
    /// application (i.e. it provides context for server services specific to this
    /// application).
    /// </summary>
    public sealed class WebContext : System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase {
        
        public WebContext() {
        }
        
        /// <summary>
        /// Gets the current WebContext instance. When Silverlight authentication
        /// has been enabled, you will use this property to access the user that is
        /// currently logged into your application.
        /// </summary>
        public static new Chapter17.WebContext Current {
            get {
                return ((Chapter17.WebContext)(System.ServiceModel.DomainServices.Client.ApplicationServices.WebContextBase.Current));
            }
        }
        
        /// <summary>
        /// Returns the current authenticated user. If the user is anonymous, this
        /// will return a 'guest' user.
        /// </summary>
        public new Chapter17.Web.User User {
            get {
                return ((Chapter17.Web.User)(base.User));
            }
        }
    }
}
