/*
 * Runs the prototype scene, in which a menu panel and a main panel swap places and an enemy
 * attacks the player until its health runs out; it also checks that a ragdoll plays its fall sound
 * only once.
 */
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
            Do("press ButtonStart");
            Assert.NotNull(GameObject.Find("PanelMain"));
            Assert.Null(GameObject.Find("PanelMenu"));
            Assert.Null(GameObject.Find("PanelMenuButton"));
            Do("press ButtonMenu");
            Assert.NotNull(GameObject.Find("PanelMenuButton"));
            Assert.Null(GameObject.Find("PanelMain"));

            Do("wait 0.5");
            // At 0.6 s after start, one enemy hit has left health at 50; by 0.8 s it is 0 and the
            // game-over panel is shown.
            Assert.Equal(50, GameObject.FindWithTag("Player").GetComponent<Health>().CurrentHealth);
            Assert.True(Printed("[sound] EnemyAttack (Enemy,"));
            Assert.NotNull(GameObject.Find("Enemy/HitEffect"));
            Assert.Null(GameObject.Find("PanelGameOver"));
            Do("wait 0.2");
            Assert.Equal(0, GameObject.FindWithTag("Player").GetComponent<Health>().CurrentHealth);
            Assert.NotNull(GameObject.Find("PanelGameOver"));
            // The hit effect is still there at 2.0 s after start and gone by 2.2 s.
            Do("wait 1.2");
            Assert.NotNull(GameObject.Find("Enemy/HitEffect"));
            Do("wait 0.2");
            Assert.Null(GameObject.Find("Enemy/HitEffect"));
        }

        [Fact]
        public void RagdollPlaysItsFallSoundOnItsFirstLandingOnly()
        {
            Start("GameManager");
            Do("wait 0.5");
            Assert.False(Printed("[sound] DownTheGround"));
            Do("wait 2");
            // Only the first landing within 2.5 s plays the sound; later ground contacts add none.
            Assert.Single(Host.Runner.Log.FindAll(l => l.StartsWith("[sound] DownTheGround (EnemyRagdoll")));
        }
    }
}
