using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;

namespace SoapServiceExample.Web
{
    // The SampleAsmx web service: SOAP 1.1 messages in the namespace, with the actions and in the
    // document/literal form of an ASMX service. (Mono's XmlSerializerFormat leaves the members of a
    // complex parameter such as myObject unread, so the data contract serializer writes the same XML.)
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "http://services.sample.example/", Name = "SampleAsmxSoap")]
    public class SampleAsmx
    {
        /// <summary>
        /// Each Action is the namespace plus the operation name, as the generated client sends it.
        /// </summary>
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
            // The tests read this line from the server's console; a missing user is printed as
            // "(none)".
            Console.WriteLine("SetSomething received count {0} and user {1}", count, myObject == null ? "(none)" : myObject.Name);
        }
    }

    /// <summary>
    /// This uses the service's namespace, so the members serialize in it as an ASMX service writes
    /// them.
    /// </summary>
    [DataContract(Namespace = "http://services.sample.example/")]
    public class WsUser
    {
        [DataMember]
        public string Name { get; set; }
    }
}
