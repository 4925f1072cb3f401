/*
 * Static scene switcher. It records the previous and current scene names and clears dialogs, music
 * and back-button handlers. It then picks one of three coroutines, run on the ResourceManager
 * singleton, to load the target. Lobby, stage select and battle go through a loader scene, a cache
 * unload and an additive load. Leaving the story scene does a plain bundle-and-level load, and
 * every other switch unloads the cache and loads directly. It also keeps a stack of back-button
 * handlers, with the scene's exit dialog as the fallback.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;

namespace TelnezoRpg
{
    public class SceneManager
    {
        public const string SceneIntro = "IntroScene";
        public const string SceneTitle = "TitleScene";
        public const string SceneStory = "StoryScene";
        public const string SceneSelectChar = "SelectCharScene";
        public const string SceneLobby = "LobbyScene";
        public const string SceneSelectStage = "SelectStageScene";
        public const string SceneBattle = "BattleScene";
        public const string SceneMonsterSetting = "MonsterSettingScene";
        public const string SceneLoading = "LoadingScene";
        public const string SceneSceneLoader = "SceneLoaderScene";

        public const string FSSummon = "FSSummonScene";
        public const string FSSummonBeyond = "FSSummonBeyondScene";
        public const string FSSummonSoulStone = "FSSummonSoulStoneScene";
        public const string FSSummonEvolution = "FSSummonEvolutionScene";
        public const string FSSummonEgg = "FSEgg{0}SummonScene";
        public const string FSSummonStarEssence = "FSSummonStarEssenceScene";
        public const string FSSummonHeroEssence = "FSSummonHeroEssenceScene";
        public const string FSSummonEquip = "FSEquipSummonScene";
        public const string FSSummonEquipBoxOpen = "FSEquipBoxOpenScene";
        public const string FSMonsterSkillBook = "FSMonsterSkillBookScene";
        public const string FSMonsterSuperEvolution = "FSMonsterSuperEvolutionScene";
        public const string FSCostumeShop = "FSCostumeShop";

        /// <summary>
        /// Both names are set in forceSwitchScene before any loading starts, so CurrScene already
        /// names the target while its coroutine runs.
        /// </summary>
        public static volatile string PrevScene = string.Empty;
        public static volatile string CurrScene = string.Empty;

        public static BaseScene Scene = null;

        /// <summary>
        /// The handlers form a stack: the last one pushed answers the back button, and every scene
        /// switch empties the list.
        /// </summary>
        public static List<Action> mBackBtnHandlers = new List<Action>();

        /// <summary>
        /// Outside the intro scene the login manager's callbacks are replaced with empty lambdas,
        /// so later login events no longer reach the handlers set earlier.
        /// </summary>
        public static void switchScene(string sceneName)
        {
            if (CurrScene != SceneIntro)
            {
                var lm = MonoBehaviourSingleton<LoginManager>.instance;
                lm.SetOnPatchProgress = (float f) => { };
                lm.SetOnDownloadProgress = (float f1, float f2, string msg) => { };
                lm.SetOnLoginCompleted = (bool ok) => { };
                lm.SetOnPatchCompleted = (bool a) => { };
                lm.SetOnUDWCompleted = (bool ok) => { };
            }

            forceSwitchScene(sceneName);
        }

        /// <summary>
        /// Two asset bundle name lists that differ only in the monster icon bundles, 64 versus 128
        /// in the name.
        /// </summary>
        private static string[] preloadList_small = new string[]
        {
        "common"
        ,"effect"
        ,"capturestage"
        ,"char"
        ,"charatlas"
        ,"item"
        ,"monster"
        ,"monstericon64_0e"
        ,"monstericon64_fl"
        ,"monstericon64_mr"
        ,"monstericon64_sz"
        ,"uiatlas"
        ,"ui"
        ,"bgm"
        ,"sound"
        };

        private static string[] preloadList_large = new string[]
        {

        "common"
        ,"effect"
        ,"capturestage"
        ,"char"
        ,"charatlas"
        ,"item"
        ,"monster"
        ,"monstericon128_0e"
        ,"monstericon128_fl"
        ,"monstericon128_mr"
        ,"monstericon128_sz"
        ,"uiatlas"
        ,"ui"
        ,"bgm"
        ,"sound"
    };

        /// <summary>
        /// Returns the SceneLoader on a root object named Common_SceneLoader, or null when the
        /// scene isn't loaded or has no such root.
        /// </summary>
        static SceneLoader GetSceneLoader(Scene sceneLoader)
        {
            if (sceneLoader.isLoaded)
            {
                var loaders = sceneLoader.GetRootGameObjects();

                for (int i = 0; i < loaders.Length; ++i)
                {
                    if (loaders[i].name.Equals("Common_SceneLoader"))
                    {
                        return loaders[i].GetComponent<SceneLoader>();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Steps run in order: load the target bundle, show the loading panel, load the loader
        /// scene, unload the cache, then add the target scene and make it active.
        /// </summary>
        private static IEnumerator coSwitchScene(string sceneName)
        {
            DateTime before = DateTime.UtcNow;

            // read asset file
            if (!MonoBehaviourSingleton<ResourceManager>.instance.IsAssetBundleLoaded(sceneName))
            {
                yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(
                        MonoBehaviourSingleton<ResourceManager>.instance.LoadAssetBundleAsync(sceneName, true)
                        );
            }

            LoadingPanel.Show(true);

            // Load Scene Loader Scene
            if (!MonoBehaviourSingleton<ResourceManager>.instance.IsAssetBundleLoaded(SceneSceneLoader))
            {
                yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(
                    MonoBehaviourSingleton<ResourceManager>.instance.LoadAssetBundleAsync(SceneSceneLoader, true)
                    );
            }

            yield return MonoBehaviourSingleton<ResourceManager>.instance.LoadLevelAsyncCo(SceneSceneLoader);

            bool isLowMem = SettingDataManager.instance.IsLowMemoryDevice;

            // CurrScene already holds the target here, so this branch is taken only when the
            // battle scene is being entered.
            if (CurrScene == SceneBattle)
            {
                // For these three battle types the cache unload always gets true; every other case
                // passes the low-memory flag.
                if (BattleDataManager.instance.CurrBattleType == Protocol.BattleType.FACUALTYROUTE || BattleDataManager.instance.CurrBattleType == Protocol.BattleType.SPIRIT_FOREST
                    || BattleDataManager.instance.CurrBattleType == Protocol.BattleType.FACUALTYROUTE_BOSS)
                {
                    yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.UnloadCache(true));
                }

                else
                {
                    yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.UnloadCache(isLowMem));
                }
            }
            else
            {
                yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.UnloadCache(isLowMem));
            }

            yield return MonoBehaviourSingleton<ResourceManager>.instance.LoadLevelAdditiveAsyncCo(sceneName);

            Scene newScene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(sceneName);
            // Making the new scene active means objects created afterwards are placed in it, not
            // in the loader scene.
            UnityEngine.SceneManagement.SceneManager.SetActiveScene(newScene);

            DateTime after = DateTime.UtcNow;

            // The logged time covers bundle loads, the cache unload and both scene loads, but not
            // the closing two-second wait.
            MonoBehaviourSingleton<ResourceManager>.instance.ShowSpandTime(after - before);

            yield return new WaitForSeconds(2.0f);
        }

        /// <summary>
        /// Started only when leaving the story scene, so both PrevScene checks hold unless another
        /// switch changes PrevScene meanwhile.
        /// </summary>
        private static IEnumerator coLoadLevel(string sceneName)
        {
            if (PrevScene == SceneStory)
            {
                LoadingPanel.Show(true);
            }

            yield return new WaitForEndOfFrame();

            if (!MonoBehaviourSingleton<ResourceManager>.instance.IsAssetBundleLoaded(sceneName))
            {
                yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(
                        MonoBehaviourSingleton<ResourceManager>.instance.LoadAssetBundleAsync(sceneName, true)
                        );
            }

            yield return MonoBehaviourSingleton<ResourceManager>.instance.LoadLevelAsyncCo(sceneName);

            yield return new WaitForEndOfFrame();

            if (PrevScene == SceneStory)
            {
                LoadingPanel.Hide();
            }
        }

        public static void forceSwitchScene(string sceneName)
        {
            // A request for the scene that is already current is only reported to WebLog with the
            // previous, current and requested names; no state changes.
            if (CurrScene == sceneName)
            {
                var para = new Dictionary<string, object>();
                para.Add("PrevScene", PrevScene);
                para.Add("CurrScene", CurrScene);
                para.Add("SceneName", sceneName);
                WebLog.Log("log_same_scene_load", para);
                return;
            }

            // Pooled dialogs, music, back-button handlers and open dialogs are all cleared before
            // the scene names change.
            MonoBehaviourSingleton<AtlasManager>.instance.RequestLogAtlasMap();

            MonoBehaviourSingleton<UIDialogPool>.instance.RemoveAll();

            MonoBehaviourSingleton<SoundManager>.instance.StopBGM();

            mBackBtnHandlers.Clear();
            Dialog.Clear();

            // CurrScene keeps the requested name even if the title scene is swapped below, so
            // later checks still compare against SceneTitle.
            PrevScene = CurrScene;
            CurrScene = sceneName;

            // A paused or sped-up game runs at normal speed in the new scene.
            UnityEngine.Time.timeScale = 1.0f;

            if(sceneName == SceneTitle && ChinaManager.IsAlvaRaBanhao)
            {
                sceneName = "TitleScene_Banhao";
            }

            // The target is checked first: story to lobby still uses coSwitchScene, story to title
            // uses coLoadLevel, and title to character select unloads with a full cache clear.
            if (CurrScene == SceneLobby || CurrScene == SceneSelectStage || CurrScene == SceneBattle)
            {
                MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(coSwitchScene(sceneName));
            }
            else if (PrevScene == SceneStory)
            {
                MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(coLoadLevel(sceneName));
            }
            else
            {
                MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(CoSwitchSceneDirect(sceneName, true));
            }
        }

        private static IEnumerator CoSwitchSceneDirect(string sceneName, bool clearCache)
        {
            yield return MonoBehaviourSingleton<ResourceManager>.instance.StartCoroutine(
                MonoBehaviourSingleton<ResourceManager>.instance.UnloadCache(clearCache));

            MonoBehaviourSingleton<ResourceManager>.instance.LoadLevel(sceneName);
        }

        public static void PushBackBtnHandler(Action handler)
        {
            mBackBtnHandlers.Add(handler);
        }

        /// <summary>
        /// Given a handler, removes its first matching entry and logs when there is none. Given
        /// null, pops the most recent handler, and does nothing on an empty stack.
        /// </summary>
        public static void PopBackBtnHandler(Action handler)
        {
            if (null != handler)
            {
                if (false == mBackBtnHandlers.Remove(handler))
                {
                    CloverLog.Log("cannot find a back button handler.");
                }
            }
            else
            {
                if (mBackBtnHandlers.Count > 0)
                {
                    mBackBtnHandlers.RemoveAt(mBackBtnHandlers.Count - 1);
                }
            }
        }


        public static void CallBackBtnHandler()
        {
            // Loader, intro and story scenes ignore the back button. Outside character select and
            // title it is also ignored until the tutorial is complete and no extended tutorial
            // step is running.
            if (CurrScene == SceneSceneLoader || CurrScene == SceneIntro || CurrScene == SceneStory)
            {
                return;
            }

            if (CurrScene != SceneSelectChar && CurrScene != SceneTitle)
            {
                if (false == TutorialManager.instance.IsTutorialCompleted)
                {
                    return;
                }

                if (TutorialManager.instance.IsTutorialExtInProgress)
                {
                    return;
                }
            }

            // With no handler pushed, the main game object's scene shows its exit dialog;
            // otherwise only the top handler runs, and it stays on the stack.
            if (mBackBtnHandlers.Count == 0)
            {
                var scene = GlobalGOHolder.MainGameObject.GetComponent<BaseScene>();
                scene.ShowExitDialog();
            }
            else
            {
                mBackBtnHandlers[mBackBtnHandlers.Count - 1]();
            }
        }

        /// <summary>
        /// During the tutorial the step's enum name is appended, e.g. LobbyScene_ plus the step;
        /// after it, only battle scenes get the battle type appended.
        /// </summary>
        public static string GetSceneNameForLog()
        {
            string sceneName = Application.loadedLevelName;
            if (TutorialManager.instance.CurrTutorialStep != Protocol.TutorialStep.FINISH)
            {
                sceneName = string.Format("{0}_{1}", sceneName, TutorialManager.instance.CurrTutorialStep.ToString());
            }
            else if (sceneName == SceneBattle)
            {
                sceneName = string.Format("{0}_{1}",sceneName, BattleDataManager.instance.CurrBattleType.ToString());
            }

            return sceneName;
        }


        /// <summary>
        /// Moves every root object of the src scene into dest; the src scene itself stays loaded.
        /// </summary>
        public static void MergeScene(string src, string dest)
        {
            // Move root GameObjects of src into dest
            var mergeObjects = UnityEngine.SceneManagement.SceneManager.GetSceneByName(src).GetRootGameObjects();
            var destStory = UnityEngine.SceneManagement.SceneManager.GetSceneByName(dest);
            var destScene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(src);
            for (int i = 0; i < mergeObjects.Length; ++i)
            {
                UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(mergeObjects[i], destStory);
            }
        }

        /// <summary>
        /// Waits one frame, then unloads the named scene with the synchronous UnloadScene call.
        /// </summary>
        private static IEnumerator coUnloadSceneAsync(string sceneName)
        {
            yield return null;
            UnityEngine.SceneManagement.SceneManager.UnloadScene(sceneName);
        }

        /// <summary>
        /// Destroys each root object of the named scene but does not unload the scene; Unity
        /// carries out Object.Destroy at the end of the current frame.
        /// </summary>
        public static void UnloadSceneAsync(string sceneName)
        {
            Scene scene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(sceneName);

            // remove root objects
            foreach(var go in scene.GetRootGameObjects())
            {
                UnityEngine.Object.Destroy(go);
            }
        }
    }
}
