/*
 * Models one map space that holds two circles, a and b, and works out where each one sits on the
 * map. The constructor reads an 11-field record: fields 0 and 1 joined form Space, fields 2–4 and
 * 5–7 feed circles a and b, fields 8 and 9 give the unit's top-left point, and field 10 gives its
 * direction. From these and the wall flag it builds both rectangles once. The drawing methods then
 * shift that stored geometry by a bias the caller passes in.
 */
using System;
using System.Drawing;

namespace reitaisai6map
{
    public class circleUnit
    {
        public circleUnit(int index, string space, string[] infos, bool isWall)
        {
            // Any other count throws before a field is read, so indexes 0 through 10 below are
            // always present.
            if (infos.Length != 11)
                throw new ArgumentException("サークル情報が足りません");
            _idx = index;
            _space = infos[0] + infos[1];
            // Convert.ToInt32 throws FormatException on non-numeric text, and turns a null field
            // into 0.
            int px = Convert.ToInt32(infos[8]);
            int py = Convert.ToInt32(infos[9]);
            _pt = new Point(px, py);
            // The cast accepts any integer; a value outside the four known directions fails only
            // later, in getEachCirclePoint or getSize, with ArgumentOutOfRangeException.
            _direction = (circleDirection)Convert.ToInt32(infos[10]);

            // _pt and _direction must already be set here because both helpers read them. The
            // circle names come from the space parameter with a or b appended, not from Space.
            Rectangle aPt = new Rectangle(this.getEachCirclePoint(true, isWall), this.getSize());
            circle_a = new circle(space + "a", 
                infos[2], infos[3], infos[4], 
                aPt, _direction, Color.Transparent, 0);
            
            Rectangle bPt = new Rectangle(this.getEachCirclePoint(false, isWall), this.getSize());
            circle_b = new circle(space + "b", infos[5], infos[6], infos[7], 
                bPt, _direction, Color.Transparent, 0);
        }
        private int _idx = -1;
        private string _space = "";
        public const int SP_len_narrow_per_circle = 8;
        public const int SP_len_broad_per_circle = 15;
        private static Size Size_at_Horizontal = new Size(SP_len_broad_per_circle, SP_len_narrow_per_circle);
        private static Size Size_at_Vertical = new Size(SP_len_narrow_per_circle, SP_len_broad_per_circle);
        private static Size UnitSize = new Size(SP_len_broad_per_circle, SP_len_broad_per_circle);
        public string Space { get { return _space; } }
        private circle circle_a, circle_b;
        private Point _pt; public Point Pos { get { return _pt; } }
        private circleDirection _direction;

        /// <summary>
        /// スペース文字列をaまたはbで指定してください。
        /// </summary>
        /// <param name="a_or_b">"a" or "b"</param>
        public circle this[string a_or_b]
        {
            get
            {
                return this.getInfo(a_or_b);
            }
        }
        /// <summary>
        /// Aサークルならtrueを指定してください。
        /// </summary>
        public circle this[bool is_A]
        {
            get
            {
                return this.getInfo(is_A);
            }
        }

        /// <summary>
        /// スペース番号をaまたはbで指定し、サークル情報を返します。
        /// </summary>
        public circle getInfo(string a_or_b)
        {
            // Only lowercase "a" and "b" match; "A", any other string or null falls to default and
            // throws InvalidOperationException.
            switch (a_or_b)
            {
                case "a":
                    return circle_a;
                case "b":
                    return circle_b;
                default:
                    throw new InvalidOperationException("スペース番号はa/bで指定して下さい");
            }
        }
        /// <summary>
        /// スペース番号をaまたはbで指定し、サークル情報を返します。
        /// </summary>
        public circle getInfo(bool is_A)
        {
            if (is_A)
                return circle_a;
            else
                return circle_b;
        }

        /// <summary>
        /// 個々の左上のポイントを返します
        /// </summary>
        private Point getEachCirclePoint(bool is_A, bool isWall)
        {
            // Up and Down place the halves side by side, shifting one by 8 on X, and the wall flag
            // swaps which half is shifted. Example: Up on a wall at (100, 40) puts a at (100, 40)
            // and b at (108, 40); on an island, a is at (108, 40) and b at (100, 40).
            Point pt = _pt;
            switch (_direction)
            {
                case circleDirection.Up:
                    if (isWall)
                    {
                        if (is_A)
                            return new Point(pt.X, pt.Y);
                        else 
                            return new Point(pt.X + SP_len_narrow_per_circle, pt.Y);
                    }
                    else
                    {
                        if (is_A)
                            return new Point(pt.X + SP_len_narrow_per_circle, pt.Y);
                        else 
                            return new Point(pt.X, pt.Y);
                    }
                case circleDirection.Down:
                    if (isWall)
                    {
                        if (is_A)
                            return new Point(pt.X + SP_len_narrow_per_circle, pt.Y);
                        else 
                            return new Point(pt.X, pt.Y);
                    }
                    else
                    {
                        if (is_A)
                            return new Point(pt.X, pt.Y);
                        else 
                            return new Point(pt.X + SP_len_narrow_per_circle, pt.Y);
                    }
                // Left and Right are accepted only for wall spaces; an island record with either
                // direction throws.
                case circleDirection.Left:
                    if (!isWall)
                        throw new ArgumentException("島の配置で右向きサークルは存在しません。データが不正です。");
                    // Example: Left at (20, 60) stacks a at (20, 68) and b at (20, 60); Right
                    // reverses this, with a on top.
                    if (is_A) 
                        return new Point(pt.X, pt.Y + SP_len_narrow_per_circle);
                    else
                        return new Point(pt.X, pt.Y);
                case circleDirection.Right:
                    if (!isWall)
                        throw new ArgumentException("島の配置で左向きサークルは存在しません。データが不正です。");
                    if (is_A) 
                        return new Point(pt.X, pt.Y);
                    else 
                        return new Point(pt.X, pt.Y + SP_len_narrow_per_circle);
                default:
                    throw new ArgumentOutOfRangeException("d", "サークルの向きが不正です");
            }
        }

        /// <summary>
        /// サークルの幅を取得します
        /// </summary>
        private Size getSize()
        {
            // Up and Down halves are 8 wide and 15 tall, and Left and Right halves are 15 wide and
            // 8 tall, matching the offsets chosen in getEachCirclePoint.
            switch (_direction)
            {
                case circleDirection.Up:
                case circleDirection.Down:
                    return circleUnit.Size_at_Vertical;
                case circleDirection.Left:
                case circleDirection.Right:
                    return circleUnit.Size_at_Horizontal;
                default:
                    throw new ArgumentOutOfRangeException("d", "サークルの向きが不正です");
            }
        }

        /// <summary>
        /// サークル全体の外枠を描きます
        /// </summary>
        public void DrawOutline(Graphics g, Point bias, Pen pen)
        {
            if (g == null)
                throw new ArgumentNullException("g");
            // The outline always uses the 15 by 15 unit size, whatever the direction. Example:
            // point (100, 40) with bias (10, 5) draws at (110, 45).
            Rectangle rec = new Rectangle(this._pt, circleUnit.UnitSize);
            rec.X += bias.X; rec.Y += bias.Y;
            g.DrawRectangle(pen, rec);
        }

        public void FillCircle(Graphics g, Point bias)
        {
            if (g == null)
                throw new ArgumentNullException("g");
            // Both halves get the same bias, and a is filled before b.
            this.circle_a.FillRegion(g, bias);
            this.circle_b.FillRegion(g, bias);
        }
    }
}
