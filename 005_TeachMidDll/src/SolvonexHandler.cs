/*
 * Declares an empty internal class with no members or behavior.
 */
namespace TeachMidDll
{
    internal class SolvonexHandler
    {
    }
}
