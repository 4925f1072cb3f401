using Protocol;

namespace Clover
{
    /// <summary>
    /// Tells whether a server answer succeeded.
    /// </summary>
    public static class Check
    {
        public static bool IsRspOk(HttpResponseCode httpCode, Result resCode)
        {
            return httpCode == HttpResponseCode.OK && resCode == Result.ResultOk;
        }
    }
}
