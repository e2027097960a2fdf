/*
 * Serializable class NoteData, which declares no members.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NoteData
{
    
}
