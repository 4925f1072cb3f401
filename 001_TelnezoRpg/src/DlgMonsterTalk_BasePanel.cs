using Clover;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A panel of the monster talk dialog: it knows its dialog and has its own connection to the board
/// server, whose answers come to OnHttpRspRecved.
/// </summary>
public class DlgMonsterTalk_BasePanel : MonoBehaviour
{
    protected DlgMonsterTalk mParentDlg;
    public DlgMonsterTalk ParentDlg
    {
        get { return mParentDlg; } set { mParentDlg = value; }
    }

    protected RestAPIConnectionListner boardConn;

    protected virtual void Awake()
    {
        boardConn = gameObject.AddComponent<RestAPIConnectionListner>();
        boardConn.RegistTarget(this);
        boardConn.setHttpConnection(NGUITools.AddMissingComponent<BestHttpConnection>(gameObject));
        boardConn.setServerUrl(LoginManager.instance.BoardServerUrl);
    }

    protected virtual void Start()
    {
    }

    /// <summary>Shows the dialog's selected monster anew.</summary>
    public virtual void Refresh()
    {
    }

    public virtual void OnHttpRspRecved(HttpResponseCode httpCode, string resultJson)
    {
    }
}
