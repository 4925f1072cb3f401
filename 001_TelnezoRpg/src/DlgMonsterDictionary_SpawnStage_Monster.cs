/*
 * Monster dictionary page that shows one monster, its story and the stages where it can be caught.
 * SetData sets the shown monster and its evolution chain, and the first call also stores it as the
 * default. Refresh redraws the item, the story, the spawn list and the buttons. The element
 * buttons and the prev/next evolution buttons build a display monster, call SetData and then
 * Refresh. Spawn stages come from scanning every BT_STAGE stage across each difficulty for a
 * capturable, non-boss monster with the same element and the same first evolution.
 */
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;
using System.Linq;
using UnityEngine;

public class DlgMonsterDictionary_SpawnStage_Monster : DlgMonsterDictionary_SpawnStage
{
  public static string Path = "UI/Lobby/MonsterDictionary/DlgMonsterDictionary_SpawnStage_Monster";

  private MsgUserMonster mUserMonster;
  private MsgMonster mMonster;
  private MsgUserMonster mDefaultUserMonster;

  private UILabel mLblNoSpawnDesc;
  private UILabel mLbEvolutionDesc;

  private UIButton mBtnNext;
  private UIButton mBtnPrev;

  private UIButton mLastSelectedBtnElement;
  private Dictionary<string, UIButton> mDicElementBtn = new Dictionary<string, UIButton>();
  private List<MsgMonster> mMonsterEvolutionList;
  private MonsterItem mMonsterItem;
  private UIMakeCenter mMCBtnElement;
  private bool mCheckSetElementBtn = false;

  protected override void OnDialogInit()
  {
    base.OnDialogInit();
    mMonsterItem = GetDialogChild("Story/MonsterItem").GetComponent<MonsterItem>();

    mBtnNext = GetDialogChild("BtnNext").GetComponent<UIButton>();
    mBtnPrev = GetDialogChild("BtnPrev").GetComponent<UIButton>();

    mLblNoSpawnDesc = GetDialogChild("Spawn/TxtDesc").GetComponent<UILabel>();
    mLbEvolutionDesc = GetDialogChild("Spawn/EvolutionDesc").GetComponent<UILabel>();

    var parent_trans = GetDialogChild("BtnElement");
    mMCBtnElement = parent_trans.GetComponent<UIMakeCenter>();
    if (parent_trans != null)
    {
      // Each child button is stored under its GameObject name, and UpdateBtns and OnBtnElement
      // later look it up by that name.
      for (int i = 0; i < parent_trans.childCount; ++i)
      {
        var btn = parent_trans.GetChild(i).GetComponent<UIButton>();
        mDicElementBtn[btn.gameObject.name] = btn;
        this.SetBtnHandler(btn.transform, "OnBtnElement");
      }
    }

    this.SetDialogBtnHandler("BtnPrev", "OnBtnPrevEvolution");
    this.SetDialogBtnHandler("BtnNext", "OnBtnNextEvolution");
  }

