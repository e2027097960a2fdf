/*
 * Pages through pairs of tutorial images and texts on a panel, one pair visible at a time.
 * m_nowIdx is the next page to show. ShowHowTo restarts from page 0, and each ShowNextHowTo shows
 * that page and then advances. With three pages, the fourth call finds the end and Init hides
 * everything.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HowTo : MonoBehaviour
{
	[System.Serializable]
	public partial class HowToData
	{
		public GameObject img;
		public GameObject text;
	}
	
	[SerializeField] private GameObject m_panel;
	[SerializeField] private HowToData[] m_howToDatas;

	private int m_nowIdx;

	// Use this for initialization
	void Start ()
	{
		Init();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// 使い方を表示
	/// </summary>
	public void ShowHowTo()
	{
		m_panel.SetActive(true);
		Init();
		ShowNextHowTo();
	}

	/// <summary>
	/// 次の使い方を表示
	/// </summary>
	public void ShowNextHowTo()
	{
		// Past the last page, the viewer resets and the panel closes.
		if (IsEnd()) {
			Init();
			return;
		}

		m_panel.SetActive(true);
		
		for (var i = 0; i < m_howToDatas.Length; i++) {
			m_howToDatas[i].img.SetActive( i == m_nowIdx);
			m_howToDatas[i].text.SetActive( i == m_nowIdx);
		}

		m_nowIdx++;
	}

	public void Init()
	{
		m_nowIdx = 0;
		HideAll();
		m_panel.SetActive(false);
	}

	private bool IsEnd()
	{
		return m_howToDatas.Length <= m_nowIdx;
	}

	private void HideAll()
	{
		for (var i= 0; i < m_howToDatas.Length; i++) {
			m_howToDatas[i].img.SetActive( false );
			m_howToDatas[i].text.SetActive( false );
		}
	}
}
