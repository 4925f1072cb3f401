using TelnezoRpg;

/// <summary>
/// The chat dialog: the public chat panel ("PublicPanel", with its channel input) and the line input
/// ("Input/TxtChat"), whose submit sends the line to the room of the chat socket.
/// </summary>
public class DlgChat : Dialog
{
	public static string Path = "UI/Chat/DlgChat";

	private DlgChat_PublicPanel mPublicPanel;
	private UIInput mChatInput;

	protected override void OnDialogInit()
	{
		WebSocketConnection.instance.VerifyingConnection();
		mPublicPanel = GetDialogChild("PublicPanel").GetComponent<DlgChat_PublicPanel>();
		mChatInput = GetDialogChild("Input/TxtChat").GetComponent<UIInput>();
		mChatInput.onReturnKey = UIInput.OnReturnKey.Submit;
		EventDelegate.Add(mChatInput.onSubmit, new EventDelegate(this, "OnBtnSubmit"));
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		mPublicPanel.Init();
	}

	protected override void OnDialogRefresh()
	{
		mPublicPanel.Refresh();
	}

	private void OnBtnSubmit()
	{
		mChatInput.LoadValue();
		string text = mChatInput.value.Trim();
		if (text.Length == 0)
		{
			return;
		}
		WebSocketConnection.instance.SendChat(StringTable.instance.ReplaceChatForbidden(text));
		mChatInput.value = string.Empty;
		mChatInput.SaveValue();
	}
}
