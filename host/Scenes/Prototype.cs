// The third-person prototype ("GameManager", after its main script): the player tagged "Player" on
// Opsive's controller drops onto the ground into two enemies' attack triggers; an enemy ragdoll falls
// beside; the menu, main and game-over panels.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static GameObject Body<T>(string name, Vector3 at, Vector3 size, string tag = null, bool trigger = false) where T : Collider
        {
            var g = Obj(name, null, tag);
            g.transform.position = at;
            var c = Add<T>(g);
            c.size = size; c.center = new Vector3(0, size.y / 2, 0); c.isTrigger = trigger;
            return g;
        }

        [Scene("GameManager")]
        static void Prototype()
        {
            Add<Camera>("Main Camera", null, "MainCamera");
            Body<BoxCollider>("Ground", new Vector3(0, -1, 0), new Vector3(40, 1, 40));

            var player = Body<CapsuleCollider>("Player", new Vector3(0, 3, 0), new Vector3(0.6f, 1.8f, 0.6f), "Player");
            Add<Rigidbody>(player);
            Add<Opsive.ThirdPersonController.Health>(player);
            Add<Opsive.ThirdPersonController.RigidbodyCharacterController>(player);
            Anim(player);
            Add<AudioSource>(player);
            Set(Add<DamageManager>(player), ("effectDamage", Obj("EffectDamage", player, null, false)));

            // Two enemies whose attack reaches different heights: the falling player enters one, then the other.
            foreach (var (name, reach) in new[] { ("Enemy", 1.5f), ("Enemy (1)", 0.5f) })
            {
                var enemy = Body<BoxCollider>(name, Vector3.zero, new Vector3(2, reach, 2), "Enemy", true);
                Add<AudioSource>(enemy);
                Set(Add<EnemyDamageManager>(enemy), ("damage", 50), ("attackSound", Asset<AudioClip>("EnemyAttack")),
                    ("hitEffect", Obj("HitEffect", enemy, null, false)));
            }

            var ragdoll = Body<BoxCollider>("EnemyRagdoll", new Vector3(5, 2, 0), new Vector3(0.5f, 0.5f, 1.8f), "EnemyRagdoll");
            Add<Rigidbody>(ragdoll);
            Add<AudioSource>(ragdoll);
            Set(Add<DownTheGround>(ragdoll), ("downTheGroundSound", Asset<AudioClip>("DownTheGround")));

            var canvas = Obj("Canvas");
            var main = Obj("PanelMain", canvas);
            var menu = Obj("PanelMenu", canvas);
            var menuButton = Obj("PanelMenuButton", canvas);
            var gameOver = Obj("PanelGameOver", canvas);
            Txt("TextGameOver", gameOver).text = "GAME OVER";
            var game = Set(Add<GameManager>("GameManager"), ("panelGameOver", gameOver), ("panelMenu", menu),
                ("panelMenuButton", menuButton), ("panelMain", main));
            // the menu's start opens the main panel; the main panel's menu button (OpenMain hides the rest) opens the menu
            On(Add<Button>("ButtonStart", menu), game.OpenMain);
            On(Add<Button>("ButtonMenu", main), game.OpenMenu);
        }
    }
}
