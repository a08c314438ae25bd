using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// The colour rules. A colour is read as red, yellow and blue amounts from 112 to 224 in steps
    /// of 16: 128 is none (grey), 224 is full, 112 is drained below none.
    /// </summary>
    public static class ColourEngine
    {
        private const int STEP = 16;
        private const int MIN = 112;
        private const int NONE = 128;
        private const int MAX = 224;
        private const int LEVELS = (MAX - MIN) / STEP + 1;

        /// <summary>
        /// Corners of the red, yellow, blue cube, from the game's palette: none, red, yellow, blue,
        /// red+yellow, red+blue, yellow+blue, all three.
        /// </summary>
        private static readonly Color[] corners =
        {
            new Color(128, 128, 128), new Color(227, 44, 44), new Color(255, 246, 0), new Color(54, 75, 234),
            new Color(255, 174, 0), new Color(228, 54, 234), new Color(42, 204, 46), new Color(235, 235, 235)
        };

        /// <summary>
        /// A drained channel dims the colour, each channel by its own factor (red, yellow, blue), so
        /// that no two states share a colour.
        /// </summary>
        private static readonly float[] dim = { 0.9f, 0.8f, 0.7f };

        /// <summary>
        /// The colour of every state, indexed by red, yellow and blue level.
        /// </summary>
        private static readonly Color[] table = buildTable();

        public static int getRed(Color colour)
        {
            return amount(read(colour), 0);
        }

        public static int getYellow(Color colour)
        {
            return amount(read(colour), 1);
        }

        public static int getBlue(Color colour)
        {
            return amount(read(colour), 2);
        }

        /// <summary>
        /// Red + yellow + blue: 384 for grey, 672 at most.
        /// </summary>
        public static int getTotalColour(Color colour)
        {
            int state = read(colour);
            return amount(state, 0) + amount(state, 1) + amount(state, 2);
        }

        public static Color increaseRed(Color colour) { return change(colour, 0, 1); }
        public static Color increaseYellow(Color colour) { return change(colour, 1, 1); }
        public static Color increaseBlue(Color colour) { return change(colour, 2, 1); }
        public static Color decreaseRed(Color colour) { return change(colour, 0, -1); }
        public static Color decreaseYellow(Color colour) { return change(colour, 1, -1); }
        public static Color decreaseBlue(Color colour) { return change(colour, 2, -1); }

        /// <summary>
        /// A player matches its current colour. A wall or sloped floor matches when its
        /// decoration's target colour holds more than none of that colour. Black matches nothing.
        /// </summary>
        public static bool isCorrectColour(Entity entity, EnemyColour colour)
        {
            if (entity is Player)
                return ((Player)entity).enemyColour == colour;
            if (!(entity is Wall))
                return false;

            int state = read(((Wall)entity).decoration.targetColour);
            if (colour == EnemyColour.Red)
                return amount(state, 0) > NONE;
            if (colour == EnemyColour.Yellow)
                return amount(state, 1) > NONE;
            if (colour == EnemyColour.Blue)
                return amount(state, 2) > NONE;
            return false;
        }

        /// <summary>
        /// One step up or down in one channel, held within 112 to 224. Alpha is kept.
        /// </summary>
        private static Color change(Color colour, int channel, int steps)
        {
            int state = read(colour);
            int[] levels = { level(state, 0), level(state, 1), level(state, 2) };
            levels[channel] = MathHelper.Clamp(levels[channel] + steps, 0, LEVELS - 1);
            Color result = table[(levels[0] * LEVELS + levels[1]) * LEVELS + levels[2]];
            return new Color(result.R, result.G, result.B, colour.A);
        }

        /// <summary>
        /// The state whose colour is nearest, so any colour a level sets is read as some state.
        /// </summary>
        private static int read(Color colour)
        {
            int best = 0;
            int bestDistance = int.MaxValue;
            for (int i = 0; i < table.Length; i++)
            {
                int r = colour.R - table[i].R;
                int g = colour.G - table[i].G;
                int b = colour.B - table[i].B;
                int distance = r * r + g * g + b * b;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return best;
        }

        private static int amount(int state, int channel)
        {
            return MIN + level(state, channel) * STEP;
        }

        /// <summary>
        /// Level 0 to 7 of one channel (0 red, 1 yellow, 2 blue) in a state index.
        /// </summary>
        private static int level(int state, int channel)
        {
            if (channel == 0) return state / (LEVELS * LEVELS);
            if (channel == 1) return state / LEVELS % LEVELS;
            return state % LEVELS;
        }

        private static Color[] buildTable()
        {
            Color[] result = new Color[LEVELS * LEVELS * LEVELS];
            for (int i = 0; i < result.Length; i++)
            {
                // Share of full for each channel, drained counting as none, blended across the
                // cube's corners.
                float r = MathHelper.Clamp((amount(i, 0) - NONE) / (float)(MAX - NONE), 0, 1);
                float y = MathHelper.Clamp((amount(i, 1) - NONE) / (float)(MAX - NONE), 0, 1);
                float b = MathHelper.Clamp((amount(i, 2) - NONE) / (float)(MAX - NONE), 0, 1);
                float[] weights =
                {
                    (1 - r) * (1 - y) * (1 - b), r * (1 - y) * (1 - b), (1 - r) * y * (1 - b), (1 - r) * (1 - y) * b,
                    r * y * (1 - b), r * (1 - y) * b, (1 - r) * y * b, r * y * b
                };
                Vector3 mix = Vector3.Zero;
                for (int c = 0; c < corners.Length; c++)
                {
                    mix += weights[c] * new Vector3(corners[c].R, corners[c].G, corners[c].B);
                }
                for (int c = 0; c < 3; c++)
                {
                    if (amount(i, c) < NONE)
                        mix *= dim[c];
                }
                result[i] = new Color((int)(mix.X + 0.5f), (int)(mix.Y + 0.5f), (int)(mix.Z + 0.5f));
            }
            return result;
        }
    }
}
