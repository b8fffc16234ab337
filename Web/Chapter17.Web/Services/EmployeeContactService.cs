/*
 * Serves employees to clients as flattened presentation models and writes client edits back onto
 * the Employee and Contact entities. GetEmployees projects each Employee and its Contact into a
 * model. The update and insert methods both copy model values onto the entities through
 * MapEmployee and then save. One context per service instance is shared by every method and
 * released in Dispose. On update, the contact's ModifiedDate is stamped only when the listed
 * contact-related fields differ from the client's original values.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using Chapter17.Web.Models;

namespace Chapter17.Web.Services
{
    // Implements application logic using the AdventureWorksEntities context.
    [EnableClientAccess()]
    public class EmployeeContactService : DomainService
    {
        /// <summary>
        /// This context lives as long as the service instance, so the query and the submit methods
        /// all work against it.
        /// </summary>
        private AdventureWorksEntities _context = new AdventureWorksEntities();

        /// <summary>
        /// The query is returned unexecuted, and IsComposable lets the client append filters,
        /// sorting or paging. These then run in the database as part of the same query.
        /// </summary>
        [Query(IsDefault = true, IsComposable = true)]
        public IQueryable<EmployeePresentationModel> GetEmployees()
        {
            // get the Employee objects, include Contact, order them by title, hire date
            var employeeModels = _context.Employees.OrderBy(e => e.Title).ThenBy(e => e.HireDate)
                .Select(e => new EmployeePresentationModel
                {
                    BirthDate = e.BirthDate,
                    ContactID = e.ContactID,
                    CurrentFlag = e.CurrentFlag,
                    EmailAddress = e.Contact.EmailAddress,
                    EmailPromotion = e.Contact.EmailPromotion,
                    EmployeeID = e.EmployeeID,
                    FirstName = e.Contact.FirstName,
                    LastName = e.Contact.LastName,
                    NameStyle = e.Contact.NameStyle,
                    NationalIDNumber = e.NationalIDNumber,
                    Phone = e.Contact.Phone,
                    SalariedFlag = e.SalariedFlag,
                    SickLeaveHours = e.SickLeaveHours,
                    Title = e.Title,
                    HireDate = e.HireDate,
                    Gender = e.Gender,
                    VacationHours = e.VacationHours,
                    MaritalStatus = e.MaritalStatus,
                    LoginID = e.LoginID
                });
            return employeeModels;
        }
        /// <summary>
        /// Copies every editable field onto the entity and its Contact, so emp.Contact must already
        /// be set. Keys, rowguid and ModifiedDate are left untouched.
        /// </summary>
        private void MapEmployee(Employee emp, EmployeePresentationModel employeePM)
        {
            emp.BirthDate = employeePM.BirthDate;
            emp.CurrentFlag = employeePM.CurrentFlag;
            emp.Contact.EmailAddress = employeePM.EmailAddress;
            emp.Contact.EmailPromotion = employeePM.EmailPromotion;
            emp.Contact.FirstName = employeePM.FirstName;
            emp.Contact.LastName = employeePM.LastName;
            emp.Contact.NameStyle = employeePM.NameStyle;
            emp.NationalIDNumber = employeePM.NationalIDNumber;
            emp.Contact.Phone = employeePM.Phone;
            emp.SalariedFlag = employeePM.SalariedFlag;
            // The hour values are narrowed from int to Int16. In an unchecked context, 40000 would
            // become -25536.
            emp.SickLeaveHours = (Int16)employeePM.SickLeaveHours;
            emp.Title = employeePM.Title;
            emp.HireDate = employeePM.HireDate;
            emp.Gender = employeePM.Gender;
            emp.VacationHours = (Int16)employeePM.VacationHours;
            emp.MaritalStatus = employeePM.MaritalStatus;
            emp.LoginID = employeePM.LoginID;
        }
        /// <summary>
        /// The employee is found by the EmployeeID carried on the incoming model, and the changes
        /// are saved at once for this one employee.
        /// </summary>
        [Update()]
        // Update the Employee object from the incoming employee details
        public void UpdateEmployee(EmployeePresentationModel employeePM)
        {
            // get the employee from the context
            var emp = _context.Employees.Where(e => e.EmployeeID == employeePM.EmployeeID).FirstOrDefault();
            // map the data to our employee entity
            MapEmployee(emp, employeePM);
            // define the modified date for the contact based on possible
            // changes of the contact fields
            var originalEmployeePM = ChangeSet.GetOriginal(employeePM);
            // A null original means no original values came with the change, so the date is
            // stamped anyway. Changing only Phone stamps it, while changing only Title does not.
            if (originalEmployeePM == null || originalEmployeePM.CurrentFlag != employeePM.CurrentFlag ||
                originalEmployeePM.EmailAddress != employeePM.EmailAddress ||
                originalEmployeePM.EmailPromotion != employeePM.EmailPromotion ||
                originalEmployeePM.FirstName != employeePM.FirstName ||
                originalEmployeePM.LastName != employeePM.LastName ||
                originalEmployeePM.NameStyle != employeePM.NameStyle ||
                originalEmployeePM.Phone != employeePM.Phone)
            {
                // DateTime.Now gives the server's local time.
                emp.Contact.ModifiedDate = DateTime.Now;
            }
            _context.SaveChanges();
        }
        /// <summary>
        /// The contact is created and linked before mapping because MapEmployee writes through
        /// emp.Contact.
        /// </summary>
        [Insert()]
        // Insert the Employee object from the incoming employee details
        public void InsertEmployee(EmployeePresentationModel employeePM)
        {
            var contact = _context.Contacts.CreateObject();
            var emp = _context.Employees.CreateObject();
            emp.Contact = contact;
            // map the data to our employee entity
            MapEmployee(emp, employeePM);
            // define the modified date for the contact and employee
            contact.ModifiedDate = DateTime.Now;
            // Each new row gets a fresh rowguid for both the contact and the employee.
            contact.rowguid = Guid.NewGuid();
            contact.PasswordHash = "Adventure";
            contact.PasswordSalt = "xyzzy";
            emp.ModifiedDate = DateTime.Now;
            emp.rowguid = Guid.NewGuid();
            _context.Contacts.AddObject(contact);
            _context.Employees.AddObject(emp);
            _context.SaveChanges();
            // hand the generated keys back to the client's entity
            employeePM.EmployeeID = emp.EmployeeID;
            employeePM.ContactID = emp.ContactID;
        }

        /// <summary>
        /// The context is disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _context.Dispose();
            base.Dispose(disposing);
        }
    }
}
