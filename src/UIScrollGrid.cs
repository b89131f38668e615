using UnityEngine;

/// <summary>
/// The callbacks of a scrolling grid: one while it moves, and one to fill the item shown at an
/// index.
/// </summary>
public class UIScrollGrid : MonoBehaviour
{
    public delegate void OnMoving();

    public delegate void OnInitializeItem(GameObject go, int index);
}
