using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

/// <summary>
/// Sits on a scroll view's content and recycles its children as the list items. Child i always
/// shows a data index equal to i modulo the number of children, within the rows in view; each child
/// that moves to a new index is placed at that index's cell and handed to Lua with (child, index).
/// </summary>
public class InfinityGridLayoutGroup : MonoBehaviour
{
    public Vector2 cellSize = new Vector2(100f, 100f);
    // Columns per row; indexes run left to right, then down.
    public int constraintCount = 1;

    LuaFunction luaCallback;
    ScrollRect scrollRect;
    int[] shownIndex;

    void OnEnable()
    {
        scrollRect = transform.parent.GetComponent<ScrollRect>();
        scrollRect.onValueChanged.AddListener(OnScroll);
    }

    void OnDisable()
    {
        scrollRect.onValueChanged.RemoveListener(OnScroll);
    }

    /// <summary>
    /// Every child is placed and handed to the new function at once.
    /// </summary>
    public void addLuaCallback(LuaFunction luafunc)
    {
        luaCallback = luafunc;
        shownIndex = null;
        OnScroll(Vector2.zero);
    }

    void OnScroll(Vector2 normalizedPosition)
    {
        int count = transform.childCount;
        if (shownIndex == null || shownIndex.Length != count)
        {
            shownIndex = new int[count];
            for (int i = 0; i < count; i++)
                shownIndex[i] = -1;
        }
        // The content moves up as the list scrolls down; rows scrolled past go back into the pool.
        float scrolled = ((RectTransform)transform).anchoredPosition.y;
        int first = Mathf.Max(0, Mathf.FloorToInt(scrolled / cellSize.y)) * constraintCount;
        for (int i = 0; i < count; i++)
        {
            int index = first + ((i - first) % count + count) % count;
            if (index == shownIndex[i])
                continue;
            shownIndex[i] = index;
            Transform item = transform.GetChild(i);
            item.localPosition = new Vector3(index % constraintCount * cellSize.x, -(index / constraintCount) * cellSize.y, 0f);
            if (luaCallback != null)
                luaCallback.Call(item.gameObject, index);
        }
    }
}
