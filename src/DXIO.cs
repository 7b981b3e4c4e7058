using System;

public class DXIO
{
    protected static Random _rnd;

    // Перевод цифры iVal в строку с нужным количеством знаков digitCount (с ведущими нулями) и знаком '-' в начале
    // для случая отсутствия знака сначала будет ставиться пробел
    // типа 
    // IntToStr(13, 3, true)  -> _013
    // IntToStr(13, 3, false) -> 013
    // где _ - символ пробела
    // можно выставить isUZSpace = false - для случая когда пробела в начале быть не должно
    public static string IntToStr(int iVal, int digitCount, bool isUZSpace = true)
    {
        // Widening to Int64 lets int.MinValue be negated without overflow.
        Int64 val = iVal;
        return Int64ToStr(val, digitCount, isUZSpace);
    }


    // Перевод цифры iVal в строку с нужным количеством знаков digitCount (с ведущими нулями) и знаком '-' в начале
    // для случая отсутствия знака сначала будет ставиться пробел
    // типа 
    // Int64ToStr(13, 3, true)  -> _013
    // Int64ToStr(13, 3, false) -> 013
    // где _ - символ пробела
    // можно выставить isUZSpace = false - для случая когда пробела в начале быть не должно
    public static string Int64ToStr(Int64 iVal, int digitCount, bool isUZSpace = true)
    {
        var isMinus = iVal < 0;
        if (isMinus)
        {
            iVal = -iVal;
        }

        var resStr = iVal.ToString();

        // A zero is added for each power of ten above the value. For example, 13 with 3 digits:
        // pivot 10 adds none, pivot 100 adds one, giving "013". Longer values are never truncated.
        Int64 pivot = 1;
        for (int i = 1; i < digitCount; ++i)
        {
            pivot *= 10;
            if (iVal < pivot)
            {
                resStr = "0" + resStr;
            }
        }

        if (isMinus)
        {
            resStr = "-" + resStr;
        }
        else if (isUZSpace)
        {
            resStr = " " + resStr;
        }
        return resStr;
    }

    public static float GetRandomRangeF(float vMin, float vMax)
    {
        // Created on first use so that all calls draw from one shared sequence.
        if (_rnd == null)
        {
            _rnd = new Random();
        }

        var rnd = _rnd.Next() / (float)int.MaxValue;
        var val = vMin + (vMax - vMin) * rnd;

        return val;
    }


    public static int GetRandomRangeI(int vMin, int vMax)
    {
        if (_rnd == null)
        {
            _rnd = new Random();
        }

        // Scales a fraction in about [0,1) over the range and truncates it. For example, 0..10
        // gives 0..9.
        var rnd = _rnd.Next() / (float)int.MaxValue;
        var val = vMin + (int)((vMax - vMin) * rnd);

        return val;
    }
}
