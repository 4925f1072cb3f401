// Stand-in for the Facebook sign-in and share service (SNSFacebook): no one is signed in here, a
// login fails with that answer and a share comes back with it as its error. Only a test's own call
// (SignInForTest) signs in; a share is then posted without a post id.
using System;
using Facebook.Unity;

public class SNSFacebook
{
    public const string NotSignedIn = "Not signed in to Facebook.";

    private static readonly SNSFacebook sInstance = new SNSFacebook();

    public static SNSFacebook instance
    {
        get { return sInstance; }
    }

    private bool mSignedIn;

    public bool IsLoggedIn
    {
        get { return mSignedIn; }
    }

    public void SignInForTest(bool signedIn)
    {
        mSignedIn = signedIn;
    }

    public void Init(Action done)
    {
        if (done != null) done();
    }

    public void Login(Action<bool, string> done)
    {
        if (done != null) done(mSignedIn, mSignedIn ? string.Empty : NotSignedIn);
    }

    public void FaceBookShare(string link, string title, string caption, string imageUrl, Action<IShareResult> done)
    {
        if (done != null) done(new ShareResult { Error = mSignedIn ? null : NotSignedIn });
    }

    private class ShareResult : IShareResult
    {
        public bool Cancelled { get { return false; } }
        public string Error { get; set; }
        public string PostId { get { return string.Empty; } }
    }
}
