/*
 * Callback contract the server calls on the client; one-way, so no reply is awaited.
 */
namespace WcfScoreDuplex
{
    using System.ServiceModel;

    [ServiceContract]
    public interface IScoreClient
    {
        [OperationContract(IsOneWay = true)]
        void ScoreUpdate(string score);
    }
}
