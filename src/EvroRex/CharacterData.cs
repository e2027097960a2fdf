/*
 * Holds a character's model and its Japanese and English names, and CharName picks the name by the
 * language setting.
 */
using System;
using UnityEngine;

using Common;

namespace EvroRex {
    [Serializable]
    public class CharacterData {
        public string CharNameJpn;
        public string CharNameEng;
        public GameObject CharObj;

        public string CharName { get { return StatusManager.LangJpn() ? CharNameJpn : CharNameEng; } }
    }
}
