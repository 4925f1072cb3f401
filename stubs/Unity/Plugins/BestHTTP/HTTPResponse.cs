// Stand-in for the BestHTTP plug-in (BestHTTP.HTTPResponse): only the members the game's scripts call.
using System.Collections.Generic;

namespace BestHTTP
{
    public class HTTPResponse
    {
        private readonly List<byte[]> mFragments;

        internal HTTPResponse(bool isSuccess, List<byte[]> fragments, bool isStreamingFinished)
        {
            IsSuccess = isSuccess;
            mFragments = fragments;
            IsStreamingFinished = isStreamingFinished;
        }

        public bool IsSuccess { get; private set; }
        public bool IsStreamingFinished { get; private set; }

        public List<byte[]> GetStreamedFragments()
        {
            // Same list each call; BestHTTP's copies fragments out once, then clears.
            return mFragments != null && mFragments.Count > 0 ? mFragments : null;
        }
    }
}
