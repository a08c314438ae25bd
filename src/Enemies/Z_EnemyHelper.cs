/*
 * Acts as an invisible 64 by 16 probe entity that tests whether it overlaps a wall or sloped floor
 * of a given enemy colour. touchingThisColour scans the factory's blocking surfaces and keeps the
 * first match in target, or clears target when nothing matches.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Enemies
{
    public class Z_EnemyHelper : Entity
    {
        List<Entity> entities = new List<Entity>();

        public Entity target;

        bool touchingDesiredColour;

        public Z_EnemyHelper(Game1 game)
            : base(game)
        {
            width = 64;
            height = 16;
            
            this.weight = 0;
        }

        public bool TouchingDesiredColour
        {
            get { return touchingDesiredColour; }
            set { touchingDesiredColour = value; }
        }



        public override void customDraw(SpriteBatch spriteBatch)
        {

        }

        /// <summary>
        /// Returns at the first surface that is a Wall or SlopedFloor, has a non-zero minimum
        /// translation distance against this box, and passes ColourEngine.isCorrectColour, so no
        /// later surfaces are checked.
        /// </summary>
        public bool touchingThisColour(EnemyColour eColour)
        {
            entities = EntityFactory.getBlockingSurfaces();
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i] is Wall || entities[i] is SlopedFloor)
                {
                    Vector2 mtd = BoundingBox.CalculateMinimumTranslationDistance(entities[i].BoundingBox, this.BoundingBox);

                    if (mtd != Vector2.Zero)
                    {
                        if (ColourEngine.isCorrectColour((Entity)entities[i], eColour))
                        {
                            this.target = entities[i];
                            return true;
                        }
                    }
                }
            }
            // Cleared on a miss so target never keeps a surface from an earlier call.
            target = null;
            return false;
        }
    }
}
