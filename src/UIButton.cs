using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

/// <summary>
/// Hands pointer click, press and release on its object to Lua, passing the GameObject. One Lua
/// function is held per event; adding again replaces it, and null stops the calls.
/// </summary>
public class UIButton : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    public delegate void VoidDelegate(GameObject go);

    LuaFunction onLuaClick;
    LuaFunction onLuaPointerDown;
    LuaFunction onLuaRelease;

    public void addLuaClick(LuaFunction luafunc)
    {
        onLuaClick = luafunc;
    }

    public void addLuaPointerDown(LuaFunction luafunc)
    {
        onLuaPointerDown = luafunc;
    }

    public void addLuaRelease(LuaFunction luafunc)
    {
        onLuaRelease = luafunc;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onLuaClick != null)
            onLuaClick.Call<GameObject>(gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onLuaPointerDown != null)
            onLuaPointerDown.Call<GameObject>(gameObject);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onLuaRelease != null)
            onLuaRelease.Call<GameObject>(gameObject);
    }
}
