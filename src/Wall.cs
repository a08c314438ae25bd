/*
 * Solid level geometry that reacts to what hits it by changing the target colour of its linked
 * decoration. onCollision sorts a live colliding entity into player bullets, white player bullets,
 * enemy bullets and colour suckers. Bullets tint or darken the decoration and are then stopped and
 * killed, while a sucker drains one channel into the player's matching health. The ShotsHit and
 * AmountDrained statistics are updated through the stored game reference. EnemyDoor keeps all of
 * this and adds a vertical slide between two heights, carrying its decoration with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Bosses;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test
{
    public class Wall : Entity
    {
        //--------------------------------------
        // Stupid classes don't let the wall know about the game
        // No idea why I made it like this but its easy to fix
        //--------------------------------------
        private Game1 stupidGame;

        //--------------------------------------
        // The decoration = A reference to a decoration which will be drawn over the last
        //--------------------------------------
        public Decoration decoration;

        //--------------------------------------
        // constructor
        // Nothing to see here
        //--------------------------------------
        public Wall(Game1 game)
            : base(game)
        {
            // Weight 0 is set for every wall; EnemyDoor sets it again in its own constructor.
            weight = 0;
            // Within this code the stored game is read only by onCollision, to raise ShotsHit and
            // AmountDrained.
            stupidGame = game;
        }

        //--------------------------------------
        // onCollision
        // Handle player colour changes, bullets hitting it, enemies hitting it
        //--------------------------------------
        public override void onCollision(Entity other, Vector2 displacement)
        {
            // Dead entities are ignored. The bullet branches and the active sucker branch read
            // decoration.targetColour, so a wall must have its decoration set before a live bullet
            // or sucker reaches it; every makeWall call in the level files passes one.
            if (other.Alive == true)
            {
                if (other is PlayerBullet)
                {
                    //---------------------------------------------------------------------------
                    // PLAYER BULLETS
                    //---------------------------------------------------------------------------
                    PlayerBullet bullet = (PlayerBullet)other;
                    // The channel matching the bullet's colour is raised first and then tested. If
                    // it is still at most 208, the shot adds to ShotsHit and plays the normal
                    // impact effect; otherwise only the weak impact effect plays and no hit is
                    // counted.
                    if (bullet.bulletColour == PlayerColour.Red)
                    {
                        decoration.targetColour = ColourEngine.increaseRed(decoration.targetColour);
                        if (ColourEngine.getRed(decoration.targetColour) <= 208)
                        {
                            stupidGame.ShotsHit++;
                            EntityFactory.getInstance().makeFX_playerBulletImpact(bullet);
                        }
                        else
                        {
                            EntityFactory.getInstance().makeFX_playerBulletWeakImpact(bullet);
                        }
                    }
                    else if (bullet.bulletColour == PlayerColour.Blue)
                    {
                        decoration.targetColour = ColourEngine.increaseBlue(decoration.targetColour);
                        if (ColourEngine.getBlue(decoration.targetColour) <= 208)
                        {
                            stupidGame.ShotsHit++;
                            EntityFactory.getInstance().makeFX_playerBulletImpact(bullet);
                        }
                        else
                        {
                            EntityFactory.getInstance().makeFX_playerBulletWeakImpact(bullet);
                        }
                    }
                    else if (bullet.bulletColour == PlayerColour.Yellow)
                    {
                        decoration.targetColour = ColourEngine.increaseYellow(decoration.targetColour);
                        if (ColourEngine.getYellow(decoration.targetColour) <= 208)
                        {
                            stupidGame.ShotsHit++;
                            EntityFactory.getInstance().makeFX_playerBulletImpact(bullet);
                        }
                        else
                        {
                            EntityFactory.getInstance().makeFX_playerBulletWeakImpact(bullet);
                        }
                    }
                    // Whatever its colour, the bullet is killed and its velocity cleared once it
                    // touches the wall. A bullet of any other PlayerColour is removed without
                    // changing the wall.
                    other.Alive = false;
                    other.Velocity = new Vector2(0, 0);
                }
                else if (other is PlayerWhiteBullet)
                {
                    // This sets blowBack on the static Game1.Player, not on the bullet or the
                    // wall.
                    Game1.Player.blowBack = true;
                    //---------------------------------------------------------------------------
                    // WHITE PLAYER BULLET
                    //---------------------------------------------------------------------------
                    //all changes
                    if (ColourEngine.getRed(decoration.targetColour) <= 208)
                    {
                        stupidGame.ShotsHit++;
                    }
                    decoration.targetColour = ColourEngine.increaseRed(decoration.targetColour);
                    decoration.targetColour = ColourEngine.increaseRed(decoration.targetColour);
                    if (ColourEngine.getBlue(decoration.targetColour) <= 208)
                    {
                        stupidGame.ShotsHit++;
                    }
                    decoration.targetColour = ColourEngine.increaseBlue(decoration.targetColour);
                    decoration.targetColour = ColourEngine.increaseBlue(decoration.targetColour);
                    if (ColourEngine.getYellow(decoration.targetColour) <= 208)
                    {
                        stupidGame.ShotsHit++;
                    }
                    decoration.targetColour = ColourEngine.increaseYellow(decoration.targetColour);
                    decoration.targetColour = ColourEngine.increaseYellow(decoration.targetColour);

                    other.Alive = false;
                    // The white bullet gets the explosion effect in place of the impact effects
                    // that coloured player bullets use.
                    EntityFactory.getInstance().makeFX_explosion(other);
                    other.Velocity = new Vector2(0, 0);
                }
                else if (other is EnemyBullet)
                {
                    // A vertical Artemis bullet that is moving up, or whose DrawPosition.Y is
                    // above 640, returns at once. The wall is left unchanged and the bullet stays
                    // alive and moving.
                    if (other is Artemis_AI_Ver)
                    {
                        Artemis_AI_Ver bullet1 = (Artemis_AI_Ver)other;
                        if (bullet1.Up || bullet1.DrawPosition.Y < 640)
                        {
                            return;
                        }
                    }
                    //---------------------------------------------------------------------------
                    // ENEMY BULLET
                    //---------------------------------------------------------------------------
                    EnemyBullet bullet2 = (EnemyBullet)other;
                    // A red, blue or yellow enemy bullet raises the matching channel once. Artemis
                    // bullets, vertical or horizontal, raise it a second time and also create an
                    // explosion effect.
                    if (bullet2.BulletColour == EnemyColour.Red)
                    {                        
                        decoration.targetColour = ColourEngine.increaseRed(decoration.targetColour);
                        if (other is Artemis_AI_Ver || other is Artemis_AI_Hor)
                        {
                            decoration.targetColour = ColourEngine.increaseRed(decoration.targetColour);
                            EntityFactory.getInstance().makeFX_explosion(other);
                        }
                    }
                    else if (bullet2.BulletColour == EnemyColour.Blue)
                    {
                        
                        decoration.targetColour = ColourEngine.increaseBlue(decoration.targetColour);
                        if (other is Artemis_AI_Ver || other is Artemis_AI_Hor)
                        {
                            decoration.targetColour = ColourEngine.increaseBlue(decoration.targetColour);
                            EntityFactory.getInstance().makeFX_explosion(other);
                        }
                    }
                    else if (bullet2.BulletColour == EnemyColour.Yellow)
                    {
                        decoration.targetColour = ColourEngine.increaseYellow(decoration.targetColour);
                        if (other is Artemis_AI_Ver || other is Artemis_AI_Hor)
                        {
                            decoration.targetColour = ColourEngine.increaseYellow(decoration.targetColour);
                            EntityFactory.getInstance().makeFX_explosion(other);
                        }
                    }
                    else if (bullet2.BulletColour == EnemyColour.Black)
                    {
                        // Black bullets darken instead. Each channel that is at 128 or more is
                        // lowered once, and channels below 128 are left as they are.
                        if (ColourEngine.getRed(decoration.targetColour) >= 128)
                        {
                            decoration.targetColour = ColourEngine.decreaseRed(decoration.targetColour);
                        }
                        if (ColourEngine.getBlue(decoration.targetColour) >= 128)
                        {
                            decoration.targetColour = ColourEngine.decreaseBlue(decoration.targetColour);
                        }
                        if (ColourEngine.getYellow(decoration.targetColour) >= 128)
                        {
                            decoration.targetColour = ColourEngine.decreaseYellow(decoration.targetColour);
                        }
                    }

                    // The impact effect plays only when makingSounds is set, but the bullet is
                    // killed and stopped either way.
                    if (bullet2.makingSounds == true)
                    {
                        EntityFactory.getInstance().makeFX_enemyBulletImpact(bullet2);
                    }

                    other.Alive = false;
                    other.Velocity = new Vector2(0, 0);
                }
                else if (other is ColourSucker)
                {
                    //---------------------------------------------------------------------------
                    // COLOUR SUCKER
                    //---------------------------------------------------------------------------
                    ColourSucker sucker = (ColourSucker)other;
                    // The sucker acts only on a collision where its sDelay is exactly 275; at any
                    // other value this branch does nothing.
                    if (sucker.sDelay == 275)
                    {
                        //if the player is yellow and the wall is yellow to some degree
                        if (sucker.player.playerColour == PlayerColour.Yellow)
                        {
                            // The channel matching the player's colour is lowered up to twice,
                            // each time only while it is still at least 128. Each lowering adds 2
                            // health if that health is at most 98, so this path never pushes
                            // health past 100. For example, 97 becomes 99 and then stays, while 98
                            // becomes 100.
                            if (ColourEngine.getYellow(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseYellow(decoration.targetColour);
                                if (sucker.player.healthYellow <= 98) { sucker.player.healthYellow += 2; }
                                // connecting is set only by the first lowering, not by the second.
                                sucker.connecting = true;
                            }
                            if (ColourEngine.getYellow(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseYellow(decoration.targetColour);
                                if (sucker.player.healthYellow <= 98) { sucker.player.healthYellow += 2; }
                            }
                            // AmountDrained rises by 2 for a yellow player even when neither test
                            // passed and nothing was drained; the blue and red branches do the
                            // same.
                            stupidGame.AmountDrained += 2;
                        }
                        else if (sucker.player.playerColour == PlayerColour.Blue)
                        {
                            if (ColourEngine.getBlue(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseBlue(decoration.targetColour);
                                if (sucker.player.healthBlue <= 98) { sucker.player.healthBlue += 2; }
                                sucker.connecting = true;
                            }
                            if (ColourEngine.getBlue(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseBlue(decoration.targetColour);
                                if (sucker.player.healthBlue <= 98) { sucker.player.healthBlue += 2; }
                            }
                            stupidGame.AmountDrained += 2;
                        }
                        else if (sucker.player.playerColour == PlayerColour.Red)
                        {
                            if (ColourEngine.getRed(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseRed(decoration.targetColour);
                                if (sucker.player.healthRed <= 98) { sucker.player.healthRed += 2; }
                                sucker.connecting = true;
                            }
                            if (ColourEngine.getRed(decoration.targetColour) >= 128)
                            {
                                decoration.targetColour = ColourEngine.decreaseRed(decoration.targetColour);
                                if (sucker.player.healthRed <= 98) { sucker.player.healthRed += 2; }
                            }
                            stupidGame.AmountDrained += 2;
                        }
                    }
                }
            }
        }
    }

    //--------------------------------------
    // EnemyDoor
    // Has functions for opening and closing like a door :D
    // Exists so it can be locked out of certain levels etc
    //--------------------------------------
    public class EnemyDoor : Wall
    {
        //----------------------------------
        // Constructor
        // Its really a decoration but it needs some of the stuff of a wall.
        // It uses a decoration to draw its texture
        //----------------------------------
        public EnemyDoor(Game1 game) : base(game)
        {
            // Width and height are fixed here, so every door has the same 44 by 233 size whatever
            // texture its decoration uses.
            width = 44;
            height = 233;
            weight = 0;
            colour = Color.White;
        }

        //----------------------------------
        // closedHeight - y value it should be at when closed
        // openHeight - y value it should be at when fully open
        //----------------------------------
        public int closedHeight, openHeight;
        /// <summary>
        /// timer collects milliseconds between open/closed checks. isOpen starts false, so a new
        /// door moves toward closedHeight until the first check after 1500 ms.
        /// </summary>
        private float timer;
        private bool isOpen;

        //--------------------------------------
        // Update
        // Opens once no enemies or bosses are active, closes otherwise
        //--------------------------------------
        public override void Update(GameTime gameTime)
        {
            // This adds only the milliseconds component of the elapsed time for this frame.
            timer += gameTime.ElapsedGameTime.Milliseconds;

            if (timer > 1500)
            {
                // Once more than 1500 ms have built up, the door decides again: open only when no
                // Enemy and no boss is active, closed otherwise. Between checks the last decision
                // stands, so the door can react up to about 1.5 seconds after the last enemy goes.
                if (EntityFactory.getInstance().HowManyActive<Enemy>() <= 0 && EntityFactory.getInstance().howManyActiveBosses() <= 0)
                {
                    isOpen = true;
                }
                else
                {
                    isOpen = false;
                }
                timer = 0;
            }

            // The door moves 2 pixels per Update toward the height for its current state, and the
            // decoration's Y is reset from the door's new position on the same axis.
            if (isOpen == false && Position.Y != closedHeight)
            {
                if (Position.Y > closedHeight)
                {
                    Position = new Vector2(Position.X, Position.Y - 2);
                    decoration.Position = new Vector2(Position.X, Position.Y - 2);
                }
                else if (Position.Y < closedHeight)
                {
                    Position = new Vector2(Position.X, Position.Y + 2);
                    decoration.Position = new Vector2(Position.X, Position.Y + 2);
                }
            }
            else if (isOpen == true && Position.Y != openHeight)
            {
                if (Position.Y > openHeight)
                {
                    Position = new Vector2(Position.X, Position.Y - 2);
                    decoration.Position = new Vector2(Position.X, Position.Y - 2);
                }
                else if (Position.Y < openHeight)
                {
                    Position = new Vector2(Position.X, Position.Y + 2);
                    decoration.Position = new Vector2(Position.X, Position.Y + 2);
                }
            }

            // base.Update runs after the move, so it sees the new Position.
            base.Update(gameTime);
        }

        //----------------------------------
        // customDraw
        // Not used
        //----------------------------------
        public override void customDraw(SpriteBatch spriteBatch) { ;}

    }
}
