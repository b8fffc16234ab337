/*
 * Pushes timed score updates through the caller's captured callback channel.
 */
namespace WcfScoreDuplex
{
    using System.ServiceModel;
    using System.Threading;

    public class ScoreService : IScoreService
    {
        IScoreClient client;

        int responseNumber = 0;

        public void Register()
        {
            client = OperationContext.Current.GetCallbackChannel<IScoreClient>();
            using (System.Threading.Timer responseTimer = new System.Threading.Timer(
                new TimerCallback(SendScore), null, 2000, 2000))
            {
                // Disposing the timer after 9 s stops callbacks, so roughly four ticks fire, at 2,
                // 4, 6 and 8 s.
                Thread.Sleep(9000);
            }
        }

        private void SendScore(object game)
        {
            string score;
            // The tick with count 3 sends Game Over; the null state makes earlier messages read "
            // score: 1 - 0".
            if (responseNumber == 3)
                score = "Game Over";
            else
                score = (string)game + " score: 1 - " + responseNumber.ToString();
            responseNumber++;

            client.ScoreUpdate(score);
        }
    }
}
