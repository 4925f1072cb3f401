/*
 * Pairs a monthly monster uid with a league buff multiplier, whose value is stored inside an
 * EncData<float> and read and written through its Value.
 */
namespace TelnezoRpg
{
    public class LeagueBuffData
    {
        private uint mMonthlyMonsterUid = 0;
        /// <summary>
        /// Starts at 0f until the constructor sets it.
        /// </summary>
        private EncData<float> mLeagueBuffMultiply = new EncData<float>(0f);

        public LeagueBuffData(uint monster_uid, float multipl)
        {
            mMonthlyMonsterUid = monster_uid;

            mLeagueBuffMultiply.Value = multipl;
        }

        public float LeagueBuffMultiply { get{ return mLeagueBuffMultiply.Value; } set { mLeagueBuffMultiply.Value = value; } }
    }
}
