/*
 * Checks player text for banned words and symbols, and hands out random names, through one lazily
 * created instance returned by Manager(). InitFliterString must run before IsStFilter,
 * IsStFilterByRegex or IsFilterSymbol. It reads word-list text shaped like (a)|(b), keeps it
 * wrapped as one regex for the regex check, and splits it into plain words for the loop check.
 * InitRandomName must likewise run before getRandomName.
 */
using System;
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;

/// <summary>
/// 屏蔽符工具类,检查是否有敏感词汇等等
/// </summary>
public class FilterHelper
{
    private string FilterSt;
    private List<string> FilterStList;
    private List<string> SymbolStrList;
    private List<string> RandomNameList;

    protected static Regex rex;

    private FilterHelper() {
        rex = new Regex(@"^[a-z]*|[A-Z]*$");
    }

    private static FilterHelper instance = null;
    public static FilterHelper Manager()
    {
        if (instance == null)
        {
            instance = new FilterHelper();
        }
        return instance;
    }

    /// <summary>
    /// 初始化敏感词汇列表
    /// </summary>
    /// <param name="FilterStData"></param>
    public void InitFliterString(TextAsset FilterStData)
    {
        string data = Encoding.UTF8.GetString(FilterStData.bytes);
        // Wrapping the list in .* makes a match span the whole line around a banned word, so the
        // replace in IsStFilterByRegex blanks that entire line, not only the word.
        FilterSt = ".*(" + data + ").*";

        // Stripping the outer brackets turns "(foo)|(bar)" into "foo)|(bar", whose pieces between
        // ")|(" are the bare words foo and bar.
        FilterStList = StaticDataManger.splitByStr(RemoveStratEnd(data, "(", ")"), ")|(");
        // The space and the full-width period and comma also count as symbols.
        SymbolStrList = new List<string> { "~", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "-", "+", "=", "{", "}", "[", "]", ";", ":", "'", "\"", "|", "\\", "<", ">", ",", ".", "?", @"/", "。", "，"," " };
    }
    /// <summary>
    /// 初始化官方随机名
    /// </summary>
    /// <param name="randomNameData"></param>
    public void InitRandomName(TextAsset randomNameData)
    {
        string data = Encoding.UTF8.GetString(randomNameData.bytes);
        RandomNameList = StaticDataManger.splitByStr(data, "\n");
    }

    /// <summary>
    /// Builds the same state as InitFliterString, but reads the word list from Resources instead of
    /// taking it as an argument.
    /// </summary>
    private void Init()
    {
        string path = "FilterRes/BanhaoFliter";
        TextAsset FilterStData = Resources.Load(path) as TextAsset;
        string data = Encoding.UTF8.GetString(FilterStData.bytes);
        FilterSt = ".*(" + data + ").*";

        FilterStList = StaticDataManger.splitByStr(RemoveStratEnd(data, "(", ")"), ")|(");
        SymbolStrList = new List<string> { "~", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "-", "+", "=", "{", "}", "[", "]", ";", ":", "'", "\"", "|", "\\", "<", ">", ",", ".", "?", @"/", "。", "，"," " };
    }

    /// <summary>
    /// Strips at most one leading removeS and one trailing removeE; occurrences inside the string
    /// stay.
    /// </summary>
    private string RemoveStratEnd(string s, string removeS, string removeE)
    {
        string t = s;
        if (t.StartsWith(removeS))
        {
            t = t.Remove(0, removeS.Length);
        }
        if (t.EndsWith(removeE))
        {
            t = t.Remove(t.Length - removeE.Length, removeE.Length);
        }
        return t;
    }

    #region 随机名称

    /// <summary>
    /// 获取一个随机名称
    /// </summary>
    /// <returns>随机名称</returns>
    public string getRandomName()
    {
        // An empty or not yet loaded name list makes this lookup throw.
        return RandomNameList[StaticDataManger.getRandomNum(0, RandomNameList.Count)];
    }
    #endregion

    #region 过滤特殊字符
    /// <summary>
    /// 判断是否含有特殊字符
    /// </summary>
    /// <returns>含有特殊字符时为true</returns>
    public bool IsFilterSymbol(string input)
    {
        // If Replace changes the string, the symbol occurs, and the first such symbol ends the
        // scan. input must not be null.
        foreach (string SymbolStr in SymbolStrList)
        {
            string str = input.Replace(SymbolStr, "**");
            if (!str.Equals(input))
            {
                return true;
            }
        }
        return false;
    }

    #region 字母串
    /// <summary>
    /// 判断是不是字母
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    private bool InputIsAllLetter(string input)
    {
        if (rex != null)
        {
            return rex.IsMatch(input);
        }
        return false;
    }

    #endregion

    #endregion

    #region 过滤敏感词
    /// <summary>
    /// 字符串检查
    /// </summary>
    /// <param name="input"></param>
    /// <param name="isReplace">是否替换</param>
    public bool IsStFilter(ref string input, bool isReplace)
    {
        if (String.IsNullOrEmpty(input))
        {
            return false;
        }

        bool iscontain = false;
        // Words longer than input are skipped because they cannot occur in it. Without isReplace,
        // the first hit stops the loop and input stays as given. With isReplace, every word is
        // replaced in turn on the updated text, so "foobar" with the words foo and bar becomes
        // "**bar" and then "****".
        foreach (string s in FilterStList)
        {
            if (s.Length <= input.Length)
            {
                //替换掉坏字
                string str = input.Replace(s, "**");

                if (str != input)
                {
                    iscontain = true;
                    if (isReplace)
                    {
                        input = str;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        return iscontain;
    }

    public bool IsStFilterByRegex(ref string input)
    {
        if (String.IsNullOrEmpty(input))
        {
            return false;
        }

        // The pattern is rebuilt from FilterSt on every call. input is always rewritten by Replace
        // and is left unchanged when nothing matches; for example, "abc foo" with the word foo
        // becomes "**".
        Regex reg = new Regex(FilterSt);

        bool isMatch = reg.IsMatch(input);

        input = reg.Replace(input, "**");

        if (isMatch)
        {
            return true;
        }
        return false;
    }
    #endregion
}
