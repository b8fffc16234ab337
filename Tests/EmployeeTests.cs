/*
 * Tests the employee domain service in two ways: end to end through the client context, and
 * directly through DomainServiceHost. The extern alias server reaches the server assembly, whose
 * types share names with the client's. Done waits up to 30 seconds for an operation and fails on
 * its error; Load reads a fresh list through a new context. The tests change shared data: the
 * first renames employee 2 and inserts employee 5, and the second changes employees 4 and 1. The
 * expected values therefore depend on the starting data.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Hosting;
using System.Threading;
using Chapter17.Web;
using Chapter17.Web.Models;
using Chapter17.Web.Resources;
using Chapter17.Web.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class EmployeeTests
    {
        /// <summary>
        /// Asserting on Error, rather than rethrowing it, puts the server's error text into the
        /// failure message. The operation is returned so Entities can be chained.
        /// </summary>
        public static T Done<T>(T operation) where T : OperationBase
        {
            var done = new ManualResetEventSlim();
            operation.Completed += (s, e) => done.Set();
            Assert.IsTrue(done.Wait(30000), "the operation did not complete");
            Assert.IsNull(operation.Error, "{0}", operation.Error);
            return operation;
        }

        /// <summary>
        /// Each call uses a new context, so the results come from the server and not from entities
        /// that another context tracks.
        /// </summary>
        static List<EmployeePresentationModel> Load()
        {
            var context = new EmployeeContactContext();
            return Done(context.Load(context.GetEmployeesQuery())).Entities.ToList();
        }

        [TestMethod]
        public void EmployeesAreLoadedInOrderUpdatedAndInserted()
        {
            var context = new EmployeeContactContext();
            var employees = Done(context.Load(context.GetEmployeesQuery())).Entities.ToList();
            // employees[1] is Kevin, whose EmployeeID is 2, as the reload below expects.
            CollectionAssert.AreEqual(new[] { "Roberto", "Kevin", "Guy", "Rob" }, employees.Select(e => e.FirstName).ToList());
            Assert.AreEqual("kevin0@adventure-works.com", employees[1].EmailAddress);
            Assert.AreEqual("150-555-0189", employees[1].Phone);

            employees[1].FirstName = "Kevin Michael";
            // HasChanges becomes true on an edit and false again once SubmitChanges succeeds.
            Assert.IsTrue(context.HasChanges);
            Done(context.SubmitChanges());
            Assert.IsFalse(context.HasChanges);
            Assert.AreEqual("Kevin Michael", Load().Single(e => e.EmployeeID == 2).FirstName);

            var added = new EmployeePresentationModel
            {
                NationalIDNumber = "987654321", FirstName = "Ann", LastName = "Lee", EmailAddress = "ann0@adventure-works.com",
                Phone = "100-555-0100", Title = "Marketing Assistant", BirthDate = new DateTime(1980, 1, 2), HireDate = new DateTime(2005, 3, 4),
                LoginID = @"adventure-works\ann0", MaritalStatus = "S", Gender = "F", VacationHours = 10, SickLeaveHours = 5, CurrentFlag = true
            };
            context.EmployeePresentationModels.Add(added);
            Done(context.SubmitChanges());
            // After the submit, the keys the server generated are copied into the client entity.
            // After the four loaded employees the new one gets 5, and its ContactID is non-zero
            // and equals the stored row's.
            Assert.AreEqual(5, added.EmployeeID);
            var inserted = Load().Single(e => e.NationalIDNumber == "987654321");
            Assert.AreEqual(5, inserted.EmployeeID);
            Assert.AreEqual("Ann", inserted.FirstName);
            Assert.AreEqual(inserted.ContactID, added.ContactID);
            Assert.AreNotEqual(0, inserted.ContactID);

            // the inserted employee, with the keys the server gave it, is updated like any other
            added.Phone = "100-555-0199";
            Done(context.SubmitChanges());
            Assert.AreEqual("100-555-0199", Load().Single(e => e.EmployeeID == 5).Phone);
        }

        // the service's rule: the contact's ModifiedDate changes only when a contact field changes, or when no original values came
        [TestMethod]
        public void UpdateTouchesTheContactOnlyWhenAContactFieldChanged()
        {
            // DomainServiceHost calls the server's EmployeeContactService by type name, passing
            // entities as dictionaries of member name to value.
            var host = new DomainServiceHost();
            var service = typeof(server::Chapter17.Web.Services.EmployeeContactService).FullName;
            // Reads ModifiedDate straight from the server's entity model, not through the service,
            // so it sees what the update wrote.
            Func<int, DateTime> contactModified = id => new server::Chapter17.Web.AdventureWorksEntities().Contacts.Single(c => c.ContactID == id).ModifiedDate;
            // Builds a change set of one EmployeePresentationModel: a copy of the current row with
            // one member replaced. The unchanged row goes along as the original values only when
            // sendOriginal is true.
            Action<int, string, object, bool> update = (employeeID, member, value, sendOriginal) =>
            {
                var original = host.Query(service, "GetEmployees", null).Single(e => (int)e["EmployeeID"] == employeeID);
                var changed = new Dictionary<string, object>(original);
                changed[member] = value;
                host.Submit(service, new List<Tuple<string, bool, Dictionary<string, object>, Dictionary<string, object>>> { Tuple.Create("EmployeePresentationModel", false, changed, sendOriginal ? original : null) });
            };

            // Employee 4's contact is 1290. Title is not a contact field, so its ModifiedDate
            // keeps its earlier value.
            update(4, "Title", "Production Supervisor - WC60", true);
            Assert.AreEqual(new DateTime(2004, 5, 16), contactModified(1290));
            // Phone is a contact field, so contact 1290 is stamped with today, while contact 1209,
            // employee 1's, is untouched.
            update(4, "Phone", "612-555-0199", true);
            Assert.AreEqual(DateTime.Today, contactModified(1290).Date);
            Assert.AreNotEqual(DateTime.Today, contactModified(1209).Date);
            // With no original values sent, even a Title change stamps contact 1209 with today.
            update(1, "Title", "Production Supervisor - WC60", false);
            Assert.AreEqual(DateTime.Today, contactModified(1209).Date);
        }

        [TestMethod]
        public void EntitiesAreValidatedWithTheirAttributesMessages()
        {
            // Setters validate on assignment and throw the attribute's message. A three-letter
            // user name breaks the length rule and "ann0@" breaks the e-mail rule, while "ann_0"
            // passes.
            var error = Assert.ThrowsException<ValidationException>(() => new EmployeePresentationModel().Gender = "X");
            Assert.AreEqual("Specify (M)ale or (F)emale, please", error.Message);
            error = Assert.ThrowsException<ValidationException>(() => new RegistrationData().UserName = "abc");
            Assert.AreEqual(ValidationErrorResources.ValidationErrorBadUserNameLength, error.Message);
            error = Assert.ThrowsException<ValidationException>(() => new RegistrationData().Email = "ann0@");
            Assert.AreEqual(ValidationErrorResources.ValidationErrorInvalidEmail, error.Message);
            new RegistrationData().UserName = "ann_0";
        }
    }
}
