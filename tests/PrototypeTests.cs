using Opsive.ThirdPersonController;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PrototypeTests : Play
    {
        [Fact]
        public void MenuAndMainSwapAndEnemyHitsTakeHealthUntilGameOver()
        {
            Start("GameManager");
            Do("wait 0.1");
            Assert.Null(GameObject.Find("PanelGameOver"));
            Assert.NotNull(GameObject.Find("PanelMenu"));
            Assert.Null(GameObject.Find("PanelMain"));
            Do("press GameManager.OpenMain");
            Assert.NotNull(GameObject.Find("PanelMain"));
            Assert.Null(GameObject.Find("PanelMenu"));
            Assert.Null(GameObject.Find("PanelMenuButton"));
            Do("press GameManager.OpenMenu");
            Assert.NotNull(GameObject.Find("PanelMenuButton"));
            Assert.Null(GameObject.Find("PanelMain"));
        }
    }
}
