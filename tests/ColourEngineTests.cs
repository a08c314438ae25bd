/*
 * Checks how ColourEngine reads a Color as red, yellow and blue amounts: in every case here they
 * fall on steps of 16 from 112 to 224, with 128 meaning none. It also checks the increase and
 * decrease steps that move one amount by a level and leave the others and alpha alone. Further
 * cases pin getTotalColour, and how isCorrectColour judges a wall by its decoration's colour and a
 * player by its enemyColour. Walls, decorations and the player are built with a null game.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    public class ColourEngineTests
    {
        private static readonly Color Grey = new Color(128, 128, 128);

        /// <summary>
        /// The arguments run red, yellow, blue; the middle one is the yellow reading, not the
        /// colour's green byte.
        /// </summary>
        private static void AssertAmounts(int red, int yellow, int blue, Color colour)
        {
            Assert.Equal(red, ColourEngine.getRed(colour));
            Assert.Equal(yellow, ColourEngine.getYellow(colour));
            Assert.Equal(blue, ColourEngine.getBlue(colour));
        }

        /// <summary>
        /// Applies step the given number of times; zero times returns the colour unchanged, which
        /// the nested loops below rely on when r, y or b is 0.
        /// </summary>
        private static Color Repeat(Func<Color, Color> step, Color colour, int times)
        {
            for (int i = 0; i < times; i++)
                colour = step(colour);
            return colour;
        }

        /// <summary>
        /// isCorrectColour reads a wall's colour through wall.decoration, so a decoration that
        /// holds only the target colour is enough.
        /// </summary>
        private static Wall WallOf(Color targetColour)
        {
            Wall wall = new Wall(null);
            wall.decoration = new Decoration(null, null, Vector2.Zero, targetColour, false);
            return wall;
        }

        [Fact]
        public void GreyReadsAsNoneInEveryChannel()
        {
            AssertAmounts(128, 128, 128, Grey);
            AssertAmounts(128, 128, 128, Color.Gray);
        }

        [Fact]
        public void PaletteColoursReadAsFullInTheirOwnChannels()
        {
            // Full is 224. Red, yellow and blue are tested alone first; then (255, 174, 0), (228,
            // 54, 234) and (42, 204, 46) each read full in two channels, and (235, 235, 235) reads
            // full in all three.
            AssertAmounts(224, 128, 128, new Color(227, 44, 44));
            AssertAmounts(128, 224, 128, new Color(255, 246, 0));
            AssertAmounts(128, 128, 224, new Color(54, 75, 234));
            AssertAmounts(224, 224, 128, new Color(255, 174, 0));
            AssertAmounts(224, 128, 224, new Color(228, 54, 234));
            AssertAmounts(128, 224, 224, new Color(42, 204, 46));
            AssertAmounts(224, 224, 224, new Color(235, 235, 235));
        }

        [Fact]
        public void EnemyColoursHoldOnlyTheirOwnChannel()
        {
            // A defeated enemy is removed once every channel is 128 or less, so the other two
            // channels must already be there.
            AssertAmounts(208, 128, 128, new Color(219, 51, 51));
            AssertAmounts(128, 208, 128, new Color(238, 231, 17));
            AssertAmounts(128, 128, 208, new Color(62, 80, 223));
        }

        [Fact]
        public void DrainingAnEnemysOwnChannelEndsAtNone()
        {
            // Enemy drains while the channel is above 112, and dies when all are 128 or less.
            Color red = new Color(219, 51, 51);
            // From the red reading of 208, five decreases give 192, 176, 160, 144 and 128, where
            // the loop stops.
            int drains = 0;
            while (ColourEngine.getRed(red) > 128)
            {
                red = ColourEngine.decreaseRed(red);
                drains++;
            }
            Assert.Equal(5, drains);
            AssertAmounts(128, 128, 128, red);
        }

        [Fact]
        public void IncreaseRaisesOnlyItsChannelBySixteen()
        {
            AssertAmounts(144, 128, 128, ColourEngine.increaseRed(Grey));
            AssertAmounts(128, 144, 128, ColourEngine.increaseYellow(Grey));
            AssertAmounts(128, 128, 144, ColourEngine.increaseBlue(Grey));

            Color mixed = new Color(42, 204, 46);
            // (42, 204, 46) reads 128, 224, 224, so only red moves, to 144.
            AssertAmounts(144, 224, 224, ColourEngine.increaseRed(mixed));
        }

        [Fact]
        public void DecreaseLowersOnlyItsChannelBySixteen()
        {
            Color white = new Color(235, 235, 235);
            AssertAmounts(208, 224, 224, ColourEngine.decreaseRed(white));
            AssertAmounts(224, 208, 224, ColourEngine.decreaseYellow(white));
            AssertAmounts(224, 224, 208, ColourEngine.decreaseBlue(white));
        }

        [Fact]
        public void ChannelsStopAtTwoHundredTwentyFour()
        {
            // From grey, five bullet hits still leave the channel at 208 or below (scored); the
            // sixth reaches 224, and further hits stay there.
            Color colour = Repeat(ColourEngine.increaseRed, Grey, 5);
            // 128 plus five steps of 16 is 208.
            Assert.Equal(208, ColourEngine.getRed(colour));
            colour = ColourEngine.increaseRed(colour);
            Assert.Equal(224, ColourEngine.getRed(colour));
            Assert.Equal(224, ColourEngine.getRed(ColourEngine.increaseRed(colour)));
            // Nine steps each on yellow and blue are more than the six that 128 needs, so both end
            // clamped at 224.
            AssertAmounts(224, 224, 224, Repeat(ColourEngine.increaseYellow, Repeat(ColourEngine.increaseBlue, colour, 9), 9));
        }

        [Fact]
        public void ChannelsStopAtOneHundredTwelve()
        {
            // Drains need 128 or more, so a channel can go one step below none and no further.
            Color colour = ColourEngine.decreaseBlue(Grey);
            // 128 less 16 is 112, and a second decrease leaves it there.
            Assert.Equal(112, ColourEngine.getBlue(colour));
            Assert.Equal(112, ColourEngine.getBlue(ColourEngine.decreaseBlue(colour)));
            // Three steps each on yellow and red, where one would reach 112, end clamped there as
            // well.
            AssertAmounts(112, 112, 112, Repeat(ColourEngine.decreaseRed, Repeat(ColourEngine.decreaseYellow, colour, 3), 3));
        }

        [Fact]
        public void EveryStateIsItsOwnColourAndReadsBack()
        {
            Dictionary<Color, int> seen = new Dictionary<Color, int>();
            // floor reads 112 in all three channels, the lowest level, so 0 to 7 steps above it
            // cover 112 to 224.
            Color floor = ColourEngine.decreaseRed(ColourEngine.decreaseYellow(ColourEngine.decreaseBlue(Grey)));
            for (int r = 0; r < 8; r++)
            {
                for (int y = 0; y < 8; y++)
                {
                    for (int b = 0; b < 8; b++)
                    {
                        Color colour = Repeat(ColourEngine.increaseRed, Repeat(ColourEngine.increaseYellow, Repeat(ColourEngine.increaseBlue, floor, b), y), r);
                        // For example, r 2, y 0 and b 7 give 144, 112 and 224.
                        AssertAmounts(112 + 16 * r, 112 + 16 * y, 112 + 16 * b, colour);
                        // The indexer overwrites an existing key without throwing, so two states
                        // that gave the same Color would leave fewer than 8 × 8 × 8 = 512 keys.
                        seen[colour] = 0;
                    }
                }
            }
            Assert.Equal(512, seen.Count);
        }

        [Fact]
        public void AlphaIsKept()
        {
            Color faded = new Color(128, 128, 128, 10);
            Assert.Equal(10, ColourEngine.increaseRed(faded).A);
            Assert.Equal(10, ColourEngine.decreaseYellow(faded).A);
        }

        [Fact]
        public void TotalIsTheSumOfTheThreeChannels()
        {
            // Powered beams need more than 384, so grey is unpowered and any one raise powers it.
            Assert.Equal(384, ColourEngine.getTotalColour(Grey));
            // 384 is 3 × 128; one raise adds 16 to make 400, and one drop gives 368. (235, 235,
            // 235) is 3 × 224 = 672, and (42, 204, 46) is 128 + 224 + 224 = 576.
            Assert.Equal(400, ColourEngine.getTotalColour(ColourEngine.increaseYellow(Grey)));
            Assert.Equal(368, ColourEngine.getTotalColour(ColourEngine.decreaseYellow(Grey)));
            Assert.Equal(672, ColourEngine.getTotalColour(new Color(235, 235, 235)));
            Assert.Equal(576, ColourEngine.getTotalColour(new Color(42, 204, 46)));
        }

        [Fact]
        public void WallIsCorrectWhenItsDecorationHoldsMoreThanNoneOfTheColour()
        {
            // A wall matches when its decoration reads above 128 in that channel; one raise from
            // grey, to 144, is already enough.
            Assert.True(ColourEngine.isCorrectColour(WallOf(new Color(227, 44, 44)), EnemyColour.Red));
            Assert.False(ColourEngine.isCorrectColour(WallOf(new Color(227, 44, 44)), EnemyColour.Blue));
            Assert.False(ColourEngine.isCorrectColour(WallOf(Grey), EnemyColour.Red));
            Assert.True(ColourEngine.isCorrectColour(WallOf(ColourEngine.increaseRed(Grey)), EnemyColour.Red));

            // Green is yellow and blue.
            Wall green = WallOf(new Color(42, 204, 46));
            Assert.True(ColourEngine.isCorrectColour(green, EnemyColour.Blue));
            Assert.True(ColourEngine.isCorrectColour(green, EnemyColour.Yellow));
            Assert.False(ColourEngine.isCorrectColour(green, EnemyColour.Red));

            // Black is no colour, so it never matches.
            Assert.False(ColourEngine.isCorrectColour(WallOf(new Color(235, 235, 235)), EnemyColour.Black));

            SlopedFloor slope = new SlopedFloor(null);
            slope.decoration = new Decoration(null, null, Vector2.Zero, new Color(54, 75, 234), false);
            // SlopedFloor is a Wall subclass and is judged through its decoration in the same way.
            Assert.True(ColourEngine.isCorrectColour(slope, EnemyColour.Blue));
        }

        [Fact]
        public void PlayerIsCorrectOnlyInItsCurrentColour()
        {
            Player player = new Player(null);
            // A player's colour is its enemyColour field, not a decoration's tint, and only an
            // equal value matches.
            player.enemyColour = EnemyColour.Yellow;
            Assert.True(ColourEngine.isCorrectColour(player, EnemyColour.Yellow));
            Assert.False(ColourEngine.isCorrectColour(player, EnemyColour.Red));
            Assert.False(ColourEngine.isCorrectColour(player, EnemyColour.Black));
        }
    }
}
