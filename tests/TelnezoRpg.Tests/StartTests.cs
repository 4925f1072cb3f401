/*
 * Plays the game from patching through login to the lobby, then checks four things: the lobby
 * scene is loaded, the account's user and monster count are in the data manager, the lobby shows
 * the user's name, and the patch left its bundles in the asset cache and its files in the download
 * folder.
 */
using Xunit;

namespace TelnezoRpg.Tests
{
    public class StartTests
    {
        [Fact]
        public void PatchAndLoginReachTheLobbyWithTheAccountsUser()
        {
            GameSession.ToLobby();

            Assert.NotNull(UnityEngine.GameObject.Find("SceneLoaderScene"));
            Assert.Equal("Player", UserDataManager.instance.User.Name);
            Assert.Equal(16, UserDataManager.instance.UserMonsterCount);
            Assert.Equal("Player", GameSession.Label("UIRoot/Container/LobbyUI(Clone)/UserInfo/LbName"));
            // The patch put the listed bundles into the cache and the listed files into the download folder.
            string bundles = "http://" + System.Environment.GetEnvironmentVariable("TELNEZO_SERVER") + "/patch/bundles/";
            Assert.True(UnityEngine.Caching.IsVersionCached(bundles + "common", 1));
            Assert.True(UnityEngine.Caching.IsVersionCached(bundles + "uiatlas", 1));
            Assert.Equal(2, System.IO.Directory.GetFiles(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "download")).Length);
        }
    }
}
