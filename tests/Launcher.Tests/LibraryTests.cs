/*
 * Exercises the JSON lookup helpers and the DXIO number-formatting and random helpers through
 * xUnit facts, most of them reading the shared parsed document Doc or small arrays parsed inline.
 * Together the tests pin the fallback rules: missing keys, null containers and values of the wrong
 * type give null, false, zero, a caller default or opaque white, while numbers stored as strings
 * are converted.
 */
using Xunit;

// JSON helpers over the Jayrock stand-in, and DXIO
public class LibraryTests
{
    /// <summary>
    /// Doc holds one key per case the getters must handle: a plain number, a numeric string, a
    /// float, a value beyond Int32 range, a bool, text, three- and four-element colour arrays (one
    /// element a string), a two-element array and a nested object.
    /// </summary>
    static readonly Jayrock.Json.JsonObject Doc = JSON.JsonObjectFromString(
        "{\"n\": 42, \"s\": \"17\", \"f\": 1.5, \"big\": 12345678901, \"b\": true, \"t\": \"text\"," +
        " \"rgb\": [10, 20, 30], \"rgba\": [1, 2, \"3\", 4], \"two\": [1, 2], \"sub\": {\"k\": \"v\"}}");

    [Fact]
    public void JsonFromString_EmptyGivesEmptyContainer_BadObjectGivesNull()
    {
        // An empty string still yields an object, so Contains can be called on it; only malformed
        // text, or an array where an object is expected, yields null.
        Assert.False(JSON.JsonObjectFromString("").Contains("n"));
        Assert.Equal(0, JSON.JsonArrayFromString(null).Count);
        Assert.Null(JSON.JsonObjectFromString("{broken"));
        Assert.Null(JSON.JsonObjectFromString("[1]"));
        // A null element still counts toward the array length.
        Assert.Equal(3, JSON.JsonArrayFromString("[1, \"a\", null]").Count);
    }

    [Fact]
    public void JsonKeys_NullDicEmptyKeyAndMissingKey()
    {
        Assert.True(JSON.JsonDic_IsHaveKey(Doc, "n"));
        Assert.False(JSON.JsonDic_IsHaveKey(Doc, "none"));
        Assert.False(JSON.JsonDic_IsHaveKey(Doc, ""));
        Assert.False(JSON.JsonDic_IsHaveKey(null, "n"));
        Assert.True(JSON.JsonDic_IsHaveAllKeys(Doc, "n", "s", "sub"));
        Assert.False(JSON.JsonDic_IsHaveAllKeys(Doc, "n", "none"));
        // A null key in the list makes the whole check false, as does a null dictionary.
        Assert.False(JSON.JsonDic_IsHaveAllKeys(Doc, "n", null));
        Assert.False(JSON.JsonDic_IsHaveAllKeys(null, "n"));
    }

    [Fact]
    public void JsonStrings_NumberStringMissingWrongTypeAndIndex()
    {
        Assert.Equal("text", JSON.JsonDic_GetStr(Doc, "t"));
        // A number is rendered as its string, but a bool is not converted, so "b" gives null.
        Assert.Equal("42", JSON.JsonDic_GetStr(Doc, "n"));
        Assert.Null(JSON.JsonDic_GetStr(Doc, "none"));
        Assert.Null(JSON.JsonDic_GetStr(Doc, "b"));
        Assert.Equal("v", JSON.JsonDic_GetSubStr(Doc, "sub", "k"));
        Assert.Null(JSON.JsonDic_GetSubStr(Doc, "none", "k"));

        var arr = JSON.JsonArrayFromString("[\"a\", 7, true]");
        Assert.Equal("a", JSON.JsonArr_GetStr(arr, 0));
        Assert.Equal("7", JSON.JsonArr_GetStr(arr, 1));
        // Index 2 holds a bool and index 3 is past the end; both give null rather than throwing.
        Assert.Null(JSON.JsonArr_GetStr(arr, 2));
        Assert.Null(JSON.JsonArr_GetStr(arr, 3));
    }

    [Fact]
    public void JsonBool_BoolStringMissingAndWrongType()
    {
        Assert.True(JSON.JsonDic_GetBool(Doc, "b"));
        // The string "true" counts as true, while a number such as 42 does not.
        Assert.True(JSON.JsonDic_GetBool(JSON.JsonObjectFromString("{\"x\": \"true\"}"), "x"));
        Assert.False(JSON.JsonDic_GetBool(Doc, "none"));
        Assert.False(JSON.JsonDic_GetBool(Doc, "n"));
    }

