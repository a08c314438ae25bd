/*
 * Game-wide enumerations for menus, game flow, player, enemy and boss states, colours and game
 * type.
 */
namespace XBOX_Platforming_Test
{
    public enum SelectedMenu { Root, Game, GameType }
    /// <summary>
    /// Only PlayerState has explicit, gapped values, so its int forms are 0, 2 and 6 to 12. The
    /// rest count from 0, which makes Defeated the default of EnemyState and BossState.
    /// </summary>
    public enum PlayerState { Idle = 0, Walking = 2, Jumping = 6, DoubleJumping = 7, PreFalling = 8, Falling = 9, AirShooting = 10, Pain = 11, Dead = 12 }
    public enum GameState { Menu, Playing, Convo, Pause, Loading, Saving, Stats, GameOver, Calibrate, Credits }
    public enum EnemyColour { Red, Yellow, Blue, Black, Error }
    public enum EnemyState { Defeated, Idle, Shooting, Melee, Walking, Flying }
    public enum EnemyType { Normal, Cloak, Sheild, Power, Regen, Black }
    public enum BossState { Defeated, Idle, EnergyAttack1, EnergyAttack2, EnergyAttack3, EnergyAttack4, PhysAttack1, PhysAttack2, PhysAttack3, PhysAttack4 }
    public enum PlayerColour { Red, Yellow, Blue }
    public enum YDir { Up, Center, Down }
    public enum GameType { Normal, White, }
}
