/*
 * Shows one exploration entry of a list. SetCell stores the MsgExplorationSubData and resets the
 * cell through Init. It then fills the title, loads the main image asynchronously, and shows the
 * widgets, button label and button colour for the entry's exploration state. A coroutine started
 * in OnEnable reads that state once per second and calls SetCell again only when it differs from
 * the last one recorded, so the cell follows state changes without an outside refresh.
 * OnBtnExploration shows a toast for a locked entry or opens DlgReadyToExploration, and the
 * IMaxCurrentValue properties expose how_min and the time left until end_date.
 */
using Protocol;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Implementing IMaxCurrentValue lets callers read GetMaxValue and GetCurrentValue from this cell
/// without knowing its data type.
/// </summary>
public class Cell_Exploration : MonoBehaviour, IMaxCurrentValue
{
    /// <summary>
    /// Shown only in the COMPLETION_REWARD branch; Init hides it at the start of every redraw.
    /// </summary>
    public GameObject HighLightGameObject;

    [GetComponentInChildren(true, "label_name")]
    public UILabel m_LbTitle;

    [GetComponentInChildren(true, "texture_main")]
    public UITexture m_textureMainImage;

    [GetComponentInChildren(true, "label_remain_time")]
    public UILabel m_LbRemainTime;

    [GetComponentInChildren(true, "BtnExploration")]
    public UIButton m_BtnExploration;

    [GetComponentInChildren(true, "lb_btn_exploration")]
    public UILabel m_lbBtnName;

    [GetComponentInChildren(true, "BtnBg")]
    public UISprite m_bgBtn;

    [GetComponentInChildren(true)]
    public DescExplorationRecomendMonsters m_descRecomendMons;

    [GetComponentInChildren(true, "reciveable_rewards"), SerializeField]
    private DescItemIcons m_descItems;

    [GetComponentInChildren(true, "remain_time_sprite"), SerializeField]
    private UISprite m_sprite_remainTime;

    [GetComponentInChildren(true, "lock_sprite"), SerializeField]
    private UITexture m_lock_sprite;

    /// <summary>
    /// Exposes the lock texture's GameObject, which Init hides and the CANNOT_ENTER branch of
    /// SetCell shows.
    /// </summary>
    public GameObject GetLockGameObject
    {
        get
        {
            return m_lock_sprite.gameObject;
        }
    }

    [GetComponentInChildren(true), SerializeField]
    private DescExploringMonsters m_descWalkingMons;

    [GetComponentInChildren(true)]
    public DescExplorationRewards m_descRewards;

    /// <summary>
    /// Last value passed to SetCell, null included. The poll loop, the button handler and both
    /// IMaxCurrentValue properties read it.
    /// </summary>
    private Protocol.MsgExplorationSubData mData;

    /// <summary>
    /// State at the last redraw made by CheckState. SetCell itself does not update it. Because it
    /// starts as SEARCH, an entry first drawn in any other state is drawn once more on the first
    /// tick, and then this field catches up.
    /// </summary>
    ExplorationState beforeState = ExplorationState.SEARCH;
    /// <summary>
    /// Full width of the remaining-time sprite, read once in Awake and passed as the maximum size
    /// to every StartUpdateSpriteFillAmount call.
    /// </summary>
    float sprite_max_size;

    private void Awake()
    {
        sprite_max_size = m_sprite_remainTime.width;
    }

    private void OnEnable()
    {
        // Started on each enable. Deactivating the GameObject stops its coroutines, so each
        // activation begins a fresh loop.
        StartCoroutine(CheckState());
    }

    IEnumerator CheckState()
    {
        // Loops until the coroutine is stopped. The wait comes first, so the first comparison
        // happens one second after enabling.
        while(true)
        {
            yield return new WaitForSeconds(1);

            // There is nothing to compare until SetCell has stored data.
            if(mData == null)
                continue;
            ExplorationState state = mData.GetExplorationState();
            // Redraws only on a change, for example WALKING turning into COMPLETION_REWARD, not on
            // every tick.
            if(state != beforeState)
            {
                SetCell(mData);
                beforeState = state;
            }
        }
    }

