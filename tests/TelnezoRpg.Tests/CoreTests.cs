/*
 * Drives the lobby UI through GameSession and Player.Program, finding widgets by their scene
 * paths. It checks the coupon and rename dialogs, the credits, the stack of back-button handlers,
 * the back key and the story scene's move to character selection. Every test starts from
 * GameSession.ToLobby, and message boxes and toasts are read back through label paths under
 * UIRoot/Container.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace TelnezoRpg.Tests
{
    public class CoreTests
    {
        private const string Dialogs = "UIRoot/Container/DialogBase/";
        /// <summary>
        /// Dialogs are instantiated from prefabs, so their scene objects carry Unity's "(Clone)"
        /// suffix.
        /// </summary>
        private const string MessageBox = Dialogs + "DlgMessageBox(Clone)";

        [Fact]
        public void CouponCodeOfSixteenCharactersShowsTheServersAnswerAndAnEmptyOneNothing()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgCoupon");
            const string input = Dialogs + "DlgCoupon(Clone)/Dialog/Contents/ScrollView/Input/TxtChat";

            // The "type" argument is the widget path, a space, then the text; here the text is
            // empty, so no message box may appear.
            GameSession.Do("type", input + " ");
            Assert.Null(Player.Program.Find(MessageBox));

            GameSession.Do("type", input + " ABCDEFGHIJKLMNOP");
            Assert.True(GameSession.Until(() => Player.Program.Find(MessageBox) != null, 10f));
            Assert.Equal(StringTable.Get("ustr.err.coupon.0"), GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            // The equality above would also pass if both sides were the raw key, so this rules out
            // the label showing the key itself.
            Assert.NotEqual("ustr.err.coupon.0", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
        }

        [Fact]
        public void RenameRefusesAShortNameThenChecksAndShowsTheNewOne()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgUserInfo_ReName");
            const string dialog = Dialogs + "DlgUserInfo_ReName(Clone)/Dialog/";

            GameSession.Do("type", dialog + "InputField/Txt ab");
            GameSession.Do("click", dialog + "BtnCheckSameName");
            Assert.Equal(StringTable.Get("ustr.err.name.restrictlength"), GameSession.Label("UIRoot/Container/Toast(Clone)/Txt"));
            // Two characters fail the length check, so the decision button stays disabled until a
            // name passes the same-name check.
            Assert.False(Player.Program.Find(dialog + "BtnDecision").GetComponent<UIButton>().isEnabled);

            GameSession.Do("type", dialog + "InputField/Txt NewHero");
            GameSession.Do("click", dialog + "BtnCheckSameName");
            Assert.True(GameSession.Until(() => Player.Program.Find(dialog + "BtnDecision").GetComponent<UIButton>().isEnabled, 10f));

            GameSession.Do("click", dialog + "BtnDecision");
            GameSession.Do("click", MessageBox + "/Dialog/BtnOk");
            GameObject band = Player.Program.Find(Dialogs + "DlgMessageBand(Clone)");
            Assert.Contains("NewHero", band.GetComponentsInChildren<UILabel>().Select(l => l.text));
            // Closes the dialogs this test left open so they do not carry over into other tests.
            Dialog.Clear();
        }

        [Fact]
        public void CreditsOpenWithTheListAndCloseOnSkip()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgCredit");
            GameObject list = Player.Program.Find(Dialogs + "DlgCredit(Clone)/Dialog/ScrollView/List");
            Assert.Contains(GameDataManager.instance.GetCredit()[0].department, list.GetComponentsInChildren<UILabel>().Select(l => l.text));

            GameSession.Do("click", Dialogs + "DlgCredit(Clone)/Dialog/BtnSkip");
            Assert.Null(Player.Program.Find(Dialogs + "DlgCredit(Clone)"));
        }

        [Fact]
        public void BackButtonRunsTheNewestHandlerAndFallsBackToTheExitDialog()
        {
            GameSession.ToLobby();
            string calls = "";
            System.Action first = () => calls += "1";
            System.Action second = () => calls += "2";
            SceneManager.PushBackBtnHandler(first);
            SceneManager.PushBackBtnHandler(second);

            // Handlers run newest first. The first call runs the second handler;
            // PopBackBtnHandler(null) is expected to drop the top one, so the next call runs the
            // first, and together they give "21".
            SceneManager.CallBackBtnHandler();
            SceneManager.PopBackBtnHandler(null);
            SceneManager.CallBackBtnHandler();
            SceneManager.PopBackBtnHandler(first);
            Assert.Equal("21", calls);

            // With the handler stack emptied, the back button falls back to a message box, looked
            // for after half a second of play.
            SceneManager.CallBackBtnHandler();
            Player.Program.RunSeconds(0.5f);
            Assert.NotNull(Player.Program.Find(MessageBox));
        }

        [Fact]
        public void BackKeyClosesTheNewestDialogThenAsksInTheLobbyWhetherToQuit()
        {
            GameSession.ToLobby();
            GameSession.Do("open", "DlgForge");
            GameSession.Do("back", "");
            Assert.Null(Player.Program.Find(Dialogs + "DlgForge(Clone)"));
            Assert.Null(Player.Program.Find(MessageBox));

            GameSession.Do("back", "");
            Assert.Equal("Quit the game?", GameSession.Label(MessageBox + "/Dialog/Message/Main"));
            GameSession.Do("click", MessageBox + "/Dialog/BtnNo");
            Assert.Null(Player.Program.Find(MessageBox));
            // Answering No must neither request a quit nor leave the lobby.
            Assert.False(EngineHost.QuitRequested);
            Assert.Equal(SceneManager.SceneLobby, SceneManager.CurrScene);
        }

        [Fact]
        public void StorySceneWithoutAVideoMovesOnToCharacterSelection()
        {
            GameSession.ToLobby();
            // The story scene has to move on to character selection by itself within ten seconds,
            // leaving the story as the previous scene.
            SceneManager.switchScene(SceneManager.SceneStory);
            Assert.True(GameSession.Until(() => SceneManager.CurrScene == SceneManager.SceneSelectChar, 10f));
            Assert.Equal(SceneManager.SceneStory, SceneManager.PrevScene);
        }
    }
}
