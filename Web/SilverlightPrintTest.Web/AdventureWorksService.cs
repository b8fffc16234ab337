/*
 * A WCF service, allowed to run under ASP.NET compatibility, returns every employee as a line of
 * name and title, sorted by last name and then by first name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Chapter17.Web;

namespace SilverlightPrintTest.Web
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "")]
    public class AdventureWorksService
    {
        // one report line an employee, by last and first name
        [OperationContract]
        public List<EmployeeReportItem> GetEmployeeReportData()
        {
            // ToList runs the query inside the using block, while the context is still open.
            using (var context = new AdventureWorksEntities())
            {
                // Sorting comes before Select, so Smith, Bob and Smith, Ann come out as Ann Smith,
                // then Bob Smith.
                return context.Employees.OrderBy(e => e.Contact.LastName).ThenBy(e => e.Contact.FirstName)
                    .Select(e => new EmployeeReportItem { Name = e.Contact.FirstName + " " + e.Contact.LastName, Title = e.Title })
                    .ToList();
            }
        }
    }

    [DataContract]
    public class EmployeeReportItem
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
