/*
 * Holds one circle's placement code, name, pen name, URI, map rectangle, direction and fill
 * colour, and draws or searches it. The constructor sets every field and builds the brush through
 * setColor, so a brush exists once construction ends. Drawing and CenterPos copy the stored
 * rectangle and shift the copy by a bias point, so the stored map coordinates never change.
 */
using System;
using System.Drawing;

namespace reitaisai6map
{
    public class circle
    {
        /// <summary>
        /// Single shared empty circle that getCircleFromPos returns for points outside every
        /// circle, so callers get an object rather than null.
        /// </summary>
        public static NullCircle NULLCircle = new NullCircle();

        protected string _space;
        protected string _name;
        protected string _penname;
        protected String _uri;
        protected SolidBrush _brush;
        protected Rectangle _rect;
        protected circleDirection _direction;
        protected int color_num;

        /// <summary>
        /// サークル配置(Acc01とか)
        /// </summary>
        public string Space
        {
            get
            {
                return _space;
            }
        }
        /// <summary>
        /// サークル名
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }
        /// <summary>
        /// ペンネーム
        /// </summary>
        public string PenName
        {
            get
            {
                return _penname;
            }
        }
        public String URI
        {
            get
            {
                return _uri;
            }
        }
        /// <summary>
        /// 領域
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return _rect;
            }
        }
        public int ColorNum
        {
            get
            {
                return color_num;
            }
        }

        public circle(string space, string name, string penname, String uri, Rectangle rect, circleDirection direction, Color color, int colornum)
        {
            this._space = space;
            this._name = name;
            this._penname = penname;
            this._uri = uri;
            this._rect = rect;
            this._direction = direction;
            // setColor also stores the colour number that getInfos reports.
            setColor(color, colornum);
        }

        /// <summary>
        /// A new brush is created for every call; recolouring disposes the previous brush.
        /// </summary>
        public void setColor(Color color, int colornum)
        {
            color_num = colornum;
            // The constructor arrives here with _brush still null, so only a later recolouring
            // disposes anything.
            if (_brush != null)
            {
                _brush.Dispose();
            }
            _brush = new SolidBrush(color);
        }

        public override string ToString()
        {
            return String.Format("{0}: \"{1}\"", _space, _name);
        }
        /// <summary>
        /// Column order matches the ListView rows StoreAllCircles adds: colour number, space, name,
        /// pen name, URI.
        /// </summary>
        public string[] getInfos()
        {
            String[] ret = new String[5];
            ret[0] = color_num.ToString();
            ret[1] = _space;
            ret[2] = _name;
            ret[3] = _penname;
            ret[4] = _uri;
            return ret;
        }

        public void FillRegion(Graphics g, Point bias)
        {
            // Rectangle is a struct, so this is a copy and offsetting it leaves _rect untouched.
            Rectangle rect = _rect;
            rect.X += bias.X;
            rect.Y += bias.Y;
            g.FillRectangle(_brush, rect);
        }
        public void DrawOutline(Graphics g, Point bias, Pen pen)
        {
            Rectangle rect = _rect;
            rect.X += bias.X;
            rect.Y += bias.Y;
            g.DrawRectangle(pen, rect);
        }

        /// <summary>
        /// Integer halves truncate: a rectangle at (10, 20) sized 5 x 8 gives (12, 24) before the
        /// bias is added.
        /// </summary>
        public Point CenterPos(Point bias)
        {
            int width = _rect.Width;
            int height = _rect.Height;
            Point ret = _rect.Location;
            ret.Offset(width / 2, height / 2);
            ret.Offset(bias);
            return ret;
        }

        /// <summary>
        /// 渡された文字列が自分に含まれているか調べます。
        /// 含まれていたら自分を返しますが、含まれていなかったらnullを返します。
        /// </summary>
        /// <param name="str">検索文字列</param>
        /// <returns></returns>
        public circle searchStr(string str)
        {
            // Contains is an ordinal, case-sensitive substring test; an empty query matches every
            // circle and a null query throws.
            if (Name.Contains(str) || PenName.Contains(str))
            {
                return this;
            }
            return null;
        }
    }
}
