using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// Plays the full-screen scenes of getting a monster over the lobby. SetOnShowFullScene is told
    /// true when a scene starts and false when it has ended (then it is cleared), so a caller opens
    /// its result only after the scene.
    /// </summary>
    public class FullSceneManager : MonoBehaviourSingleton<FullSceneManager>
    {
        /// <summary>Seconds a scene plays (its art is the engine's; only its length matters here).</summary>
        private const float SceneSeconds = 1f;

        public Action<bool> SetOnShowFullScene;

        /// <summary>Told what the scene playing asks of the screen that opened it (a code and its data).</summary>
        public Action<int, string> SetOnMessageFullScene
        {
            get { return FullSceneBase.SetOnMessageFullScene; }
            set { FullSceneBase.SetOnMessageFullScene = value; }
        }

        /// <summary>The scene of a monster got from its soul stones (or a chosen gift).</summary>
        public void SoulStone(MsgUserMonster userMonster)
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The scene of eggs hatching into the monsters got (the egg's cut scene and name).</summary>
        public void Egg(MsgMonsterEggCutScene cutScene, string eggName, List<MsgUserMonster> userMonsters, uint eggItemUid = 0)
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The scene of two monsters compounded into the monster got.</summary>
        public void Summon(MsgUserMonster leftUserMonster, MsgUserMonster rightUserMonster, MsgUserMonster resultUserMonster)
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The scene of the star essence hatching the monster got.</summary>
        public void SummonStarEssence(MsgMonsterEggCutScene cutScene, MsgUserMonster userMonster)
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The scene of the clan festival's hero essence summoning its reward.</summary>
        public void SummonHeroEssence()
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The scene of a monster going beyond its grade.</summary>
        public void Beyond(MsgUserMonster userMonster)
        {
            StartCoroutine(CoPlay());
        }

        /// <summary>The super evolution scene of the user monster into the monster given: it asks for the evolution itself.</summary>
        public void SuperEvolution(ulong userMonsterId, uint targetMonsterUid)
        {
            FullSceneSuperEvolution.SelectedMonsterId = userMonsterId;
            FullSceneSuperEvolution.TargetMonsterUid = targetMonsterUid;
            MakeScene("FullScene/FullSceneSuperEvolution", SceneManager.FSMonsterSuperEvolution);
        }

        /// <summary>
        /// Opens the monthly monster's scene (its root "FullSceneMonthlyMonster" carries it; the scene's content is the
        /// engine's), playing that type of sequences; onClose is told the place of a shortcut that closed it.
        /// </summary>
        public void ShowMonthlyMonster(FullSceneMonthlyMonster.SEQUENCER_TYPE sequenceType, FullSceneMonthlyMonster.OnDeleClose onClose)
        {
            FullSceneMonthlyMonster.SequenceType = sequenceType;
            FullSceneMonthlyMonster.SetOnClose = onClose;
            MakeScene("FullScene/FullSceneMonthlyMonster", "FullSceneMonthlyMonster");
        }

        /// <summary>A full scene made from its prefab (the scene's content is the engine's), its root named as given.</summary>
        private static GameObject MakeScene(string prefab, string rootName)
        {
            GameObject scene = (GameObject)UnityEngine.Object.Instantiate(ResourceManager.instance.Load(prefab));
            scene.name = rootName;
            return scene;
        }

        private FullSceneCostumeShop mCostumeShop;

        /// <summary>The full scene showing: the costume shop's while it is open, else the one loaded last.</summary>
        public static string CurrFullScene
        {
            get { return instance.mCostumeShop != null ? SceneManager.FSCostumeShop : FullSceneBase.CurrFullSceneName; }
        }

        /// <summary>Opens the costume shop's scene on that collection (its root "FullScene" carries the shop; the scene's content is the engine's).</summary>
        public void ShowCostumeShop(MsgMonsterCostumeCollection collection)
        {
            FullSceneCostumeShop.MonsterCostumeCollectionUid = collection.uid;
            mCostumeShop = MakeScene("FullScene/FullSceneCostumeShop", "FullScene").GetComponent<FullSceneCostumeShop>();
        }

        /// <summary>The open costume shop shows that collection.</summary>
        public void RefreshCostumeShop(MsgMonsterCostumeCollection collection)
        {
            FullSceneCostumeShop.MonsterCostumeCollectionUid = collection.uid;
            mCostumeShop.Refresh();
        }

        private IEnumerator CoPlay()
        {
            Notify(true);
            yield return new WaitForSeconds(SceneSeconds);
            Action<bool> onShow = SetOnShowFullScene;
            SetOnShowFullScene = null;
            if (onShow != null)
            {
                onShow(false);
            }
        }

        private void Notify(bool show)
        {
            if (SetOnShowFullScene != null)
            {
                SetOnShowFullScene(show);
            }
        }
    }
}
