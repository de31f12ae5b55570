// Plain stand-in for NGUI.
using UnityEngine;

public class UICamera { public static RaycastHit lastHit; }
public class UIInput : MonoBehaviour { public string text; }
