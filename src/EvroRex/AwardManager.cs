/*
 * Stages the podium scene after a match. ShowVictoryStand starts a coroutine that switches to the
 * award camera, swaps which scene objects are visible, places three player figures on their stands
 * and plays an iTween camera move. The ranking argument marks which passed object is used
 * directly; the other two are spawned as copies at their stand positions. All three get a neutral
 * pose facing the award camera. Win poses then follow from third to first at 0.75 s, 1.6 s and 2.9
 * s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EvroRex
{
    public partial class AwardManager : MonoBehaviour
    {
        public enum Ranking
        {
            First,
            Second,
            Third,
        }

        /// <summary>
        /// Overwritten by each SetPose call, so after staging it refers to the third figure's
        /// controller, or null if that figure has none.
        /// </summary>
        FinalIKLookAtController m_LookAtCtrl;
        CameraManager m_cameraMgr;
        AudioSource m_audio;

        [SerializeField] GameObject m_victoryStandObject;
        [SerializeField] GameObject[] m_showObjects;
        [SerializeField] GameObject[] m_hideObjects;
        [SerializeField] GameObject m_standPosition_1st;
        [SerializeField] GameObject m_standPosition_2nd;
        [SerializeField] GameObject m_standPosition_3rd;
        GameObject m_player_1st;
        GameObject m_player_2nd;
        GameObject m_player_3rd;

        void Awake()
        {
            // Needs an object named CameraManager carrying a CameraManager component in the scene.
            m_cameraMgr = GameObject.Find("CameraManager").GetComponent<CameraManager>();
            m_audio = this.GetComponent<AudioSource>();
        }

        void Start()
        {
            // The stand and the show list start hidden; the hide list keeps its scene state until
            // the podium appears.
            m_victoryStandObject.SetActive(false);

            foreach (GameObject go in m_showObjects)
            {
                go.SetActive(false);
            }

        }

        // Update is called once per frame
        void Update()
        {

        }

        private void SetVictoryPlayer(GameObject first, GameObject second, GameObject third)
        {
            m_player_1st = first;
            m_player_2nd = second;
            m_player_3rd = third;
        }

        public void ShowVictoryStand(Ranking playerRanking, GameObject first, GameObject second, GameObject third)
        {
            StartCoroutine(DoShowVictoryStand(playerRanking, first, second, third));
        }

        /// <returns></returns>
        private IEnumerator DoShowVictoryStand(Ranking playerRanking, GameObject first, GameObject second, GameObject third)
        {
            m_cameraMgr.ShowAwardCamera();


            foreach (GameObject go in m_hideObjects)
            {
                go.SetActive(false);
            }

            foreach (GameObject go in m_showObjects)
            {
                go.SetActive(true);
            }


            m_victoryStandObject.SetActive(true);

            SetVictoryPlayer(first, second, third);

            // Example: with playerRanking Second, the passed second object is moved onto its stand
            // by SetPlayerPosition. First and third are instantiated as copies at their stands
            // with identity rotation, and the passed originals stay where they were.
            GameObject go1st = (playerRanking == Ranking.First) ? m_player_1st : Instantiate(m_player_1st, m_standPosition_1st.transform.position, Quaternion.identity);
            GameObject go2nd = (playerRanking == Ranking.Second) ? m_player_2nd : Instantiate(m_player_2nd, m_standPosition_2nd.transform.position, Quaternion.identity);
            GameObject go3rd = (playerRanking == Ranking.Third) ? m_player_3rd : Instantiate(m_player_3rd, m_standPosition_3rd.transform.position, Quaternion.identity);

            // Moves only the object used directly; the copies were already spawned at their stand
            // positions.
            SetPlayerPosition(playerRanking);

            // Plays the iTween event named MoveCameraOnAward found on the award camera's
            // GameObject.
            iTweenEvent.GetEvent(m_cameraMgr.GetAwardCamera().gameObject, "MoveCameraOnAward").Play();


            SetPose(go1st);
            SetPose(go2nd);
            SetPose(go3rd);

            // WaitForSeconds uses scaled time, so these delays stretch or shrink with
            // Time.timeScale; cumulatively they are 0.75, 1.6 and 2.9 s.
            yield return new WaitForSeconds(0.75f);
            SetWinPose(go3rd);

            yield return new WaitForSeconds(0.85f);
            SetWinPose(go2nd);

            yield return new WaitForSeconds(1.3f);

            SetWinPose(go1st);
            yield break;
        }

        private void SetPlayerPosition(Ranking playerRanking)
        {
            GameObject go = null;
            switch (playerRanking)
            {
                case Ranking.First:
                    m_player_1st.transform.position = m_standPosition_1st.transform.position;
                    go = m_player_1st;
                    break;
                case Ranking.Second:
                    m_player_2nd.transform.position = m_standPosition_2nd.transform.position;
                    go = m_player_2nd;
                    break;
                case Ranking.Third:
                    m_player_3rd.transform.position = m_standPosition_3rd.transform.position;
                    go = m_player_3rd;
                    break;

            }


        }

        /// <param name="go"></param>
        private void SetPose(GameObject go)
        {
            // Each podium figure needs Targeting and EvroRexAction components; the FinalIK look-at
            // controller is optional.
            Targeting targeting = go.GetComponent<Targeting>();
            targeting.Init();
            targeting.isLockOn = false;
            targeting.LookingCamera();

            EvroRexAction playerAct = go.GetComponent<EvroRexAction>();
            // ComponentSetup is called before the trigger reset and pose calls on every figure,
            // including freshly spawned copies.
            playerAct.ComponentSetup();
            playerAct.ResetAllTrigger();

            m_LookAtCtrl = go.GetComponentInChildren<FinalIKLookAtController>();
            if (m_LookAtCtrl != null)
            {
                m_LookAtCtrl.Init();
                m_LookAtCtrl.LookAtON();
                // Head and eyes both track the award camera's transform.
                m_LookAtCtrl.LookAtHead(m_cameraMgr.GetAwardCamera().transform);
                m_LookAtCtrl.LookAtEye(m_cameraMgr.GetAwardCamera().transform);
            }

            playerAct.ExpressionRandomPositive();
            playerAct.NormalPose1();
        }

        /// <param name="go"></param>
        private void SetWinPose(GameObject go)
        {
            EvroRexAction playerAct = go.GetComponent<EvroRexAction>();
            playerAct.ComponentSetup();
            // Applied to each figure at the staggered times set in DoShowVictoryStand, with
            // ComponentSetup called again first.
            playerAct.WinPose1(true, false);
        }
    }
}
