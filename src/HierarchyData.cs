/*
 * Serializable types with no members, plus a HierarchyData component that runs in edit mode and is
 * limited to one per GameObject.
 */
using System;

using UnityEngine;

[System.Serializable]
public class HierarchyItem
{
}

[System.Serializable]
public class SelectionList
{
}

[System.Serializable]
public class RecentGameObjectItem
{
}

[ExecuteInEditMode]
[DisallowMultipleComponent]
public class HierarchyData : MonoBehaviour
{
}
