using System;
using Dawn.Shared;

// Usage: key <name or number>... | mode <modes or number>...
var rest = args.Length > 0 ? args[1..] : args;
switch (args.Length > 0 ? args[0] : null)
{
    case "key":
        foreach (var arg in rest)
            Console.WriteLine(Enum.TryParse(arg, out ServerTextKeys key) && Enum.IsDefined(key)
                ? $"{key} = {(int)key}"
                : $"{arg} is not a server text key");
        return 0;
    case "mode":
        foreach (var arg in rest)
            Console.WriteLine(Enum.TryParse(arg, out SpecialItemMode mode)
                ? $"{mode} = 0x{(short)mode:X4}"
                : $"{arg} is not a special item mode");
        return 0;
    default:
        Console.Error.WriteLine("usage: key <name or number>... | mode <modes or number>...");
        return 1;
}
