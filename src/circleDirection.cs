/*
 * Four facing directions a circle can be given at construction.
 */
namespace reitaisai6map
{
    public enum circleDirection
    {
        Up,
        Down,
        Left,
        Right
    }
}
