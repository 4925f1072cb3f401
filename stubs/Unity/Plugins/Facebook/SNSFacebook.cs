// Stand-in for the Facebook sign-in and share service (SNSFacebook): no one is signed in here, a
// login fails with that answer and a share comes back with it as its error.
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

    public bool IsLoggedIn
    {
        get { return false; }
    }

    public void Init(Action done)
    {
        if (done != null) done();
    }

    public void Login(Action<bool, string> done)
    {
        if (done != null) done(false, NotSignedIn);
    }

    public void FaceBookShare(string link, string title, string caption, string imageUrl, Action<IShareResult> done)
    {
        if (done != null) done(new ShareResult());
    }

    private class ShareResult : IShareResult
    {
        public bool Cancelled { get { return false; } }
        public string Error { get { return NotSignedIn; } }
        public string PostId { get { return string.Empty; } }
    }
}
