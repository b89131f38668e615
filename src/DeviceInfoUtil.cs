/*
 * Static helpers that report a platform tag and the current screen size in pixels.
 */
using UnityEngine;

/// <summary>
/// 设备相关的工具类
/// </summary>
public class DeviceInfoUtil
{
    public DeviceInfoUtil()
    {

    }

    /// <summary>
    /// 获取当前运行平台
    /// </summary>
    /// <returns></returns>
    public static string GetPlatform()
    {
        // Any mobile platform, iOS included, reports UNITY_ANDROID, and every other platform
        // reports UNITY_EDITOR.
        if (Application.isMobilePlatform)
        {
            return "UNITY_ANDROID";
        }
        else
        {
            return "UNITY_EDITOR";
        }
    }

    /// <summary>
    /// 获取屏幕的分辨率
    /// </summary>
    /// <returns></returns>
    public static Vector2 GetScreenResolutions()
    {
        var size = new Vector2();
        size.x = Screen.width;
        size.y = Screen.height;
        return size;
    }
}
