using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TelnezoRpg
{
    /// <summary>
    /// Rankings from the rank server: GET rank/NAME beside the game server answers the ranking's
    /// rows as a JSON array. The answer is handed to the caller's callback on the main thread, in a
    /// later frame; a failed call hands on false and no rows.
    /// </summary>
    public class RankManager : MonoBehaviourSingleton<RankManager>
    {
        private static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        private readonly ConcurrentQueue<Action> mAnswers = new ConcurrentQueue<Action>();

        public void ReqCaptureFestivalRank(Action<bool, List<RankUser>> callback)
        {
            string url = Client.ServerUrl + "rank/capture_festival";
            Task.Run(async () =>
            {
                List<RankUser> rankers = null;
                try
                {
                    JSONObject rows = new JSONObject(await sHttp.GetStringAsync(url));
                    rankers = new List<RankUser>();
                    foreach (JSONObject row in rows.list)
                    {
                        RankUser ranker = new RankUser();
                        ranker.SetData(row);
                        rankers.Add(ranker);
                    }
                }
                catch (Exception)
                {
                    rankers = null;
                }
                mAnswers.Enqueue(() => callback(rankers != null, rankers ?? new List<RankUser>()));
            });
        }

        void Update()
        {
            Action answer;
            while (mAnswers.TryDequeue(out answer))
            {
                answer();
            }
        }
    }
}
