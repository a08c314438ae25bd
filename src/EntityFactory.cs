using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Bosses;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Makes every entity and keeps the active set of the current room.
    ///
    /// Entities a level builds are returned for the level to put in its roomList; populateList
    /// later makes that list the active set and registers its entities as game components, so
    /// their Update and Draw run. Entities made while a room runs (shots, effects, dynamic
    /// entities) are added to the active set and registered at once.
    /// </summary>
    public class EntityFactory
    {
        /// <summary>
        /// Health a normal shot takes from the player's current colour; Player only fires with at
        /// least this much.
        /// </summary>
        private const int SHOT_COST = 4;
        /// <summary>
        /// Health a white shot takes from each colour; Player only fires with at least this much.
        /// </summary>
        private const int WHITE_SHOT_COST = 7;
        /// <summary>
        /// Cooldown set after a shot; Player lowers it by SHOT_DELAY (50) each frame.
        /// </summary>
        private const int SHOT_SDELAY = 250;

        static Game1 game;
        private static EntityFactory instance;
        private static List<Entity> activeEntities = new List<Entity>();
        private static Random rand = new Random();

        private EntityFactory() { }

        /// <summary>
        /// Called in Game1.Initialize. The first game passed in is kept for every entity made.
        /// </summary>
        public static EntityFactory getInstance(Game1 _game)
        {
            if (instance == null)
            {
                game = _game;
                instance = new EntityFactory();
            }
            return instance;
        }

        /// <summary>
        /// Returns null until getInstance(Game1) has run once.
        /// </summary>
        public static EntityFactory getInstance()
        {
            return instance;
        }

        #region Active set

        /// <summary>
        /// Makes the world's roomList the active set, with the player in it. Entities of the
        /// previous set stop being game components; those of the new set become components.
        /// </summary>
        public static void populateList(World world)
        {
            for (int i = game.Components.Count - 1; i >= 0; i--)
            {
                if (game.Components[i] is Entity && game.Components[i] != Game1.Player)
                    game.Components.RemoveAt(i);
            }

            // A room changer swaps rooms inside the old room's update loop; without the player,
            // that loop no longer pushes the moved player out of the old room's walls.
            activeEntities.Remove(Game1.Player);
            activeEntities = world.roomList;
            if (!activeEntities.Contains(Game1.Player))
                activeEntities.Add(Game1.Player);

            foreach (Entity e in activeEntities)
            {
                if (!game.Components.Contains(e))
                    game.Components.Add(e);
            }
        }

        /// <summary>
        /// Drops dead entities from the active set, then returns the set itself. They stay game
        /// components until the room changes, so a trigger that dies on contact still updates.
        /// Entities made later are appended to this same list.
        /// </summary>
        public static List<Entity> getActiveEntities()
        {
            for (int i = activeEntities.Count - 1; i >= 0; i--)
            {
                if (!activeEntities[i].Alive)
                    activeEntities.RemoveAt(i);
            }
            return activeEntities;
        }

        /// <summary>
        /// Live walls (sloped floors, pass-through, exploding and enemy doors included) and
        /// blocking volumes (beams and password doors included), in active-set order.
        /// </summary>
        public static List<Entity> getBlockingSurfaces()
        {
            List<Entity> surfaces = new List<Entity>();
            foreach (Entity e in activeEntities)
            {
                if (e.Alive && (e is Wall || e is BlockingVolume))
                    surfaces.Add(e);
            }
            return surfaces;
        }

        /// <summary>
        /// Number of live entities of type T in the active set.
        /// </summary>
        public int HowManyActive<T>() where T : Entity
        {
            int count = 0;
            foreach (Entity e in activeEntities)
            {
                if (e is T && e.Alive)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Number of live bosses not yet defeated; a defeated boss stays alive on the floor.
        /// </summary>
        public int howManyActiveBosses()
        {
            int count = 0;
            foreach (Entity e in activeEntities)
            {
                if (e is Boss && e.Alive && ((Boss)e).State != BossState.Defeated)
                    count++;
            }
            return count;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Sets the size fields and a bounding box of that size, then teleports to pos.
        /// </summary>
        private static T place<T>(T e, Vector2 pos, float width, float height) where T : Entity
        {
            e.width = (int)width;
            e.height = (int)height;
            e.BoundingBox = new BoundingBox(width, height);
            e.Teleport(pos);
            return e;
        }

        /// <summary>
        /// Gives the entity a bounding box of the size its class set, then teleports to pos.
        /// </summary>
        private static T place<T>(T e, Vector2 pos) where T : Entity
        {
            e.BoundingBox = new BoundingBox(e.width, e.height);
            e.Teleport(pos);
            return e;
        }

        /// <summary>
        /// Adds an entity made while a room runs to the active set and the game components.
        /// </summary>
        private static T addActive<T>(T e) where T : Entity
        {
            activeEntities.Add(e);
            game.Components.Add(e);
            return e;
        }

        /// <summary>
        /// Centre of the entity's bounding box.
        /// </summary>
        private static Vector2 centreOf(Entity e)
        {
            return new Vector2(e.Position.X + e.BoundingBox.Width / 2, e.Position.Y + e.BoundingBox.Height / 2);
        }

        private static EnemyColour enemyColourOf(Entity e)
        {
            if (e is Enemy)
                return ((Enemy)e).EnemyColour;
            if (e is Boss)
                return ((Boss)e).EnemyColour;
            if (e is EnemyBullet)
                return ((EnemyBullet)e).BulletColour;
            return EnemyColour.Red;
        }

        private static Vector2 shotVectorOf(Entity e)
        {
            if (e is Enemy)
                return ((Enemy)e).shotVector;
            if (e is Boss)
                return ((Boss)e).shotVector;
            return Vector2.Zero;
        }

        /// <summary>
        /// The red, blue and yellow used for bosses and zones; black for black.
        /// </summary>
        private static Color tintOf(EnemyColour colour)
        {
            if (colour == EnemyColour.Red)
                return new Color(227, 44, 44);
            if (colour == EnemyColour.Blue)
                return new Color(54, 75, 234);
            if (colour == EnemyColour.Yellow)
                return new Color(255, 246, 0);
            if (colour == EnemyColour.Black)
                return new Color(0, 0, 0);
            return new Color(128, 128, 128);
        }

        private static void playSound(SoundEffect sound)
        {
            sound.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
        }

        #endregion

        #region Player and player shots

        /// <summary>
        /// Makes the player with a width by height bounding box (the sprite is wider) and registers
        /// it as a component, so its content loads. A previous player stops being a component.
        /// </summary>
        public Player makePlayer(Vector2 position, int width, int height, Player oldPlayer)
        {
            if (oldPlayer != null)
            {
                game.Components.Remove(oldPlayer);
                activeEntities.Remove(oldPlayer);
            }
            Player player = new Player(game);
            player.BoundingBox = new BoundingBox(width, height);
            player.Teleport(position);
            game.Components.Add(player);
            return player;
        }

        /// <summary>
        /// Fires a shot of the player's colour and charges its cost and cooldown.
        /// </summary>
        public PlayerBullet makeBullet(Vector2 position, Vector2 shotVector)
        {
            Player player = Game1.Player;
            PlayerBullet bullet = addActive(place(new PlayerBullet(game, player.playerColour), position));
            bullet.Velocity = shotVector;

            if (player.playerColour == PlayerColour.Red)
                player.healthRed -= SHOT_COST;
            else if (player.playerColour == PlayerColour.Blue)
                player.healthBlue -= SHOT_COST;
            else
                player.healthYellow -= SHOT_COST;
            player.sDelay = SHOT_SDELAY;

            playSound(Game1.commonTextures.sfx_playerFire);
            return bullet;
        }

        /// <summary>
        /// Fires a white shot unless one is still live; whiteFiredOkay tells the player whether it
        /// was made. The shot waits at the player until blowBack releases it on shotVector.
        /// </summary>
        public PlayerWhiteBullet makeWhiteBullet(Vector2 position, Vector2 shotVector)
        {
            Player player = Game1.Player;
            if (HowManyActive<PlayerWhiteBullet>() > 0)
                return null;

            PlayerWhiteBullet bullet = addActive(place(new PlayerWhiteBullet(game), position));
            bullet.storedVelocity = shotVector;

            player.healthRed -= WHITE_SHOT_COST;
            player.healthBlue -= WHITE_SHOT_COST;
            player.healthYellow -= WHITE_SHOT_COST;
            player.sDelay = SHOT_SDELAY;
            player.whiteFiredOkay = true;
            return bullet;
        }

        /// <summary>
        /// Starts a colour-sucking attack unless one is still live.
        /// </summary>
        public ColourSucker makeColourSucker(Player player)
        {
            if (HowManyActive<ColourSucker>() > 0)
                return null;

            ColourSucker sucker = new ColourSucker(game);
            sucker.player = player;
            sucker.sDelay = ColourSucker.MAX_SDELAY;
            return addActive(place(sucker, player.Position, 40, 80));
        }

        #endregion

        #region Level geometry and scenery

        public Decoration makeDecoration(Texture2D texture, Vector2 position, Color colour)
        {
            return makeDecoration(texture, position, colour, false);
        }

        /// <summary>
        /// A decoration as large as its texture.
        /// </summary>
        public Decoration makeDecoration(Texture2D texture, Vector2 position, Color colour, bool foreGround)
        {
            return place(new Decoration(game, texture, position, colour, foreGround), position, texture.Width, texture.Height);
        }

        public FacingDecoration makeFacingDecoration(Texture2D texture, Vector2 position, Color colour, bool foreGround)
        {
            return place(new FacingDecoration(game, texture, position, colour, foreGround), position);
        }

        /// <summary>
        /// A facing decoration whose frames change every 150 ms instead of every 1 to 2 seconds.
        /// </summary>
        public FacingDecoration makeFacingFastDecoration(Texture2D texture, Vector2 position, Color colour, bool foreGround)
        {
            FacingDecoration decoration = makeFacingDecoration(texture, position, colour, foreGround);
            decoration.fps = 150;
            return decoration;
        }

        public Wall makeWall(Vector2 position, float width, float height, Decoration decoration)
        {
            Wall wall = place(new Wall(game), position, width, height);
            wall.decoration = decoration;
            return wall;
        }

        public SlopedFloor makeSlopedFloor(Vector2 position, float width, float height, bool positive, Decoration decoration)
        {
            SlopedFloor floor = place(new SlopedFloor(game), position, width, height);
            floor.Positive = positive;
            floor.slopeRatio = height / width;
            floor.decoration = decoration;
            return floor;
        }

        public PassThruWall makePassThruWall(Vector2 position, float width, float height, Decoration decoration)
        {
            PassThruWall wall = place(new PassThruWall(game), position, width, height);
            wall.decoration = decoration;
            return wall;
        }

        public ExplodingWall makeExplodingWall(Vector2 position, float width, float height, Decoration decoration)
        {
            ExplodingWall wall = place(new ExplodingWall(game), position, width, height);
            wall.decoration = decoration;
            return wall;
        }

        /// <summary>
        /// A door that starts closed at position and rises (or falls) to openHeight once no enemy
        /// or boss is left.
        /// </summary>
        public EnemyDoor makeEnemyDoor(Vector2 position, int openHeight, Decoration decoration)
        {
            EnemyDoor door = place(new EnemyDoor(game), position);
            door.decoration = decoration;
            door.closedHeight = (int)position.Y;
            door.openHeight = openHeight;
            return door;
        }

        public BlockingVolume makeBlockingVolume(Vector2 position, float width, float height)
        {
            return place(new BlockingVolume(game), position, width, height);
        }

        public PoweredBeam makePoweredBeam(Vector2 position, float width, float height, Decoration powerSource, Decoration beam)
        {
            PoweredBeam poweredBeam = place(new PoweredBeam(game), position, width, height);
            poweredBeam.powerSource = powerSource;
            poweredBeam.beam = beam;
            return poweredBeam;
        }

        /// <summary>
        /// A door closed at position that opens to openHeight (an absolute Y) while the three
        /// decorations match their colours.
        /// </summary>
        public VPasswordDoor makeVPasswordDoor(Vector2 position, float width, float height,
            Decoration deco1, Color colour1, Decoration deco2, Color colour2, Decoration deco3, Color colour3,
            int openHeight)
        {
            VPasswordDoor door = place(new VPasswordDoor(game), position, width, height);
            door.deco1 = deco1;
            door.targetColour1 = colour1;
            door.deco2 = deco2;
            door.targetColour2 = colour2;
            door.deco3 = deco3;
            door.targetColour3 = colour3;
            door.closedHeight = (int)position.Y;
            door.openHeight = openHeight;
            return door;
        }

        public GravityZone makeGravityZone(Vector2 position, float width, float height, Decoration decoration)
        {
            GravityZone zone = place(new GravityZone(game), position, width, height);
            zone.decoration = decoration;
            return zone;
        }

        public RestrictedZone makeRestrictedZone(Vector2 position, float width, float height, EnemyColour colour, Decoration decoration)
        {
            return place(new RestrictedZone(game, colour, (int)width, (int)height, decoration), position, width, height);
        }

        public EnemyStopper makeEnemyStopper(Vector2 position)
        {
            return place(new EnemyStopper(game), position);
        }

        #endregion

        #region Triggers

        public RoomChanger makeRoomChanger(Vector2 position, float width, float height, string destRoom, Vector2 destVector, bool walking)
        {
            return makeRoomChanger(position, width, height, null, destRoom, destVector, walking);
        }

        /// <summary>
        /// A trigger that takes the player to destRoom, first building destLevel when it is not
        /// null. With walking set, the player keeps its height above the trigger's bottom edge.
        /// </summary>
        public RoomChanger makeRoomChanger(Vector2 position, float width, float height, string destLevel, string destRoom, Vector2 destVector, bool walking)
        {
            RoomChanger changer = place(new RoomChanger(game), position, width, height);
            changer.DestLevel = destLevel;
            changer.DestRoom = destRoom;
            changer.DestVector = destVector;
            changer.Adjust = walking;
            return changer;
        }

        public SaveStation makeSaveStation(Vector2 position, float width, float height, bool simpleStation)
        {
            return makeSaveStation(position, width, height, simpleStation, null, null, Vector2.Zero);
        }

        public SaveStation makeSaveStation(Vector2 position, float width, float height, bool simpleStation, string nextRoom, string nextLevel, Vector2 destVector)
        {
            return place(new SaveStation(game, simpleStation, nextRoom, nextLevel, destVector), position, width, height);
        }

        /// <summary>
        /// A save station that joins the running room.
        /// </summary>
        public SaveStation makeDynamicSaveStation(Vector2 position, float width, float height, bool simpleStation, string nextRoom, string nextLevel, Vector2 destVector)
        {
            return addActive(makeSaveStation(position, width, height, simpleStation, nextRoom, nextLevel, destVector));
        }

        public ConvoTest makeConvoTest(Vector2 position, float width, float height, string convoKey, bool forcedConvo)
        {
            return place(new ConvoTest(game, convoKey, forcedConvo), position, width, height);
        }

        /// <summary>
        /// A conversation trigger that joins the running room.
        /// </summary>
        public ConvoTest makeDynamicConvo(Vector2 position, float width, float height, string convoKey, bool forcedConvo)
        {
            return addActive(makeConvoTest(position, width, height, convoKey, forcedConvo));
        }

        public EndGameConvo makeEndGameConvo(Vector2 position, float width, float height, string convoKey, bool forcedConvo)
        {
            return place(new EndGameConvo(game, convoKey, forcedConvo), position, width, height);
        }

        public DanceParty makeDanceParty(Vector2 position, int dpNumber)
        {
            return place(new DanceParty(game, dpNumber), position);
        }

        /// <summary>
        /// An invisible trigger that plays the named sound effect once when the player touches it.
        /// </summary>
        public SFXPlayer makeSFXPlayer(Game1 game, string soundName, Vector2 position)
        {
            return place(new SFXPlayer(game, soundName), position);
        }

        #endregion

        #region Enemies

        private static T makeEnemy<T>(T enemy, Vector2 position, Z_EnemyHelper helper) where T : Enemy
        {
            place(enemy, position);
            enemy.Helper = helper;
            return enemy;
        }

        /// <summary>
        /// The probe box special enemy types use to test the colour under them; the enemy moves it.
        /// </summary>
        public Z_EnemyHelper makeEnemyHelper()
        {
            return place(new Z_EnemyHelper(game), Vector2.Zero);
        }

        public E_Hopper makeEnemy_Hopper(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy_Hopper(position, colour, type, null);
        }

        public E_Hopper makeEnemy_Hopper(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Hopper(game, colour, type), position, helper);
        }

        public E_Walker makeEnemy_Walker(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Walker(game, colour, type), position, helper);
        }

        public E_Jumper makeEnemy_Jumper(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Jumper(game, colour, type), position, helper);
        }

        public E_Melee makeEnemy_Melee(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy_Melee(position, colour, type, null);
        }

        public E_Melee makeEnemy_Melee(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Melee(game, colour, type), position, helper);
        }

        public E_Thwomp makeEnemy_Thwomp(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy_Thwomp(position, colour, type, null);
        }

        public E_Thwomp makeEnemy_Thwomp(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Thwomp(game, colour, type), position, helper);
        }

        public E_Magnet makeEnemy_Magnet(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy_Magnet(position, colour, type, null);
        }

        public E_Magnet makeEnemy_Magnet(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Magnet(game, colour, type), position, helper);
        }

        /// <summary>
        /// A magnet of a random colour (red, yellow or blue) that joins the running room.
        /// </summary>
        public E_Magnet makeEnemy_MagnetDynamic(Vector2 position)
        {
            EnemyColour[] colours = { EnemyColour.Red, EnemyColour.Yellow, EnemyColour.Blue };
            return addActive(makeEnemy_Magnet(position, colours[rand.Next(colours.Length)], EnemyType.Normal, null));
        }

        public E_Floor makeEnemy_Floor(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy_Floor(position, colour, type, null);
        }

        public E_Floor makeEnemy_Floor(Vector2 position, EnemyColour colour, EnemyType type, Z_EnemyHelper helper)
        {
            return makeEnemy(new E_Floor(game, colour, type), position, helper);
        }

        public E_Flyer makeEnemy_Flyer(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy(new E_Flyer(game, colour, type), position, null);
        }

        public E_Filler makeEnemy_Filler(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy(new E_Filler(game, colour, type), position, null);
        }

        public E_CannonL makeEnemy_CannonL(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy(new E_CannonL(game, colour, type), position, null);
        }

        public E_CannonR makeEnemy_CannonR(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy(new E_CannonR(game, colour, type), position, null);
        }

        public tutTarget makeEnemy_Target(Vector2 position, EnemyColour colour, EnemyType type)
        {
            return makeEnemy(new tutTarget(game, colour, type), position, null);
        }

        /// <summary>
        /// A patroller that moves horizontally when hPatrolling is true, vertically otherwise.
        /// </summary>
        public E_Patroller makeEnemy_Patroller(Vector2 position, EnemyColour colour, bool hPatrolling)
        {
            E_Patroller patroller = makeEnemy(new E_Patroller(game, colour, EnemyType.Normal), position, null);
            patroller.hPatrolling = hPatrolling;
            return patroller;
        }

        /// <summary>
        /// A falling landslide; black, so it hurts every colour.
        /// </summary>
        public Z_Landslide makeLandSlide(Vector2 position)
        {
            return makeEnemy(new Z_Landslide(game, EnemyColour.Black, EnemyType.Black), position, null);
        }

        /// <summary>
        /// The melee swing of an E_Melee; it follows its owner.
        /// </summary>
        public Z_MeleeAttack makeEnemy_MeleeAttack(E_Melee parent, bool right, Texture2D spriteSheet)
        {
            Z_MeleeAttack attack = new Z_MeleeAttack(game, parent.EnemyColour, EnemyType.Normal, parent, spriteSheet, right);
            return addActive(makeEnemy(attack, parent.Position, null));
        }

        /// <summary>
        /// A harmful explosion centred on the entity, in its colour.
        /// </summary>
        public Z_Explosion makeEnemy_Explosion(Entity source)
        {
            Z_Explosion explosion = new Z_Explosion(game, enemyColourOf(source), EnemyType.Normal);
            makeEnemy(explosion, centreOf(source) - new Vector2(explosion.width / 2, explosion.height / 2), null);
            playSound(Game1.commonTextures.sfx_commonExplosion);
            return addActive(explosion);
        }

        /// <summary>
        /// A shot from the centre point given, in the shooter's colour and along its shotVector.
        /// </summary>
        public EnemyBullet makeEnemyBullet(Vector2 centre, Entity shooter)
        {
            return makeEnemyBullet(centre, shooter, true);
        }

        /// <summary>
        /// As above; only a bullet making sounds plays the shot sound (and later its impact).
        /// </summary>
        public EnemyBullet makeEnemyBullet(Vector2 centre, Entity shooter, bool makingSounds)
        {
            EnemyBullet bullet = new EnemyBullet(game, enemyColourOf(shooter));
            place(bullet, centre - new Vector2(bullet.width / 2, bullet.height / 2));
            bullet.Colour = tintOf(bullet.BulletColour);
            bullet.Velocity = shotVectorOf(shooter);
            bullet.makingSounds = makingSounds;
            if (makingSounds)
                playSound(Game1.commonTextures.sfx_enemyShot1);
            return addActive(bullet);
        }

        public ExplodingBullet makeExplodingBullet(Vector2 position, Entity shooter)
        {
            ExplodingBullet bullet = place(new ExplodingBullet(game), position);
            bullet.Velocity = shotVectorOf(shooter);
            playSound(Game1.commonTextures.sfx_enemyShot2);
            return addActive(bullet);
        }

        #endregion

        #region Bosses and their attacks

        /// <summary>
        /// Places the boss and makes it the game's boss, which shows its health bar.
        /// </summary>
        private static T makeBoss<T>(T boss, Vector2 position) where T : Boss
        {
            place(boss, position);
            game.Boss = boss;
            return boss;
        }

        public B_Apollo makeBoss_Apollo(Vector2 position)
        {
            return makeBoss(new B_Apollo(game, EnemyColour.Red), position);
        }

        public B_Apollo_NoFight makeBoss_Apollo_NoFight(Vector2 position, Decoration fade)
        {
            return makeBoss(new B_Apollo_NoFight(game, EnemyColour.Red, fade), position);
        }

        public B_Artemis makeBoss_Artemis(Vector2 position)
        {
            return makeBoss(new B_Artemis(game, EnemyColour.Yellow), position);
        }

        public B_Prometheus makeBoss_Prometheus(Vector2 position)
        {
            return makeBoss(new B_Prometheus(game, EnemyColour.Red), position);
        }

        public B_Nemosyne makeBoss_Nemosyne(Vector2 position, GravityZone gZone)
        {
            return makeBoss(new B_Nemosyne(game, EnemyColour.Red, gZone), position);
        }

        public B_Nemesis makeBoss_Nemesis(Vector2 position)
        {
            return makeBoss(new B_Nemesis(game, EnemyColour.Red), position);
        }

        public B_Controls makeBoss_Controls(Vector2 position)
        {
            return makeBoss(new B_Controls(game, EnemyColour.Red), position);
        }

        public B_Blackv2 makeBoss_BlackV2(Vector2 position, Decoration dZone, Decoration top, Decoration bottom)
        {
            return makeBoss(new B_Blackv2(game, EnemyColour.Black, dZone, top, bottom), position);
        }

        /// <summary>
        /// The first Black fight. It is red, not black, so normal shots hurt it (Boss takes only
        /// white shots from a black boss). The slots are where it slams; the wood decorations and
        /// the floor volume are what it breaks.
        /// </summary>
        public B_Blackv1 makeBoss_BlackV1(Vector2 position, Decoration woodG, Decoration woodM, Decoration woodB, BlockingVolume bottom,
            Decoration slot1, Decoration slot2, Decoration slot3, Decoration slot4,
            Decoration slot5, Decoration slot6, Decoration slot7, Decoration slot8)
        {
            Decoration[] slots = { slot1, slot2, slot3, slot4, slot5, slot6, slot7, slot8 };
            return makeBoss(new B_Blackv1(game, EnemyColour.Red, woodG, woodM, woodB, bottom, slots), position);
        }

        public Artemis_AI_Hor makeAI_Hor(Vector2 position, Game1 game, Texture2D sprite, bool right, Boss boss)
        {
            Artemis_AI_Hor ai = place(new Artemis_AI_Hor(game, boss.EnemyColour, sprite, right), position);
            ai.Colour = tintOf(boss.EnemyColour);
            return addActive(ai);
        }

        /// <summary>
        /// A vertical shot launched upward from position.
        /// </summary>
        public Artemis_AI_Ver makeAI_Ver(Vector2 position, Game1 game, Texture2D sprite, Boss boss)
        {
            Artemis_AI_Ver ai = place(new Artemis_AI_Ver(game, boss.EnemyColour, sprite, true), position);
            ai.Colour = tintOf(boss.EnemyColour);
            return addActive(ai);
        }

        /// <summary>
        /// A stationary fireball centred on the player; it flickers before it becomes harmful.
        /// </summary>
        public Prometheus_Fireball makePrometheus_FireBall(Boss boss, Texture2D spriteSheet)
        {
            Prometheus_Fireball fireBall = new Prometheus_Fireball(game, boss.EnemyColour, EnemyType.Normal, spriteSheet);
            makeEnemy(fireBall, centreOf(Game1.Player) - new Vector2(fireBall.width / 2, fireBall.height / 2), null);
            return addActive(fireBall);
        }

        public Prometheus_Firejet makePrometheus_FireJet(Boss boss, Texture2D spriteSheet, Vector2 position)
        {
            return addActive(makeEnemy(new Prometheus_Firejet(game, boss.EnemyColour, EnemyType.Normal, spriteSheet), position, null));
        }

        public Nemesis_Laser makeNemesis_Laser(Boss boss, Vector2 position, int laserType, Texture2D spriteSheet)
        {
            return addActive(makeEnemy(new Nemesis_Laser(game, boss.EnemyColour, EnemyType.Normal, laserType, spriteSheet), position, null));
        }

        /// <summary>
        /// A homing target launched from the boss's centre.
        /// </summary>
        public Nemesis_Target makeNemesis_Target(Boss boss, Texture2D spriteSheet)
        {
            Nemesis_Target target = new Nemesis_Target(game, boss.EnemyColour, EnemyType.Normal, spriteSheet);
            makeEnemy(target, centreOf(boss) - new Vector2(target.width / 2, target.height / 2), null);
            return addActive(target);
        }

        /// <summary>
        /// The boss's beam. It stays out of the active set: the boss updates and draws it.
        /// </summary>
        public Nemosyne_Laser makeNemosyne_Laser(B_Nemosyne boss)
        {
            return place(new Nemosyne_Laser(game, boss.laserBeam), boss.Position);
        }

        #endregion

        #region Effects

        /// <summary>
        /// An explosion twice the size of the entity, centred on it.
        /// </summary>
        public Explosion makeFX_explosion(Entity source)
        {
            float size = Math.Max(source.BoundingBox.Width, source.BoundingBox.Height) * 2;
            return addActive(place(new Explosion(game), centreOf(source) - new Vector2(size / 2, size / 2), size, size));
        }

        public Explosion makeFX_colouredExplosion(Entity source, Color colour)
        {
            Explosion explosion = makeFX_explosion(source);
            explosion.Colour = colour;
            return explosion;
        }

        public Smoke makeFX_smoke(Entity source)
        {
            return makeFX_smoke(source, 80);
        }

        /// <summary>
        /// A size by size smoke puff near the entity's centre.
        /// </summary>
        public Smoke makeFX_smoke(Entity source, int size)
        {
            Vector2 jitter = new Vector2(rand.Next(-16, 17), rand.Next(-16, 17));
            return addActive(place(new Smoke(game), centreOf(source) - new Vector2(size / 2, size / 2) + jitter, size, size));
        }

        /// <summary>
        /// A piece of debris thrown up from the entity's centre.
        /// </summary>
        public Debris makeFX_debris(Entity source)
        {
            Debris debris = new Debris(game);
            place(debris, centreOf(source) - new Vector2(debris.width / 2, debris.height / 2));
            debris.debrisNumber = rand.Next(Game1.commonTextures.debris.Width / debris.width);
            debris.Velocity = new Vector2(rand.Next(-300, 301), rand.Next(-800, -299));
            return addActive(debris);
        }

        /// <summary>
        /// A dust puff at the entity's feet, drawn at the given alpha.
        /// </summary>
        public dustCloud makeFX_dustCloud(Entity source, int alpha)
        {
            dustCloud dust = new dustCloud(game);
            Vector2 feet = new Vector2(centreOf(source).X, source.Position.Y + source.BoundingBox.Height);
            place(dust, feet - new Vector2(dust.width / 2, dust.height));
            dust.dustAlpha = (byte)alpha;
            return addActive(dust);
        }

        public bulletEnergy makeFX_bulletEnergy(Entity source, Color colour)
        {
            bulletEnergy energy = new bulletEnergy(game, colour);
            Vector2 jitter = new Vector2(rand.Next(-12, 13), rand.Next(-12, 13));
            return addActive(place(energy, centreOf(source) - new Vector2(energy.width / 2, energy.height / 2) + jitter));
        }

        private playerBulletImpact makeImpact(Entity source)
        {
            playerBulletImpact impact = new playerBulletImpact(game);
            return addActive(place(impact, centreOf(source) - new Vector2(impact.width / 2, impact.height / 2)));
        }

        public playerBulletImpact makeFX_playerBulletImpact(PlayerBullet bullet)
        {
            playerBulletImpact impact = makeImpact(bullet);
            impact.fxColour = bullet.bulletColour;
            playSound(Game1.commonTextures.sfx_bulletStrongHit);
            return impact;
        }

        /// <summary>
        /// A pale impact for a shot that did nothing.
        /// </summary>
        public playerBulletImpact makeFX_playerBulletWeakImpact(PlayerBullet bullet)
        {
            playerBulletImpact impact = makeImpact(bullet);
            impact.Colour = new Color(255, 255, 255, 192);
            playSound(Game1.commonTextures.sfx_bulletWeakHit);
            return impact;
        }

        public playerBulletImpact makeFX_enemyBulletImpact(EnemyBullet bullet)
        {
            playerBulletImpact impact = makeImpact(bullet);
            if (bullet.BulletColour == EnemyColour.Red)
                impact.fxColour = PlayerColour.Red;
            else if (bullet.BulletColour == EnemyColour.Blue)
                impact.fxColour = PlayerColour.Blue;
            else if (bullet.BulletColour == EnemyColour.Yellow)
                impact.fxColour = PlayerColour.Yellow;
            else
                impact.Colour = new Color(255, 255, 255, 192);
            return impact;
        }

        public landSlideFX makeFX_landSlide(Game1 game)
        {
            return place(new landSlideFX(game), Vector2.Zero);
        }

        /// <summary>
        /// A falling rock just above a random point of the top edge of the screen.
        /// </summary>
        public landSlideObject makeFX_landSlideObject(Game1 game)
        {
            Texture2D sheet = game.levelContent.Load<Texture2D>(@"Sprites\VFX\landSlide");
            int rockDim = rand.Next(56, 129);
            landSlideObject rock = new landSlideObject(game, rand.Next(sheet.Width / 128), rockDim, rand.Next(1, 9));
            Vector2 position = new Vector2(Game1.Camera.Position.X + rand.Next(0, 1280), Game1.Camera.Position.Y - rockDim);
            return addActive(place(rock, position));
        }

        public L4ParticleEmitter makeFX_l4ParticleEmitter(Game1 game, Vector2 position, int width, int height, Vector2 particleVelocity, GravityZone gZone)
        {
            return place(new L4ParticleEmitter(game, width, height, particleVelocity, gZone), position, width, height);
        }

        public L5ParticleEmitter makeFX_l5ParticleEmitter(Game1 game, Vector2 position, int width, int height, Vector2 particleVelocity, Decoration deco)
        {
            return place(new L5ParticleEmitter(game, width, height, particleVelocity, deco), position, width, height);
        }

        public L6ParticleEmitter makeFX_l6ParticleEmitter(Game1 game, Vector2 position, int width, int height, Vector2 particleVelocity)
        {
            return place(new L6ParticleEmitter(game, width, height, particleVelocity), position, width, height);
        }

        /// <summary>
        /// A random point inside the area.
        /// </summary>
        private static Vector2 pointIn(Vector2 position, float width, float height)
        {
            return new Vector2(position.X + rand.Next(0, (int)width + 1), position.Y + rand.Next(0, (int)height + 1));
        }

        /// <summary>
        /// A square particle somewhere in the emitter's gravity zone, in the emitter's colour.
        /// </summary>
        public L4ParticleObject makeFX_l4ParticleObject(Game1 game, L4ParticleEmitter emitter)
        {
            Texture2D sheet = game.levelContent.Load<Texture2D>(@"Sprites\VFX\Particles\p_square");
            L4ParticleObject particle = new L4ParticleObject(game, rand.Next(sheet.Width / 64), rand.Next(16, 49));
            place(particle, pointIn(emitter.gZone.Position, emitter.gZone.BoundingBox.Width, emitter.gZone.BoundingBox.Height));
            particle.Colour = emitter.Colour;
            particle.Velocity = emitter.particleVelocity;
            particle.timer = rand.Next(1000, 3000);
            return addActive(particle);
        }

        /// <summary>
        /// A square particle somewhere in the emitter's area, in the emitter's colour.
        /// </summary>
        public L5ParticleObject makeFX_l5ParticleObject(Game1 game, L5ParticleEmitter emitter)
        {
            Texture2D sheet = game.levelContent.Load<Texture2D>(@"Sprites\VFX\Particles\p_square");
            L5ParticleObject particle = new L5ParticleObject(game, rand.Next(sheet.Width / 64), rand.Next(16, 49), 0);
            place(particle, pointIn(emitter.Position, emitter.width, emitter.height));
            particle.Colour = emitter.Colour;
            particle.Velocity = emitter.particleVelocity;
            particle.timer = rand.Next(1000, 3000);
            return addActive(particle);
        }

        /// <summary>
        /// A cloud particle somewhere in the emitter's area.
        /// </summary>
        public L6ParticleObject makeFX_l6ParticleObject(Game1 game, L6ParticleEmitter emitter)
        {
            Texture2D sheet = game.levelContent.Load<Texture2D>(@"Sprites\VFX\Particles\p_clouds");
            L6ParticleObject particle = new L6ParticleObject(game, rand.Next(sheet.Height / 96), 96, 0);
            place(particle, pointIn(emitter.Position, emitter.width, emitter.height));
            particle.Velocity = emitter.particleVelocity;
            particle.timer = rand.Next(1000, 3000);
            return addActive(particle);
        }

        #endregion
    }
}