    /// <summary>
    /// The data is stored even when null, which leaves the widgets as they were and makes the poll
    /// loop skip every tick.
    /// </summary>
    public void SetCell(Protocol.MsgExplorationSubData data)
    {
        mData = data;

        if(data == null)
            return;

        // Hides every state-specific widget and clears the remaining-time label, so only the
        // branch below for the current state shows anything.
        Init();

        if(m_LbTitle != null)
            m_LbTitle.IfDo((a) =>
            {
                m_LbTitle.text = StringTable.Get(data.continent_title_name_str);
            });

        // The texture path is "UI/Exploration/" plus the uid from ToStringByUID, loaded with a
        // .png extension. The coroutine runs on the ResourceManager singleton, so it is not tied
        // to this cell's lifetime.
        MonoBehaviourSingleton<ResourceManager>.instance.
            StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.LoadAsync("UI/Exploration/" + data.uid.ToStringByUID(),
                                                                                       typeof(Texture),
                                                                                       (result) =>
                                                                                       {
                                                                                           // Unity's == also treats a destroyed component as
                                                                                           // null, so a cell removed before loading finishes
                                                                                           // skips the assignment.
                                                                                           if(m_textureMainImage == null)
                                                                                               return;
                                                                                           m_textureMainImage.IfDo((a) =>
                                                                                           {
                                                                                               m_textureMainImage.mainTexture = result as Texture;
                                                                                           });
                                                                                       },
                                                                                       ".png"));

        if(m_descRecomendMons != null)
            m_descRecomendMons.IfDo((a) =>
            {
                m_descRecomendMons.SetRecomendMonster(data);
            });

        ExplorationState state = data.GetExplorationState();
        MsgUserExploration user_data = mData.GetUserExplorationData();
        // min stays 0 unless user progress exists with its reward not yet received. For example,
        // how_min 30 with receive_reward false gives 30.
        int min = 0;
        if(user_data != null && !user_data.receive_reward)
            min = (int)user_data.how_min;


        if(m_descRewards != null)
            m_descRewards.IfDo(a=>
            {
                // The rewards widget gets the recommended monster count and the min worked out
                // above; the last argument is always 0 here.
                m_descRewards.SetRewards(data, data.GetRecomandMonsterNum(), min, 0);
            });

        // Button colour: green for CANNOT_ENTER and SEARCH, #FFC478 for WALKING, and the white
        // default for COMPLETION_REWARD or any other state.
        Color color = Color.white;
        switch(state)
        {
            // Locked entry: the lock and the receivable items are shown, and the button still
            // carries the start label.
            case ExplorationState.CANNOT_ENTER:
                if(m_lock_sprite != null)
                    m_lock_sprite.gameObject.SetActive(true);
                if(m_descItems != null)
                    m_descItems.SetItems(mData);
                if(m_descItems != null)
                    m_descItems.gameObject.SetActive(true);
                m_lbBtnName.Do((a)=>
                {
                    m_lbBtnName.text = StringTable.Get("ustr.mapsearch.start");
                });
                color = Color.green;
                break;
            // Not started: the remaining-time text is blank and the sprite fill target is 0.
            case ExplorationState.SEARCH:
                if(m_descItems != null)
                    m_descItems.SetItems(mData);
                if(m_descItems != null)
                    m_descItems.gameObject.SetActive(true);
                color = Color.green;
                m_lbBtnName.Do((a) =>
                {
                    m_lbBtnName.text = StringTable.Get("ustr.mapsearch.start");

                });
                m_LbRemainTime.IfDo((a)=>
                {
                    m_LbRemainTime.text = string.Empty;
                });
                ExplorationExtension.StartUpdateSpriteFillAmount(this, m_sprite_remainTime, 0, sprite_max_size);
                break;
            // In progress: the exploring monsters are shown, the countdown runs against end_date,
            // and the sprite fill target is 1.
            case ExplorationState.WALKING:
                if(m_descWalkingMons != null)
                    m_descWalkingMons.Do((a) =>
                    {
                        m_descWalkingMons.SetExploringMonster(user_data, data);
                    });
                ExplorationExtension.StartUpdateRefreshRemainTime(m_LbRemainTime, user_data.end_date, null);
                ExplorationExtension.StartUpdateSpriteFillAmount(this, m_sprite_remainTime, 1, sprite_max_size);
                if(m_descWalkingMons != null)
                    m_descWalkingMons.gameObject.SetActive(true);
                m_lbBtnName.Do((a) =>
                {
                    m_lbBtnName.text = StringTable.Get("ustr.mapsearch.searching");
                });
                ColorUtility.TryParseHtmlString("#FFC478", out color);
                break;
            // Finished but not yet claimed: the highlight is shown, the countdown runs against
            // end_date again, the sprite fill target is 0 and the button reads finish.
            case ExplorationState.COMPLETION_REWARD:
                if(HighLightGameObject != null)
                    HighLightGameObject.SetActive(true);
                if(m_descWalkingMons != null)
                    m_descWalkingMons.Do((a) =>
                    {
                        m_descWalkingMons.SetExploringMonster(user_data, data);
                    });
                ExplorationExtension.StartUpdateRefreshRemainTime(m_LbRemainTime, user_data.end_date, null);
                ExplorationExtension.StartUpdateSpriteFillAmount(this, m_sprite_remainTime, 0, sprite_max_size);
                if(m_descWalkingMons != null)
                    m_descWalkingMons.gameObject.SetActive(true);
                m_lbBtnName.Do((a) =>
                {
                    m_lbBtnName.text = StringTable.Get("ustr.mapsearch.finish");
                });
                break;
        }

