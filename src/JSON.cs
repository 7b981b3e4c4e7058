/*
 * Helpers over Jayrock JSON objects and arrays that read a value by key or index and fall back to
 * a default instead of failing on a missing key or an unexpected type. Most getters accept either
 * a JSON number or a string and convert it. They log an error for other value types, and log a
 * warning for a missing key only while isShowError_KeyNotFound is true. FinishLoginCallback in
 * CHttpClient uses JsonDic_IsHaveKey and JsonDic_GetInt32 on the login response.
 */
using Jayrock.Json;
using Jayrock.Json.Conversion;
using System;
using System.Globalization;
using System.Linq;

public class JSON
{
    /// <summary>
    /// Global switch read by the getters below; setting it to false silences their missing-key
    /// warnings but not their wrong-type errors.
    /// </summary>
    public static bool isShowError_KeyNotFound = true;

    public static JsonObject JsonObjectFromString(string sJson)
    {
        JsonObject jsonDic = null;
        if (string.IsNullOrEmpty(sJson))
        {
            jsonDic = new JsonObject();
        }
        else
        {
            try
            {
                // Empty input yields an empty object. Unparsable input is logged and yields null,
                // and so does valid JSON that is not an object, because the as cast returns null.
                jsonDic = JsonConvert.Import(sJson) as JsonObject;
            }
            catch (Exception ex)
            {
                Log.LogE("JsonConvert.ERROR: {0}", ex.Message);
            }
        }

        return jsonDic;
    }


    public static JsonArray JsonArrayFromString(string sJson)
    {
        JsonArray jsonArr = null;
        if (string.IsNullOrEmpty(sJson))
        {
            jsonArr = new JsonArray();
        }
        else
        {
            // There is no catch here, so any exception from Import reaches the caller; JSON that
            // is not an array yields null.
            jsonArr = JsonConvert.Import(sJson) as JsonArray;
        }

        return jsonArr;
    }


    // Проверка на наличие ключа в json-словаре
    public static bool JsonDic_IsHaveKey(JsonObject dic, string key)
    {
        if (dic == null)
            return false;

        if (string.IsNullOrEmpty(key))
            return false;

        return dic.Contains(key);
    }

