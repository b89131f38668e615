/*
 * Deactivates its GameObject delayTime seconds after each enable. It first calls the registered
 * Lua callback, if there is one, and disabling early stops the countdown.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;

public class DelayDisable : MonoBehaviour {

    public float delayTime =  5;

    LuaFunction delayDisableCallBack;

    void OnEnable()
    {
        // The coroutine is started by name so that StopCoroutine with the same name in OnDisable
        // can stop it.
        StartCoroutine("delayDisable");
    }

    void OnDisable()
    {
        StopCoroutine("delayDisable");
    }

    IEnumerator delayDisable()
    {
        // The two waits add up to delayTime, but the total is never shorter than the first 0.1 s
        // wait.
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(delayTime-0.1f);
        if (delayDisableCallBack != null)
        {
            delayDisableCallBack.Call(gameObject);
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 添加脚本被禁用时的回调
    /// </summary>
    /// <param name="luafunc"></param>
    public void AddDelayDisableCallBack(LuaFunction luafunc)
    {
        delayDisableCallBack = luafunc;
    }

}
