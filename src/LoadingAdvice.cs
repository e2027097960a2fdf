/*
 * Shows a loading-screen title naming the main character and one randomly chosen gameplay hint, in
 * Japanese or English as the language setting decides. Start sets the title and then calls
 * ShowAdvice once, so the hint stays the same until the object starts again.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingAdvice : MonoBehaviour
{
	[SerializeField]
	private Text labelTitle;
	[SerializeField]
	private Text textHint;

	void Start()
	{
		// The character name is inserted into either language's title.
		labelTitle.text = Common.StatusManager.LangJpn() ?
			"[" + Common.StatusManager.GetMainCharacterName() + "] からのアドバイス" : "Advice from [" + Common.StatusManager.GetMainCharacterName() + "]";

		ShowAdvice();
	}

    void Update()
	{
	}

	void ShowAdvice()
	{
		// The integer overload of Random.Range excludes its upper bound, so num is 1 to 9. Values
		// 8 and 9 reach default, whose text is the same as case 4, so that hint shows with
		// probability 3/9 and each other hint with 1/9.
		int num = Random.Range(1, 10);
		switch (num)
		{
			case 1:
				textHint.text = Common.StatusManager.LangJpn() ?
					"アタックを連打するだけでは勝てないよ。\nガードも上手に活用してね！" :
					"You should use Guard Action.";
				break;
			case 2:
				textHint.text = Common.StatusManager.LangJpn() ?
					"Specialアタックはガードできないから注意してね。\nもし飛んできたら、ちゃんとDodgeで避けてよね！" :
					"You can't Guard Special Attack.\nYou must Dodge Action.";
				break;
			case 3:
				textHint.text = Common.StatusManager.LangJpn() ?
					"基本の戦術はアタックを当てて、相手のスタンゲージを減らすことよ。\nスタンゲージをゼロにして、相手をスタン(気絶)させた時がチャンス♪" :
					"You are stun when Stun guage was empty.\nEnemy too.";
				break;
			case 4:
				textHint.text = Common.StatusManager.LangJpn() ?
					"強者になってくると、Specialアタックにフェイントを混ぜて来るわ！\nモーションをしっかりと見て、見極めてね！" :
					"High level enemy are using Special Attack faint.\nBe carefull.";
				break;
			case 5:
				textHint.text = Common.StatusManager.LangJpn() ?
					"ガチャで着せ替えアイテムをゲットしよっ！\n変な服じゃなかったら、好きなものに着せ替えてもイイよ♪" :
					"You can get New Costume from Gacha.\nLet's enjoy your favorite costume.";
				break;
			case 6:
				textHint.text = Common.StatusManager.LangJpn() ?
					"Specialアタックは、相手をスタン(気絶)させてから発動すると効果的よ。" :
					"If Opponent is Stun, You should do Special Attack.";
				break;
			case 7:
				textHint.text = Common.StatusManager.LangJpn() ?
					"アクセサリとかサングラス等は、装着場所を移動できるのよ！知ってる？？" :
					"Eyewear and Accessory are can move.";
				break;
			default:
				textHint.text = Common.StatusManager.LangJpn() ?
					"強者になってくると、Specialアタックにフェイントを混ぜて来るわ！\nモーションをしっかりと見て、見極めてね！" :
					"High level enemy are using Special Attack faint.\nBe carefull.";
				break;
		}
	}
}
