/*
 * Exposes a WCF operation that returns an empty string while handing the caller a fixed error
 * message through an out parameter.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace OutParamExample.Web
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "")]
    public class ExampleService
    {
        [OperationContract]
        public string GetSomeData(int Id, out MyErrorObject myError)
        {
            // C# requires assigning the out parameter before returning, and WCF serializes it into
            // the reply alongside the return value.
            myError = new MyErrorObject();
            myError.Message = "A big nasty error";

            return string.Empty;
        }
    }

    public class MyErrorObject
    {
        private string _Message;

        public string Message
        { get { return _Message; } set { _Message = value; } }
    }
}
