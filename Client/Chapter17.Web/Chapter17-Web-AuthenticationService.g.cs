namespace Chapter17.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    
    
    /// <summary>
    /// The 'AuthenticationContext' class provides the client view of the domain
    /// service that provides authentication support for this application.
    /// </summary>
    public sealed class AuthenticationContext : AuthenticationDomainContextBase {
        
        /// <summary>
        /// Creates a new instance of the 'AuthenticationContext' class with the
        /// default service URI.
        /// </summary>
        public AuthenticationContext() : 
                this(new WebDomainClient<AuthenticationContext.IAuthenticationServiceContract>(new System.Uri("Chapter17-Web-AuthenticationService.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Creates a new instance of the 'AuthenticationContext' class using the
        /// specified service URI.
        /// </summary>
        /// <param name="serviceUri">
        /// URI of the authentication service.
        /// </param>
        public AuthenticationContext(System.Uri serviceUri) : 
                this(new WebDomainClient<AuthenticationContext.IAuthenticationServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Creates a new instance of the 'AuthenticationContext' class using the
        /// specified 'DomainClient' instance.
        /// </summary>
        /// <param name="domainClient">
        /// Instance of the 'DomainClient' to host the service.
        /// </param>
        public AuthenticationContext(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Gets the set of 'User' entities returned by the 'GetUser', 'Login' or
        /// 'Logout' query operations.
        /// </summary>
        public EntitySet<User> Users {
            get {
                return this.EntityContainer.GetEntitySet<User>();
            }
        }
        
        /// <summary>
        /// Creates a new query instance associated with the 'GetUser' query
        /// operation in the domain service.
        /// </summary>
        /// <returns>
        /// The <see cref="EntityQuery{TEntity}"/> instance associated with the 'GetUser'
        /// operation.
        /// </returns>
        public EntityQuery<User> GetUserQuery() {
            this.ValidateMethod("GetUserQuery", null);
            return base.CreateQuery<User>("GetUser", null, false, false);
        }
        
        /// <summary>
        /// Creates a new query instance associated with the 'Login' query operation
        /// in the domain service.
        /// </summary>
        /// <param name="userName">
        /// The 'userName' query parameter value.
        /// </param>
        /// <param name="password">
        /// The 'password' query parameter value.
        /// </param>
        /// <param name="isPersistent">
        /// The 'isPersistent' query parameter value.
        /// </param>
        /// <param name="customData">
        /// The 'customData' query parameter value.
        /// </param>
        /// <returns>
        /// The <see cref="EntityQuery{TEntity}"/> instance associated with the 'Login'
        /// operation.
        /// </returns>
        public EntityQuery<User> LoginQuery(string userName, string password, bool isPersistent, string customData) {
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("isPersistent", isPersistent);
            parameters.Add("customData", customData);
            this.ValidateMethod("LoginQuery", parameters);
            return base.CreateQuery<User>("Login", parameters, true, false);
        }
        
        /// <summary>
        /// Creates a new query instance associated with the 'Logout' query
        /// operation in the domain service.
        /// </summary>
        /// <returns>
        /// The <see cref="EntityQuery{TEntity}"/> instance associated with the 'Logout'
        /// operation.
        /// </returns>
        public EntityQuery<User> LogoutQuery() {
            this.ValidateMethod("LogoutQuery", null);
            return base.CreateQuery<User>("Logout", null, true, false);
        }
        
        /// <summary>
        /// Creates the entity container to support the EntitySet properties that
        /// were generated.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            return new AuthenticationContextEntityContainer();
        }
        
        /// <summary>
        /// Entity container for the 'AuthenticationContext' domain context.
        /// </summary>
        internal sealed class AuthenticationContextEntityContainer : EntityContainer {
            
            /// <summary>
            /// Initializes a new instance of the AuthenticationContextEntityContainer
            /// class.
            /// </summary>
            public AuthenticationContextEntityContainer() {
                this.CreateEntitySet<User>(EntitySetOperations.Edit);
            }
        }
        
        /// <summary>
        /// Service contract for the authentication service.
        /// </summary>
        [ServiceContractAttribute]
        public interface IAuthenticationServiceContract {
            
            /// <summary>
            /// Begin the asynchronous 'GetUser' operation.
            /// </summary>
            /// <param name="callback">
            /// AsyncCallback to be invoked on completion.
            /// </param>
            /// <param name="asyncState">
            /// Optional state information used to correlate the asynchronous service
            /// operation request.
            /// </param>
            /// <returns>
            /// An 'IAsyncResult' that represents the state of the asynchronous
            /// operation.
            /// </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationService/GetUser", ReplyAction="http://tempuri.org/AuthenticationService/GetUserResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationService/GetUserDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute]
            System.IAsyncResult BeginGetUser(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// End the asynchronous request corresponding to 'BeginGetUser'.
            /// </summary>
            /// <param name="result">
            /// The operation result.
            /// </param>
            /// <returns>
            /// A 'QueryResult{T}' containing a collection of 'User' entities.
            /// </returns>
            QueryResult<User> EndGetUser(System.IAsyncResult result);
            
            /// <summary>
            /// Begin the asynchronous 'Login' operation.
            /// </summary>
            /// <param name="userName">
            /// Value for the 'userName' query variable.
            /// </param>
            /// <param name="password">
            /// Value for the 'password' query variable.
            /// </param>
            /// <param name="isPersistent">
            /// Value for the 'isPersistent' query variable.
            /// </param>
            /// <param name="customData">
            /// Value for the 'customData' query variable.
            /// </param>
            /// <param name="callback">
            /// AsyncCallback to be invoked on completion.
            /// </param>
            /// <param name="asyncState">
            /// Optional state information used to correlate the asynchronous service
            /// operation request.
            /// </param>
            /// <returns>
            /// An 'IAsyncResult' that represents the state of the asynchronous
            /// operation.
            /// </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationService/Login", ReplyAction="http://tempuri.org/AuthenticationService/LoginResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationService/LoginDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginLogin(string userName, string password, bool isPersistent, string customData, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// End the asynchronous request corresponding to 'BeginLogin'.
            /// </summary>
            /// <param name="result">
            /// The operation result.
            /// </param>
            /// <returns>
            /// A 'QueryResult{T}' containing a collection of 'User' entities.
            /// </returns>
            QueryResult<User> EndLogin(System.IAsyncResult result);
            
            /// <summary>
            /// Begin the asynchronous 'Logout' operation.
            /// </summary>
            /// <param name="callback">
            /// AsyncCallback to be invoked on completion.
            /// </param>
            /// <param name="asyncState">
            /// Optional state information used to correlate the asynchronous service
            /// operation request.
            /// </param>
            /// <returns>
            /// An 'IAsyncResult' that represents the state of the asynchronous
            /// operation.
            /// </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationService/Logout", ReplyAction="http://tempuri.org/AuthenticationService/LogoutResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationService/LogoutDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// End the asynchronous request corresponding to 'BeginLogout'.
            /// </summary>
            /// <param name="result">
            /// The operation result.
            /// </param>
            /// <returns>
            /// A 'QueryResult{T}' containing a collection of 'User' entities.
            /// </returns>
            QueryResult<User> EndLogout(System.IAsyncResult result);
            
            /// <summary>
            /// Begin the asynchronous 'SubmitChanges' operation.
            /// </summary>
            /// <param name="changeSet">
            /// The set of entity changes to process.
            /// </param>
            /// <param name="callback">
            /// AsyncCallback to be invoked on completion.
            /// </param>
            /// <param name="asyncState">
            /// Optional state information used to correlate the asynchronous service
            /// operation request.
            /// </param>
            /// <returns>
            /// An 'IAsyncResult' that represents the state of the asynchronous
            /// operation.
            /// </returns>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationService/SubmitChanges", ReplyAction="http://tempuri.org/AuthenticationService/SubmitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// End the asynchronous request corresponding to 'BeginSubmitChanges'.
            /// </summary>
            /// <param name="result">
            /// The operation result.
            /// </param>
            /// <returns>
            /// An enumerable containing a set of ChangeSet entries.
            /// </returns>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}
