/*
 * Runs the gacha screen. PlayGacha checks money, deducts the price and updates the pull count,
 * then starts a timed coroutine that animates a present box, draws an item and shows it on a
 * result panel before resetting the screen. LotteryControl forces the top branch of Lottery when
 * the pull count is divisible by ten, and otherwise rolls 0 to 99. Lottery maps the roll to a
 * rarity, lights the matching panel, badge and star images, and marks the item owned. Items come
 * from the EquipItemDictionary on the CostumeManager object, which Start initialises for gacha
 * use.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Common;

public partial class GachaManager : MonoBehaviour
{
    [SerializeField]
    private Animator m_anim;
    [SerializeField]
    private Text m_textGachaInfo;
    [SerializeField]
    private Text m_textItemName;
    [SerializeField]
    private AudioClip m_soundMotion;
    [SerializeField]
    private AudioClip m_soundAttack;
    [SerializeField]
    private AudioClip m_soundDestroy;
    [SerializeField]
    private AudioClip m_soundDeny;
    [SerializeField]
    private AudioClip m_soundItemGet;
    [SerializeField]
    private GameObject m_getItemPanel;
    [SerializeField]
    private GameObject m_goSoundEffect;
    [SerializeField]
    private GameObject m_imgItemIcon;
    [SerializeField]
    private GameObject m_buttonGacha;
    [SerializeField]
    private GameObject m_imgPanelNormal;
    [SerializeField]
    private GameObject m_imgPanelRare;
    [SerializeField]
    private GameObject m_imgPanelGekiRare;
    [SerializeField]
    private GameObject m_imgPanelChoGekiRare;
    [SerializeField]
    private GameObject m_imgNew;
    [SerializeField]
    private GameObject m_imgNormal;
    [SerializeField]
    private GameObject m_imgRare;
    [SerializeField]
    private GameObject m_imgGekiRare;
    [SerializeField]
    private GameObject m_imgChoGekiRare;
    [SerializeField]
    private GameObject m_imgRareStar1;
    [SerializeField]
    private GameObject m_imgRareStar2;
    [SerializeField]
    private GameObject m_imgRareStar3;
    [SerializeField]
    private GameObject m_imgRareStar4;
    [SerializeField]
    private GameObject m_presentBox;
    [SerializeField]
    private GameObject m_presentBoxEffect;
    [SerializeField]
    private GameObject m_presentBoxDestroyEffect;

    // アイテム辞書.
    private EquipItemDictionary m_equipItemDic;
    private AudioSource m_audio;
    // m_getItemPanelのアニメーター.
    private Animator m_animPanel;

    // 効果音.
    private EvroRex.SoundEffectManager m_seMgr;

    // プレハブよりもつく順番が速い為、念のためAwake側で探しておく.
    private int _stateTrigIdle;
    private int _stateTrigAttack;

    void Awake()
    {
        this.m_audio = GetComponent<AudioSource>();
        // m_getItemPanel must be assigned in the inspector, because its Animator receives the Show
        // trigger in GachaPerformance.
        this.m_animPanel = this.m_getItemPanel.GetComponent<Animator>();
        //-------------
        // アニメーションステートハッシュ.
        this._stateTrigAttack = Animator.StringToHash("TriggerAttack");
    }

    // Use this for initialization
    void Start()
    {
        // 初期化.
        Init();

        // The dictionary's Init runs before InitGacha, and both run before any pull can draw from
        // its rarity lists.
        this.m_equipItemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        this.m_equipItemDic.Init();
        this.m_equipItemDic.InitGacha();

        GameObject go = Instantiate(m_goSoundEffect);
        this.m_seMgr = go.GetComponent<EvroRex.SoundEffectManager>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    // ガチャ演出を再生
    public void PlayGacha()
    {
        // The deny path leaves money, the count and the button untouched; StatusManager.LangJpn
        // picks a Japanese or English message.
        if (false == CanCheckGacha())
        {
            this.m_audio.PlayOneShot(this.m_soundDeny, 1.0f);
            this.m_textGachaInfo.text = Common.StatusManager.LangJpn() ? "ガチャに必要なmoneyが足りません。" : "Not enough money for Gacha.";
            return;
        }
        // moneyを減らす.
        StatusManager.DecreaseMoney(StatusManager.GACHA_PRICE);
        // ガチャ回数を加算.
        StatusManager.SetGachaCount();

        // Money and the count change before the coroutine starts, so LotteryControl, which runs
        // partway through it, sees the count already updated by this pull.
        StartCoroutine(GachaPerformance());
    }

    /// <summary>
    /// 表示などを初期化
    /// </summary>
    private void Init()
    {
        // Restores the idle screen: clears the texts and icon, hides every rarity panel, badge and
        // star, and shows the button and present box. Start calls it, and so does the end of each
        // performance, so no rarity images are left over from a previous pull.
        m_textGachaInfo.text = string.Empty;
        m_textItemName.text = string.Empty;
        m_imgItemIcon.GetComponent<Image>().sprite = null;
        m_buttonGacha.SetActive(true);
        m_imgPanelNormal.SetActive(false);
        m_imgPanelRare.SetActive(false);
        m_imgPanelGekiRare.SetActive(false);
        m_imgPanelChoGekiRare.SetActive(false);
        m_imgNew.SetActive(false);
        m_imgNormal.SetActive(false);
        m_imgRare.SetActive(false);
        m_imgGekiRare.SetActive(false);
        m_imgChoGekiRare.SetActive(false);
        m_imgRareStar1.SetActive(false);
        m_imgRareStar2.SetActive(false);
        m_imgRareStar3.SetActive(false);
        m_imgRareStar4.SetActive(false);
        m_getItemPanel.SetActive(false);
        m_presentBox.SetActive(true);
        m_presentBoxEffect.SetActive(true);
        m_presentBoxDestroyEffect.SetActive(false);
    }

    /// <summary>
    /// Exactly the price, GACHA_PRICE, is enough.
    /// </summary>
    private bool CanCheckGacha()
    {
        // moneyのチェック
        // 3000より大きいか：trueで、ガチャできる
        return StatusManager.GACHA_PRICE <= StatusManager.GetMoney();
    }

    /// <summary>
    /// The timeline runs in scaled time: motion and the Attack trigger, then 0.2 s; the attack
    /// sound, then 0.1 s; the box is destroyed, then 0.2 s; the draw and panel, then 0.7 s; the
    /// item-get sound, then 2.2 s; then the reset, 3.4 s in all. The button is hidden first and
    /// stays hidden until Init shows it again.
    /// </summary>
    private IEnumerator GachaPerformance()
    {
        m_buttonGacha.SetActive(false);

        // 動かして溜め演出.
        PlayMotionSound();
        this.m_anim.SetTrigger(this._stateTrigAttack);
        yield return new WaitForSeconds(0.2f);

        // 攻撃演出風にする.
        PlayAttackSound();
        yield return new WaitForSeconds(0.1f);

        PlayDestroyPresentBoxSound();
        DestroyPresentBox();
        yield return new WaitForSeconds(0.2f);

        // The draw happens after the box is destroyed, so the images it switches on appear
        // together with the panel's Show animation.
        LotteryControl();
        m_getItemPanel.SetActive(true);

        this.m_animPanel.SetTrigger("Show");

        yield return new WaitForSeconds(0.7f);

        PlayItemGetSound();

        yield return new WaitForSeconds(2.2f);
        Init();

        yield break;
    }

    private void PlayMotionSound()
    {
        this.m_audio.PlayOneShot(this.m_soundMotion);
    }

    private void PlayAttackSound()
    {
        this.m_audio.PlayOneShot(this.m_soundAttack);
    }

    private void PlayDestroyPresentBoxSound()
    {
        this.m_audio.PlayOneShot(this.m_soundDestroy);
    }

    private void PlayItemGetSound()
    {
        this.m_audio.PlayOneShot(this.m_soundItemGet);
    }

    private void DestroyPresentBox()
    {
        m_presentBox.SetActive(false);
        m_presentBoxEffect.SetActive(false);
        m_presentBoxDestroyEffect.SetActive(true);
    }


    // 抽選.
    private void Lottery(int rnd)
    {
        // Roll ranges are 95-99 ChoGekiRare (5 of 100 values), 80-94 GekiRare (15), 50-79 Rare
        // (30) and 0-49 Normal (50). A random roll never exceeds 99, so the first branch runs only
        // when LotteryControl passes 100.
        EquipItemDictionary.IItem item;

        // 激レア
        if (rnd >= 100)
        {
            Debug.Log("！");

            // On this forced pull, index 5 of the bottom-skin list is granted directly until it is
            // unlocked; after that the pull draws from the GekiRare list. In both cases the
            // GekiRare panel and three stars are shown.
            if (m_equipItemDic.GetItemsSkinBottom()[5].IsUnlock)
            {
                item = GetGachaItem(Common.StatusManager.Rarerity.GekiRare);
            }
            else
            {
                item = m_equipItemDic.GetItemsSkinBottom()[5];
            }

            m_imgPanelGekiRare.SetActive(true);
            m_imgGekiRare.SetActive(true);
            m_imgRareStar1.SetActive(true);
            m_imgRareStar2.SetActive(true);
            m_imgRareStar3.SetActive(true);
        }
        // 超激レア
        else if (95 <= rnd)
        {
            Debug.Log("超激レア！");

            item = GetGachaItem(Common.StatusManager.Rarerity.ChoGekiRare);

            m_imgPanelChoGekiRare.SetActive(true);
            m_imgChoGekiRare.SetActive(true);
            m_imgRareStar1.SetActive(true);
            m_imgRareStar2.SetActive(true);
            m_imgRareStar3.SetActive(true);
            m_imgRareStar4.SetActive(true);
        }
        // 激レア
        else if (80 <= rnd)
        {
            Debug.Log("激レア！");

            item = GetGachaItem(Common.StatusManager.Rarerity.GekiRare);

            m_imgPanelGekiRare.SetActive(true);
            m_imgGekiRare.SetActive(true);
            m_imgRareStar1.SetActive(true);
            m_imgRareStar2.SetActive(true);
            m_imgRareStar3.SetActive(true);
        }
        else if (50 <= rnd)
        {
            Debug.Log("レア！");

            item = GetGachaItem(Common.StatusManager.Rarerity.Rare);

            m_imgPanelRare.SetActive(true);
            m_imgRare.SetActive(true);
            m_imgRareStar1.SetActive(true);
            m_imgRareStar2.SetActive(true);
        }
        // ノーマル
        else
        {
            Debug.Log("ノーマル");

            item = GetGachaItem(Common.StatusManager.Rarerity.Normal);

            m_imgPanelNormal.SetActive(true);
            m_imgNormal.SetActive(true);
            m_imgRareStar1.SetActive(true);
        }

        m_imgItemIcon.GetComponent<Image>().sprite = item.Icon;
        m_textItemName.text = item.ItemName;

        // IsUnlock is read before it is set, so the New badge appears only the first time an item
        // is obtained.
        m_imgNew.SetActive(!item.IsUnlock);

        item.IsUnlock = true;
        item.HasItem = true;
    }

    // ガチャ確定演出
    // その一回で最高レア確定.
    private void LotteryControl()
    {
        // 10回に一度は超激レア確定≒激レア.
        if (Common.StatusManager.GetGachaCount() % 10 == 0)
        {
            // A count that is a multiple of ten, such as 10 or 20, fixes the roll at 100.
            Lottery(100);
        }
        // それ以外は通常の抽選.
        else
        {
            // 乱数.
            Lottery(Random.Range(0, 100));
        }
    }

    private EquipItemDictionary.IItem GetGachaItem(Common.StatusManager.Rarerity rarerity)
    {
        // The list starts empty and is replaced by the dictionary's list for the rarity; a rarity
        // with no case keeps the empty list.
        var list = new List<EquipItemDictionary.IItem>();

        switch (rarerity)
        {
            case Common.StatusManager.Rarerity.Normal:
                list = this.m_equipItemDic.GetListRarerityNormal();
                break;

            case Common.StatusManager.Rarerity.Rare:
                list = this.m_equipItemDic.GetListRarerityRare();
                break;

            case Common.StatusManager.Rarerity.GekiRare:
                list = this.m_equipItemDic.GetListRarerityGekiRare();
                break;

            case Common.StatusManager.Rarerity.ChoGekiRare:
                list = this.m_equipItemDic.GetListRarerityChoGekiRare();
                break;
        }

        // Integer Random.Range excludes the upper bound, so each index from 0 to Count-1 is
        // equally likely. With an empty list the index 0 is out of range and the indexer throws.
        return list[UnityEngine.Random.Range(0, list.Count)];
    }
}