    // Проверка на наличие ВСЕХ ключей указанных в массиве keys[] в json-словаре
    public static bool JsonDic_IsHaveAllKeys(JsonObject dic, params string[] keys)
    {
        if (dic == null)
            return false;

        // An empty keys array passes and returns true; a null or empty key inside it fails.
        foreach (var key in keys)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            if (!dic.Contains(key))
                return false;
        }
        return true;
    }

    //==================================================================

    // Получить значение в формате string у переменной key в подобъекте subObjKey
    public static string JsonDic_GetSubStr(JsonObject dic, string subObjKey, string key)
    {
        if (dic != null && dic.Contains(subObjKey))
        {
            // When the sub-value is not an object, subDic is null and JsonDic_GetStr returns null
            // without logging.
            var subDic = dic[subObjKey] as JsonObject;
            return JsonDic_GetStr(subDic, key);
        }
        else
        {
            Log.LogE("DXIO.JsonDic_GetSubStr: for key '" + subObjKey + "' object not found!");
        }

        return null;
    }

    // Получить значение не массива в формате string по указанному ключу key, если ключ не найден вернется null
    // https://jayrock.com/api/Jayrock.Json/JsonObject.html
    public static string JsonDic_GetStr(JsonObject dic, string key)
    {
        string sVal = null;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                // Strings are returned as they are and numbers through JsonNumber.ToString;
                // booleans, objects, arrays and JSON null are logged and give null.
                var arg = dic[key];
                if (arg is string)
                {
                    sVal = arg as string;
                }
                else if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    sVal = jsNum.ToString();
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetStr: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetStr: key '" + key + "' not found!");
            }
        }

        return sVal;
    }

    // Получить значение из массива в формате string по указанному индексу index, если индекс не входит в диапазон arr(размером arr.count) то вернется null
    public static string JsonArr_GetStr(JsonArray arr, int index)
    {
        string sVal = null;
        if (arr != null)
        {
            // An index of Count or more is logged and gives null.
            if (index >= arr.Count)
            {
                Log.LogE("DXIO.JsonArr_GetStr: index '" + index + "' out of range [0 .. " + arr.Count + "]!");
            }
            else
            {
                var arg = arr[index];
                if (arg is string)
                {
                    sVal = arg as string;
                }
                else if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    sVal = jsNum.ToString();
                }
                else
                {
                    Log.LogE("DXIO.JsonArr_GetStr: unknown value type " + arg + " for index '" + index + "'");
                }
            }
        }
        return sVal;
    }

    // Получить значение в формате bool по ключу key

    // https://jayrock.com/api/Jayrock.Json/JsonObject.html
    public static bool JsonDic_GetBool(JsonObject dic, string key)
    {
        bool boolVal = false;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                var arg = dic[key];
                if (arg is Boolean)
                {
                    boolVal = (bool)arg;
                }
                else if (arg is string)
                {
                    var str = arg as string;
                    // Only the exact lowercase strings count; "True" or "1" leave the result false
                    // with no log.
                    if (str == "true")
                        boolVal = true;
                    if (str == "false")
                        boolVal = false;
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetBool: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetBool: key '" + key + "' not found!");
            }
        }

        return boolVal;
    }

    // Получить значение не массива в формате int по указанному ключу key, если ключ не найден вернется 0
    public static int JsonDic_GetInt32(JsonObject dic, string key)
    {
        var rVal = 0;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                var arg = dic[key];
                if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    rVal = jsNum.ToInt32();
                }
                else if (arg is string)
                {
                    var str = arg as string;
                    // int.Parse uses the current culture and throws on text such as "abc" or
                    // "1.5"; the exception is not caught here.
                    rVal = int.Parse(str);
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetInt32: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetInt32: key '" + key + "' not found!");
            }
        }

        return rVal;
    }

    // Получить значение не массива в формате int по указанному ключу key, если ключ не найден вернется nullValue
    public static int JsonDic_GetInt32(JsonObject dic, string key, int nullValue)
    {
        // Unlike the two-argument overload, a missing key or a null dic returns nullValue without
        // a warning, and an unsupported type also leaves nullValue; e.g. JsonDic_GetInt32(dic,
        // "x", -1) gives -1 when "x" is absent.
        var rVal = nullValue;

        if (dic != null && dic.Contains(key))
        {
            var arg = dic[key];
            if (arg is JsonNumber)
            {
                var jsNum = arg as JsonNumber;
                rVal = jsNum.ToInt32();
            }
            else if (arg is string)
            {
                var str = arg as string;
                rVal = int.Parse(str);
            }
            else
            {
                Log.LogE("DXIO.JsonDic_GetInt32: unknown value type " + arg + " for key '" + key + "'");
            }
        }

        return rVal;
    }

    // Получить значение не массива в формате long по указанному ключу key, если ключ не найден вернется 0
    public static long JsonDic_GetInt64(JsonObject dic, string key)
    {
        long rVal = 0;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                var arg = dic[key];
                if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    rVal = jsNum.ToInt64();
                }
                else if (arg is string)
                {
                    var str = arg as string;
                    rVal = long.Parse(str);
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetInt64: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetInt64: key '" + key + "' not found!");
            }
        }

        return rVal;
    }

    // Получить значение не массива в формате float по указанному ключу key, если ключ не найден вернется 0
    public static float JsonDic_GetFloat(JsonObject dic, string key)
    {
        var rVal = 0f;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                var arg = dic[key];
                if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    rVal = jsNum.ToSingle();
                }
                else if (arg is string)
                {
                    var str = arg as string;
                    // The invariant culture makes "1.5" parse the same way under any system
                    // locale.
                    rVal = float.Parse(str, CultureInfo.InvariantCulture);
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetFloat: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetFloat: key '" + key + "' not found!");
            }
        }

        return rVal;
    }

    // Получить массив ( для случая RGBA(4) или RGB(3) ) значений формата byte по указанному ключу key, если ключ не найден вернется массив byte[4] { 255, 255, 255, 255 }
    public static byte[] JsonDic_GetByteRGBA(JsonObject dic, string key)
    {
        byte[] byteVals = null;

        if (dic != null)
        {
            if (dic.Contains(key))
            {
                var arg = dic[key];
                if (arg is JsonArray)
                {
                    var jarr = arg as JsonArray;
                    var jarrCount = jarr.Count;

                    if (jarrCount < 3 || jarrCount > 4)
                    {
                        Log.LogE("DXIO.JsonDic_GetByteRGBA: wrong colors count in array, need 3 or 4, for key '" + key + "'"); 
                    }
                    else
                    {
                        // Three values leave alpha at 255; e.g. [255,128,0] gives {255,128,0,255}.
                        byteVals = new byte[] { 0, 0, 0, 255 };      // для RGB альфа непрозрачная
                        for (int i = 0; i < jarrCount; ++i)
                        {
                            var rgbVal = JsonArr_GetInt32(jarr, i);
                            // In the default unchecked context the cast keeps only the low 8 bits,
                            // so 256 becomes 0 and -1 becomes 255.
                            byteVals[i] = (byte)rgbVal;
                        }
                    }
                }
                else
                {
                    Log.LogE("DXIO.JsonDic_GetByteRGBA: unknown value type " + arg + " for key '" + key + "'");
                }
            }
            else if (isShowError_KeyNotFound)
            {
                Log.LogW("DXIO.JsonDic_GetByteRGBA: key '" + key + "' not found!");
            }
        }

        // Any failure, including a null dic, a missing key or a wrong element count, returns
        // opaque white.
        if (byteVals == null)
        {
            byteVals = new byte[] { 255, 255, 255, 255 };
        }

        return byteVals;
    }

    // Получить значение из массива в формате int по указанному индексу index, если индекс не входит в диапазон arr(размером arr.count) то вернется 0
    public static int JsonArr_GetInt32(JsonArray arr, int index)
    {
        int rVal = 0;

        if (arr != null)
        {
            if (index >= arr.Count)
            {
                Log.LogW("DXIO.JsonArr_GetInt32: index '" + index + "' out of range [0 .. " + arr.Count + "]!");
            }
            else
            {
                // Values that are neither a number nor a string leave 0 with no log, unlike the
                // dictionary getters.
                var arg = arr[index];
                if (arg is JsonNumber)
                {
                    var jsNum = arg as JsonNumber;
                    rVal = jsNum.ToInt32();
                }
                else if (arg is string)
                {
                    var str = arg as string;
                    rVal = int.Parse(str);
                }
            }
        }
        return rVal;
    }
}
