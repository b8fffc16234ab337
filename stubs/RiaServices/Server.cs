// Stand-in for WCF RIA Services on the server (System.ServiceModel.DomainServices.Server and .Hosting):
// DomainService with its ChangeSet, the operation attributes, UserBase and AuthenticationBase<T>, and the
// hosting's part, which runs a domain service's operations for a client in the server's ASP.NET application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Web.Security;

namespace System.ServiceModel.DomainServices.Server
{
    public abstract class DomainService : IDisposable
    {
        public ChangeSet ChangeSet { get; internal set; }

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing) { }
    }

    public sealed class ChangeSet
    {
        internal readonly Dictionary<object, object> Originals = new Dictionary<object, object>();

        public T GetOriginal<T>(T clientEntity) where T : class
        {
            object original;
            return Originals.TryGetValue(clientEntity, out original) ? (T)original : null;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
        public bool IsDefault { get; set; }
        public bool IsComposable { get; set; }
        public bool HasSideEffects { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InsertAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class UpdateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InvokeAttribute : Attribute
    {
        public bool HasSideEffects { get; set; }
    }
}

namespace System.ServiceModel.DomainServices.Server.ApplicationServices
{
    public class UserBase
    {
        public string Name { get; set; }
        public IEnumerable<string> Roles { get; set; }
    }

    // Signs users in through System.Web.Security.Membership; the session's user is kept for the server's life.
    public abstract class AuthenticationBase<T> : DomainService where T : UserBase, new()
    {
        /// <summary>
        /// This one static name is the signed-in user for every client of this service type until
        /// Logout; RIA Services keeps each client's sign-in in a forms-authentication cookie.
        /// </summary>
        static string signedIn;

        [Query(IsComposable = false)]
        public T GetUser()
        {
            return signedIn == null ? new T { Name = string.Empty } : GetAuthenticatedUser(new GenericPrincipal(new GenericIdentity(signedIn), new string[0]));
        }

        [Query(HasSideEffects = true, IsComposable = false)]
        public T Login(string userName, string password, bool isPersistent, string customData)
        {
            // isPersistent and customData are ignored; RIA Services uses isPersistent for the
            // lifetime of the authentication cookie.
            if (!Membership.ValidateUser(userName, password))
                return null;
            signedIn = userName;
            return GetUser();
        }

        [Query(HasSideEffects = true, IsComposable = false)]
        public T Logout()
        {
            signedIn = null;
            return GetUser();
        }

        protected virtual T GetAuthenticatedUser(IPrincipal principal)
        {
            // Roles are always empty and no profile is read; RIA Services takes roles from the
            // role provider and user properties from the ASP.NET profile.
            return new T { Name = principal.Identity.Name, Roles = new string[0] };
        }
    }
}

namespace System.ServiceModel.DomainServices.Hosting
{
    using System.ServiceModel.DomainServices.Server;

    /// <summary>
    /// Nothing here checks this attribute, so Create serves any DomainService type by name; RIA
    /// Services exposes to clients only services marked with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute { }

    // The hosting's part: a client's request reaches a new instance of the domain service, disposed after it; entities cross
    // as the values of their same-named properties, as serialization would carry them.
    public class DomainServiceHost : MarshalByRefObject
    {
        static DomainServiceHost host;

        // the server: the ASP.NET application of the folder that holds the server program and its web.config,
        // with the program and this hosting deployed to its bin folder
        public static DomainServiceHost For(string serviceTypeName)
        {
            lock (typeof(DomainServiceHost))
            {
                if (host == null)
                {
                    var folder = AppDomain.CurrentDomain.BaseDirectory;
                    var program = IO.Directory.GetFiles(folder, "*.exe").First(f => Defines(f, serviceTypeName));
                    IO.Directory.CreateDirectory(IO.Path.Combine(folder, "bin"));
                    foreach (var file in new[] { typeof(DomainServiceHost).Assembly.Location, program })
                        IO.File.Copy(file, IO.Path.Combine(folder, "bin", IO.Path.GetFileName(file)), true);
                    host = (DomainServiceHost)Web.Hosting.ApplicationHost.CreateApplicationHost(typeof(DomainServiceHost), "/", folder);
                    host.Load(AssemblyName.GetAssemblyName(program).FullName);
                }
                return host;
            }
        }

        static bool Defines(string file, string typeName)
        {
            try { return Assembly.LoadFrom(file).GetType(typeName) != null; }
            catch (Exception) { return false; }
        }

        public void Load(string assemblyName)
        {
            Assembly.Load(assemblyName);
        }

        static DomainService Create(string serviceTypeName)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(serviceTypeName)).First(t => t != null && typeof(DomainService).IsAssignableFrom(t));
            return (DomainService)Activator.CreateInstance(type);
        }

        static object Call(DomainService service, MethodInfo method, IDictionary<string, object> parameters)
        {
            try
            {
                return method.Invoke(service, method.GetParameters().Select(p => FromValues(parameters[p.Name], p.ParameterType)).ToArray());
            }
            catch (TargetInvocationException e)
            {
                // The service's own exception crosses to the client as it is, whereas a RIA
                // Services client receives a DomainOperationException carrying the message.
                throw e.InnerException;
            }
        }

        public List<Dictionary<string, object>> Query(string serviceTypeName, string queryName, Dictionary<string, object> parameters)
        {
            using (var service = Create(serviceTypeName))
            {
                var result = Call(service, service.GetType().GetMethod(queryName), parameters ?? new Dictionary<string, object>());
                var entities = result as IEnumerable ?? (result == null ? new object[0] : new[] { result });
                return entities.Cast<object>().Select(ToValues).ToList();
            }
        }

        public object Invoke(string serviceTypeName, string operationName, Dictionary<string, object> parameters)
        {
            using (var service = Create(serviceTypeName))
            {
                var result = Call(service, service.GetType().GetMethod(operationName), parameters);
                return result is Enum ? result.ToString() : result;
            }
        }

        // each change: the entity's type name, whether it is new, its values and its original values;
        // the values of each entity after its operation go back, as the server's keys and changes reach the client
        public List<Dictionary<string, object>> Submit(string serviceTypeName, List<Tuple<string, bool, Dictionary<string, object>, Dictionary<string, object>>> changes)
        {
            using (var service = Create(serviceTypeName))
            {
                service.ChangeSet = new ChangeSet();
                var results = new List<Dictionary<string, object>>();
                foreach (var change in changes)
                {
                    var method = service.GetType().GetMethods().First(m => m.IsDefined(change.Item2 ? typeof(InsertAttribute) : typeof(UpdateAttribute), false)
                        && m.GetParameters().Single().ParameterType.Name == change.Item1);
                    var type = method.GetParameters()[0].ParameterType;
                    var entity = FromValues(change.Item3, type);
                    if (change.Item4 != null)
                        service.ChangeSet.Originals[entity] = FromValues(change.Item4, type);
                    Call(service, method, new Dictionary<string, object> { { method.GetParameters()[0].Name, entity } });
                    results.Add(ToValues(entity));
                }
                return results;
            }
        }

        // an entity's values: its public properties of simple types
        public static Dictionary<string, object> ToValues(object entity)
        {
            var values = new Dictionary<string, object>();
            // Only simple-typed properties and string sequences are carried, so associated
            // entities never cross; RIA Services sends them when the query's association is marked
            // Include.
            foreach (var property in entity.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var type = property.PropertyType;
                var value = property.GetValue(entity);
                if (value is IEnumerable<string> && !(value is string))
                    values[property.Name] = ((IEnumerable<string>)value).ToArray();
                else if (type.IsEnum)
                    values[property.Name] = value.ToString();
                else if (type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(decimal) || Nullable.GetUnderlyingType(type) != null)
                    values[property.Name] = value;
            }
            return values;
        }

        public static object FromValues(object value, Type type)
        {
            var values = value as Dictionary<string, object>;
            if (values == null)
                return value == null || type.IsInstanceOfType(value) ? value
                    : type.IsEnum ? Enum.Parse(type, value.ToString())
                    : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
            return Fill(Activator.CreateInstance(type), values);
        }

        public static object Fill(object entity, Dictionary<string, object> values)
        {
            foreach (var property in entity.GetType().GetProperties().Where(p => p.CanWrite && values.ContainsKey(p.Name)))
                property.SetValue(entity, FromValues(values[property.Name], property.PropertyType));
            return entity;
        }
    }
}
