/*
 * A conversation trigger entity. On contact with a living Player it either starts its conversation
 * at once, or shows a fading, animated thumb-stick prompt and waits for the player to interact.
 * Collision sets the state and Update then advances the fade and animation. Once the game is in
 * its conversation state, Update also flags the game as beaten.
 */
namespace XBOX_Platforming_Test
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class EndGameConvo : Entity
    {
        private string cKey;
        private Game1 game;
        private bool drawMe;
        private int frame;
        /// <summary>
        /// Prompt opacity, from 0 to 255: it rises by 16 per update while the player is touching
        /// and falls by 8 per update otherwise.
        /// </summary>
        private byte drawAlpha;
        private float timer;
        private bool forcedConvo;

        public EndGameConvo(Game1 game, string cKey, bool forcedConvo) : base(game)
        {
            this.weight = 0f;
            this.cKey = cKey;
            this.forcedConvo = forcedConvo;
            base.Colour = new Color(128, 128, 128, 128);
            this.game = game;
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Takes the current 64x64 cell from row 0 of the thumbStick sheet and scales it to
            // 88x88. It is centred horizontally on the bounding box and placed 108 pixels above
            // drawPosition, with a pink tint at drawAlpha opacity.
            spriteBatch.Draw(Game1.commonTextures.thumbStick, new Rectangle((int) ((this.drawPosition.X + (this.BoundingBox.Width / 2f)) - 44f), ((int) this.drawPosition.Y) - 108, 88, 88), new Rectangle(this.frame * 64, 0, 64, 64), new Color(255, 160, 160, (int) this.drawAlpha));
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive && (other is Player))
            {
                if (this.forcedConvo)
                {
                    // A forced conversation runs at most once per key, because the player
                    // remembers the last forced key. The entity removes itself on either branch,
                    // so a repeat visit just clears it.
                    if (Game1.Player.lastForcedConvo != this.cKey)
                    {
                        Conversation.getInstance().convoKey = this.cKey;
                        Game1.Player.lastForcedConvo = this.cKey;
                        this.Alive = false;
                    }
                    else
                    {
                        this.Alive = false;
                    }
                }
                else
                {
                    Player player = (Player) other;
                    // The prompt shows only while the player is not moving vertically, so it does
                    // not appear mid-jump or mid-fall.
                    if (player.Velocity.Y == 0f)
                    {
                        this.drawMe = true;
                    }
                    // The conversation starts only when the player is idle, not aiming up or down,
                    // and readyToInteract is set. Clearing readyToInteract stops the same contact
                    // from restarting it every frame.
                    if (((player.yDir == YDir.Center) && (player.State == PlayerState.Idle)) && player.readyToInteract)
                    {
                        Conversation.getInstance().convoKey = this.cKey;
                        player.readyToInteract = false;
                    }
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            // BeatTheGame is set once, the first time Update runs while a conversation is active.
            if ((this.game.GameState == GameState.Convo) && !this.game.BeatTheGame)
            {
                this.game.BeatTheGame = true;
            }
            if (this.drawMe)
            {
                if (this.drawAlpha < 255)
                {
                    // The sum is an int, so it cannot wrap. For example, 240 + 16 = 256 is clamped
                    // to 255.
                    if ((this.drawAlpha + 16) >= 255)
                    {
                        this.drawAlpha = 255;
                    }
                    else
                    {
                        this.drawAlpha = (byte) (this.drawAlpha + 16);
                    }
                }
            }
            else if (this.drawAlpha > 0)
            {
                // For example, 8 - 8 = 0 clamps to 0. A fully hidden prompt also rewinds the
                // animation to frame 0.
                if ((this.drawAlpha - 8) <= 0)
                {
                    this.drawAlpha = 0;
                    this.frame = 0;
                }
                else
                {
                    this.drawAlpha = (byte) (this.drawAlpha - 8);
                }
            }
            if (this.drawAlpha != 0)
            {
                this.timer += gameTime.ElapsedGameTime.Milliseconds;
                if (this.timer > 125f)
                {
                    // Frames run 0 to 6 (seven cells), one step per more than 125 ms, and only
                    // while the prompt is at least partly visible.
                    if ((this.frame + 1) > 6)
                    {
                        this.frame = 0;
                    }
                    else
                    {
                        this.frame++;
                    }
                    this.timer = 0f;
                }
            }
            // drawMe is cleared every update, so the prompt stays visible only while onCollision
            // keeps setting it.
            this.drawMe = false;
            base.Update(gameTime);
        }
    }
}
