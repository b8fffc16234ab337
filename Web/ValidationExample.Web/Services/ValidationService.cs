/*
 * Exposes a WCF operation that reports whether a salary falls within the pay band for a given
 * level.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace ValidationExample.Web.Services
{
    /// <summary>
    /// Allows the host to run the service in ASP.NET compatibility mode without requiring it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "example.demohost.silverlightinaction")]
    public class ValidationService
    {
        [OperationContract]
        public bool ValidateSalaryAndLevel(int level, decimal salary)
        {
            bool validSalary = false;
            // Any level other than 100, 101 or 102 stays false.
            switch (level)
            {
                // Bands are half-open, so level 100 with 65000 fails here but passes at level 101.
                case 100:
                    validSalary = (salary >= 50000 && salary < 65000);
                    break;
                case 101:
                    validSalary = (salary >= 65000 && salary < 80000);
                    break;
                case 102:
                    validSalary = (salary >= 80000 && salary < 105000);
                    break;
            }
            return validSalary;
        }

    }
}
