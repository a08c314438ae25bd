/*
 * Builds room 6-1's third screen, a tall shaft crossed by two powered beams. customLoadContent
 * loads nine textures and clears any overlay. It then adds a particle emitter, decorations, walls
 * around the edges, emitter blocks on the right, the two beams, and exits to Level61_2 and
 * Level62_4. base.LoadContent is called last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level61_3 : World
    {
        /// <summary>
        /// Read through game.TextureDictionary.getTexture, so this path must be registered before
        /// the room loads.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        private Texture2D TEXTURE1; //  "Levels\\Level 6-1\\L6S3_BG"
        private Texture2D TEXTURE2; //  "Levels\\Level 6-1\\L6S3_Conc"
        private Texture2D TEXTURE3; //  "Levels\\Level 6-1\\L6S3_Ground"
        private Texture2D TEXTURE4; //  "Levels\\Level 6-1\\L6S3_pBeam1"
        private Texture2D TEXTURE5; //  "Levels\\Level 6-1\\L6S3_pBeam2"
        private Texture2D TEXTURE6; //  "Levels\\Level 6-1\\L6S3_pBox1"
        private Texture2D TEXTURE7; //  "Levels\\Level 6-1\\L6S3_pBox2"
        private Texture2D TEXTURE8; //  "Levels\\Level 6-1\\L6S3_pEmitter1"
        private Texture2D TEXTURE9; //  "Levels\\Level 6-1\\L6S3_pEmitter2"

        public Level61_3(Game1 game, string wName) : base(game, wName)
        {
            Length = 1280;
            Height = 1536;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_Ground");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBeam1");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBeam2");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBox1");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBox2");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pEmitter1");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pEmitter2");

            // Cleared unconditionally, so an overlay assigned earlier, such as the Normal-mode one
            // in Level51_2, is not kept for this room.
            game.Overlay = null;
            
            // particle emitters
            roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(188, 408), 104, 234, new Vector2(1200, 0)));

            // decorations
            Decoration background = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(background);

            Decoration concrete = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(concrete);

            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(ground);

            Decoration beam1 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(beam1);

            Decoration beam2 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(beam2);

            Decoration box1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(235, 235, 235), false);
            this.roomList.Add(box1);

            Decoration box2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(235, 235, 235), false);
            this.roomList.Add(box2);


            Decoration emitter1 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(emitter1);

            Decoration emitter2 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(emitter2);

            // walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 160, concrete));
            // Concrete frames the top (the full 1280 width, 160 tall) and the right side from y
            // 162 down to 706, where the emitter blocks take over.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1113, 162), 167, 545, concrete));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1203, 1098), 77, 74, concrete));

            // The right column alternates emitter, box and emitter from y 709 to 1171. The
            // concrete block at 1203, 1098 fills the corner beside the second emitter.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 709), 90, 164, emitter1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 874), 56, 140, box1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 1015), 90, 157, emitter2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(275, 1296), 132, 68, box2));
            // The floor top is at y 1366. The left ground mass is 274 wide and starts at y 486,
            // which leaves x 274 to 1111 open between it and the right column.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(276, 1366), 1005, 170, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 486), 274, 1050, ground));

            // beams
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(276, 753), 835, 77, box1, beam1));
            // Both beams span x 276 to 1110, from the left ground's edge to the right column. Each
            // sits inside its emitter block: 753 lies within emitter1's 709 to 872, and 1058
            // within emitter2's 1015 to 1171. Each beam is passed a box decoration and a beam
            // decoration.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(276, 1058), 835, 77, box2, beam2));
            
            //room changers 
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 1172), 32, 193, "Level61_2", new Vector2(55, 580), true));
            // This overload takes an extra name before the target room. Its opening spans y 161 to
            // 483, between the ceiling at 160 and the left ground at 486. The right changer above
            // spans 1172 to 1364, between the corner block ending at 1171 and the floor at 1366.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 161), 32, 323, "L6: Checkpoint", "Level62_4", new Vector2(1450, 334), true));


            base.LoadContent();
        }

    }
}
