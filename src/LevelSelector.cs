/*
 * Shows which tournament difficulties are open and records the one picked. Start finds
 * TournamentInformation on the object named TournamentInformationManager and leaves Easy always
 * enabled. It asks Common.StatusManager whether Normal and Hard are unlocked, enabling each button
 * and showing its lock image only when locked. The Start methods write the chosen DifficultyType
 * to that TournamentInformation, so Start must have run first. Endless has no button or lock here.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LevelSelector : MonoBehaviour
{
	[SerializeField] private Button m_button_Easy;
	[SerializeField] private Button m_button_Normal;
	[SerializeField] private Button m_button_Hard;
	[SerializeField] private GameObject m_imgLock_Easy;
	[SerializeField] private GameObject m_imgLock_Normal;
	[SerializeField] private GameObject m_imgLock_Hard;
	
	private EvroRex.TournamentInformation m_tournamentInfo;

	private void Start()
	{
		m_tournamentInfo = GameObject.Find("TournamentInformationManager").GetComponent<EvroRex.TournamentInformation>();

		m_button_Easy.interactable = true;
		m_button_Normal.interactable = Common.StatusManager.GetIsUnLock( EvroRex.TournamentInformation.DifficultyType.Normal );
		m_button_Hard.interactable = Common.StatusManager.GetIsUnLock( EvroRex.TournamentInformation.DifficultyType.Hard );

		m_imgLock_Easy.SetActive( false );
		m_imgLock_Normal.SetActive( !Common.StatusManager.GetIsUnLock( EvroRex.TournamentInformation.DifficultyType.Normal ) );
		m_imgLock_Hard.SetActive( !Common.StatusManager.GetIsUnLock( EvroRex.TournamentInformation.DifficultyType.Hard ) );
	}

	private void Update()
	{
	
	}

	public void StartEasy()
	{
		m_tournamentInfo.Difficulty = EvroRex.TournamentInformation.DifficultyType.Easy;
	}

	public void StartNormal()
	{
		m_tournamentInfo.Difficulty = EvroRex.TournamentInformation.DifficultyType.Normal;
	}

	public void StartHard()
	{
		m_tournamentInfo.Difficulty = EvroRex.TournamentInformation.DifficultyType.Hard;
	}

	public void StartEndless()
	{
		m_tournamentInfo.Difficulty = EvroRex.TournamentInformation.DifficultyType.Endless;
	}
}
