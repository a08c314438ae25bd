/*
 * Implements a blocking door that slides between closedHeight and openHeight. It opens only when
 * each of three decorations' targetColour lies within 48 of its assigned colour on every channel.
 * Update first works out isOpen from all three slots together, then plays a sound once as each
 * slot newly matches, then moves the door one step toward the chosen height before the base
 * update. deco1 to deco3 and the three target colours are public and read without null checks, so
 * they must be set before the first Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    public class VPasswordDoor : BlockingVolume
    {
        public Decoration deco1;
        public Color targetColour1;
        public Decoration deco2;
        public Color targetColour2;
        public Decoration deco3;
        public Color targetColour3;
        /// <summary>
        /// The Y positions the door slides to; Update compares them with Position.Y on every call.
        /// </summary>
        public int closedHeight;
        public int openHeight;

        SoundEffect slotOK;
        /// <summary>
        /// Per-slot flags that record a match as already announced, so the sound plays once on
        /// entering a match rather than on every update.
        /// </summary>
        bool s1p;
        bool s2p;
        bool s3p;

        Texture2D sprite;

        bool isOpen;

        Game1 game;

        public VPasswordDoor(Game1 game)
            : base(game)
        {
            weight = 0;
            colour = new Color(192, 192, 192);

            // Set before customLoadContent runs, since that method loads through
            // game.levelContent.
            this.game = game;

            customLoadContent();
        }

        public void customLoadContent()
        {
            sprite = game.levelContent.Load<Texture2D>("Levels\\Level 2-1\\L2_PDoor");
            slotOK = Game1.commonTextures.sfx_menuAccept;
        }

        public override void Update(GameTime gameTime)
        {
            // Each channel must lie within 48 either side of the target, clamped to 0..255. A
            // target R of 20 accepts 0 to 68, and 240 accepts 192 to 255.
            if (deco1.targetColour.R >= MathHelper.Clamp((float)targetColour1.R - 48, 0, 255) &&
                deco1.targetColour.R <= MathHelper.Clamp((float)targetColour1.R + 48, 0, 255) &&
                deco1.targetColour.G >= MathHelper.Clamp((float)targetColour1.G - 48, 0, 255) &&
                deco1.targetColour.G <= MathHelper.Clamp((float)targetColour1.G + 48, 0, 255) &&
                deco1.targetColour.B >= MathHelper.Clamp((float)targetColour1.B - 48, 0, 255) &&
                deco1.targetColour.B <= MathHelper.Clamp((float)targetColour1.B + 48, 0, 255) &&

                deco2.targetColour.R >= MathHelper.Clamp((float)targetColour2.R - 48, 0, 255) &&
                deco2.targetColour.R <= MathHelper.Clamp((float)targetColour2.R + 48, 0, 255) &&
                deco2.targetColour.G >= MathHelper.Clamp((float)targetColour2.G - 48, 0, 255) &&
                deco2.targetColour.G <= MathHelper.Clamp((float)targetColour2.G + 48, 0, 255) &&
                deco2.targetColour.B >= MathHelper.Clamp((float)targetColour2.B - 48, 0, 255) &&
                deco2.targetColour.B <= MathHelper.Clamp((float)targetColour2.B + 48, 0, 255) &&
                
                deco3.targetColour.R >= MathHelper.Clamp((float)targetColour3.R - 48, 0, 255) &&
                deco3.targetColour.R <= MathHelper.Clamp((float)targetColour3.R + 48, 0, 255) &&
                deco3.targetColour.G >= MathHelper.Clamp((float)targetColour3.G - 48, 0, 255) &&
                deco3.targetColour.G <= MathHelper.Clamp((float)targetColour3.G + 48, 0, 255) &&
                deco3.targetColour.B >= MathHelper.Clamp((float)targetColour3.B - 48, 0, 255) &&
                deco3.targetColour.B <= MathHelper.Clamp((float)targetColour3.B + 48, 0, 255))
            {
                isOpen = true;
            }
            else
            {
                isOpen = false;
            }

            // Uses the same window as above for slot 1 alone; a match plays the sound only if s1p
            // was false.
            if (deco1.targetColour.R >= MathHelper.Clamp((float)targetColour1.R - 48, 0, 255) &&
                deco1.targetColour.R <= MathHelper.Clamp((float)targetColour1.R + 48, 0, 255) &&
                deco1.targetColour.G >= MathHelper.Clamp((float)targetColour1.G - 48, 0, 255) &&
                deco1.targetColour.G <= MathHelper.Clamp((float)targetColour1.G + 48, 0, 255) &&
                deco1.targetColour.B >= MathHelper.Clamp((float)targetColour1.B - 48, 0, 255) &&
                deco1.targetColour.B <= MathHelper.Clamp((float)targetColour1.B + 48, 0, 255))
            {
                if (s1p == false)
                {
                    // Volume follows sfxVolume (10 gives 1.0), and the -0.5 pitch lowers the tone.
                    slotOK.Play(1f * (game.sfxVolume * 0.1f), -0.5f, 0f);
                    s1p = true;
                }
            }
            else
            {
                s1p = false;
            }

            // Slot 2 is checked only when deco2 differs from both deco1 and deco3; otherwise s2p
            // keeps its previous value and no sound plays for it.
            if (deco1 != deco2 && deco2 != deco3)
            {
                if (deco2.targetColour.R >= MathHelper.Clamp((float)targetColour2.R - 48, 0, 255) &&
                deco2.targetColour.R <= MathHelper.Clamp((float)targetColour2.R + 48, 0, 255) &&
                deco2.targetColour.G >= MathHelper.Clamp((float)targetColour2.G - 48, 0, 255) &&
                deco2.targetColour.G <= MathHelper.Clamp((float)targetColour2.G + 48, 0, 255) &&
                deco2.targetColour.B >= MathHelper.Clamp((float)targetColour2.B - 48, 0, 255) &&
                deco2.targetColour.B <= MathHelper.Clamp((float)targetColour2.B + 48, 0, 255))
                {
                    if (s2p == false)
                    {
                        slotOK.Play(1f * (game.sfxVolume * 0.1f), -0.5f, 0f);
                        s2p = true;
                    }
                }
                else
                {
                    s2p = false;
                }
            }

            if (deco3.targetColour.R >= MathHelper.Clamp((float)targetColour3.R - 48, 0, 255) &&
                deco3.targetColour.R <= MathHelper.Clamp((float)targetColour3.R + 48, 0, 255) &&
                deco3.targetColour.G >= MathHelper.Clamp((float)targetColour3.G - 48, 0, 255) &&
                deco3.targetColour.G <= MathHelper.Clamp((float)targetColour3.G + 48, 0, 255) &&
                deco3.targetColour.B >= MathHelper.Clamp((float)targetColour3.B - 48, 0, 255) &&
                deco3.targetColour.B <= MathHelper.Clamp((float)targetColour3.B + 48, 0, 255))
            {
                if (s3p == false)
                {
                    slotOK.Play(1f * (game.sfxVolume * 0.1f), -0.5f, 0f);
                    s3p = true;
                }
            }
            else
            {
                s3p = false;
            }

            // Closing moves 2 pixels per Update and opening moves 4, without using elapsed time,
            // and the door snaps to the target once it is within one step. Example: from Y 100
            // toward openHeight 90 it goes 96, then 92, then 92 - 4 = 88 <= 90, so it lands on 90.
            if (isOpen == false && Position.Y != closedHeight)
            {
                if (Position.Y > closedHeight )
                {
                    if (Position.Y - 2 <= closedHeight)
                    {
                        Position = new Vector2(Position.X, closedHeight);
                    }
                    else
                    {
                        Position = new Vector2(Position.X, Position.Y - 2);
                    }
                }
                else if (Position.Y < closedHeight)
                {
                    if (Position.Y + 2 >= closedHeight)
                    {
                        Position = new Vector2(Position.X, closedHeight);
                    }
                    else
                    {
                        Position = new Vector2(Position.X, Position.Y + 2);
                    }
                }
            }
            else if (isOpen == true && Position.Y != openHeight)
            {
                if (Position.Y > openHeight)
                {
                    if (Position.Y - 4 <= openHeight)
                    {
                        Position = new Vector2(Position.X, openHeight);
                    }
                    else
                    {
                        Position = new Vector2(Position.X, Position.Y - 4);
                    }
                }
                else if (Position.Y < openHeight)
                {
                    if (Position.Y + 4 >= openHeight)
                    {
                        Position = new Vector2(Position.X, openHeight);
                    }
                    else
                    {
                        Position = new Vector2(Position.X, Position.Y + 4);
                    }
                }
            }

            
            
            // The base update runs after the slide, so it sees this call's new position.
            base.Update(gameTime);
        }
        

        

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Drawn 3 pixels up and left of the truncated draw position and tinted by Colour.
            spriteBatch.Draw(sprite, new Vector2((int)drawPosition.X - 3, (int)drawPosition.Y - 3), Colour);
        }

    }
}
