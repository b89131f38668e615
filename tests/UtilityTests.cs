/*
 * Checks the static helpers with concrete inputs and exact expected outputs, so each assertion
 * also serves as a worked example of a helper's rules. Covered are list and string parsing, time
 * stamps, value coding, rectangle and camera math, word filtering, steering vectors and screen
 * queries. These tests use no Host. The steering tests that touch Engine reset it before and
 * after, because that state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class StrUtilsTests
{
    [Fact]
    public void ParsesNumberLists()
    {
        // The list has to be enclosed in quotes. Only the first quoted part is parsed, so the
        // trailing ",9" on the next line is ignored.
        Assert.Equal(new short[] { 1, 2, 3 }, StrUtils.getShortAry("\"1,2,3\""));
        Assert.Equal(new short[] { 4, 5 }, StrUtils.getShortAry("\"4,5\",9"));
        // getIntAry2 keeps only the text before the first comma and splits it on '|': "1|2|3,9"
        // gives 1, 2, 3.
        Assert.Equal(new[] { 1, 2, 3 }, StrUtils.getIntAry2("1|2|3,9"));
        Assert.Equal(new[] { 7 }, StrUtils.getIntAry2("7"));
        Assert.Equal(new List<int> { 1, 2, 3 }, StrUtils.getIntAry1("1;2;3"));
        Assert.Equal(new List<int> { 4, 5 }, StrUtils.getIntAry3("4|5"));
        Assert.Equal(new List<float> { 1.5f, 2f }, StrUtils.getFloatAry3("1.5|2"));
        List<List<float>> one = StrUtils.getFloatListList("1|2");
        Assert.Equal(new List<float> { 1f, 2f }, Assert.Single(one));
        // ';' separates groups and '|' separates values within a group. A group of "0" becomes an
        // empty list rather than a zero.
        List<List<float>> two = StrUtils.getFloatListList("1|2;0");
        Assert.Equal(2, two.Count);
        Assert.Empty(two[1]);
    }

    [Fact]
    public void EmptyZeroAndMalformedListInputs()
    {
        // Empty input, or input that does not open with a quote, gives null. A null input to
        // getIntAry2 gives null, but ",5" gives an empty array because the part before the comma
        // is empty. "0", even padded with spaces, is read as an empty list.
        Assert.Null(StrUtils.getShortAry(""));
        Assert.Null(StrUtils.getShortAry("1,\"2\""));
        Assert.Null(StrUtils.getIntAry2(null));
        Assert.Empty(StrUtils.getIntAry2(",5"));
        Assert.Empty(StrUtils.getIntAry1(""));
        Assert.Empty(StrUtils.getIntAry3(null));
        Assert.Empty(StrUtils.getFloatAry3(" 0 "));
        Assert.Empty(StrUtils.getFloatListList(""));
        Assert.Empty(StrUtils.getStringList("0"));
        Assert.Empty(StrUtils.getStringList2("0"));
        // An empty element between the commas reaches the number parse and throws.
        Assert.Throws<FormatException>(() => StrUtils.getShortAry("\"1,,2\""));
    }

    [Fact]
    public void CutsAndMeasuresStrings()
    {
        Assert.True(StrUtils.isNull("  "));
        Assert.False(StrUtils.isNull("a"));
        // Wide characters count as two and spaces as one: 1 + 2 + 2 + 1 = 6.
        Assert.Equal(6, StrUtils.strLen(" 勇者 "));
        // ChangeByte is true only when the length is below the limit: 3 against 4 is true, 4
        // against 4 is false.
        Assert.True(StrUtils.ChangeByte("abc", 4));
        Assert.False(StrUtils.ChangeByte("abcd", 4));
        // SubStr keeps the trimmed text before the first '-'. SubLastStr keeps the trimmed text
        // after the last '-', or the whole text when there is no '-'.
        Assert.Equal("ab", StrUtils.SubStr("ab - cd"));
        Assert.Equal(string.Empty, StrUtils.SubStr(string.Empty));
        Assert.Equal("abc", StrUtils.SubStr(" abc"));
        Assert.Equal("c", StrUtils.SubLastStr("a-b- c"));
        Assert.Equal("abc", StrUtils.SubLastStr("abc"));
        string longText = new string('x', 60);
        Assert.Equal(55, StrUtils.subStrLen(longText, 55).Length);
        Assert.Equal("sh", StrUtils.subStrLen("short", 2));
        // With a limit of 4, only the first wide character survives, while ASCII text is cut
        // exactly at the limit or kept whole.
        Assert.Equal("勇", StrUtils.subStrLen("勇者勇者", 4));
        Assert.Equal("short", StrUtils.subStrLen("short", 5));
        // Without an index, getRoleDes picks the last part; index 0 picks the first.
        Assert.Equal("c", StrUtils.getRoleDes("a|b|c"));
        Assert.Equal("a", StrUtils.getRoleDes("a|b|c", 0));
        Assert.Equal(new List<string> { "a", "b" }, StrUtils.getStringList("a;b"));
        Assert.Equal(new List<string> { "a", "b" }, StrUtils.getStringList2("a|b"));
        // Every placeholder is replaced. Text with no placeholder throws
        // ArgumentOutOfRangeException rather than coming back unchanged.
        Assert.Equal("Hello Kai, Kai!", StrUtils.replaceStr("Hello {name}, {name}!", "Kai"));
        Assert.Throws<ArgumentOutOfRangeException>(() => StrUtils.replaceStr("no placeholder", "x"));
    }

    [Fact]
    public void FormatsScoreChanges()
    {
        // Invariant culture fixes '.' as the decimal separator for the expected strings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The result is the difference new minus old. Equal values give "0". With the sign flag,
        // 2.125 − 1 = 1.125 gives "+1.12" and 1.5 − 3 gives "-1.5". Without the flag, the same
        // change gives "1.5" with no sign.
        Assert.Equal("0", StrUtils.getFloatToString(2f, 2f, 2, true));
        Assert.Equal("+1.12", StrUtils.getFloatToString(1f, 2.125f, 2, true));
        Assert.Equal("-1.5", StrUtils.getFloatToString(3f, 1.5f, 2, true));
        Assert.Equal("1.5", StrUtils.getFloatToString(3f, 1.5f));
        Assert.Equal("2", StrUtils.getFloatToString(1f, 3f, 2, false, 0f));
    }
}

public class DateTimeUtilTests
{
    [Fact]
    public void StampsAndFormatsTime()
    {
        // The epoch is taken in local time, so 90 seconds after it stamps as 90. The current stamp
        // only needs to be within 2 seconds of the UTC Unix time.
        DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        Assert.Equal(90, DateTimeUtil.GetTimeStamp(epoch.AddSeconds(90)));
        Assert.InRange(DateTimeUtil.GetTimeStampNow() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 2);
        // Whole days are dropped: 90061 = 86400 + 3600 + 60 + 1 gives "01:01:01".
        Assert.Equal("01:01:01", DateTimeUtil.TranslateTimeToString(90061));
        Assert.Equal("00:00:59", DateTimeUtil.TranslateTimeToString(59));
        Assert.Equal("23:59:59", DateTimeUtil.TranslateTimeToString(86399));
    }
}

public class StaticDataMangerTests
{
    [Fact]
    public void CodesValuesAndDecodesZeroAsZero()
    {
        // A nonzero value changes when coded and is restored when decoded. Zero decodes to zero,
        // whether or not it was coded first.
        Assert.NotEqual(1234, StaticDataManger.EnValue(1234));
        Assert.Equal(1234, StaticDataManger.DesValue(StaticDataManger.EnValue(1234)));
        Assert.Equal(0, StaticDataManger.DesValue(StaticDataManger.EnValue(0)));
        Assert.Equal(0, StaticDataManger.DesValue(0));
        // The float round trip keeps three decimals: 1.2345 comes back as 1.234 at four-place
        // precision.
        Assert.Equal(1.234f, StaticDataManger.DesFloatValue(StaticDataManger.EnFloatValue(1.2345f)), 4);
        Assert.Equal(0f, StaticDataManger.DesFloatValue(StaticDataManger.EnFloatValue(0f)));
        Assert.Equal(0f, StaticDataManger.DesFloatValue(0f));
        int n = StaticDataManger.getRandomNum(3, 5);
        // The upper bound is excluded, so getRandomNum(3, 5) gives 3 or 4.
        Assert.InRange(n, 3, 4);
    }

    [Fact]
    public void SplitsArrayTextOnAnySeparator()
    {
        // Brackets and quotes are stripped and the separator can be several characters long.
        // "null" and "[]" both give an empty list.
        Assert.Equal(new List<string> { "a", "b" }, StaticDataManger.splitByStr("[\"a\",\"b\"]", ","));
        Assert.Equal(new List<string> { "x", "y", "z" }, StaticDataManger.splitByStr("x||y||z", "||"));
        Assert.Empty(StaticDataManger.splitByStr("null", ","));
        Assert.Empty(StaticDataManger.splitByStr("[]", ","));
    }

    [Fact]
    public void SavesAndReadsFiles()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        try
        {
            StaticDataManger.SaveStrDataToFile(path, "a long first text");
            // The shorter second text must fully replace the longer first one, so saving
            // overwrites the file rather than appending to it.
            StaticDataManger.SaveStrDataToFile(path, "second");
            Assert.Equal("second", StaticDataManger.ReadDataWithStrData(path));
        }
        finally
        {
            File.Delete(path);
        }
        Assert.Throws<FileNotFoundException>(() => StaticDataManger.ReadDataWithStrData(path));
    }

    [Fact]
    public void TestsRectOverlapAndContainment()
    {
        RectTransform a = (RectTransform)new GameObject("A", typeof(RectTransform)).transform;
        RectTransform b = (RectTransform)new GameObject("B", typeof(RectTransform)).transform;
        // Both boxes are 2 by 2. With centres 2 apart their edges touch, which counts as overlap;
        // 2.1 apart they do not overlap. The Rect overloads follow the same rule along y.
        a.sizeDelta = b.sizeDelta = new Vector2(2f, 2f);
        b.anchoredPosition3D = new Vector3(2f, 0f, 0f);
        Assert.True(StaticDataManger.isRectOverlap(a, b));
        b.anchoredPosition3D = new Vector3(2.1f, 0f, 0f);
        Assert.False(StaticDataManger.isRectOverlap(a, b));
        Assert.True(StaticDataManger.isRectOverlap(new Rect(0, 0, 2, 2), new Rect(0, 2, 2, 2)));
        Assert.False(StaticDataManger.isRectOverlap(new Rect(0, 0, 2, 2), new Rect(0, 2.5f, 2, 2)));
        // Containment includes equal rectangles, but a rectangle reaching to 5 is not inside one
        // that ends at 4.
        Assert.True(StaticDataManger.isRectContainRect(new Rect(0, 0, 4, 4), new Rect(1, 1, 2, 2)));
        Assert.True(StaticDataManger.isRectContainRect(new Rect(0, 0, 4, 4), new Rect(0, 0, 4, 4)));
        Assert.False(StaticDataManger.isRectContainRect(new Rect(0, 0, 4, 4), new Rect(3, 3, 2, 2)));
    }

    [Fact]
    public void MeasuresViewAndParabola()
    {
        Camera camera = new GameObject("Cam").AddComponent<Camera>();
        camera.fieldOfView = 90f;
        camera.aspect = 2f;
        // The vertical field of view is 90°, so at distance 1 the height is 2·tan(45°) = 2, and
        // the width is 2 × aspect 2 = 4.
        Vector2 size = StaticDataManger.get3DWinSize(camera, 1f);
        Assert.Equal(4f, size.x, 4);
        Assert.Equal(2f, size.y, 4);
        Vector3 top = new Vector3(2f, 4f, 0f);
        // The expected values fit y = 4 − (x − 2)², the parabola with vertex at top that passes
        // through the origin. x = 1 gives 3. Solving y = 3 gives x = 3 on side 1 and x = 1 on side
        // −1. y = 5 lies above the vertex and gives NaN.
        Assert.Equal(3f, StaticDataManger.getBeiserPosY(top, 1f), 4);
        Assert.Equal(0f, StaticDataManger.getBeiserPosY(top, 0f), 4);
        Assert.Equal(3f, StaticDataManger.getBeiserPosX(top, 3f, 1), 4);
        Assert.Equal(1f, StaticDataManger.getBeiserPosX(top, 3f, -1), 4);
        Assert.True(float.IsNaN(StaticDataManger.getBeiserPosX(top, 5f, 1)));
    }
}

public class FilterHelperTests
{
    /// <summary>
    /// The filter list is a regex alternation of two words. Each test loads it again before use.
    /// </summary>
    static FilterHelper Filter()
    {
        FilterHelper filter = FilterHelper.Manager();
        filter.InitFliterString(new TextAsset("(bad)|(evil)"));
        return filter;
    }

    [Fact]
    public void FindsAndMasksWords()
    {
        FilterHelper filter = Filter();
        string text = "a bad and evil plan";
        // Each match is replaced by "**" whatever the word's length. With false, words are
        // detected but the text is left unchanged. Empty text is not flagged.
        Assert.True(filter.IsStFilter(ref text, true));
        Assert.Equal("a ** and ** plan", text);
        text = "bad evil";
        Assert.True(filter.IsStFilter(ref text, false));
        Assert.Equal("bad evil", text);
        text = "kind";
        Assert.False(filter.IsStFilter(ref text, true));
        text = "";
        Assert.False(filter.IsStFilter(ref text, true));
    }

    [Fact]
    public void RegexMasksTheWholeInput()
    {
        FilterHelper filter = Filter();
        string text = "so evil";
        // Any match replaces the entire input with "**". Text without a match, and null, return
        // false.
        Assert.True(filter.IsStFilterByRegex(ref text));
        Assert.Equal("**", text);
        text = "so kind";
        Assert.False(filter.IsStFilterByRegex(ref text));
        Assert.Equal("so kind", text);
        text = null;
        Assert.False(filter.IsStFilterByRegex(ref text));
    }

    [Fact]
    public void SpotsSymbolsAndPicksNames()
    {
        FilterHelper filter = Filter();
        // Punctuation, spaces and the full-width stop are flagged, while CJK and Latin letters are
        // not.
        Assert.True(filter.IsFilterSymbol("a#b"));
        Assert.True(filter.IsFilterSymbol("a b"));
        Assert.True(filter.IsFilterSymbol("勇者。"));
        Assert.False(filter.IsFilterSymbol("勇者Kai"));
        // Names are read one per line, and every draw must return one of them.
        filter.InitRandomName(new TextAsset("Ann\nBob"));
        for (int i = 0; i < 20; i++)
            Assert.Contains(filter.getRandomName(), new[] { "Ann", "Bob" });
    }
}

public class SteeringTests
{
    static void Near(Vector2 expected, Vector2 actual)
    {
        // Each component is compared at four-decimal precision.
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
    }

    [Fact]
    public void SeeksFleesAndTurns()
    {
        // A zero first and third vector toward (3, 4) gives the unit direction (0.6, 0.8) scaled
        // by 1. Moving the third vector onto the second gives zero. Flee is the exact opposite of
        // Seek.
        Near(new Vector2(0.6f, 0.8f), Steering.Seek(Vector2.zero, new Vector2(3f, 4f), Vector2.zero, 1f));
        Near(Vector2.zero, Steering.Seek(Vector2.zero, new Vector2(3f, 4f), new Vector2(3f, 4f), 1f));
        Near(new Vector2(-0.6f, -0.8f), Steering.Flee(Vector2.zero, new Vector2(3f, 4f), Vector2.zero, 1f));
        // SetAngle keeps the length 5 and points the vector at the given angle in radians.
        Near(new Vector2(5f, 0f), Steering.SetAngle(new Vector2(3f, 4f), 0f));
        Near(new Vector2(0f, 5f), Steering.SetAngle(new Vector2(3f, 4f), (float)(Math.PI / 2)));
        // With the flag true, the result matches Flee; with false, it is zero.
        Near(new Vector2(-0.6f, -0.8f), Steering.RunAwayFromBorder(Vector2.zero, new Vector2(3f, 4f), Vector2.zero, 1f, 1f, true));
        Near(Vector2.zero, Steering.RunAwayFromBorder(Vector2.zero, new Vector2(3f, 4f), Vector2.zero, 1f, 1f, false));
    }

    [Fact]
    public void PursuesAndEvadesWhereTheTargetWillBe()
    {
        Engine.Reset();
        // The engine is stepped 0.5 s before the calls. The expected direction aims at (4, 8), a
        // point along the target's (0, 1) velocity from (4, 0), and Evade points the other way.
        Engine.Step(0.5f);
        Vector2 ahead = new Vector2(4f, 8f).normalized;
        Near(ahead, Steering.Pursuit(Vector2.zero, Vector2.zero, 1f, new Vector2(4f, 0f), new Vector2(0f, 1f), 2f));
        Near(ahead * -1f, Steering.Evade(Vector2.zero, Vector2.zero, 1f, new Vector2(4f, 0f), new Vector2(0f, 1f), 2f));
        Engine.Reset();
    }

    [Fact]
    public void AvoidsTheNearestPointOfAnObstacle()
    {
        Engine.Reset();
        BoxCollider2D wall = new GameObject("Wall").AddComponent<BoxCollider2D>();
        wall.size = new Vector2(1f, 10f);
        wall.transform.position = new Vector3(2f, 3f, 0f);
        // The 1 by 10 box centred at (2, 3) spans x 1.5 to 2.5, so its nearest point to the origin
        // is (1.5, 0). The push points along −x with length 3. A null collider gives zero.
        Near(new Vector2(-3f, 0f), Steering.AvoidCollision(wall, Vector2.zero, Vector2.zero, 1f, 3f));
        Near(Vector2.zero, Steering.AvoidCollision(null, Vector2.zero, Vector2.zero, 1f, 3f));
        Engine.Reset();
    }

    [Fact]
    public void WanderKeepsItsDisplacementOnTheCircle()
    {
        Vector2 displacement = new Vector2(1f, 0f);
        for (int i = 0; i < 10; i++)
        {
            // Each result holds the wander point (heading × 3 plus displacement) and the new
            // displacement, which stays on the radius-2 circle. A chord of 0.27 between unit
            // vectors allows a turn of up to about 15.5° per call.
            object[] result = Steering.Wander(new Vector2(0f, 1f), 3f, 2f, 30f, displacement);
            Vector2 next = (Vector2)result[1];
            Assert.Equal(2f, next.magnitude, 4);
            Assert.InRange(Vector2.Distance(next.normalized, displacement.normalized), 0f, 0.27f);
            Near(new Vector2(0f, 3f) + next, (Vector2)result[0]);
            displacement = next;
        }
        // Starting from a zero displacement still gives a displacement no longer than the radius.
        object[] start = Steering.Wander(new Vector2(0f, 1f), 3f, 2f, 30f, Vector2.zero);
        Assert.InRange(((Vector2)start[1]).magnitude, 0f, 2f);
    }
}

public class DeviceInfoUtilTests
{
    [Fact]
    public void ReportsPlatformAndScreen()
    {
        Assert.Equal("UNITY_EDITOR", DeviceInfoUtil.GetPlatform());
        // The resolution is read back exactly as set. It is then set to 1920 by 1080 so that later
        // tests do not see 800 by 600.
        Screen.SetResolution(800, 600, false);
        Vector2 size = DeviceInfoUtil.GetScreenResolutions();
        Assert.Equal(new Vector2(800f, 600f), size);
        Screen.SetResolution(1920, 1080, false);
    }
}
