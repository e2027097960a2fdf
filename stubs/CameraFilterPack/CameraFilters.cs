// Stand-in for CameraFilterPack: the filters are plain components with no effect.
using UnityEngine;

public partial class CameraFilterPack_Drawing_Manga_FlashWhite : MonoBehaviour { }
public partial class CameraFilterPack_Blur_Focus : MonoBehaviour { }
public partial class CameraFilterPack_Drawing_Paper3 : MonoBehaviour { }