    [Fact]
    public void JsonNumbers_NumberStringMissingAndWrongType()
    {
        Assert.Equal(42, JSON.JsonDic_GetInt32(Doc, "n"));
        Assert.Equal(17, JSON.JsonDic_GetInt32(Doc, "s"));
        Assert.Equal(0, JSON.JsonDic_GetInt32(Doc, "none"));
        Assert.Equal(0, JSON.JsonDic_GetInt32(Doc, "b"));
        // The three-argument overload returns the given default, -1 here, exactly where the
        // two-argument one returns 0.
        Assert.Equal(42, JSON.JsonDic_GetInt32(Doc, "n", -1));
        Assert.Equal(17, JSON.JsonDic_GetInt32(Doc, "s", -1));
        Assert.Equal(-1, JSON.JsonDic_GetInt32(Doc, "none", -1));
        Assert.Equal(-1, JSON.JsonDic_GetInt32(Doc, "b", -1));
        // 12345678901 exceeds Int32.MaxValue (2147483647), so only the Int64 getter can return it.
        Assert.Equal(12345678901L, JSON.JsonDic_GetInt64(Doc, "big"));
        Assert.Equal(17L, JSON.JsonDic_GetInt64(Doc, "s"));
        Assert.Equal(0L, JSON.JsonDic_GetInt64(Doc, "none"));
        Assert.Equal(1.5f, JSON.JsonDic_GetFloat(Doc, "f"));
        Assert.Equal(17f, JSON.JsonDic_GetFloat(Doc, "s"));
        Assert.Equal(0f, JSON.JsonDic_GetFloat(Doc, "none"));

        var arr = JSON.JsonArrayFromString("[5, \"6\", true]");
        Assert.Equal(5, JSON.JsonArr_GetInt32(arr, 0));
        Assert.Equal(6, JSON.JsonArr_GetInt32(arr, 1));
        Assert.Equal(0, JSON.JsonArr_GetInt32(arr, 2));
        Assert.Equal(0, JSON.JsonArr_GetInt32(arr, 3));
    }

    [Fact]
    public void JsonRgba_ThreeAndFourColours_WrongCountMissingAndWrongTypeGiveWhite()
    {
        // A three-element array gets alpha 255 appended; the string "3" in "rgba" is converted,
        // giving 1, 2, 3, 4.
        Assert.Equal(new byte[] { 10, 20, 30, 255 }, JSON.JsonDic_GetByteRGBA(Doc, "rgb"));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, JSON.JsonDic_GetByteRGBA(Doc, "rgba"));
        var white = new byte[] { 255, 255, 255, 255 };
        // A two-element array, a missing key and a plain number all fall back to opaque white.
        Assert.Equal(white, JSON.JsonDic_GetByteRGBA(Doc, "two"));
        Assert.Equal(white, JSON.JsonDic_GetByteRGBA(Doc, "none"));
        Assert.Equal(white, JSON.JsonDic_GetByteRGBA(Doc, "n"));
    }

    [Fact]
    public void IntToStr_PadsWithZerosAndPutsSignOrSpace()
    {
        // The second argument is a minimum digit count padded with zeros, and a non-negative value
        // gets a leading space where a negative gets '-': 13 with 3 gives " 013". Passing false
        // drops the space, and a longer value is not cut, so 12345 gives " 12345".
        Assert.Equal(" 013", DXIO.IntToStr(13, 3));
        Assert.Equal("013", DXIO.IntToStr(13, 3, false));
        Assert.Equal("-013", DXIO.IntToStr(-13, 3));
        Assert.Equal(" 12345", DXIO.IntToStr(12345, 3));
        // The Int64 form pads the same way: 11 digits widened to 12.
        Assert.Equal(" 012345678901", DXIO.Int64ToStr(12345678901L, 12));
    }

    [Fact]
    public void GetRandomRange_StaysWithinTheRange()
    {
        // Assert.InRange is inclusive, so 1000 draws allow either bound itself to be returned.
        for (int i = 0; i < 1000; ++i)
        {
            var f = DXIO.GetRandomRangeF(2f, 4f);
            Assert.InRange(f, 2f, 4f);
            var n = DXIO.GetRandomRangeI(10, 20);
            Assert.InRange(n, 10, 20);
        }
    }
}
