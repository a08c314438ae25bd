/*
 * Caches textures loaded through game.levelContent under their content path, in one static
 * dictionary shared by every instance, so clearTextures empties it for all of them.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class TextureDictionary
    {
        static Dictionary<string, Texture2D> Textures = new Dictionary<string, Texture2D>();
        Game1 game;

        public TextureDictionary(Game1 game)
        {
            this.game = game;
        }

        public void addTexture(string key)
        {
            Texture2D temp = game.levelContent.Load<Texture2D>(key);
            // Dictionary.Add throws if this key was already added.
            Textures.Add(key, temp);
        }

        public Texture2D getTexture(string key)
        {
            return Textures[key];
        }

        public void clearTextures()
        {
            Textures.Clear();
        }
    }
}
