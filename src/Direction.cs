/*
 * Marks data direction: In is zero, Out is one.
 */
namespace vspd
{
    public enum Direction
    {
        In = 0,
        Out = 1
    }
}
