/*
 * Declares an empty internal class that holds no fields or methods.
 */
namespace XBOX_Platforming_Test
{
    class Changes
    {
    }
}
