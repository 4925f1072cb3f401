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
            Req("capture_festival", callback, row => { RankUser ranker = new RankUser(); ranker.SetData(row); return ranker; });
        }

        /// <summary>The arena's rankers of the running season.</summary>
        public void ReqArenaRank(Action<bool, List<RankUser>> callback)
        {
            Req("arena", callback, row => { RankUser ranker = new RankUser(); ranker.SetData(row); return ranker; });
        }

        /// <summary>The arena's winners of the past seasons.</summary>
        public void ReqArenaPrevWinners(Action<bool, List<RankUser>> callback)
        {
            Req("arena_prev_winners", callback, row => { RankUser winner = new ArenaPrevWinner(); winner.SetData(row); return winner; });
        }

        /// <summary>The clans' clan versus clan ranking of the running season.</summary>
        public void ReqCVCRank(Action<bool, List<RankClan>> callback)
        {
            Req("cvc", callback, row => { RankClan ranker = new CVCRankClan(); ranker.SetData(row); return ranker; });
        }

        /// <summary>The user's own clan's row of that ranking.</summary>
        public void ReqCVCMyClanRank(Action<bool, List<RankClan>> callback)
        {
            Req("cvc_my_clan", callback, row => { RankClan ranker = new CVCRankClan(); ranker.SetData(row); return ranker; });
        }

        /// <summary>The winners of the past seasons, each with its season's round.</summary>
        public void ReqCVCPrevWinners(Action<bool, List<RankClan>> callback)
        {
            Req("cvc_prev_winners", callback, row =>
            {
                CVCPrevWinner winner = new CVCPrevWinner();
                winner.SetData(row, row.HasField("round") ? (uint)row.GetField("round").f : 0);
                return winner;
            });
        }

        private void Req<T>(string name, Action<bool, List<T>> callback, Func<JSONObject, T> read)
        {
            string url = Client.ServerUrl + "rank/" + name;
            Task.Run(async () =>
            {
                List<T> rankers = null;
                try
                {
                    JSONObject rows = new JSONObject(await sHttp.GetStringAsync(url));
                    rankers = new List<T>();
                    foreach (JSONObject row in rows.list)
                    {
                        rankers.Add(read(row));
                    }
                }
                catch (Exception)
                {
                    rankers = null;
                }
                mAnswers.Enqueue(() => callback(rankers != null, rankers ?? new List<T>()));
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
