/*
 * Loads a shared set of sprites and sound effects through game.Content and exposes each as a
 * public field, so other code reads them from one object. Loading happens only during
 * construction: loadContent is private and called from the constructor, so every field is set once
 * the constructor returns. game.Content must therefore be ready when the object is created. The
 * assets cover characters, HUD, visual effects, shots, load messages, and sounds for menus,
 * enemies, the player, bullets and shared events.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.fxObjects
{
    public class fxLoader
    {
        /// <summary>
        /// Kept so loadContent can reach game.Content; nothing else in this class reads it.
        /// </summary>
        Game1 game;

        //Texture2Ds
        public Texture2D cal;
        public Texture2D ian;
        public Texture2D illya;
        public Texture2D apollo;
        public Texture2D apolloHurt;

        public Texture2D bossHUD;

        /// <summary>
        /// Effect textures. empty is loaded from the content root rather than a Sprites subfolder.
        /// </summary>
        public Texture2D dustCloud;
        public Texture2D bulletImpact;
        public Texture2D debris;
        public Texture2D smoke;
        public Texture2D explosion;
        public Texture2D empty;


        public Texture2D playerShot;
        public Texture2D playerShotFX;
        public Texture2D playerSuck;
        public Texture2D thumbStick;
        public Texture2D enemyShot;
        public Texture2D enemyShot2;
        public Texture2D muzzleFlash;
        /// <summary>
        /// Both messages load from the Menus folder, not from Sprites.
        /// </summary>
        public Texture2D loadMessage;
        public Texture2D trialLoadMessage;

        //SoundEffects
        //Menu SFX
        public SoundEffect sfx_menuStatic;
        public SoundEffect sfx_menuAccept;
        public SoundEffect sfx_menuCancel;
        public SoundEffect sfx_menuError;
        public SoundEffect sfx_menuUp;
        public SoundEffect sfx_menuDown;
        public SoundEffect sfx_menuPause;
        public SoundEffect sfx_menuFinal;
        public SoundEffect sfx_menuGameOver;
        public SoundEffect sfx_menuSave;
        /// <summary>
        /// The teleport sounds are declared with the menu sounds and load from SFX\Menu.
        /// </summary>
        public SoundEffect sfx_teleBegin;
        public SoundEffect sfx_teleEnd;
        //Enemy SFX
        public SoundEffect sfx_enemyDead;
        public SoundEffect sfx_enemyHurt;
        public SoundEffect sfx_enemyShot1;
        public SoundEffect sfx_enemyShot2;
        public SoundEffect sfx_enemySmoking;
        //Player SFX
        public SoundEffect sfx_playerJump;
        public SoundEffect sfx_playerLand;
        public SoundEffect sfx_playerDodge;
        public SoundEffect sfx_playerChange;
        public SoundEffect sfx_playerDJump;
        public SoundEffect sfx_playerFire;
        public SoundEffect sfx_playerFireLow;
        public SoundEffect sfx_playerHurt;
        public SoundEffect sfx_playerKilled;
        //Bullet SFX
        public SoundEffect sfx_bulletEmpty;
        public SoundEffect sfx_bulletWeakHit;
        public SoundEffect sfx_bulletStrongHit;
        //Common SFX
        public SoundEffect sfx_suckStrong;
        /// <summary>
        /// The suck and white sounds are declared as common but load from SFX\Player. Only
        /// sfx_commonExplosion comes from SFX\Common.
        /// </summary>
        public SoundEffect sfx_suckWeak;
        public SoundEffect sfx_whiteShot;
        public SoundEffect sfx_whiteImpact;
        public SoundEffect sfx_commonExplosion;


        public fxLoader(Game1 game)
        {
            // game must be stored before loadContent runs, because every load reads game.Content
            // through it.
            this.game = game;

            // If any asset is missing, Load throws ContentLoadException out of the constructor, so
            // no fxLoader is produced.
            loadContent();
        }


        /// <summary>
        /// Each load is independent and fills exactly one field, so the order of the calls has no
        /// effect on the result.
        /// </summary>
        private void loadContent()
        {
            //Characters
            ian = game.Content.Load<Texture2D>(@"Sprites\Friendly\Ian");
            illya = game.Content.Load<Texture2D>(@"Sprites\Friendly\Illya");
            cal = game.Content.Load<Texture2D>(@"Sprites\Friendly\Callahan");
            apolloHurt = game.Content.Load<Texture2D>(@"Sprites\Friendly\Apollo(Hurt)");
            apollo = game.Content.Load<Texture2D>(@"Sprites\Friendly\Apollo");


            //HUD
            bossHUD = game.Content.Load<Texture2D>(@"Sprites\HUD\Boss HUD");
            thumbStick = game.Content.Load<Texture2D>(@"Sprites\VFX\thumbStick");

            

            //FX
            dustCloud = game.Content.Load<Texture2D>(@"Sprites\VFX\dust");
            bulletImpact = game.Content.Load<Texture2D>(@"Sprites\VFX\bulletImpact");
            debris = game.Content.Load<Texture2D>(@"Sprites\VFX\debris");
            smoke = game.Content.Load<Texture2D>(@"Sprites\VFX\smoke");
            explosion = game.Content.Load<Texture2D>(@"Sprites\VFX\explosion");
            // The asset named empty is read from the content root, outside the Sprites folders
            // used by the other effects.
            empty = game.Content.Load<Texture2D>(@"empty");


            playerShot = game.Content.Load<Texture2D>(@"Sprites\Player\playerBullet");
            playerShotFX = game.Content.Load<Texture2D>(@"Sprites\Player\playerBulletFX");
            playerSuck = game.Content.Load<Texture2D>(@"Sprites\Player\colourSucker");

            // enemyShot loads the same asset name as playerShot. Because ContentManager caches by
            // name, both fields hold the same Texture2D instance.
            enemyShot = game.Content.Load<Texture2D>(@"Sprites\Player\playerBullet");
            enemyShot2 = game.Content.Load<Texture2D>(@"Sprites\Enemies\explodingBullet");

            muzzleFlash = game.Content.Load<Texture2D>(@"Sprites\VFX\muzzleFlash");
            loadMessage = game.Content.Load<Texture2D>(@"Menus\loadMessage");
            trialLoadMessage = game.Content.Load<Texture2D>(@"Menus\trialLoad");


            //Menu SFX
            sfx_menuPause = game.Content.Load<SoundEffect>(@"SFX\Menu\Menu Pause");
            // Loads run in a different order from the field declarations, for example menuPause
            // first and bulletStrongHit before bulletWeakHit. Each field still gets its own named
            // asset.
            sfx_menuStatic = game.Content.Load<SoundEffect>(@"SFX\Menu\Menu Static");
            sfx_menuAccept = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Accept");
            sfx_menuCancel = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Cancel");
            sfx_menuError = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Error");
            sfx_menuUp = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Move Up");
            sfx_menuDown = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Move Down");
            sfx_menuFinal = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Final");
            sfx_menuGameOver = game.Content.Load<SoundEffect>(@"SFX\Menu\Button Game Over");
            sfx_menuSave = game.Content.Load<SoundEffect>(@"SFX\Menu\Menu Save");
            sfx_teleBegin = game.Content.Load<SoundEffect>(@"SFX\Menu\Teleport Begin");
            sfx_teleEnd = game.Content.Load<SoundEffect>(@"SFX\Menu\Teleport End");

            //Enemy SFX
            sfx_enemyDead = game.Content.Load<SoundEffect>(@"SFX\Enemy\Enemy Dead");
            sfx_enemyHurt = game.Content.Load<SoundEffect>(@"SFX\Enemy\Enemy Hurt");
            sfx_enemyShot1 = game.Content.Load<SoundEffect>(@"SFX\Enemy\Enemy Shot");
            sfx_enemyShot2 = game.Content.Load<SoundEffect>(@"SFX\Enemy\Enemy Shot 2");
            sfx_enemySmoking = game.Content.Load<SoundEffect>(@"SFX\Enemy\Enemy Smoking");

            //Player SFX
            sfx_playerJump = game.Content.Load<SoundEffect>(@"SFX\Player\Player Jump");
            sfx_playerLand = game.Content.Load<SoundEffect>(@"SFX\Player\Player Land");
            sfx_playerDodge = game.Content.Load<SoundEffect>(@"SFX\Player\Player Dodge");
            sfx_playerChange = game.Content.Load<SoundEffect>(@"SFX\Player\Player Colour Change");
            sfx_playerDJump = game.Content.Load<SoundEffect>(@"SFX\Player\Player DJump");
            sfx_playerFire = game.Content.Load<SoundEffect>(@"SFX\Player\Player Fire");
            sfx_playerFireLow = game.Content.Load<SoundEffect>(@"SFX\Player\Player Fire Low");
            sfx_playerHurt = game.Content.Load<SoundEffect>(@"SFX\Player\Player Hurt");
            sfx_playerKilled = game.Content.Load<SoundEffect>(@"SFX\Player\Player Killed");

            //Bullet SFX
            sfx_bulletEmpty = game.Content.Load<SoundEffect>(@"SFX\Player\Bullet Empty");
            sfx_bulletStrongHit = game.Content.Load<SoundEffect>(@"SFX\Player\Bullet Strong Hit");
            sfx_bulletWeakHit = game.Content.Load<SoundEffect>(@"SFX\Player\Bullet Weak Hit");

            //Common SFX
            sfx_suckStrong = game.Content.Load<SoundEffect>(@"SFX\Player\Suck Strong");
            // sfx_whiteImpact is filled from the asset named White Hit.
            sfx_suckWeak = game.Content.Load<SoundEffect>(@"SFX\Player\Suck Weak");
            sfx_whiteShot = game.Content.Load<SoundEffect>(@"SFX\Player\White Shot");
            sfx_whiteImpact = game.Content.Load<SoundEffect>(@"SFX\Player\White Hit");
            // The explosion sound is the only asset here loaded from SFX\Common.
            sfx_commonExplosion = game.Content.Load<SoundEffect>(@"SFX\Common\Common Explosion");
        }

    }
}
