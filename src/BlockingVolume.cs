/*
 * Blocks projectiles: when a live player bullet, enemy bullet or player white bullet touches the
 * volume, the bullet is marked dead, an impact effect for its type is made through the shared
 * EntityFactory instance, and its velocity is zeroed. Other live entities pass through this
 * handler unchanged, and a passable volume ignores every collision.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test
{
    public class BlockingVolume : Entity
    {
        /// <summary>
        /// When true, onCollision returns at once, so bullets go through with no impact effect.
        /// </summary>
        public bool passable;
        
        public BlockingVolume(Game1 game) :
            base(game)
        {
            weight = 0f;
            colour = new Color(128, 128, 128);
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (passable)
            {
                return;
            }
            // A bullet killed by an earlier collision call fails this check, so it cannot spawn a
            // second effect.
            if (other.Alive == true)
            {
                if (other is PlayerBullet || other is EnemyBullet || other is PlayerWhiteBullet)
                {
                    // The bullet is marked dead first, so any later collision with it stops at the
                    // Alive check.
                    other.Alive = false;
                    //closest thing i can do right now to get bullet colour
                    if (other is PlayerBullet)
                    {
                        PlayerBullet bullet = (PlayerBullet)other;
                        EntityFactory.getInstance().makeFX_playerBulletImpact(bullet);
                    }
                    if (other is EnemyBullet)
                    {
                        XBOX_Platforming_Test.Enemies.EnemyBullet enemy = (XBOX_Platforming_Test.Enemies.EnemyBullet)other;
                        EntityFactory.getInstance().makeFX_enemyBulletImpact(enemy);
                    }
                    // A white bullet gets an explosion and also sets blowBack on the static
                    // player.
                    if (other is PlayerWhiteBullet)
                    {
                        EntityFactory.getInstance().makeFX_explosion(other);
                        Game1.Player.blowBack = true;
                    }
                    // Zeroing velocity leaves the dead bullet where it hit the volume.
                    other.Velocity = new Vector2(0f, 0f);
                }
            }
        }
    }
}
