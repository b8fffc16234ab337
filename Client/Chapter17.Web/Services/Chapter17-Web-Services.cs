namespace Chapter17.Web.Services
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Controls;
    using Chapter17.Web.Models;
    using Chapter17.Web.Services;
    
    
    /// <summary>
    /// Represents the context for performing employee contact operations.
    /// </summary>
    public sealed partial class EmployeeContactContext : DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContactContext"/> class.
        /// </summary>
        public EmployeeContactContext() : 
                this(new WebDomainClient<IEmployeeContactServiceContract>(new System.Uri("Chapter17-Web-Services-EmployeeContactService.svc", System.UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContactContext"/> class with the specified service uri.
        /// </summary>
        public EmployeeContactContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IEmployeeContactServiceContract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContactContext"/> class with the specified domain client.
        /// </summary>
        public EmployeeContactContext(DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the set of all <see cref="EmployeePresentationModel"/> entities.
        /// </summary>
        public EntitySet<EmployeePresentationModel> EmployeePresentationModels
        {
            get
            {
                // The set comes from the container built in CreateEntityContainer and lives as
                // long as this context; entities loaded by GetEmployeesQuery are tracked here.
                return base.EntityContainer.GetEntitySet<EmployeePresentationModel>();
            }
        }
        
        /// <summary>
        /// Returns a list of employees using a view model that includes some
        /// contact information.
        /// </summary>
        public EntityQuery<EmployeePresentationModel> GetEmployeesQuery()
        {
            // Checks the call against the method's validation rules before the query is built;
            // null passes no parameter values.
            this.ValidateMethod("GetEmployeesQuery", null);
            // "GetEmployees" must match the server operation behind BeginGetEmployees. null means
            // no parameters. false marks the query as free of side effects, which fits the WebGet
            // on the contract. true lets callers add further LINQ clauses before the query is
            // sent.
            return base.CreateQuery<EmployeePresentationModel>("GetEmployees", null, false, true);
        }
        
        /// <summary>
        /// Instantiates the container used to store entities returned by this context.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // Called by the DomainContext base class; only the entity sets declared in this
            // container can be returned by GetEntitySet.
            return new EmployeeContactContextEntityContainer();
        }
        
        /// <summary>
        /// Defines the service contract to be implemented by the associated domain service.
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IEmployeeContactServiceContract
        {
            /// <summary>
            /// Invokes the server method 'GetEmployees'.
            /// </summary>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/EmployeeContactService/GetEmployeesDomainServiceFault")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/EmployeeContactService/GetEmployees", ReplyAction="http://tempuri.org/EmployeeContactService/GetEmployeesResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetEmployees(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Invokes the server method 'GetEmployees'.
            /// </summary>
            QueryResult<EmployeePresentationModel> EndGetEmployees(System.IAsyncResult result);
            
            /// <summary>
            /// Asynchronously submits the current pending changes.
            /// </summary>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/EmployeeContactService/SubmitChangesDomainServiceFault")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/EmployeeContactService/SubmitChanges", ReplyAction="http://tempuri.org/EmployeeContactService/SubmitChangesResponse")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes the asynchronous operation to submit the current pending changes.
            /// </summary>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        
        /// <summary>
        /// Contains the set of <see cref="EntityContainer"/> instances for this context.
        /// </summary>
        internal sealed partial class EmployeeContactContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="EmployeeContactContextEntityContainer"/> class.
            /// </summary>
            public EmployeeContactContextEntityContainer()
            {
                // Only Add and Edit are permitted, so this set accepts new and changed employees
                // but rejects removing one.
                this.CreateEntitySet<EmployeePresentationModel>(EntitySetOperations.Add | EntitySetOperations.Edit);
            }
        }
    }
}
