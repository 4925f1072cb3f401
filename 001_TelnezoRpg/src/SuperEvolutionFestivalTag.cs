/*
 * Lobby tag for one festival kind, either the super evolution festival or an event festival.
 * SetData picks the kind and Refresh shows or hides the tag, sets its title and description, and
 * sets the reward badge from the current festival state. A click ignores players who have not
 * finished the tutorial. It hides the tag if the festival is over, and otherwise requests festival
 * info or opens the event festival dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class SuperEvolutionFestivalTag : MonoBehaviour
{
    public enum Type
    {
        None,
        SuperEvolutionFestival,
        EventFestival
    }

    [SerializeField]
    UILabel _lblTitle;

    [SerializeField]
    UILabel _lblDesc;

    [SerializeField]
    GameObject _goBadge;
    
    /// <summary>
    /// The kind defaults to the super evolution festival until SetData is called.
    /// </summary>
    Type _festivalType = Type.SuperEvolutionFestival;

    void Awake()
    {
        // Makes the whole tag clickable and routes clicks to OnBtnClick by name.
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    public void SetData(Type type)
    {
        _festivalType = type;
        
        Refresh();
    }

    public void Refresh()
    {
        UpdateActive();
        UpdateDesc();
        UpdateBadge();
    }

    void UpdateActive()
    {
        // With Type.None no case matches, so the tag stays hidden.
        bool isActive = false;
        switch (_festivalType)
        {
            case Type.SuperEvolutionFestival:
                isActive = (SEFManager.instance.Type != SuperEvolutionFestivalType.None);
                break;
            case Type.EventFestival:
                isActive = (GameDataManager.instance.GetCurrEventFestival() != null);
                break;
        }

        gameObject.SetActive(isActive);
    }
    
    void UpdateDesc()
    {
        string title = string.Empty;
        string desc  = string.Empty;

        switch (_festivalType)
        {
            case Type.SuperEvolutionFestival:
            {
                title = StringTable.Get("ustr.festival.super");

                // Any other active festival state leaves the description empty.
                if (SEFManager.instance.Type == SuperEvolutionFestivalType.Announcement)
                {
                    desc = StringTable.Get("ustr.festival.capture.ad.preview");
                }
                else if (SEFManager.instance.Type == SuperEvolutionFestivalType.Progress)
                {
                    desc = StringTable.Get("ustr.festival.super.ad.ongoing");
                }
                break;    
            }
            
            case Type.EventFestival: 
            {
                MsgUserEventFestival userCurrFestival = UserDataManager.instance.UserEventFestival;
                if (userCurrFestival != null)
                {
                    MsgEventFestivalData eventData = GameDataManager.instance.GetEventFestivalData(userCurrFestival.festival_uid);
                    if (eventData != null)
                    {
                        title = StringTable.Get(eventData.festival_name);
                    }
                }

                // The ongoing description is set even if the festival name could not be found,
                // leaving the title empty.
                desc = StringTable.Get("ustr.festival.event.ongoing");
                break;
            }
        }

        _lblTitle.text = title;
        _lblDesc.text  = desc;
    }

    void UpdateBadge()
    {
        bool isShowBadge = false;
        switch (_festivalType)
        {
            case Type.SuperEvolutionFestival:
                isShowBadge = SEFManager.instance.AbleReciveReward;
                break;
            case Type.EventFestival:
                isShowBadge = UserDataManager.instance.IsEventQuestRewardable;
                break;
        }

        NGUITools.SetActive(_goBadge, isShowBadge);
    }

    void OnBtnClick()
    {
        switch (_festivalType)
        {
            case Type.SuperEvolutionFestival:
                OnBtnSuperEvolutionFestival();
                break;
            case Type.EventFestival:
                OnBtnEventFestival();
                break;
        }
    }

    /// <summary>
    /// 진화 축제 버튼
    /// </summary>
    void OnBtnSuperEvolutionFestival()
    {
        // Clicks do nothing until the tutorial is completed.
        if (!TutorialManager.instance.IsTutorialCompleted)
            return;

        if (SEFManager.instance.Type == SuperEvolutionFestivalType.None)
        {
            Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
            // The festival has ended since the tag was drawn, so the tag hides itself after the
            // toast.
            NGUITools.SetActive(gameObject, false);
            return;
        }

        // For the super evolution festival, this click only sends a request for festival info.
        Client.instance.RequestSuperEvolutionFestivalInfo();
    }

    /// <summary>
    /// 이벤트 축제 버튼 
    /// </summary>
    void OnBtnEventFestival()
    {
        if (!TutorialManager.instance.IsTutorialCompleted)
            return;

        MsgUserEventFestival userFestiDat = GameDataManager.instance.GetCurrEventFestival();
        if (userFestiDat == null)
        {
            Toast.Show(StringTable.Get("ustr.festival.capture.seeyoulater"));
            NGUITools.SetActive(gameObject, false);
            return;
        }

        MsgEventFestivalData eventData = GameDataManager.instance.GetEventFestivalData(userFestiDat.festival_uid);
        if (eventData == null)
        {
            // Missing festival data only logs an error, and the tag stays visible.
            CloverLog.LogError("EventFestivalData is null");
            return;
        }

        DlgEventFestival dlg = Dialog.Create<DlgEventFestival>();
        dlg.SetData(userFestiDat, eventData);

        dlg.SetOnDialogMsg = (msg) => {
            // When the dialog closes, the lobby re-checks its panels and the tag refreshes to
            // match the new festival state.
            if (msg == "Close")
            {
                LobbyScene ls = SceneManager.Scene as LobbyScene;
                if (ls != null)
                {
                    ls.CheckShowPanel();
                }
                Refresh();
            }
        };
    }
}
