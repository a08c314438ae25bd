/*
 * Shows an animated prompt icon above a conversation trigger while the player touches it, and
 * hands the trigger's key to the Conversation singleton. onCollision sets drawMe on each touch.
 * Update fades the icon in or out from that flag, steps its animation, then clears the flag, so
 * the icon keeps showing only while contact goes on. A forced trigger has no prompt: on contact it
 * starts its conversation unless that key is already the player's last forced one, and then it
 * marks itself dead either way.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test
{
    public class ConvoTest : Entity
    {
        private String cKey;

        private int frame = 0;

        private byte drawAlpha = 0;

        bool drawMe;

        float timer = 0;

        bool forcedConvo = false;

        public ConvoTest(Game1 game, String cKey, bool forcedConvo)
            : base(game)
        {
            this.weight = 0;
            this.cKey = cKey;
            this.forcedConvo = forcedConvo;
            this.Colour = new Color(128, 128, 128, 128);

        }

        public override void Update(GameTime gameTime)
        {
            if (drawMe)
            {

                // Fade-in adds 16 per update and clamps at 255, so from 0 it takes 16 updates (15
                // × 16 = 240, then 256 clamps to 255). The sum is an int, so the byte cannot wrap.
                if (drawAlpha < 255)
                {
                    if (drawAlpha + 16 >= 255)
                        drawAlpha = 255;
                    else
                        drawAlpha += 16;
                }
            }
            else
            {
                // Fade-out runs at half that speed, 8 per update, so a full 255 needs 32 updates,
                // and reaching 0 also rewinds the animation to its first frame.
                if (drawAlpha > 0)
                {
                    if (drawAlpha - 8 <= 0)
                    {
                        drawAlpha = 0;
                        frame = 0;
                    }
                    else
                        drawAlpha -= 8;
                }
            }

            if (drawAlpha != 0)
            {
                timer += gameTime.ElapsedGameTime.Milliseconds;
                // While the icon is visible at all, the frame moves on every 125 ms and wraps from
                // 6 back to 0, giving a seven-frame loop.
                if (timer > 125)
                {
                    if (frame + 1 > 6)
                        frame = 0;
                    else
                        frame++;

                    timer = 0;
                }
            }


            drawMe = false;


            base.Update(gameTime);
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive)
            {
                if (other is Player)
                {
                    if (!forcedConvo)
                    {
                        Player player = ((Player)other);

                        if (player.Velocity.Y == 0)
                        {
                            drawMe = true;
                        }
                        // Pushing up starts it, like a save station: readyToInteract is consumed
                        // so that one push starts one conversation, and letting go of up re-arms it.
                        if (player.yDir == YDir.Up && player.State == (PlayerState.Walking))
                        {
                            if (player.readyToInteract)
                            {
                                Conversation.getInstance().convoKey = cKey;
                                player.readyToInteract = false;
                            }
                        }
                    }
                    else    // Forced conversation
                    {
                        // The same forced key never fires twice in a row, and the trigger removes
                        // itself in both branches.
                        if (Game1.Player.lastForcedConvo != cKey)
                        {
                            Conversation.getInstance().convoKey = cKey;
                            Game1.Player.lastForcedConvo = cKey;
                            this.Alive = false;
                        }
                        else
                        {
                            this.Alive = false;
                        }

                    }
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
                // Draws an 88 by 88 icon centred over the bounding box and 108 pixels above
                // drawPosition, cut from a strip of 64 by 64 frames and tinted with the current
                // fade alpha.
                spriteBatch.Draw(Game1.commonTextures.thumbStick, new Rectangle((int)(drawPosition.X + this.BoundingBox.Width / 2f - 44),
                                                        (int)drawPosition.Y - 108 ,
                                88, 88), new Rectangle(frame * 64, 0, 64, 64), new Color(255, 160, 160, (int)drawAlpha));
        }

    }
}
