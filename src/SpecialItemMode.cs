/*
 * Flag set of item effects in a 16-bit short, each with its own bit so effects combine with
 * bitwise OR.
 */
using System;

namespace Dawn.Shared;

[Flags]
public enum SpecialItemMode : short
{
    /// <summary>
    /// Zero means no effect; HasFlag(None) is always true, so test for it by equality.
    /// </summary>
    None = 0,
    Paralize = 0x01,
    Teleport = 0x02,
    ClearRing = 0x04,
    Protection = 0x08,
    Revival = 0x10,
    Muscle = 0x20,
    Flame = 0x40,
    Healing = 0x80,
    Probe = 0x100,
    Skill = 0x200,
    NoDuraLoss = 0x400,
    Blink = 0x800
}
