/*
 * Drives a UI Slider on the same GameObject as an attack-charge gauge. ChargeON starts a coroutine
 * that adds m_valuePerCharge to the slider every m_interval seconds of real time while charging,
 * and copies the value into _nowChargingValue. ChargeOFF clears the flag and starts a drain
 * coroutine that subtracts 50 per tick until charging starts again. The _isAttackCharging flag
 * gates both entry points and also ends each loop. Awake must find the Slider before Init runs
 * from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EvroRex
{
    public class AttackChargeManager : MonoBehaviour
    {
        Slider m_chargeSlider;

        /// <summary>
        /// Real-time seconds between charge or drain steps, so the gauge keeps moving even when
        /// Time.timeScale is changed.
        /// </summary>
        [SerializeField]
        private float m_interval = 0.010f;

        [SerializeField]
        private float m_valuePerCharge = 10.0f;

        private bool _isAttackCharging;

        /// <summary>
        /// Value read back from the slider while charging. Draining does not update it, so it keeps
        /// the peak until ChargeReset, Init or the next ChargeON resets it.
        /// </summary>
        private float _nowChargingValue;

        // Use this for initialization
        void Awake()
        {
            m_chargeSlider = this.gameObject.GetComponent<Slider>();
        }

        // Use this for initialization
        void Start()
        {
            Init();
        }

        // Update is called once per frame
        void Update()
        {
            
        }

        public void Init()
        {
            m_chargeSlider.value = m_chargeSlider.minValue;
            _nowChargingValue = m_chargeSlider.minValue;
            _isAttackCharging = false;
        }

        public void ChargeReset()
        {
            m_chargeSlider.value = m_chargeSlider.minValue;
            _nowChargingValue = m_chargeSlider.minValue;
        }

        public float GetChargeValue()
        {
            return _nowChargingValue;
        }

        public void ChargeON()
        {
            if(_isAttackCharging == false)
            {
                _isAttackCharging = true;
                // Resets only the stored value; the slider itself carries on from wherever the
                // drain left it.
                _nowChargingValue = m_chargeSlider.minValue;
                // A charge or drain still in its wait would otherwise run on beside the new one.
                StopAllCoroutines();
                StartCoroutine(DoCharge(m_interval, m_valuePerCharge));
            }
        }

        public void ChargeOFF()
        {
            if(_isAttackCharging == true)
            {
                _isAttackCharging = false;
                StopAllCoroutines();
                StartCoroutine(DoDisCharge(this.m_interval, 50.0f));
            }
        }

        private IEnumerator DoCharge(float interval , float val)
        {
            while(_isAttackCharging)
            {
                // The slider clamps to its own min/max range. With the defaults it rises by 10
                // every 0.01 s and stops at maxValue, and _nowChargingValue copies the clamped
                // value.
                m_chargeSlider.value += val;
                _nowChargingValue = m_chargeSlider.value;
                yield return new WaitForSecondsRealtime(interval);
            }
        }

        private IEnumerator DoDisCharge(float interval , float val)
        {
            while (!_isAttackCharging)
            {
                // Keeps subtracting on every tick; at minValue the slider clamp holds it there.
                // The loop ends when ChargeON sets the flag, and the StopAllCoroutines call in
                // ChargeON also ends it.
                m_chargeSlider.value -= val;
                yield return new WaitForSecondsRealtime(interval);
            }

        }

    }


}
