/*
 * Item version of the monster dictionary spawn stage dialog. It shows an item's name, its icon as
 * story material, and the stages where the item can be obtained. SetData records the item and
 * switches the inherited mType to Item. Refresh then updates the title, icon, story entry and
 * stage list in that order. Only super stones get an icon, a story entry and stages. Other item
 * types get no icon change, no story entry and an empty stage list.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;
using System.Collections.Generic;

public class DlgMonsterDictionary_SpawnStage_Item : DlgMonsterDictionary_SpawnStage {

    public static string Path = "UI/Lobby/MonsterDictionary/DlgMonsterDictionary_SpawnStage_Item";

    private MsgUserItem mUserItem;
    private MsgItem mItem;

    private UILabel mLblTitle;
    private UILabel mLblStoryTitle;
    private UILabel mLblSpawnTitle;
	
    protected override void OnDialogInit () {
		base.OnDialogInit ();
        mLblTitle = GetDialogChild("Title/TxtTitle").GetComponent<UILabel>();
        mLblStoryTitle = GetDialogChild("Story/TxtTitle").GetComponent<UILabel>();
        mLblSpawnTitle = GetDialogChild("Spawn/TxtTitle").GetComponent<UILabel>();
    }

    public void SetData(MsgItem item) {
        mUserItem = UserDataManager.instance.GetUserItemByUid(item.uid, false);
        mItem = item;
        // GetItemSpawnStage only builds stages when this type is set.
        mType = Type.Item;
    }

    public override void Refresh() {
        RefreshItem();
    }

    private void RefreshItem() {
        UpdateTitle();
        UpdateItem();
        UpdateStoryItem();

        UpdateItemSpawnStages();
    }

    private void UpdateStoryItem() {
        int itemLength = 0;
        List<uint> itemUids = null;
        
        if (mItem.type == MsgItem.ItemType.SUPER_STONE) {
            itemUids = new List<uint>();
            // For a super stone, the item's desc value is passed as the single story entry. Other
            // types pass zero and null.
            itemUids.Add(mItem.desc);
            itemLength = itemUids.Count;
        }
        UpdateStoryItem(itemLength, itemUids);
    }

    public void UpdateTitle() {
        mLblTitle.text = StringTable.Get(mItem.name);
        mLblStoryTitle.text = StringTable.Get("str.name.item.material");
        mLblSpawnTitle.text = StringTable.Get("ustr.super.evolution.stuff.habitat");
    }

    public void UpdateItem() {
        if (null == mItem)
            return;

        Transform trItem = GetDialogChild("Story/Item");
        if (mItem.type == MsgItem.ItemType.SUPER_STONE) {
            UIHelper.SetAtlas(trItem, "Icon", "UIAtlas/_icon_super_stone");
            UIHelper.SetSpriteName(trItem, "Icon", mItem.icon);
        }
    }

    private void UpdateItemSpawnStages() {
        NGUITools.SetActive(mITVSpawn.gameObject, true);

        GetItemSpawnStage();

        // Rows are filled from mSpawnStages by index, so GetItemSpawnStage must run before Init.
        mITVSpawn.Init(mSpawnStages.Count,
                (item, index) => {
                    GameObject target = item.Target;
                    DlgMonsterDictionary_SpawnStage_SpawnItem spawnItem = target.GetComponent<DlgMonsterDictionary_SpawnStage_SpawnItem>();
                    spawnItem.SetData(mSpawnStages[index]);
                }
            );

        // Moves the list back to its start after it is rebuilt.
        mITVSpawn.ResetPosition();
    }

    private void GetItemSpawnStage() {
        if(mType != Type.Item || null == mItem)
            return;

        // Cleared first, so repeated refreshes do not add the stages twice.
        mSpawnStages.Clear();

        if (mItem.type == MsgItem.ItemType.SUPER_STONE) {
            for(int i = 0; i < mItem.super_stone_data.stage_uids.Count; i ++) {
                MsgItemTypeSuperStone itemTypeSuperStone = mItem.super_stone_data;
                SpawnStage spawnStage = new SpawnStage();
                // Stage uids and difficulties are paired by their index in the two lists.
                spawnStage.SetData(itemTypeSuperStone.stage_uids[i], itemTypeSuperStone.stage_difficulty[i]);
                mSpawnStages.Add(spawnStage);
            }
        }
    }
}
