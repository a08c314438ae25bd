/*
 * An entity that moves the player to another room, and to another level when DestLevel is set, on
 * touch. A collision with a live Player is handled in two steps. The first switches the game to
 * the Loading state and sets loading. A later collision, while loading is still set, teleports the
 * player to DestVector, builds the destination world (and the level first, if one is named)
 * through WorldFactory, and kills the changer so it cannot fire again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
namespace XBOX_Platforming_Test
{
    public class RoomChanger : Entity
    {
        Game1 game;
        bool loading;
        string destRoom, destLevel;
        /// <summary>
        /// When true, the teleport keeps the player's height above this changer's bottom edge
        /// instead of landing exactly on DestVector.
        /// </summary>
        bool adjust = true;

        Vector2 destVector = Vector2.Zero;

        public RoomChanger(Game1 game) : base(game)
        {
            this.game = game;
            weight = 0;
        }

        public bool Adjust
        {
            get { return adjust; }
            set { adjust = value; }
        }

        public Vector2 DestVector
        {
            get { return destVector; }
            set { destVector = value; }
        }

        public string DestRoom
        {
            get { return destRoom; }
            set { destRoom = value; }
        }

        public string DestLevel
        {
            get { return destLevel; }
            set { destLevel = value; }
        }


        public override void onCollision(Entity other, Vector2 displacement)
        {
            if(other.Alive && other is Player)
            {
                if(!loading)
                {
                    if (game.CurrentWorld != null)
                    {
                        if (game.CurrentWorld.WorldName.Equals("LevelIntro_5"))
                        {
                            game.forceLoadMessage = true;
                        }
                    }

                    game.GameState = GameState.Loading;
                    loading = true;
                }
                else
                {
                    // A null destLevel means the move stays inside the current level and only the
                    // world is replaced.
                    if (destLevel == null)
                    {
                        if (adjust)
                        {
                            // Subtracts the gap between this changer's bottom and the player's
                            // bottom from DestVector.Y. For a changer at y 367 with height 197,
                            // the bottom is at 564. A player whose bottom is at 564 lands on
                            // DestVector.Y, and one whose bottom is at 500 lands 64 pixels higher.
                            Game1.Player.Teleport(new Vector2(destVector.X, destVector.Y - (Position.Y + BoundingBox.Height - (Game1.Player.Position.Y + Game1.Player.BoundingBox.Height))));
                        }
                        else
                        {
                            Game1.Player.Teleport(new Vector2(destVector.X, destVector.Y));
                        }
                        game.CurrentWorld = WorldFactory.getInstance().makeWorld(destRoom);
                        // Clearing loading and Alive ends the handoff. The dead changer takes no
                        // further part, and the new world supplies its own changers.
                        loading = false;
                        Alive = false;
                    }
                    else
                    {
                        if (adjust)
                        {
                            Game1.Player.Teleport(new Vector2(destVector.X, destVector.Y - (Position.Y + BoundingBox.Height - (Game1.Player.Position.Y + Game1.Player.BoundingBox.Height))));
                        }
                        else
                        {
                            Game1.Player.Teleport(new Vector2(destVector.X, destVector.Y));
                        }
                        // The level is replaced before the world, so the new room is built after
                        // the new level is in place.
                        game.CurrentLevel = WorldFactory.getInstance().makeLevel(destLevel);
                        game.CurrentWorld = WorldFactory.getInstance().makeWorld(destRoom);
                        loading = false;
                        Alive = false;
                    }
                }
            }
        }

    }
}
