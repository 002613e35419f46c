/*
 * Pins the integer values of ServerTextKeys and the bit layout of SpecialItemMode. The theory
 * checks runs of keys at consecutive numbers, the facts check the key count, the default value and
 * name round-trips, and the mode tests check that modes are distinct single bits that combine and
 * parse as flags.
 */
using System;
using Xunit;
using static Dawn.Shared.ServerTextKeys;

namespace Dawn.Shared.Tests;

public class ServerTextKeysTests
{
    /// <summary>
    /// Each row gives a starting number followed by keys expected at consecutive values; for
    /// example, the 32 row expects LowDC = 32, LowMC = 33 and LowSC = 34.
    /// </summary>
    [Theory]
    [InlineData(13, CouldNotFindPlayer), InlineData(104, PlayerNotFound), InlineData(121, PlayerCouldNotFound)]
    [InlineData(32, LowDC, LowMC, LowSC)]
    [InlineData(42, UserLoggedOutMissingReason, UserLogoutReasonTimeoutMessage, UserLogoutClosedGameMessage,
        UserLoggedOutSelectCharReasonMessage, UserLoggedOutReasonObserve, UserLoggedOutUnknownReason)]
    [InlineData(64, ChatBanRemainingTimeByHour, ChatBanRemainingTimeByDay, ChatBanRemainingTimeByMinutes,
        ChatBanRemainingTimeBySecond)]
    [InlineData(139, MovedToMap1, FailedMovementToMap1, FailedMovementToMap2, FailedMovementToMap3, FailedMovementToMap4)]
    [InlineData(153, MovedToMap2, MovedToMap3, MovedToMap4)]
    [InlineData(182, MonsterInfo1, MonsterInfo2, MonsterInfo3, NpcInfoTitle, NpcInfo1, NpcInfo2, NpcInfo3)]
    [InlineData(219, FirstPrizeGoldReward, WonSecondPrizeGold, WonThirdPrizeGold, WonFourthPrizeGold,
        WonFifthPrizeGold, WonSixthPrizeGold, WonNothing)]
    [InlineData(413, CongratulationsExtraDC, CongratulationsExtraMC, CongratulationsExtraSC)]
    [InlineData(548, MentalstateAgressive, MentalstateTrickShot, MentalstateGroupMode)]
    [InlineData(560, WarriorsCannotUseItem, WizardsCannotUseItem, TaoistsCannotUseItem, AssassinsCannotUseItem,
        ArchersCannotUseItem)]
    [InlineData(568, YouNoBaseMAC, YouNoBaseDC, YouNoBaseAC, YouNoBaseMC, YouNoBaseSC)]
    [InlineData(743, NoArmour, NoWeapon, NoRing, NoBracelet, NoNecklace, NoBelt, NoBoots, NoHelmet, NoAmulet, NoStone,
        NoTorch)]
    [InlineData(759, None), InlineData(766, HasReturnedToYourSide)]
    public void KeysKeepTheNumbersServerAndClientShare(int first, params ServerTextKeys[] block)
    {
        for (var i = 0; i < block.Length; i++)
            Assert.Equal(first + i, (int)block[i]);
    }

    [Fact]
    public void ThereAre767KeysAndAnUnsetValueReadsAsWelcome()
    {
        // default(ServerTextKeys) is 0, so Welcome must have the value 0.
        Assert.Equal(767, Enum.GetValues<ServerTextKeys>().Length);
        Assert.False(Enum.IsDefined((ServerTextKeys)767));
        Assert.Equal(Welcome, default(ServerTextKeys));
    }

    [Fact]
    public void EveryKeyRoundTripsThroughItsName()
    {
        foreach (var key in Enum.GetValues<ServerTextKeys>())
            Assert.Equal(key, Enum.Parse<ServerTextKeys>(key.ToString()));
    }
}

public class SpecialItemModeTests
{
    [Fact]
    public void ModesCombineAsFlags()
    {
        var mode = SpecialItemMode.Teleport | SpecialItemMode.Protection;

        Assert.Equal(0x0A, (short)mode);
        // ToString joins flag names with a comma and space only when the enum is marked with
        // FlagsAttribute, and Enum.Parse reads that same form back.
        Assert.Equal("Teleport, Protection", mode.ToString());
        Assert.Equal(mode, Enum.Parse<SpecialItemMode>("Teleport, Protection"));
    }

    [Fact]
    public void EachModeIsItsOwnSingleBit()
    {
        var seen = 0;
        foreach (var mode in Enum.GetValues<SpecialItemMode>())
        {
            if (mode == SpecialItemMode.None)
                continue;
            var bit = (int)mode;
            // bit & (bit - 1) clears the lowest set bit, so the result is zero only for a power of
            // two; for example, 0x08 & 0x07 is 0, but 0x0A & 0x09 is 0x08.
            Assert.True(bit > 0 && (bit & (bit - 1)) == 0, $"{mode} is not a single bit");
            // seen holds the bits of the modes already checked, so a mode that reuses one of them
            // fails here.
            Assert.Equal(0, seen & bit);
            seen |= bit;
        }
    }
}
