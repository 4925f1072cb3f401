using Xunit;

namespace TelnezoRpg.Tests
{
    public class StartTests
    {
        [Fact]
        public void PatchAndLoginReachTheLobbyWithTheAccountsUser()
        {
            Assert.NotEqual(0, GameSession.Port);
            GameSession.FreshDevice();
            GameSession.ToLobby();

            Assert.NotNull(UnityEngine.GameObject.Find("SceneLoaderScene"));
            Assert.Equal("Player", UserDataManager.instance.User.Name);
            Assert.Equal(3, UserDataManager.instance.UserMonsterCount);
            Assert.Equal("Player", GameSession.Label("UIRoot/Container/LobbyUI(Clone)/UserInfo/LbName"));
            // The patch put the listed bundles into the cache and the listed files into the download folder.
            Assert.Equal(2, System.IO.Directory.GetFiles(UnityEngine.Application.temporaryCachePath).Length);
            Assert.Equal(2, System.IO.Directory.GetFiles(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "download")).Length);
        }
    }
}
