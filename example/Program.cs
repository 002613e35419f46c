/*
 * Prints the numeric value of each argument, read as a server text key or a special item mode
 * depending on the first argument, and exits with 1 after printing usage for anything else.
 */
using System;
using Dawn.Shared;

// Usage: key <name or number>... | mode <modes or number>...
switch (args)
{
    case ["key", .. var keys]:
        // Enum.TryParse also accepts numbers that no key has, such as "767", so IsDefined is what
        // rejects them.
        foreach (var arg in keys)
            Console.WriteLine(Enum.TryParse(arg, out ServerTextKeys key) && Enum.IsDefined(key)
                ? $"{key} = {(int)key}"
                : $"{arg} is not a server text key");
        return 0;
    case ["mode", .. var modes]:
        foreach (var arg in modes)
            Console.WriteLine(Enum.TryParse(arg, out SpecialItemMode mode)
                ? $"{mode} = 0x{(short)mode:X4}"
                : $"{arg} is not a special item mode");
        return 0;
    default:
        Console.Error.WriteLine("usage: key <name or number>... | mode <modes or number>...");
        return 1;
}
