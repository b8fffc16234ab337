using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace SoapServiceExample.Web
{
    // The SampleAsmx web service: SOAP 1.1 messages in the namespace and with the actions and
    // XmlSerializer formatting of an ASMX service.
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "http://services.sample.example/", Name = "SampleAsmxSoap")]
    [XmlSerializerFormat]
    public class SampleAsmx
    {
        [OperationContract(Action = "http://services.sample.example/GetTime")]
        public DateTime GetTime()
        {
            return DateTime.Now;
        }

        [OperationContract(Action = "http://services.sample.example/GetCoolText")]
        public string GetCoolText(int number)
        {
            return "Cool text number " + number;
        }

        [OperationContract(Action = "http://services.sample.example/SetSomething")]
        public void SetSomething(int count, WsUser myObject)
        {
            Console.WriteLine("SetSomething received count {0} and user {1}", count, myObject == null ? "(none)" : myObject.Name);
        }
    }

    public class WsUser
    {
        public string Name { get; set; }
    }
}
