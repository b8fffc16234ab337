// Stand-in for the AdventureWorks database behind Entity Framework: the rows live in memory for the life of
// the process, filled at first use from AdventureWorks.xml, and are shared by every context as a database
// would share them; each context works on its own copies until SaveChanges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace Chapter17.Web
{
    public class Contact
    {
        public int ContactID { get; set; }
        public bool NameStyle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public int EmailPromotion { get; set; }
        public string Phone { get; set; }
        public string PasswordHash { get; set; }
        public string PasswordSalt { get; set; }
        public Guid rowguid { get; set; }
        public DateTime ModifiedDate { get; set; }
    }

    public class Employee
    {
        public int EmployeeID { get; set; }
        public string NationalIDNumber { get; set; }
        public int ContactID { get; set; }
        public string LoginID { get; set; }
        public string Title { get; set; }
        public DateTime BirthDate { get; set; }
        public string MaritalStatus { get; set; }
        public string Gender { get; set; }
        public DateTime HireDate { get; set; }
        public bool SalariedFlag { get; set; }
        public short VacationHours { get; set; }
        public short SickLeaveHours { get; set; }
        public bool CurrentFlag { get; set; }
        public Guid rowguid { get; set; }
        public DateTime ModifiedDate { get; set; }
        public Contact Contact { get; set; }
    }

    public class AdventureWorksEntities : IDisposable
    {
        static List<Contact> contacts;
        static List<Employee> employees;

        public AdventureWorksEntities()
        {
            lock (typeof(AdventureWorksEntities))
            {
                if (contacts == null)
                {
                    var data = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdventureWorks.xml"));
                    contacts = data.Elements("Contact").Select(Row<Contact>).ToList();
                    employees = data.Elements("Employee").Select(Row<Employee>).ToList();
                }
                Contacts = new ObjectSet<Contact>(contacts.Select(Copy).ToList());
                Employees = new ObjectSet<Employee>(employees.Select(Copy).ToList());
                foreach (var employee in Employees.Rows)
                    employee.Contact = Contacts.Rows.Single(c => c.ContactID == employee.ContactID);
            }
        }

        public ObjectSet<Contact> Contacts { get; private set; }
        public ObjectSet<Employee> Employees { get; private set; }

        // new rows get the next keys; every row of this context is written back over the stored one
        public int SaveChanges()
        {
            lock (typeof(AdventureWorksEntities))
            {
                foreach (var contact in Contacts.Rows.Where(c => c.ContactID == 0))
                    contact.ContactID = contacts.Concat(Contacts.Rows).Max(c => c.ContactID) + 1;
                foreach (var employee in Employees.Rows.Where(e => e.EmployeeID == 0))
                    employee.EmployeeID = employees.Concat(Employees.Rows).Max(e => e.EmployeeID) + 1;
                foreach (var employee in Employees.Rows)
                    employee.ContactID = employee.Contact.ContactID;
                contacts = contacts.Where(c => !Contacts.Rows.Any(r => r.ContactID == c.ContactID)).Concat(Contacts.Rows.Select(Copy)).ToList();
                employees = employees.Where(e => !Employees.Rows.Any(r => r.EmployeeID == e.EmployeeID)).Concat(Employees.Rows.Select(Copy)).ToList();
                // Returns the count of every row in this context, changed or not, whereas Entity
                // Framework's SaveChanges returns only the number of added, modified or deleted
                // objects.
                return Contacts.Rows.Count + Employees.Rows.Count;
            }
        }

        /// <summary>
        /// Does nothing here, whereas Entity Framework's Dispose releases the context's resources
        /// and its connection.
        /// </summary>
        public void Dispose() { }

        static T Row<T>(XElement element) where T : new()
        {
            var row = new T();
            foreach (var attribute in element.Attributes())
            {
                var property = typeof(T).GetProperty(attribute.Name.LocalName);
                property.SetValue(row, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
            }
            return row;
        }

        static T Copy<T>(T row)
        {
            var copy = Activator.CreateInstance<T>();
            foreach (var property in typeof(T).GetProperties())
                property.SetValue(copy, property.GetValue(row));
            return copy;
        }
    }
}

namespace System.Data.Objects
{
    public class ObjectSet<TEntity> : IQueryable<TEntity> where TEntity : new()
    {
        internal readonly List<TEntity> Rows;

        internal ObjectSet(List<TEntity> rows) { Rows = rows; }

        public TEntity CreateObject() { return new TEntity(); }
        public void AddObject(TEntity entity) { Rows.Add(entity); }

        public Type ElementType { get { return typeof(TEntity); } }
        /// <summary>
        /// Queries run in memory through LINQ to Objects over this context's copies, whereas Entity
        /// Framework translates them into SQL that the database runs.
        /// </summary>
        public Expression Expression { get { return Rows.AsQueryable().Expression; } }
        public IQueryProvider Provider { get { return Rows.AsQueryable().Provider; } }
        public IEnumerator<TEntity> GetEnumerator() { return Rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