  public void SetData(MsgUserMonster userMonster)
  {
    mUserMonster = userMonster;

    mMonster = GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true);
    // Same lookup as mMonster; the evolution list is built from this copy.
    var monster = GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true);
    mMonsterEvolutionList = GameDataManager.instance.GetMonsterEvolutionList(monster);

    mType = Type.Monster;
    // Only the first monster passed in becomes the default, so switching elements can come back to
    // the real owned monster instead of a display copy.
    if (mDefaultUserMonster == null)
      mDefaultUserMonster = mUserMonster;
  }

  public override void Refresh()
  {
    RefreshMonster();
  }

  private void RefreshMonster()
  {
    mMonsterItem.SetData(mUserMonster, false, false, false, true);

    UpdateStoryItem();
    UpdateMonsterSpawnStages();
    UpdateBtns();
  }

  private void UpdateStoryItem()
  {
    int story_desc_size = 0;
    List<uint> story_desc = null;
    story_desc_size = mMonster.story_desc.Count;
    story_desc = mMonster.story_desc;

    UpdateStoryItem(story_desc_size, story_desc);
  }

  private void UpdateMonsterSpawnStages()
  {    
    var monsterGainType = GameDataManager.instance.GetMonsterGainType(mUserMonster.monster_uid);

    string noSpawnDesc = string.Empty;

    // Checks run in order: max evolution first, then summon-only, then evolution-only. The last
    // case sets a notice only when the chain's base monster is itself summon-only.
    if (mMonster.evolution == MonsterEvolution.ME_EVO4)
    {
      noSpawnDesc = TelnezoRpg.StringTable.Get("ustr.dictionary.super.evoluion.monster");
    }
    else if (monsterGainType == MonsterGainType.MGT_ONLY_SUMMON)
    {
      noSpawnDesc = TelnezoRpg.StringTable.Get("ustr.dlg.monster.dict.notice.only.summon");
    }
    else if (monsterGainType == MonsterGainType.MGT_ONLY_EVOLUTION)
    {      
      var evolutionMonsters = GameDataManager.instance.GetMonsterEvolutionList(mMonster); //진화체
      // Takes the first entry of the chain, so an empty list would throw here.
      var gainType = GameDataManager.instance.GetMonsterGainType(evolutionMonsters[0].uid); // 스포너에서 생성되는 몬스터

      if (gainType == MonsterGainType.MGT_ONLY_SUMMON)
      {
        // Arithmetic on the enum value, for example a value of 3 shows "2".
        var evolutionCnt = (uint)mMonster.evolution - 1;
        noSpawnDesc = string.Format(TelnezoRpg.StringTable.Get("ustr.dlg.monster.dict.notice.only.evolved"), evolutionCnt.ToString());
      }
    }

    // With a notice, the spawn list is hidden and the stage scan is skipped entirely.
    if (!string.IsNullOrEmpty(noSpawnDesc))
    {      
      mLblNoSpawnDesc.text = noSpawnDesc;

      NGUITools.SetActive(mLbEvolutionDesc.gameObject, false);
      NGUITools.SetActive(mLblNoSpawnDesc.gameObject, true);
      NGUITools.SetActive(mITVSpawn.gameObject, false);
      return;
    }
    else
    {
      // The evolution description appears alongside the list only for evolution-only monsters
      // whose base can spawn.
      NGUITools.SetActive(mLbEvolutionDesc.gameObject, monsterGainType == MonsterGainType.MGT_ONLY_EVOLUTION);
      NGUITools.SetActive(mLblNoSpawnDesc.gameObject, false);
      NGUITools.SetActive(mITVSpawn.gameObject, true );
    }
    
    GetMonsterSpawnStage();

    // The list view is sized to the stage count, and its callback fills each row from mSpawnStages
    // by index.
    mITVSpawn.Init(mSpawnStages.Count, (item, index) =>
    {
      var target = item.Target;
      var spawnItem = target.GetComponent<DlgMonsterDictionary_SpawnStage_SpawnItem>();
      spawnItem.SetData(mSpawnStages[index]);
    });

    mITVSpawn.ResetPosition();
  }

  private void UpdateBtns()
  {
    // A button is enabled when the chain contains the neighbouring evolution value.
    mBtnPrev.isEnabled = mMonsterEvolutionList.Find(x => (int)x.evolution == (int)mMonster.evolution - 1) != null;
    mBtnNext.isEnabled = mMonsterEvolutionList.Find(x => (int)x.evolution == (int)mMonster.evolution + 1) != null;

    // Element buttons are laid out once per dialog. Later element changes update only the
    // selection, through SetSelectedBtnElement.
    if (mCheckSetElementBtn)
      return;

    var selectedMonster = mMonster;
    var orgElement = selectedMonster.element;

    foreach (MonsterElementType element in System.Enum.GetValues(typeof(MonsterElementType)))
    {
      // 속성 변경 가능 유저 확인
      uint convertedUid = DlgMonsterTalk.GetMonsterUID(selectedMonster.uid, element);
      var elementName = string.Format("BtnElement{0}", element.ToString().Replace("ME_", string.Empty));

      if (this.mDicElementBtn.ContainsKey(elementName))
      {
        // A button is shown only when the monster has a variant for that element (non-zero uid).
        NGUITools.SetActive(this.mDicElementBtn[elementName].gameObject, convertedUid != 0);

        if (orgElement == element)
        {
          SetSelectedBtnElement(elementName);
        }
        else
        {
          mDicElementBtn[elementName].SetDisabledMode();
        }

        mDicElementBtn[elementName].UpdateColor(true);
      }
    }
    mMCBtnElement.Reposition();
    mCheckSetElementBtn = true;
  }

  /// <summary>
  /// Greys out the previous selection and highlights the new one. A name missing from the
  /// dictionary throws KeyNotFoundException.
  /// </summary>
  private void SetSelectedBtnElement(string name)
  {
    if (mLastSelectedBtnElement != null)
    {
      mLastSelectedBtnElement.SetDisabledMode();
      mLastSelectedBtnElement.UpdateColor(true);
    }

    mLastSelectedBtnElement = mDicElementBtn[name];
    mLastSelectedBtnElement.SetNormalMode();
    mLastSelectedBtnElement.UpdateColor(true);
  }

  private void GetMonsterSpawnStage()
  {
    if (mUserMonster == null)
      return;

    var uids = GameDataManager.instance.GetStageUids(BattleType.BT_STAGE, false);
    mSpawnStages.Clear();

    for (int i = 0; i < uids.Count; i++)
    {
      var st = GameDataManager.instance.GetStage(uids[i]);

      // Distinct drops enum names that share a value, so a stage is not listed twice for the same
      // difficulty.
      foreach (StageDifficultyType difficultyType in System.Enum.GetValues(typeof(StageDifficultyType)).Cast<StageDifficultyType>().Distinct())
      {
        var ss = GetMonsterSpawnStage(st, difficultyType, mUserMonster);
        if (ss != null)
          mSpawnStages.Add(ss);
      }
    }
  }

  /// <summary>
  /// Returns on the first matching monster in any substage. It returns null as soon as a substage
  /// has no battle list for this difficulty, which also ends the scan for any difficulty other than
  /// the three handled.
  /// </summary>
  private SpawnStage GetMonsterSpawnStage(MsgStage st, StageDifficultyType difficultyType, MsgUserMonster um)
  {
    var monster_cur = GameDataManager.instance.GetMonster(um.monster_uid, true);

    for (int i = 0; i < st.substages.Count; i++)
    {
      var ss = GameDataManager.instance.GetSubStage(st.substages[i]);
      List<MsgStageBattle> battles = null;

      if (difficultyType == StageDifficultyType.SDT_NORMAL)
      {
        battles = ss.normal_battles;
      }
      else if (difficultyType == StageDifficultyType.SDT_HARD)
      {
        battles = ss.hard_battles;
      }
      else if (difficultyType == StageDifficultyType.SDT_HELL)
      {
        battles = ss.hell_battles;
      }

      if (battles == null)
        return null;

      for (int j = 0; j < battles.Count; j++)
      {
        var group = GameDataManager.instance.GetStageMonsterGroup(battles[j].monster_group);

        for (int k = 0; k < group.monsters.Count; k++)
        {
          var sm = GameDataManager.instance.GetStageMonster(group.monsters[k].uid, true);
          // Uncapturable and boss monsters never count as spawn locations.
          if (sm.capturable == false || sm.is_boss)
            continue;

          var muid = sm.monster;
          var monster = GameDataManager.instance.GetMonster(muid, true);
          var element = monster.element;

          if (monster_cur.element != element)
            continue;

          // Any monster of the same evolution chain counts, so lower forms point to where the
          // chain can be caught.
          if (GameDataManager.instance.IsEqualFirstEvolutionMonster(um.monster_uid, muid))
          {
            var spawnStage = new SpawnStage();
            spawnStage.SetData(st.uid, difficultyType);

            return spawnStage;
          }
        }
      }
    }

    return null;
  }

  #region 
  private void OnBtnElement(GameObject go)
  {
    var selectedElemet = mMonster.element;
    // Unknown button names keep the current element, which returns early below.
    switch (go.name)
    {
      case "BtnElementFire": selectedElemet = MonsterElementType.ELEMENT_TYPE_FIRE; break;
      case "BtnElementWater": selectedElemet = MonsterElementType.ELEMENT_TYPE_WATER; break;
      case "BtnElementTree": selectedElemet = MonsterElementType.ELEMENT_TYPE_TREE; break;
      case "BtnElementLight": selectedElemet = MonsterElementType.ELEMENT_TYPE_LIGHT; break;
      case "BtnElementDark": selectedElemet = MonsterElementType.ELEMENT_TYPE_DARK; break;
    }
    if (mMonster.element == selectedElemet)
      return;

    var convertedMonster = GameDataManager.instance.GetMonster(DlgMonsterTalk.GetMonsterUID(mMonster.uid, selectedElemet), true);
    if (convertedMonster != null)
    {
      MsgUserMonster convertedUserMonster = null;
      // Reuses the owned default monster when switching back to its element.
      if (convertedMonster.uid == mDefaultUserMonster.monster_uid)
      {
        convertedUserMonster = mDefaultUserMonster;
      }
      else
      {
        // Otherwise builds a display monster at its born grade with the current stat weight type;
        // the remaining arguments are zero.
        convertedUserMonster = GameDataManager.instance.ConvertToDisplayMonster(convertedMonster, 0, convertedMonster.born_grade, mUserMonster.stat_weight_type, 0, 0, 0, 0);
      }

      this.SetData(convertedUserMonster);
    }

    // Runs even if no converted monster exists, so the button is highlighted while the old monster
    // stays shown.
    SetSelectedBtnElement(go.name);
    Refresh();
  }

  void OnBtnNextEvolution()
  {
    SelectEvolution(true);
  }

  void OnBtnPrevEvolution()
  {
    SelectEvolution(false);
  }

  void SelectEvolution(bool isNext)
  {
    var evolution = isNext ? mMonster.evolution + 1 : mMonster.evolution - 1;
    var evol_monster = mMonsterEvolutionList.Find(x => x.evolution == evolution);
    if (evol_monster != null)
    {
      // Keeps the current monster's born grade rather than the target's, and Refresh runs even if
      // conversion returns null.
      var um = GameDataManager.instance.ConvertToDisplayMonster(evol_monster, 0, mMonster.born_grade, mUserMonster.stat_weight_type, 0, 0, 0, 0);
      if (um != null)
      {
        this.SetData(um);
      }

      Refresh();
    }
  }
  #endregion
}
