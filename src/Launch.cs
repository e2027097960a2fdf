/*
 * Runs start-up setup: on the first launch it initializes items, grants 5000 money and sets the
 * initial level and launch count, and every launch loads the quality level.
 */
using UnityEngine;

public class Launch : MonoBehaviour
{
	[SerializeField]
	private EquipItemDictionary m_equipItemDic;
	
    
    void Start()
    {
		bool first = Common.StatusManager.IsFirstLaunch();

		if (first)
		{	
			//アイテムインスタンス生成
			m_equipItemDic.Init();
			// Init runs before SetItem4FirstLaunch on the same dictionary instance.
			m_equipItemDic.SetItem4FirstLaunch();

			//お金配布
			Common.StatusManager.IncreaseMoney(5000);
			Common.StatusManager.SetInitLevel();
			Common.StatusManager.LaunchCountUp();
		}
		
		//表示クオリティ情報取得
		Common.StatusManager.LoadQualityLevel();
    }


    void Update()
    {
        
    }
}