        // Set after the switch, so every state, unlisted ones included, sets the background colour
        // on each redraw.
        m_bgBtn.color = color;
    }

    /// <summary>
    /// Returns the cell to a neutral look before each SetCell branch. The recommended-monsters
    /// widget is hidden here, and no branch of SetCell turns it back on.
    /// </summary>
    private void Init()
    {
        // Stops any coroutine running on the remaining-time label before the new state is drawn.
        // The WALKING and COMPLETION_REWARD branches hand this label to
        // StartUpdateRefreshRemainTime.
        m_LbRemainTime.StopAllCoroutines();
        if(m_descWalkingMons != null)
            m_descWalkingMons.gameObject.SetActive(false);

        if(m_descRecomendMons != null)
            m_descRecomendMons.gameObject.SetActive(false);

        if(m_descItems != null)
            m_descItems.gameObject.SetActive(false);
        if(m_lock_sprite != null)
            m_lock_sprite.gameObject.SetActive(false);
        if(HighLightGameObject != null)
            HighLightGameObject.SetActive(false);
        m_LbRemainTime.IfDo((a)=>
        {
            m_LbRemainTime.text = string.Empty;
        });
    }

    /// <summary>
    /// Reads the state at click time, which can be newer than the drawn state because the poll runs
    /// only once a second.
    /// </summary>
    public void OnBtnExploration()
    {
        var state = mData.GetExplorationState();
        switch(state)
        {
            case Protocol.ExplorationState.CANNOT_ENTER:
                string str = StringTable.Get("ustr.dlg.mapsearch.continent.fail");
                // The localised template is filled with the localised continent title, and the
                // formatted text goes through StringTable.Get once more before the toast.
                Toast.Show(StringTable.Get(string.Format(str, StringTable.Get(mData.continent_title_name_str))));
                break;
            case Protocol.ExplorationState.SEARCH:
            case Protocol.ExplorationState.WALKING:
            case Protocol.ExplorationState.COMPLETION_REWARD:
                // The three unlocked states share one dialog. When it sends "Close", the cell
                // redraws from mData and so picks up the state current at that moment.
                var dlg = Dialog.CreateAutoHide<DlgReadyToExploration>();
                dlg.setData(mData);
                dlg.SetOnDialogMsg = (a) =>
                {
                    if(a == "Close")
                    {
                        SetCell(mData);
                    }
                };
                break;
        }
    }



    /// <summary>
    /// Returns float.MaxValue when there is no user progress or the entry is CANNOT_ENTER or
    /// SEARCH; otherwise it returns how_min.
    /// </summary>
    public float GetMaxValue
    {
        get
        {
            MsgUserExploration user_data = mData!= null ? mData.GetUserExplorationData() : null;
            ExplorationState state = mData.GetExplorationState();

            if(user_data == null ||
                state == ExplorationState.CANNOT_ENTER ||
                state == ExplorationState.SEARCH)
            {
                return float.MaxValue;
            }

            return user_data.how_min;
        }
    }

    /// <summary>
    /// Uses the same float.MaxValue cases as GetMaxValue; otherwise it returns end_date minus
    /// GameTime.ServerUtcNow, divided by 60.
    /// </summary>
    public float GetCurrentValue
    {
        get
        {
            MsgUserExploration user_data = mData != null ? mData.GetUserExplorationData() : null;
            ExplorationState state = mData.GetExplorationState();

            if(user_data == null ||
                state == ExplorationState.CANNOT_ENTER ||
                state == ExplorationState.SEARCH)
            {
                return float.MaxValue;
            }

            // For example, an end_date 600 ahead of the server time gives 600 / 60 = 10.
            long time = (long)user_data.end_date - GameTime.ServerUtcNow;
            float min = time / 60f;

            // Once end_date has passed, the difference is negative, and 0.01 is returned so the
            // value stays just above zero.
            if(min < 0)
            {
                return 0.01f;
            }

            return min;
        }
    }
}
