// Stand-in for WCF RIA Services on the client (System.ServiceModel.DomainServices.Client): entities with
// change tracking and validation by DataAnnotations, entity sets, DomainContext with Load, SubmitChanges and
// invoke operations, and WebDomainClient, which reaches the server's domain service through its hosting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Hosting;
using System.Threading.Tasks;

namespace System.ComponentModel.DataAnnotations
{
    /// <summary>
    /// This attribute has no effect here, since a modified entity sends the original values of all
    /// its simple-typed data members; RIA Services round-trips original values only for selected
    /// members, such as those marked with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class RoundtripOriginalAttribute : Attribute { }
}

namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>
    /// There is no Deleted state, as there is in RIA Services' EntityState.
    /// </summary>
    public enum EntityState { Detached, Unmodified, Modified, New }

    public abstract class Entity : INotifyPropertyChanged
    {
        internal EntitySet Set;
        internal Dictionary<string, object> Original;
        internal bool Loading;

        public EntityState EntityState { get; internal set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual object GetIdentity() { return null; }

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // the first change of a loaded entity keeps its original values
        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (Loading || EntityState != EntityState.Unmodified)
                return;
            if (!Set.Operations.HasFlag(EntitySetOperations.Edit))
                throw new NotSupportedException(GetType().Name + " entities cannot be edited.");
            if (Original == null)
                Original = Values();
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            if (!Loading && EntityState == EntityState.Unmodified)
                EntityState = EntityState.Modified;
            RaisePropertyChanged(propertyName);
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            if (!Loading)
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        internal Dictionary<string, object> Values()
        {
            var values = DomainServiceHost.ToValues(this);
            foreach (var property in GetType().GetProperties().Where(p => !p.IsDefined(typeof(DataMemberAttribute), true)))
                values.Remove(property.Name);
            return values;
        }

        internal void Load(Dictionary<string, object> values)
        {
            Loading = true;
            DomainServiceHost.Fill(this, values);
            Loading = false;
        }

        internal void AcceptChanges()
        {
            EntityState = EntityState.Unmodified;
            Original = null;
        }
    }

    public static class EntityKey
    {
        public static object Create<T1, T2>(T1 v1, T2 v2) { return Tuple.Create(v1, v2); }
    }

    [Flags]
    public enum EntitySetOperations { None = 0, Add = 1, Edit = 2, Remove = 4, All = 7 }

    public abstract class EntitySet : IEnumerable
    {
        internal readonly List<Entity> Entities = new List<Entity>();
        internal EntitySetOperations Operations;

        public int Count { get { lock (Entities) return Entities.Count; } }

        internal Entity Attach(Entity entity)
        {
            lock (Entities)
            {
                var identity = entity.GetIdentity();
                var existing = identity == null ? null : Entities.FirstOrDefault(e => identity.Equals(e.GetIdentity()));
                if (existing != null)
                    return existing;
                entity.Set = this;
                entity.EntityState = EntityState.Unmodified;
                Entities.Add(entity);
                return entity;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { lock (Entities) return Entities.ToList().GetEnumerator(); }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        public void Add(TEntity entity)
        {
            if (!Operations.HasFlag(EntitySetOperations.Add))
                throw new NotSupportedException(typeof(TEntity).Name + " entities cannot be added.");
            lock (Entities)
            {
                entity.Set = this;
                entity.EntityState = EntityState.New;
                Entities.Add(entity);
            }
        }

        public IEnumerator<TEntity> GetEnumerator() { lock (Entities) return Entities.Cast<TEntity>().ToList().GetEnumerator(); }
    }

    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        /// <summary>
        /// The arguments are dropped: Entity holds only what is assigned to it, whereas RIA
        /// Services' EntityRef finds the associated entity among the loaded ones through the
        /// predicate.
        /// </summary>
        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate) { }
        public TEntity Entity { get; set; }
    }

    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        readonly List<TEntity> entities = new List<TEntity>();
        /// <summary>
        /// The arguments are dropped, so the collection holds only entities added to it and never
        /// calls the attach or detach actions, while RIA Services fills it from the loaded entities
        /// that match the predicate.
        /// </summary>
        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction) { }
        public void Add(TEntity entity) { if (!entities.Contains(entity)) entities.Add(entity); }
        public void Remove(TEntity entity) { entities.Remove(entity); }
        public IEnumerator<TEntity> GetEnumerator() { return entities.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class EntityContainer
    {
        readonly Dictionary<Type, EntitySet> sets = new Dictionary<Type, EntitySet>();

        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            sets[typeof(TEntity)] = new EntitySet<TEntity> { Operations = supportedOperations };
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)sets[typeof(TEntity)];
        }

        internal IEnumerable<EntitySet> Sets { get { return sets.Values; } }
    }

    public class EntityQuery<TEntity> where TEntity : Entity
    {
        internal string QueryName;
        internal IDictionary<string, object> Parameters;
    }

    public sealed class QueryResult<T> { }

    public sealed class ChangeSetEntry { }

    [DataContract(Namespace = "DomainServices")]
    public class DomainServiceFault { }

    public abstract class OperationBase
    {
        EventHandler completed;

        public object UserState { get; internal set; }
        public bool IsComplete { get; private set; }
        public Exception Error { get; private set; }
        public bool HasError { get { return Error != null; } }

        // a handler added after the operation has completed is called at once
        public event EventHandler Completed
        {
            add { lock (this) { if (!IsComplete) { completed += value; return; } } value(this, EventArgs.Empty); }
            remove { lock (this) completed -= value; }
        }

        internal void Complete(Exception error, Action callback)
        {
            Error = error;
            if (callback != null)
                callback();
            EventHandler handlers;
            lock (this)
            {
                IsComplete = true;
                handlers = completed;
            }
            if (handlers != null)
                handlers(this, EventArgs.Empty);
        }
    }

    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity
    {
        public EntityQuery<TEntity> EntityQuery { get; internal set; }
        public IEnumerable<TEntity> Entities { get; internal set; }
    }

    public sealed class SubmitOperation : OperationBase { }

    public class InvokeOperation : OperationBase
    {
        public string OperationName { get; internal set; }
        public object Value { get; internal set; }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        public new TValue Value { get { return (TValue)base.Value; } }
    }

    public abstract class DomainClient
    {
        internal abstract string ServiceTypeName { get; }
    }

    // "Chapter17-Web-Services-EmployeeContactService.svc" is the domain service Chapter17.Web.Services.EmployeeContactService
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        readonly string serviceTypeName;

        public WebDomainClient(Uri serviceUri)
        {
            // The address is never contacted; only its last segment names the service type,
            // whereas RIA Services' WebDomainClient sends its requests to this address over HTTP.
            var file = serviceUri.OriginalString.Split('/').Last();
            serviceTypeName = file.Substring(0, file.Length - ".svc".Length).Replace('-', '.');
        }

        internal override string ServiceTypeName { get { return serviceTypeName; } }
    }

    public abstract class DomainContext
    {
        readonly DomainClient domainClient;
        EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient) { this.domainClient = domainClient; }

        public DomainClient DomainClient { get { return domainClient; } }

        public EntityContainer EntityContainer { get { return entityContainer ?? (entityContainer = CreateEntityContainer()); } }

        protected abstract EntityContainer CreateEntityContainer();

        public bool HasChanges { get { return Changes().Any(); } }

        DomainServiceHost Server { get { return DomainServiceHost.For(domainClient.ServiceTypeName); } }

        /// <summary>
        /// Empty, so parameters go to the server unchecked; RIA Services validates them against
        /// their validation attributes first.
        /// </summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters) { }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            // hasSideEffects and isComposable are dropped and the query cannot be composed
            // further, unlike RIA Services, where a composable query accepts Where, OrderBy and
            // paging.
            return new EntityQuery<TEntity> { QueryName = queryName, Parameters = parameters };
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            return Load(query, null, null);
        }

        // loaded entities join the context's set; one already there by identity is kept as it is
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity> { EntityQuery = query, UserState = userState };
            Run(operation, () =>
            {
                var set = EntityContainer.GetEntitySet<TEntity>();
                var parameters = query.Parameters == null ? null : new Dictionary<string, object>(query.Parameters);
                operation.Entities = Server.Query(domainClient.ServiceTypeName, query.QueryName, parameters).Select(values =>
                {
                    var entity = Activator.CreateInstance<TEntity>();
                    entity.Load(values);
                    return (TEntity)set.Attach(entity);
                }).ToList();
                OnLoaded(query.QueryName, operation.Entities);
            }, callback == null ? (Action)null : () => callback(operation));
            return operation;
        }

        internal virtual void OnLoaded(string queryName, IEnumerable<Entity> entities) { }

        IEnumerable<Entity> Changes()
        {
            return EntityContainer.Sets.SelectMany(set => set.Cast<Entity>()).Where(e => e.EntityState == EntityState.New || e.EntityState == EntityState.Modified);
        }

        public SubmitOperation SubmitChanges()
        {
            return SubmitChanges(null, null);
        }

        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            var operation = new SubmitOperation { UserState = userState };
            var changes = Changes().ToList();
            Run(operation, () =>
            {
                var results = Server.Submit(domainClient.ServiceTypeName, changes.Select(e => Tuple.Create(e.GetType().Name, e.EntityState == EntityState.New, e.Values(), e.Original)).ToList());
                for (int i = 0; i < changes.Count; i++)
                {
                    changes[i].Load(results[i]);
                    changes[i].AcceptChanges();
                }
            }, callback == null ? (Action)null : () => callback(operation));
            return operation;
        }

        protected InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            return (InvokeOperation<TValue>)InvokeOperation(operationName, returnType, parameters, hasSideEffects, callback == null ? (Action<InvokeOperation>)null : op => callback((InvokeOperation<TValue>)op), userState);
        }

        protected InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var operation = (InvokeOperation)Activator.CreateInstance(typeof(InvokeOperation<>).MakeGenericType(returnType));
            operation.OperationName = operationName;
            operation.UserState = userState;
            var values = parameters.ToDictionary(p => p.Key, p => p.Value is Entity ? ((Entity)p.Value).Values() : p.Value);
            Run(operation, () => operation.Value = DomainServiceHost.FromValues(Server.Invoke(domainClient.ServiceTypeName, operationName, values), returnType),
                callback == null ? (Action)null : () => callback(operation));
            return operation;
        }

        // the server's answer comes back asynchronously
        static void Run(OperationBase operation, Action work, Action callback)
        {
            // The work, the callback and the Completed handlers run on a thread-pool thread; RIA
            // Services completes operations on the caller's synchronization context, which in
            // Silverlight is the UI thread.
            Task.Run(() =>
            {
                Exception error = null;
                try { work(); }
                catch (Exception e) { error = e; }
                // An error is only kept in Error and is never rethrown, while RIA Services throws
                // it on completion unless it has been marked handled.
                operation.Complete(error, callback);
            });
        }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    // the authentication context: a user loaded by its GetUser, Login or Logout query becomes WebContextBase's User
    public abstract class AuthenticationDomainContextBase : DomainContext
    {
        protected AuthenticationDomainContextBase(DomainClient domainClient) : base(domainClient) { }

        internal override void OnLoaded(string queryName, IEnumerable<Entity> entities)
        {
            var user = entities.FirstOrDefault();
            if (user != null)
                WebContextBase.Current.User = (System.Security.Principal.IPrincipal)user;
        }
    }

    public abstract class WebContextBase
    {
        static WebContextBase current;
        System.Security.Principal.IPrincipal user;

        protected WebContextBase() { current = this; }

        public static WebContextBase Current
        {
            get
            {
                if (current == null)
                    throw new InvalidOperationException("The application has created no WebContext.");
                return current;
            }
        }

        // before a user signs in, an anonymous user of the type that the application's WebContext names
        public System.Security.Principal.IPrincipal User
        {
            get
            {
                return user ?? (user = (System.Security.Principal.IPrincipal)Activator.CreateInstance(
                    GetType().GetProperties().First(p => p.Name == "User" && p.DeclaringType == GetType()).PropertyType));
            }
            internal set { user = value; }
        }
    }
}
