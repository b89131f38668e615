/*
 * Static helpers for value masking, random numbers, string splitting, text file storage and
 * rectangle, camera and curve geometry. Ints and floats are masked by XOR with fixed private keys,
 * and the matching Des method XORs again to recover the value, so each En/Des pair must use the
 * same key. Floats are first scaled by 1000 and truncated, so three decimal places survive. The
 * geometry methods are independent pure functions, and the random generator is created lazily and
 * seeded once from cryptographic bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

public class StaticDataManger
{
    /// <summary>
    /// Keys for the int and float masks; changing either makes values masked earlier decode to
    /// different numbers.
    /// </summary>
    private static int EnCodeKey = 154096856;
    private static int fEnCodeKey = 169310;

    /// <summary>
    /// Created by the first getRandomNum call; separate from LuaFuncUtil's generator.
    /// </summary>
    private static System.Random random;

    private static int GetRandomSeed()
    {
        byte[] bytes = new byte[4];
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        return BitConverter.ToInt32(bytes, 0);
    }

    /// <summary>
    /// 生成不重复的随机数
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int getRandomNum(int min, int max)
    {
        if (random == null)
        {
            random = new System.Random(GetRandomSeed());
        }
        // max is exclusive, so getRandomNum(0, 10) returns 0 to 9.
        return random.Next(min, max);
    }


    /// <summary>
    /// 加密值
    /// </summary>
    /// <param name="value"></param>
    public static float EnFloatValue(float value)
    {
        // Keeps three decimals by truncating toward zero: 1.5 becomes 1500 and 2.0007 becomes 2000
        // before the XOR with the float key; the int result is returned widened to float.
        float n = value*1000;
        return ((int)n ^ fEnCodeKey);
    }

    /// <summary>
    /// 解密值
    /// </summary>
    /// <param name="value"></param>
    public static float DesFloatValue(float value)
    {
        int tmpValue = ((int)value ^ fEnCodeKey);
        // A raw argument of 0 XORs to the key itself, and this case returns 0 instead of key/1000;
        // a masked 0 also decodes to 0, since 0 XOR key XOR key is 0.
        if (tmpValue == fEnCodeKey) return 0;
        // Reverses EnFloatValue: a masked 1500 comes back from the XOR and divides to 1.5.
        return tmpValue/1000f;
    }


    /// <summary>
    /// 加密值
    /// </summary>
    /// <param name="value"></param>
    public static int EnValue(int value)
    {
        return (value ^ EnCodeKey);
    }

    /// <summary>
    /// 解密值
    /// </summary>
    /// <param name="value"></param>
    public static int DesValue(int value)
    {
        int tmpValue = (value ^ EnCodeKey);
        // As with floats, an argument of 0 returns 0 rather than the key.
        if (tmpValue == EnCodeKey) return 0;
        return tmpValue;
    }

    private static int CheckValue(int mmValue, int needValue)
    {
        // The result is zero exactly when both values are equal.
        return (mmValue ^ needValue);
    }


    /// <summary>
    /// 根据分割字符串 切割
    /// </summary>
    /// <param name="orgString"></param>
    /// <param name="splitStr"></param>
    public static List<string> splitByStr(string orgString, string splitStr)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(orgString);
        // Backslashes, quotes and square brackets are stripped first, so a JSON-like array such as
        // ["a","b"] split on "," gives a and b.
        string[] strs = { "\\", "\"", "[", "]" };
        foreach (string str in strs)
        {
            sb.Replace(str, string.Empty);
        }
        // The separator is swapped for the char U+FFFF so that a multi-character splitStr can be
        // split with a single-char Split; splitStr must not be empty, because
        // StringBuilder.Replace rejects an empty value.
        sb.Replace(splitStr, "\xFFFF" + string.Empty);
        string strData = sb.ToString();
        // A null orgString gives an empty builder; that case and the literal text null both return
        // an empty list.
        if (strData.Equals("null") || sb.Length == 0) return new List<string>();
        return new List<string>(strData.Split('\xFFFF'));
    }

    /// <summary>
    /// 保存string数据到文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="WriteData"></param>
    public static void SaveStrDataToFile(string path, string WriteData)
    {
        FileStream fs = null;
        // Both branches create or truncate the file, so any previous content is replaced.
        if (!File.Exists(path))
        {
            fs = File.Create(path);
        }
        else
        {
            fs = new FileStream(path, FileMode.Create);
        }
        // StreamWriter writes UTF-8 without a byte-order mark by default, and closing it also
        // closes fs.
        StreamWriter w = new StreamWriter(fs);
        w.Write(WriteData);
        w.Close();
        fs.Close();
    }

    /// <summary>
    /// 读取string文件
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string ReadDataWithStrData(string path)
    {
        // FileMode.Open throws FileNotFoundException when the path is missing; StreamReader
        // honours a byte-order mark and otherwise reads UTF-8.
        FileStream fs = new FileStream(path, FileMode.Open);
        StreamReader r = new StreamReader(fs);
        string ReadData = r.ReadToEnd();
        r.Close();
        fs.Close();
        return ReadData;
    }

    public static bool isRectOverlap(RectTransform r1, RectTransform r2)
    {
        // Treats anchoredPosition as each rect's centre and sizeDelta as its full size, and
        // reports overlap unless one rect lies wholly past the other on some axis. Touching edges
        // count: centres 0 and 10 with widths 10 meet at 5, 5 > 5 is false, so it returns true.
        return !(r1.anchoredPosition3D.x - r1.sizeDelta.x / 2 > r2.anchoredPosition3D.x + r2.sizeDelta.x / 2 || r1.anchoredPosition3D.y - r1.sizeDelta.y / 2 > r2.anchoredPosition3D.y + r2.sizeDelta.y / 2 || r2.anchoredPosition3D.x - r2.sizeDelta.x / 2 > r1.anchoredPosition3D.x + r1.sizeDelta.x / 2 || r2.anchoredPosition3D.y - r2.sizeDelta.y / 2 > r1.anchoredPosition3D.y + r1.sizeDelta.y / 2);
    }

    public static bool isRectOverlap(Rect r1, Rect r2)
    {
        // Same test, reading Rect.x and y as the centre rather than as the bottom-left corner that
        // Unity's Rect normally uses.
        return !(r1.x - r1.size.x / 2 > r2.x + r2.size.x / 2
            || r1.y - r1.size.y / 2 > r2.y + r2.size.y / 2
            || r2.x - r2.size.x / 2 > r1.x + r1.size.x / 2
            || r2.y - r2.size.y / 2 > r1.y + r1.size.y / 2);
    }

    public static bool isRectContainRect(Rect r1, Rect r2)
    {
        // Uses the corner-based xMin, xMax, yMin and yMax, unlike isRectOverlap above; shared
        // edges still count as contained.
        if (r1.xMin <= r2.xMin && r1.xMax >= r2.xMax && r1.yMin <= r2.yMin && r1.yMax >= r2.yMax)
        {
            return true;
        }
        return false;
    }

    public static Vector2 get3DWinSize(Camera theCamera, float distance)
    {
        // Frustum height at distance is 2 * distance * tan(fov/2) and width is height times
        // aspect. Example: fov 60 and distance 10 give h of about 5.77, so the result is about
        // 11.55 high and, at 16:9, about 20.5 wide.
        float Angle = theCamera.fieldOfView * .5f * Mathf.Deg2Rad;
        float aspect = theCamera.aspect;

        float h = distance * Mathf.Tan(Angle);//激光公式算出场景高
        float w = h * aspect;//场景高乘以长宽比  得出场景宽
        return new Vector2(w * 2, h * 2);//返回场景宽高
    }

    //0到ltopPos.y点上贝塞尔曲线
    public static float getBeiserPosY(Vector3 topPos, float lineX)
    {
        // A parabola with its vertex at topPos that passes through the origin and through (2 *
        // topPos.x, 0). Example: top (2, 4) and lineX 1 give -1 * 1 + 4 = 3. topPos.x must be
        // nonzero.
        return -topPos.y / (topPos.x * topPos.x) * (lineX - topPos.x) * (lineX - topPos.x) + topPos.y;
    }

    /// <summary>
    /// 返回贝塞尔曲线的X坐标
    /// </summary>
    /// <param name="topPos"></param>
    /// <param name="lineY"></param>
    /// <param name="dir"></param>
    /// <returns></returns>
    public static float getBeiserPosX(Vector3 topPos, float lineY, int dir)
    {///dir = 1 取右边坐标， dir = -1 去左左边坐标
        // Inverts getBeiserPosY: with top (2, 4) and lineY 3, (3 - 4) / -1 is 1 and its root is 1,
        // so dir 1 gives 3 and dir -1 gives 1. A lineY above the vertex leaves a negative number
        // under the root and yields NaN.
        return dir * Mathf.Pow((lineY - topPos.y) / (-topPos.y / (topPos.x * topPos.x)), 0.5f) + topPos.x;
    }
}
