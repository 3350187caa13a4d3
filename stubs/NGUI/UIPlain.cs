// Stand-in for the NGUI library: components the scripts only hold or switch on and off.
using UnityEngine;

public class UISlider : MonoBehaviour { }

public class UIPanel : MonoBehaviour { }

public class UICamera : MonoBehaviour { }

public class UIButtonScale : MonoBehaviour { }

public class UIDraggablePanel : MonoBehaviour { }
