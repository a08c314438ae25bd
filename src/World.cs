/*
 * Represents one room as a drawable game component. The constructor switches the game to loading
 * and calls the virtual customLoadContent. Subclasses override it to fill roomList and
 * Backgrounds, then call LoadContent to set WorldLoaded. Each frame customUpdate runs a hook,
 * applies gravity and movement, and checks pairs of non-fx entities for overlap. customDraw then
 * draws in layers, and both passes walk EntityFactory.getActiveEntities rather than roomList.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Bosses;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test
{
    public class World : DrawableGameComponent
    {

        private string worldName;
        private bool worldLoaded;
        private List<BackgroundImage> backgrounds = new List<BackgroundImage>();
        private List<Entity> RoomList = new List<Entity>();
        /// <summary>
        /// Added to an entity's velocity once per update, scaled by its Weight but not by frame
        /// time.
        /// </summary>
        protected Vector2 gravity = new Vector2(0, 36);
        public Vector2 loadedVector = Vector2.Zero;
        private float deltaTime;
        public List<BackgroundImage> Backgrounds { get { return backgrounds; } set { backgrounds = value; } }
        public List<Entity> roomList { get { return RoomList; } set { RoomList = value; } }
        public string WorldName { get { return worldName; } set { worldName = value; } }
        public bool WorldLoaded { get { return worldLoaded; } set { worldLoaded = value; } }
        public int Length;
        public int Height;
        protected Texture2D blankTexture;
        protected Game1 game;

        public World(Game1 game, string wName)
            : base(game)
        {
            this.game = game;
            WorldName = wName;
            blankTexture = game.Content.Load<Texture2D>("empty");
            game.GameState = GameState.Loading;
            worldLoaded = false;
            // Runs before the subclass constructor body, so overrides see the fields set above but
            // not Length or Height assigned by subclass constructors.
            customLoadContent();
        }

        protected override void LoadContent()
        {
            worldLoaded = true;
            base.LoadContent();
        }

        /// <summary>
        /// Default for rooms with no content: marks the world loaded at once without calling
        /// LoadContent.
        /// </summary>
        protected virtual void customLoadContent()
        {
            worldLoaded = true;
        }

        protected static List<string> getTextureNames()
        {
            return new List<string>();
        }

        /// <summary>
        /// Per-room hook, called at the start of each customUpdate before any entity moves.
        /// </summary>
        public virtual void doExtraStuff(GameTime gameTime) { }

        public void customUpdate(GameTime gameTime)
        {
            // Converts the millisecond part of the elapsed time to seconds; for example, 16 ms
            // gives 0.016.
            deltaTime = (float)(gameTime.ElapsedGameTime.Milliseconds / 1000.0);
            doExtraStuff(gameTime);
            List<Entity> entities = EntityFactory.getActiveEntities();
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].Alive)
                {
                    // Gravity is added only while downward speed is below 1440, so speed can end
                    // one step past it: at weight 1, 1430 becomes 1466 and then stops growing.
                    if (entities[i].Velocity.Y < 90 * 16) //terminal velocity
                    {
                        entities[i].Velocity += gravity * entities[i].Weight;
                    }

                    // Moves by velocity times deltaTime; for example, a velocity of 1440 over
                    // 0.016 s moves 23.04 units.
                    entities[i].Move(entities[i].Velocity * deltaTime);

                    // fxObjects still fall and move but take no part in collisions, on either side
                    // of a pair.
                    if (!(entities[i] is fxObject))
                    {
                        for (int j = 0; j < entities.Count; j++)
                        {
                            if (entities[i] != entities[j] && !(entities[j] is fxObject))
                            {
                                // A non-zero minimum translation distance means the boxes overlap.
                                // Each pair is visited from both sides, so both entities get their
                                // own onCollision call.
                                Vector2 mtd = BoundingBox.CalculateMinimumTranslationDistance(entities[i].BoundingBox, entities[j].BoundingBox);
                                if (mtd != Vector2.Zero)
                                {
                                    entities[i].onCollision(entities[j], mtd);
                                }
                            }
                        }
                    }
                }
            }
            base.Update(gameTime);
        }

        public void customDraw(SpriteBatch spriteBatch, Player player, GameTime gameTime)
        {
            foreach (BackgroundImage b in backgrounds)
            {
                b.customDraw(spriteBatch);
            }


            foreach (Entity e in EntityFactory.getActiveEntities())
            {
                // L6ParticleObject and L6ParticleEmitter entities get their own pass right after
                // the backgrounds, before every other entity.
                if (e is L6ParticleObject || e is L6ParticleEmitter)
                {
                    if (e.Alive)
                    {
                        e.customDraw(spriteBatch);
                    }
                }
            }

            foreach (Entity e in EntityFactory.getActiveEntities())
            {
                if (e.Alive)
                {
                    // Middle pass: draws alive entities that are not blocking volumes (enemy doors
                    // excepted) and not one of the listed types, skipping the player and
                    // fxObjects. Only background decorations are drawn here, and enemies and
                    // bosses also receive gameTime.
                    if (!(e is BlockingVolume) || (e is EnemyDoor))
                    {
                        if (!(e is SaveStation) && !(e is PlayerWhiteBullet)
                        && !(e is Wall) && !(e is SlopedFloor) && !(e is PlayerBullet)
                        && !(e is EnemyBullet) && !(e is RoomChanger) && !(e is EnemyStopper) && !(e is GravityZone))
                        {
                            if (!(e is Player) && !(e is fxObject))
                            {
                                if (e is Decoration)
                                {
                                    if (!((Decoration)e).foreGround)
                                    {
                                        ((Decoration)e).customDraw(spriteBatch);
                                    }
                                }
                                else if (e is Enemy)
                                {
                                    ((Enemy)e).customDraw(spriteBatch, gameTime);
                                }
                                else if (e is Boss)
                                {
                                    ((Boss)e).customDraw(spriteBatch, gameTime);
                                }
                                else
                                {
                                    e.customDraw(spriteBatch);
                                }
                            }
                            // Drawn or skipped, these entities stop here, so only listed types and
                            // blocking volumes reach the VPasswordDoor check.
                            continue;
                        }
                    }
                    if (e is VPasswordDoor)
                    {
                        e.customDraw(spriteBatch);
                    }

                }
            }

            // Draws the static Game1.Player rather than the player parameter, between the middle
            // and foreground passes.
            Game1.Player.customDraw(spriteBatch, gameTime);

            foreach (Entity e in EntityFactory.getActiveEntities())
            {
                if (e.Alive)
                {
                    // Foreground pass: colour suckers, foreground decorations, fxObjects other
                    // than L6ParticleObject, and all three bullet types.
                    if (e is ColourSucker || e is Decoration || (e is fxObject && !(e is L6ParticleObject)) || e is PlayerBullet || e is EnemyBullet || e is PlayerWhiteBullet)
                    {
                        if (e is Decoration)
                        {
                            if (((Decoration)e).foreGround)
                            {
                                ((Decoration)e).customDraw(spriteBatch);
                            }
                        }
                        else
                        {
                            e.customDraw(spriteBatch);
                        }
                    }
                }
            }
        }

    }
}
