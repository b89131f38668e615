/*
 * Static parsing and formatting helpers for delimited configuration text. List parsers split on
 * ';' or '|' and convert each piece with int.Parse, float.Parse or short.Parse, so a malformed or
 * empty piece throws FormatException. Length helpers count bytes through Encoding.Default rather
 * than characters. The rest cut text around a marker, format the signed difference between two
 * floats, and replace a brace placeholder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// 字符串工具类
/// </summary>
public class StrUtils
{
	//转成short数组
  	public static short[] getShortAry(string buf){
		if(buf == null || buf.Equals(string.Empty)) {
            return null;
		}
		string substr = null;
		short[] temp = null;
		int pos =  buf.IndexOf(",");
		int strPos =  buf.IndexOf("\"");
		//解决char 包含在"|"中
		if(pos != -1 && pos < strPos){
			// Strings are immutable, so this Remove and the one below return new strings that are
			// discarded and leave buf as it was.
			buf.Remove(0, 1);
			return null;
		}

		// A quoted list like "1,2,3" with the opening quote first finds the closing quote at index
		// 6 and takes the 5 characters between, giving [1, 2, 3].
		int endPos = buf.IndexOf("\"",1);


		// Without any quote, temp is never filled, so unquoted input returns null.
		if(strPos == -1){
			substr = buf;
			buf.Remove(0, buf.Length );
		}else{
			 // The second argument of Substring is a length: the text between the two quotes.
			 substr = buf.Substring(strPos+1, endPos-strPos-1);	
			 string[] str= substr.Split(',');
			 int len = str.Length;
			 temp = new short[len];
			 if(str!=null && len>0){
                for(int i=0; i<len; i++) {
                    // short.Parse throws on any piece that is not an integer within the short
                    // range.
                    temp[i] =  short.Parse(str[i]);
                }
				 
			 }
		}
        return temp;
	}
    
	//获取int 数组  逗号分隔符
	 public static int[] getIntAry2(string buf) {
        if(buf == null || buf.Equals(string.Empty)) {
            return null;
        }
        int[] temp = null;
        int pos =  buf.IndexOf(",");
        // A leading comma means an empty first field, and an empty array is returned.
        if(pos == 0){
            buf.Remove(0, pos+1);
            return temp = new int[0];
        }

		string substr = null;
        // Only the text before the first comma is parsed, split on '|': "1|2|3,9" gives [1, 2, 3];
        // with no comma the whole string is used.
        if(pos == -1 && buf.Length > 0){
                substr = buf.Substring(0, buf.Length );
        }else{
                substr = buf.Substring(0, pos );	
        }
		string[] strArray= substr.Split('|');		
		temp = new int[strArray.Length];
		for(int i=0;i<strArray.Length;i++)
		{	
			temp[i] =  int.Parse(strArray[i]);
		}
        buf.Remove(0, pos+1);
		return temp;
    }

	//分号分隔符
    public static List<int> getIntAry1(string buf) {
        List<int> lst = new List<int>();
        if(buf == null || buf.Equals(string.Empty)) {
            return lst;
        }

		// Every piece must parse, so a trailing ';' leaves an empty piece and throws
		// FormatException.
		string[] strArray= buf.Split(';');		
		for(int i=0;i<strArray.Length;i++)
		{	
			lst.Add(int.Parse(strArray[i]));
		}

		return lst;
    }

	//|合并 分隔符
    public static List<int> getIntAry3(string buf) {
		if(buf == null || buf.Equals(string.Empty)) {
            return new List<int>();
        }

		string[] strArray= buf.Split('|');
        List<int> lst = new List<int>();
        for(int i=0;i<strArray.Length;i++)
		{	
			lst.Add(int.Parse(strArray[i]));
		}

		return lst;
    }

	//|合并 分隔符
    public static List<float> getFloatAry3(string buf) {
		// A lone 0, ignoring surrounding spaces, also counts as empty.
		if(buf == null || buf.Equals(string.Empty)|| buf.Trim().Equals("0")) {
            return new List<float>();
        }

		string[] strArray= buf.Split('|');
        List<float> lst = new List<float>();
        for(int i=0;i<strArray.Length;i++)
		{	
			// float.Parse uses the current culture, so the accepted decimal separator depends on
			// it.
			lst.Add(float.Parse(strArray[i]));
		}

		return lst;
    }

    public static List<List<float>> getFloatListList(string buf) {

		List<List<float>> lst = new List<List<float>>();
		if(buf == null || buf.Equals(string.Empty)) {
            return lst;
        }
        string[] strArray= buf.Split(';');		
		
		foreach( string it in strArray)
		{
            // Each ';' segment is trimmed and handed to getFloatAry3, so "1|2; 0 ;3" gives [[1,
            // 2], [], [3]]; empty segments also become empty inner lists.
            string substr = it.Trim();
            List<float> list = getFloatAry3(substr);
            lst.Add(list);
        }
		return lst;
    }

    

	public static bool isNull(string str){
		// Whitespace-only text counts as null as well.
		if(str == null || str.Trim().Length == 0){
			return true;
		}		
		return false;
	}

	//字符长度是否小于
	public static bool ChangeByte(string str,int maxlen){
		// Counts bytes of the trimmed text and returns true only for strictly fewer than maxlen; a
		// null str throws at Trim.
		str = str.Trim();
        byte[] tempStr = System.Text.Encoding.Default.GetBytes(str);
		int len = tempStr.Length;
		if(len < maxlen){
			return true;
		}
		return false;
	}
    //获取字符长度
    public static int strLen(string str)
    {
        str = str.Trim();
        byte[] tempStr = System.Text.Encoding.Default.GetBytes(str);
        return tempStr.Length;
    }

    public static string SubStr(string objStr, string indexStr="-")
    {
		// A null objStr is not caught here and throws at IndexOf; "abc - def" gives "abc".
		if(objStr == string.Empty) return string.Empty;
        int indexNumber = objStr.IndexOf(indexStr);
		// If indexStr is missing, the whole trimmed string is returned, as SubLastStr does.
		if(indexNumber < 0) return objStr.Trim();
		return objStr.Substring(0, indexNumber).Trim();
    }

	public static string SubLastStr(string objStr , string indexStr="-")
    {
		if(objStr == string.Empty) return string.Empty;
        // When indexStr is absent, LastIndexOf gives -1 and the start becomes 0, so the whole
        // trimmed string is returned; "a-b-c" gives "c".
        int indexNumber = objStr.LastIndexOf(indexStr);
		return objStr.Substring(indexNumber + 1 , objStr.Length-(indexNumber+1)).Trim();
    }

    public static string subStrLen(string objStr,int len)
    {
        // strLen trims, so spaces at either end are not counted toward len.
        if (strLen(objStr) > len)
        {
            // Returns the longest prefix whose byte length stays within len.
            for (int i = 1; i <= objStr.Length; i++)
            {
                // With a UTF-8 default and len 4, "ab中" is 5 bytes in total; the 3-character
                // prefix is also 5, so "ab" is returned.
                string temp = objStr.Substring(0, i);
                if (strLen(temp) > len)
                {
                    return objStr.Substring(0, i - 1);
                }
            }
        }
        return objStr;
    }

    //获取人物介绍 flag默认1角色，2时分
    public static string getRoleDes(string des,int flag = 2)
    {
        StringBuilder sb = new StringBuilder();
        // flag selects a '|'-separated field by zero-based index; text with fewer than flag + 1
        // fields throws IndexOutOfRangeException.
        string[] data = des.Split('|');
        sb.Append(data[flag]);
        return sb.ToString();
    }

    public static List<string> getStringList(string buf)
    {
        List<string> lst = new List<string>();
        // Only an exact "0" counts as empty here, while getStringList2 also accepts "0" with
        // spaces; empty pieces between separators are kept.
        if (buf == null || buf.Equals(string.Empty) || buf.Equals("0")) return lst;

        string[] dataArray = buf.Split(';');

        for (int i = 0; i < dataArray.Length; i++)
        {
            lst.Add(dataArray[i]);
        }

        return lst;
    }

    public static List<string> getStringList2(string buf)
        {
        List<string> lst = new List<string>();
        if (buf == null || buf.Equals(string.Empty) || buf.Trim().Equals("0")) return lst;

        string[] dataArray = buf.Split('|');

        for (int i = 0; i < dataArray.Length; i++)
        {
            lst.Add(dataArray[i]);
        }

        return lst;
    }

 
    /// <summary>
    /// 动态添加文本显示比分上升下降幅度 最大显示小数点后2位
    /// </summary>
    /// <param name="fsmall">最小值</param>
    /// <param name="fbig">最大值</param>
    /// <param name="pointlen">最大小数点后位数</param>
    /// <param name="bshow">是否显示正负符合</param>
    /// <param name="addf">加上此数是因为 算出来不会四舍五入</param>
    /// <param name="addlen">该数的小数点后位数</param>
    /// <returns></returns>

    public static string getFloatToString(float fsmall,float fbig,int pointlen = 2,bool bshow = false, float addf = 0.001f ,int addlen = 2)
    {
        // Worked case: fsmall 1.2 and fbig 1.5 give about 0.3, and adding addf makes 0.301; the
        // first addlen digits "30" lose the trailing zero to "3", so the result is 0.3, or +0.3
        // with bshow.
        if(fbig == fsmall) return "0";

        string add = string.Empty;
        float big = fbig - fsmall;

        if (fbig > fsmall)
        {
            add = "+";
        }
        else
        {        
            big = Mathf.Abs(big);           
            add = "-";
        }
        
        // Digits past addlen are cut, not rounded, so addf lifts a value such as 0.2999 to 0.3009,
        // which keeps "30" and prints 0.3.
        big = big + addf;
        string tempStr = big.ToString();
        string[] arr = tempStr.Split(new char[] { '.' });
        string dataStr = string.Empty;
        if (arr.Length > 0)
        {
            if(arr.Length == 1)
            {
                dataStr = arr[0];
            }
            else
            {
                tempStr = arr[1].Substring(0, Mathf.Min(arr[1].Length, addlen));            

                int len = Mathf.Min(tempStr.TrimEnd(new char[] { '0' }).Length, pointlen);

                string tempData = tempStr.TrimEnd(new char[] { '0' }).Substring(0, len);

                // When every kept decimal is zero, only the integer part is returned, so a
                // difference of 2.0 prints 2.
                if (tempData.Length == 0)
                {
                    dataStr = arr[0];
                }
                else
                {
                    dataStr = arr[0] + "." + tempData;
                }
            }           
        }
        else
        {
            dataStr = tempStr;
        }
            
               
        return bshow ? add + dataStr : dataStr;
    }

	//替换前后字符
    public static string replaceStr(string des , string replaceDes)
    {      
        List<string> pList = new List<string>();
        string pattern = @"\{.*?\}";

        Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
        MatchCollection matches = re.Matches(des);

        foreach (Match m in matches)
        {
            pList.Add(m.Value);            
        }

        // The lazy pattern takes the first {...} group, and every occurrence of that same text is
        // replaced; input without braces throws because pList is empty. "Hi {name}!" with "Bob"
        // gives "Hi Bob!".
        des = des.Replace(pList[0], replaceDes);

        return des;
    }

}
