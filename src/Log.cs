using System;

// Журнал лаунчера: T - трассировка, W - предупреждение, E - ошибка
public static class Log
{
    public static void LogT(string format, params object[] args)
    {
        Write("T", format, args);
    }

    public static void LogW(string format, params object[] args)
    {
        Write("W", format, args);
    }

    public static void LogE(string format, params object[] args)
    {
        Write("E", format, args);
    }

    static void Write(string level, string format, params object[] args)
    {
        // сообщение без аргументов выводится как есть (в нём могут быть фигурные скобки)
        var msg = args.Length == 0 ? format : string.Format(format, args);
        Console.WriteLine("[{0:HH:mm:ss}] {1}: {2}", DateTime.Now, level, msg);
    }
}
