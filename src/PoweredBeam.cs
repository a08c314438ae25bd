/*
 * Switches a blocking beam on or off according to how much colour its power-source decoration
 * holds. When powered it is solid and tinted; otherwise it is invisible and passable, with a sound
 * on each change. powerSource and beam are read on every Update, so both must be assigned before
 * the first one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    public class PoweredBeam : BlockingVolume
    {
        Game1 game;
        int totalColour;
        /// <summary>
        /// Both start true, so no sound plays on the first Update; after that, each plays only when
        /// the state changes.
        /// </summary>
        bool offPlayed = true;
        bool onPlayed = true;

        SoundEffect beamOn;
        SoundEffect beamOff;

        public Decoration powerSource;
        public Decoration beam;

        public PoweredBeam(Game1 game)
            : base(game)
        {
            this.weight = 0;
            this.game = game;
            this.beamOn = game.levelContent.Load<SoundEffect>("SFX\\Level\\PBeam On");
            this.beamOff = game.levelContent.Load<SoundEffect>("SFX\\Level\\PBeam Off");
        }

        public override void Update(GameTime gameTime)
        {
            // Power is judged from the source's target colour, while the tint below copies its
            // current Colour.
            totalColour = ColourEngine.getTotalColour(powerSource.targetColour);
            //NOT POWERED
            if (totalColour <= 1152 / 3)
            {
                this.beam.Colour = new Color(255, 255, 255, 0);
                this.passable = true;

                if (offPlayed == false)
                {
                    this.beamOff.Play(1f * (game.sfxVolume * 0.1f), 0, 0f);
                    offPlayed = true;
                }
                onPlayed = false;
            }
            //POWERED
            else
            {
                // Alpha is totalColour / 4 cast to byte: 600 gives 150, while 1152 gives 288,
                // which wraps to 32.
                this.beam.Colour = new Color((int)this.powerSource.Colour.R,
                    (int)this.powerSource.Colour.G,
                    (int)this.powerSource.Colour.B,
                    (int)(byte)(totalColour / 4));

                this.passable = false;

                if (onPlayed == false)
                {
                    this.beamOn.Play(1f * (game.sfxVolume * 0.1f), 0, 0f);
                    onPlayed = true;
                }

                offPlayed = false;
            }

            base.Update(gameTime);
        }

    }
}
