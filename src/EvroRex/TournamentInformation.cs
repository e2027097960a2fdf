/*
 * Holds tournament settings for the chosen difficulty and answers questions about stages, AI
 * levels and prizes; the object survives scene loads. SetBattleStage must run after Difficulty is
 * set and before any query, because the queries read the m_prize and m_stageAI it copies from the
 * per-difficulty fields. Stage numbers start at 1. Endless mode has a fixed 100 stages and maps
 * them onto its first five AI entries.
 */
using UnityEngine;

namespace EvroRex
{
	public class TournamentInformation : SingletonMonoBehaviour<TournamentInformation>
	{
		//==============================================
		//	constants
		//==============================================
		//	難易度(このenum上から順に難易度が高くなっていく)
        public enum DifficultyType
        {
            Easy,
            Normal,
            Hard,
            Endless,
        };
		
		//==============================================
		//	editor parameters
		//==============================================
		public DifficultyType		Difficulty;
		
		[SerializeField] private int m_prize_easy;
		[SerializeField] private EvroRexAI.AI_LEVEL[] m_stageAI_easy;			// easyモードのステージ情報

		[SerializeField] private int m_prize_normal;
		[SerializeField] private EvroRexAI.AI_LEVEL[] m_stageAI_normal;			// normalモードのステージ情報

		[SerializeField] private int m_prize_hard;
		[SerializeField] private EvroRexAI.AI_LEVEL[] m_stageAI_hard;			// hardモードのステージ情報

		[SerializeField] private int m_prize_endless;
		[SerializeField] private EvroRexAI.AI_LEVEL[] m_stageAI_endless;		// endlessモードのステージ情報

		//==============================================
		//	variables
		//==============================================
		private int m_prize;										// 優勝賞金
		/// <summary>
		/// Null until SetBattleStage runs. A later change of Difficulty has no effect until the
		/// next call.
		/// </summary>
		private EvroRexAI.AI_LEVEL[] m_stageAI;						// 選択したモードのステージ情報

		//==============================================
		//	constants
		//==============================================
		private const int PRIZE_LOST_BASE = 1000;	// ダウンロイヤル賞金算定用
		
		//==============================================
		//	builtin methods
		//==============================================
		void Start()
		{
			DontDestroyOnLoad(this.gameObject);	// 破棄しない
		}

		//==============================================
		//	custom methods
		//==============================================
		/// <summary>
		/// マッチレベルをセットする
		/// </summary>
		public void SetBattleStage()
		{
			switch (Difficulty) {
				case DifficultyType.Easy:
					m_prize = m_prize_easy;
					m_stageAI = m_stageAI_easy;
					break;
				
				case DifficultyType.Normal:
					m_prize= m_prize_normal;
					m_stageAI = m_stageAI_normal;
					break;
				
				case DifficultyType.Hard:
					m_prize = m_prize_hard;
					m_stageAI = m_stageAI_hard;
					break;
				
				case DifficultyType.Endless:
					m_prize = m_prize_endless;
					m_stageAI = m_stageAI_endless;
					break;
				// Every enum value has a case, so default is reached only by a cast value outside
				// the enum, which keeps the previous selection.
				default:
					break;
			}
		}

		/// <returns>The all stage count.</returns>
		public int GetAllStageCount()
		{
			if (Difficulty == DifficultyType.Endless) {
				// The Endless stage count is fixed, whatever the size of the endless array.
				return 100;
			}
			
			return m_stageAI.Length;
		}

		/// <summary>
		/// 現在の試合AIを返す
		/// </summary>
		/// <returns>The now AILevel.</returns>
		public EvroRexAI.AI_LEVEL GetNowAILevel (int stageNo)
		{
			if (Difficulty == DifficultyType.Endless) {
				// Integer division gives five stages per AI entry, capped at index 4. Stage 12
				// gives 2; stage 37 gives 7, capped to 4. The endless array therefore needs at
				// least five entries.
				return m_stageAI[Mathf.Min(4 , (stageNo/5))];
			}
			
			stageNo = stageNo - 1;
			// Converts the stage number to an index, so stage 1 reads entry 0.
			return m_stageAI[stageNo];
		}
		
		/// <summary>
		/// 次の試合AIを返す
		/// </summary>
		/// <returns>The next AILevel.</returns>
		public EvroRexAI.AI_LEVEL GetNextAILevel (int stageNo)
		{
			if (Difficulty == DifficultyType.Endless) {
				return m_stageAI[Mathf.Min(4 , (stageNo/5))];
			}
			
			// No subtraction here: the current stage number equals the zero-based index of the
			// next stage.
			return m_stageAI[stageNo];
		}
		
		/// <summary>
		/// 決勝を返す
		/// </summary>
		/// <returns><c>true</c>, if final battle was ised, <c>false</c> otherwise.</returns>
		/// <param name="stageNo">Stage no.</param>
		public bool IsFinalBattle (int stageNo)
		{
			if (Difficulty == DifficultyType.Endless) {
				return stageNo == 100;
			}
			
			// With a 4-entry array, stage 4 is the final and stage 3 is the semi-final.
			return stageNo == m_stageAI.Length;
		}

		/// <summary>
		/// 準決勝を返す
		/// </summary>
		/// <returns><c>true</c>, if final battle was ised, <c>false</c> otherwise.</returns>
		/// <param name="stageNo">Stage no.</param>
		public bool IsSemiFinalBattle (int stageNo)
		{
			if (Difficulty == DifficultyType.Endless) {
				return stageNo == 99;
			}

			return stageNo == m_stageAI.Length - 1;
		}
		
		/// <summary>
		/// 優勝賞金を取得する
		/// </summary>
		/// <returns>The prize base.</returns>
		public int GetPrizeBase(AwardManager.Ranking ranking)
		{
			var rate = 1f;

			switch (ranking) {
				case AwardManager.Ranking.First:
					rate = 1f;
					break;
				
				case AwardManager.Ranking.Second:
					rate = 0.5f;
					break;
				
				case AwardManager.Ranking.Third:
					rate = 0.3f;
					break;
				default:
					// Any other ranking keeps the rate of 1 set above.
					break;
			}

			// Rounded down after scaling: a prize of 10000 at Third gives 3000, and 999 at Second
			// gives 499.
			int prize = Mathf.FloorToInt(m_prize * rate);
			Debug.Log("Difficulty:" + Difficulty + " => " + prize + " / " + m_prize);
			
			return prize;
		}

		/// <summary>
		/// 敗者賞金を取得する
		/// </summary>
		/// <returns>The prize loose.</returns>
		public int GetPrizeLoose(int stageNo)
		{
			// Rises by 1000 per stage plus 3000 for every five stages: stage 7 gives 7000 + 1×3000
			// = 10000.
			return (PRIZE_LOST_BASE * stageNo) + ( (stageNo / 5) * 3000);	// 勝ち上がるごとに少し性格にする
		}

		/// <summary>
		/// 決勝戦のレベルを取得する
		/// </summary>
		/// <returns>The final battle I.</returns>
		public EvroRexAI.AI_LEVEL GetFinalBattleAI()
		{
			return m_stageAI[m_stageAI.Length - 1]; 
		}
		
		/// <summary>
		/// 準決勝戦のレベルを取得する
		/// </summary>
		/// <returns>The semi final battle I.</returns>
		public EvroRexAI.AI_LEVEL GetSemiFinalBattleAI()
		{
			// Needs at least two entries in the selected array.
			return m_stageAI[m_stageAI.Length - 2];
		}
	}
}	// end namespace
