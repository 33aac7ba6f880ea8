/*
 * Tests the drawer of an adds setting by calling Game.Draw with text typed into one numbered
 * control or a click on one, then checking the entry's value and its line in the cfg file. Each
 * row draws three controls, count, ID and remove, so zero-based row r takes indices 3r to 3r+2,
 * and the add button follows the last row.
 */
using System.Collections.Generic;
using System.IO;
using BepInEx.Configuration;
using Meltemex.BountiesAdds;
using Meltemex.Example;
using Xunit;

namespace Meltemex.Tests
{
    public class AddsDrawerTests
    {
        public AddsDrawerTests() { Host.Load(); }

        /// <summary>
        /// A field or click of -1 means nothing is typed or clicked in that draw.
        /// </summary>
        private static string Draw(ConfigEntry<string> entry, int field = -1, string text = null, int click = -1)
        {
            var typed = new Dictionary<int, string>();
            if (field >= 0) typed[field] = text;
            return Game.Draw(entry, typed, click);
        }

        [Fact]
        public void EditingTheRowsOfAnAddsSettingWritesItsValueAndItsCfgLine()
        {
            var entry = BountyAddsPlugin.BountyAdds["Eikthyr_Meadows_120_1"];
            Assert.Equal("[5] [Boar] (X)\n[5] [Neck] (X)\n(+)", Draw(entry));
            Draw(entry, 0, "3");
            Assert.Equal("3x Boar, 5x Neck", entry.Value);
            Draw(entry, 4, "wolf");
            Assert.Equal("3x Boar, 5x wolf", entry.Value);
            // Index 2 is the remove button of the first row, leaving only the wolf row, whose add
            // button then becomes index 3.
            Draw(entry, click: 2);
            Assert.Equal("5x wolf", entry.Value);
            Draw(entry, click: 3);
            Assert.Equal("[5] [wolf] (X)\n[1] [] (X)\n(+)", Draw(entry));
            Draw(entry, 4, "bear");
            Assert.Equal("5x wolf, 1x bear", entry.Value);
            Assert.Contains("Eikthyr #2 Adds = 5x wolf, 1x bear", File.ReadAllLines(Host.AddsCfg));
        }

        [Fact]
        public void ANegativeCountIsStoredAsZeroTextThatIsNoNumberLeavesItAndARowWithoutAnIdIsNotWritten()
        {
            var entry = BountyAddsPlugin.BountyAdds["Eikthyr_Meadows_160_2"];
            Assert.Equal("5x Boar, 5x Neck, 2x Eikthyr", entry.Value);
            Draw(entry, 0, "-4");
            Assert.Equal("0x Boar, 5x Neck, 2x Eikthyr", entry.Value);
            Draw(entry, 3, "many");
            Assert.Equal("0x Boar, 5x Neck, 2x Eikthyr", entry.Value);
            Assert.StartsWith("[0] [Boar] (X)\n[5] [Neck] (X)", Draw(entry));
            // Index 7 is the ID of the third row; emptied, that row drops out of the value.
            Draw(entry, 7, "");
            Assert.Equal("0x Boar, 5x Neck", entry.Value);
        }
    }
}
