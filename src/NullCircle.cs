/*
 * Empty circle returned where a map point hits no circle: blank texts, zero-size rectangle,
 * transparent colour, colour number 0, and empty ToString.
 */
using System.Drawing;

namespace reitaisai6map
{
    /// <summary>
    /// サークルの位置をマウスが指定していない時に使用される。
    /// これは何もしない塊に等しいと思います。
    /// </summary>
    public class NullCircle : circle
    {
        public NullCircle() : base("", "", "", "", new Rectangle(0, 0, 0, 0), circleDirection.Up, Color.Transparent, 0)
        {
        }

        /// <returns>空文字列""</returns>
        public override string ToString()
        {
            return "";
        }
    }
}
