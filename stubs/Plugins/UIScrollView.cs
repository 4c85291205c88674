// Stands in for NGUI's UIScrollView: the tutorial only enables and disables it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
}
