namespace Chapter17.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Controls;
    using Chapter17.Web;
    using Chapter17.Web.Resources;
    
    
    /// <summary>
    /// User Registration information is a decorated version of a
    /// Membership User
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web")]
    public sealed partial class RegistrationData : Entity
    {
        /// <summary>
        /// Every property here follows the same setter shape: skip an unchanged value, validate the
        /// incoming value, store it, then notify. Email and UserName are both keys, and GetIdentity
        /// needs both of them to produce an identity.
        /// </summary>
        private string _answer;
        
        private string _email;
        
        private string _friendlyName;
        
        private string _question;
        
        private string _userName;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationData"/> class.
        /// </summary>
        public RegistrationData()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Answer' value.
        /// </summary>
        [DataMember()]
        [Display(ResourceType=typeof(RegistrationDataResources), Name="SecurityAnswerLabel", Order=6)]
        [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")]
        public string Answer
        {
            get
            {
                return this._answer;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string raises no
                // events and runs no validation.
                if ((this._answer != value))
                {
                    // The changing notification is raised while the old value is still in the
                    // field, before validation and assignment.
                    this.RaiseDataMemberChanging("Answer");
                    // Required rejects both null and the empty string, so "" fails here just as
                    // null does.
                    this.ValidateProperty("Answer", value);
                    this._answer = value;
                    this.RaiseDataMemberChanged("Answer");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Email' value.
        /// </summary>
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Display(ResourceType=typeof(RegistrationDataResources), Name="EmailLabel", Order=2)]
        [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")]
        [RegularExpression("^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2," +
            "4}|[0-9]{1,3})(\\]?)$", ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorInvalidEmail")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="This property is used by the UI")]
        [RoundtripOriginal()]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                // Editable(false, AllowInitialValue=true) allows only the first assignment of this
                // key part. This setter raises plain property-changed notification, not the
                // data-member changing/changed pair that non-key members use.
                if ((this._email != value))
                {
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FriendlyName' value.
        /// </summary>
        [DataMember()]
        [Display(ResourceType=typeof(RegistrationDataResources), Name="FriendlyNameLabel", Description="FriendlyNameDescription", Order=1)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="This property is used by the UI")]
        [StringLength(255, ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorBadFriendlyNameLength")]
        public string FriendlyName
        {
            get
            {
                return this._friendlyName;
            }
            set
            {
                // Only a length cap applies here. Null or empty passes, 255 characters passes, and
                // 256 fails.
                if ((this._friendlyName != value))
                {
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Question' value.
        /// </summary>
        [DataMember()]
        [Display(ResourceType=typeof(RegistrationDataResources), Name="SecurityQuestionLabel", Order=5)]
        [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")]
        public string Question
        {
            get
            {
                return this._question;
            }
            set
            {
                if ((this._question != value))
                {
                    this.RaiseDataMemberChanging("Question");
                    this.ValidateProperty("Question", value);
                    this._question = value;
                    this.RaiseDataMemberChanged("Question");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserName' value.
        /// </summary>
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Display(ResourceType=typeof(RegistrationDataResources), Name="UserNameLabel", Order=0)]
        [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")]
        [RegularExpression("^[a-zA-Z0-9_]*$", ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorInvalidUserName")]
        [StringLength(255, ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorBadUserNameLength", MinimumLength=4)]
        [RoundtripOriginal()]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                // Like Email, this key part uses plain property-changed notification and allows
                // only its initial assignment.
                if ((this._userName != value))
                {
                    // UserName must be 4 to 255 characters of letters, digits or underscore. "abc"
                    // fails on length, "a-bcd" fails the pattern, and "ab_12" passes. The pattern
                    // alone would accept "", but Required rejects it.
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
#pragma warning disable 672
        /// <summary>
        /// Provides access to this instance's identity parts.  May not be valid while the entity
        /// has validation errors.
        /// </summary>
        public override object GetIdentity()
        {
            // If either key part is null, there is no identity yet, and null is returned rather
            // than a partial key.
            if (((this._email == null) 
                        || (this._userName == null)))
            {
                return null;
            }
            // The key parts are ordered Email then UserName. Two entities share an identity only
            // when both parts match.
            return EntityKey.Create(this._email, this._userName);
        }
#pragma warning restore 672
    }
    
    /// <summary>
    /// Represents an authenticated principal.
    ///             As the base Microsoft ASP.NET authentication system only stores a user name and whether a user
    ///             is authenticated or not, no additional data is available on this type.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web")]
    public sealed partial class User : Entity, System.Security.Principal.IIdentity, System.Security.Principal.IPrincipal
    {
        /// <summary>
        /// Unlike RegistrationData, this entity's identity is Name alone.
        /// </summary>
        private string _friendlyName;
        
        /// <summary>
        /// Starting from the empty string rather than null keeps a new User unauthenticated and
        /// gives GetIdentity a non-null value.
        /// </summary>
        private string _name = string.Empty;
        
        private System.Collections.Generic.IEnumerable<string> _roles;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'FriendlyName' value.
        /// </summary>
        [DataMember()]
        public string FriendlyName
        {
            get
            {
                return this._friendlyName;
            }
            set
            {
                if ((this._friendlyName != value))
                {
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Name' value.
        /// </summary>
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [RoundtripOriginal()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaisePropertyChanged("Name");
                    // IsAuthenticated is derived from Name, so its bindings are told to refresh
                    // whenever Name changes.
                    this.RaisePropertyChanged("IsAuthenticated");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Roles' value.
        /// </summary>
        [DataMember()]
        [Editable(false)]
        public System.Collections.Generic.IEnumerable<string> Roles
        {
            get
            {
                return this._roles;
            }
            set
            {
                // This compares references, not contents, so a new collection holding the same
                // roles still counts as a change.
                if ((this._roles != value))
                {
                    this.ValidateProperty("Roles", value);
                    this._roles = value;
                    this.RaisePropertyChanged("Roles");
                }
            }
        }
        
        /// <summary>
        /// Gets the type of <see cref="System.Security.Principal.IIdentity"/>
        ///                 used to represent this user's identity.
        /// </summary>
        string System.Security.Principal.IIdentity.AuthenticationType
        {
            get
            {
                // The authentication type is always the empty string, never null.
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Gets a value that indicates whether the user was
        ///                 authenticated with standard forms authentication or provider authentication.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                // Any non-empty Name counts as authenticated, and null or "" means anonymous.
                return !(string.IsNullOrEmpty(this.Name));
            }
        }
        
        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        string System.Security.Principal.IIdentity.Name
        {
            get
            {
                return this.Name;
            }
        }
        
        /// <summary>
        /// Gets an object that contains information about the user.
        /// </summary>
        System.Security.Principal.IIdentity System.Security.Principal.IPrincipal.Identity
        {
            get
            {
                // This one object serves as both the principal and its own identity.
                return this;
            }
        }
        
#pragma warning disable 672
        /// <summary>
        /// Provides access to this instance's identity parts.  May not be valid while the entity
        /// has validation errors.
        /// </summary>
        public override object GetIdentity()
        {
            // For an anonymous user, the identity is the empty string.
            return this._name;
        }
#pragma warning restore 672
        
        /// <summary>
        /// Determines whether this user belongs to the specified role.
        /// </summary>
        public bool IsInRole(string role)
        {
            // A null role list means no roles, so every check returns false instead of throwing.
            if ((this.Roles == null))
            {
                return false;
            }
            // Default string equality is used, so role matching is case-sensitive: "Admin" does
            // not match "admin".
            return System.Linq.Enumerable.Contains(this.Roles, role);
        }

        public string DisplayName
        {
            get
            {
                // A null or empty FriendlyName falls back to Name. For example, FriendlyName ""
                // with Name "jdoe" gives "jdoe". This value is computed on read and raises no
                // change notification of its own.
                return !string.IsNullOrEmpty(this.FriendlyName) ? this.FriendlyName : this.Name;
            }
        }
    }
    
    /// <summary>
    /// Represents the context for performing user registration operations.
    /// </summary>
    public sealed partial class UserRegistrationContext : DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class.
        /// </summary>
        public UserRegistrationContext() : 
                this(new WebDomainClient<IUserRegistrationServiceContract>(new System.Uri("Chapter17-Web-UserRegistrationService.svc", System.UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class with the specified service uri.
        /// </summary>
        public UserRegistrationContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IUserRegistrationServiceContract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class with the specified domain client.
        /// </summary>
        public UserRegistrationContext(DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the set of all <see cref="RegistrationData"/> entities.
        /// </summary>
        public EntitySet<RegistrationData> RegistrationDatas
        {
            get
            {
                return base.EntityContainer.GetEntitySet<RegistrationData>();
            }
        }
        
        /// <summary>
        /// Returns a RegistrationData entity containing updated information for all registered users.
        /// </summary>
        public EntityQuery<RegistrationData> GetUsersQuery()
        {
            // The method is checked against its declared contract, with no parameters, before the
            // query is built.
            this.ValidateMethod("GetUsersQuery", null);
            // The query is marked as having no side effects and as composable, so callers may add
            // further query operators before loading it.
            return base.CreateQuery<RegistrationData>("GetUsers", null, false, true);
        }
        
        /// <summary>
        /// Creates the user described by the supplied RegistrationData
        /// </summary>
        public InvokeOperation<CreateUserStatus> CreateUser(RegistrationData user, string password, System.Action<InvokeOperation<CreateUserStatus>> callback, object userState)
        {
            // The dictionary keys are the server method's parameter names.
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add("user", user);
            parameters.Add("password", password);
            // The parameters are validated before anything is sent to the service.
            this.ValidateMethod("CreateUser", parameters);
            // This call is marked as having side effects, unlike GetUsers.
            return base.InvokeOperation<CreateUserStatus>("CreateUser", typeof(CreateUserStatus), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Creates the user described by the supplied RegistrationData
        /// </summary>
        public InvokeOperation<CreateUserStatus> CreateUser(RegistrationData user, string password)
        {
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add("user", user);
            parameters.Add("password", password);
            this.ValidateMethod("CreateUser", parameters);
            // This matches the callback overload with no callback or user state. The non-generic
            // result is cast to the typed operation.
            return ((InvokeOperation<CreateUserStatus>)(this.InvokeOperation("CreateUser", typeof(CreateUserStatus), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Instantiates the container used to store entities returned by this context.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base context calls this to build the store behind RegistrationDatas.
            return new UserRegistrationContextEntityContainer();
        }
        
        /// <summary>
        /// Defines the service contract to be implemented by the associated domain service.
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IUserRegistrationServiceContract
        {
            /// <summary>
            /// Invokes the server method 'CreateUser'.
            /// </summary>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/UserRegistrationService/CreateUserDomainServiceFault")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserRegistrationService/CreateUser", ReplyAction="http://tempuri.org/UserRegistrationService/CreateUserResponse")]
            System.IAsyncResult BeginCreateUser(RegistrationData user, string password, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Invokes the server method 'CreateUser'.
            /// </summary>
            CreateUserStatus EndCreateUser(System.IAsyncResult result);
            
            /// <summary>
            /// Invokes the server method 'GetUsers'.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserRegistrationService/GetUsers", ReplyAction="http://tempuri.org/UserRegistrationService/GetUsersResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/UserRegistrationService/GetUsersDomainServiceFault")]
            System.IAsyncResult BeginGetUsers(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Invokes the server method 'GetUsers'.
            /// </summary>
            QueryResult<RegistrationData> EndGetUsers(System.IAsyncResult result);
            
            /// <summary>
            /// Asynchronously submits the current pending changes.
            /// </summary>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/UserRegistrationService/SubmitChangesDomainServiceFault")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserRegistrationService/SubmitChanges", ReplyAction="http://tempuri.org/UserRegistrationService/SubmitChangesResponse")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes the asynchronous operation to submit the current pending changes.
            /// </summary>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        
        /// <summary>
        /// Contains the set of <see cref="EntityContainer"/> instances for this context.
        /// </summary>
        internal sealed partial class UserRegistrationContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="UserRegistrationContextEntityContainer"/> class.
            /// </summary>
            public UserRegistrationContextEntityContainer()
            {
                // EntitySetOperations.None permits no add, edit or remove on this set.
                // RegistrationData entities loaded through GetUsers therefore cannot be changed
                // through this set, and accounts are created through CreateUser.
                this.CreateEntitySet<RegistrationData>(EntitySetOperations.None);
            }
        }
    }
    
    /// <summary>
    /// The result of creating a user.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web")]
    public enum CreateUserStatus
    {
        
        /// <summary>
        /// With EnumMember, members are serialized by name, so a renamed member no longer matches
        /// the value the service sends. Success is 0, which is also the default of an unset status.
        /// </summary>
        [EnumMember()]
        Success = 0,
        
        [EnumMember()]
        InvalidUserName = 1,
        
        [EnumMember()]
        InvalidPassword = 2,
        
        [EnumMember()]
        InvalidQuestion = 3,
        
        [EnumMember()]
        InvalidAnswer = 4,
        
        [EnumMember()]
        InvalidEmail = 5,
        
        [EnumMember()]
        DuplicateUserName = 6,
        
        [EnumMember()]
        DuplicateEmail = 7,
        
        [EnumMember()]
        Failure = 8,
    }
}
