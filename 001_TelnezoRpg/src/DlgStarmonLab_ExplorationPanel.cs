/*
 * Starmon lab panel that lists every exploration sub data entry in an infinite scroll view;
 * Refresh rebuilds the list, and the table view callback binds each cell as it appears. When
 * settings report an entry whose unlock effect is due, the list scrolls near that entry. The first
 * time its cell is bound, an unlock effect plays over the cell's lock object and the entry is
 * passed to SetLastLevelExploration. Start runs a one-time tutorial one frame after the panel
 * starts.
 */
using UnityEngine;
using System.Collections;
using TelnezoRpg;
using WebSocketSharp;
using Protocol;
using System.Collections.Generic;
using System.Linq;

public class DlgStarmonLab_ExplorationPanel : DlgStarmonLab_BasePanel
{

    [GetComponentInChildren(true, "ScrollView")]
    public UIInfiniteTableView mITVList;
    public List<MsgExplorationSubData> data_exploration_target = new List<MsgExplorationSubData>();

    public override void Refresh()
    {
        base.Refresh();
        UpdateList();
    }

    private IEnumerator Start()
    {
        yield return null;
        if (!SettingDataManager.instance.ShowTutorialExploration)
        {
            var tuto = (TutorialBase)GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialCaptureKing_FirstReward));
            tuto.Run((tu, completed) =>
            {
                // The flag is set only on completion, so a tutorial that does not complete runs
                // again next time.
                if (completed)
                    SettingDataManager.instance.ShowTutorialExploration = true;
            });
        }
    }

    void UpdateList()
    {
        data_exploration_target = GameDataManager.instance.GetExplorationSubDatas().Values.ToList();


        MsgExplorationSubData expData;
        SettingDataManager.instance.IsWatchAbleExplorationUnlockEffect(out expData);

        var target_index = 0;
        // Finds the pending entry's position by reference; if nothing matches, target_index ends
        // up equal to the list count.
        foreach (var item in data_exploration_target)
        {
            if (expData == item)
                break;
            target_index++;
        }
        // Local copy that is cleared after its first use, so the effect plays once even if the
        // cell is bound again while scrolling.
        var pendingEffect = expData;
        mITVList.Init(data_exploration_target.Count, (item, index) =>
        {

            GameObject go = item.Target;

            var cellExploration = go.GetComponent<Cell_Exploration>();
            cellExploration.SetCell(data_exploration_target[index]);

            if(pendingEffect != null && pendingEffect == data_exploration_target[index])
            {
                cellExploration.StartCoroutine(StartEffect(cellExploration));

                SettingDataManager.instance.SetLastLevelExploration(data_exploration_target[index]);
                pendingEffect = null;
            }
            
        }, null);

        if (expData != null)
        {
            mITVList.ScrollToNearByIndex(target_index, false);
        }
        else
        {
            mITVList.ResetPosition();
        }


    }

    IEnumerator StartEffect(Cell_Exploration cellExploration)
    {
        GameObject effect = null;
        yield return StartCoroutine(ResourceManager.instance.LoadAsync("UI/Effect/Unlock", typeof(GameObject), (Object res) =>
        {
            effect = (GameObject)res;
        }));
        if (effect == null)
            yield break;

        effect.transform.localPosition = new Vector2(0, 0);

        if (cellExploration == null)
            yield break;

        var golock = cellExploration.GetLockGameObject;

        golock.SetActive(true);
        NGUITools.AddChild(cellExploration.transform.gameObject, effect);
        // Keeps the lock visible until 0.8 seconds before the effect's own destroy time, then
        // hides it.
        yield return new WaitForSeconds(effect.transform.GetComponent<DestroyGameObjByTime>().time - 0.8f);
        golock.SetActive(false);

    }
}
