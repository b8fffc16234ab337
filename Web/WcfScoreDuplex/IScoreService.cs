/*
 * Duplex contract: calling Register starts score pushes back through IScoreClient callbacks.
 */
namespace WcfScoreDuplex
{
    using System.ServiceModel;

    [ServiceContract(Namespace="Silverlight", CallbackContract=typeof(IScoreClient))]
    public interface IScoreService
    {
        [OperationContract(IsOneWay=true)]
        void Register();
    }
}
