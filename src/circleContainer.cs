/*
 * Loads every circle from a Shift-JIS tab-separated file and maps between linear indexes, space
 * codes (island character plus two-digit number) and map pixels. The constructor reads one row per
 * circle unit in order, so a row's position alone fixes its space code through LinearIdxToString.
 * It also fills pos2index, a per-pixel table that getCircleFromPos reads back to find the circle
 * under a point. The other methods draw, list and search all units.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace reitaisai6map
{
    public class circleContainer
    {
        /// <summary>
        /// Equals the sum of NUM_UNITS from index 1 on: 67 + 7×56 + 52 + 48 + 52 + 8×56 + 52 + 48 +
        /// 52 + 5×56 = 1491.
        /// </summary>
        private const int CIRCLE_MAX = 1491;
        /// <summary>
        /// 描画の際pen_outline_circleunitを使用する
        /// </summary>
        private static Pen pen_outline_circleunit = Pens.Gray;
        /// <summary>
        /// 島ごとのスペース数
        /// </summary>
        private static int[] NUM_UNITS = 
            {
                -1
                ,67
                ,56,56,56,56,56,56,56
                ,52,48,52,56,56,56,56,56,56,56,56
                ,52,48,52,56,56,56,56,56
            };
        /// <summary>
        /// 配置図の表記の列名．1文字なので島名と一致する
        /// </summary>
        private static String[] shima_list = 
            {
                ""
                ,"あ","い","う","え","お","か","き","く","け","こ","さ","し","す","せ","そ"
                ,"た","ち","つ","て","と","な","に","ぬ","ね","の","は","ひ"
            };

        /// <summary>
        /// Map size comes from the form's background dimensions; pos2index is sized from it, so
        /// every circle rectangle must lie inside it or filling the table throws.
        /// </summary>
        private static int MAP_WIDTH = Form1.bg_width;
        private static int MAP_HEIGHT = Form1.bg_height;

        private Hashtable ht_str2idx = new Hashtable(shima_list.Length);
        /// <summary>
        /// Slot i holds the unit whose space code is LinearIdxToString(i); slots past the last data
        /// row stay null.
        /// </summary>
        private circleUnit[] circle_list = new circleUnit[CIRCLE_MAX];

        private Color[] circle_colors;

        /// <summary>
        /// Doubles let one table hold both halves: 70 means unit 70's a half, 70.5 its b half, and
        /// -1 no circle.
        /// </summary>
        private double[,] pos2index;

        public circleContainer(String path_circleinfo, Color[] color)
        {
            if(!File.Exists(path_circleinfo))
            {
                throw new FileNotFoundException("サークル情報ファイルにアクセスできません");
            }
            // Colours are set before parsing; getColor reads them by colour number.
            updateColors(color);

            for(int i = 0; i < shima_list.Length; i++)
            {
                ht_str2idx[shima_list[i]] = i;
            }
            pos2index = new double[MAP_WIDTH, MAP_HEIGHT];
            for(int x = 0; x < MAP_WIDTH; x++)
                for(int y = 0; y  < MAP_HEIGHT; y++)
                    pos2index[x, y] = -1;
            
            using (StreamReader sr = new StreamReader(path_circleinfo, Encoding.GetEncoding("Shift-JIS")))
            {
                String line;//一時変数
                String[] tsv = null;
                char[] tab = new char[] { '\t' };//タブ
                int idx = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith("#")) continue; //#で始まれば，コメント
                    tsv = line.Split(tab);
                    if (tsv.Length != 11)//11はサークル情報としての項目数
                    {
                        throw new InvalidOperationException("サークル情報ファイルの書式が不正です(" + (idx + 1) + "行目):\r\n" + line);
                    }
                    // The space code comes from the row's position, not its fields: the 68th data
                    // row (idx 67) becomes the second island's "01", and a 1492nd row makes
                    // LinearIdxToString throw.
                    String space = LinearIdxToString(idx);

                    // The last argument is true only for the first 67 rows, the units of the first
                    // island.
                    circle_list[idx] = new circleUnit(idx, space, tsv, (idx < NUM_UNITS[1]));
                    Rectangle rect_a = circle_list[idx].getInfo("a").Rect;
                    double idx_a = idx;
                    // Pixels from Top and Left up to but not including Bottom and Right are
                    // written, overwriting whatever an earlier row put there.
                    for(int l = rect_a.Top; l < rect_a.Bottom; l++)
                        for(int k = rect_a.Left; k < rect_a.Right; k++)
                            pos2index[k, l] = idx_a;

                    Rectangle rect_b = circle_list[idx].getInfo("b").Rect;
                    // The b half is written after the a half, so a pixel inside both rectangles
                    // reads as b.
                    double idx_b = idx + 0.5;
                    for(int l = rect_b.Top; l < rect_b.Bottom; l++)
                        for(int k = rect_b.Left; k < rect_b.Right; k++)
                            pos2index[k, l] = idx_b;

                    idx++;
                }
            }
        }
        public circleUnit this[string space]
        {
            get
            {
                return getInfo(space);
            }
        }
        public circle this[string space, string a_b]
        {
            get
            {
                return getInfo(space).getInfo(a_b);
            }
        }
        public circleUnit this[int i]
        {
            get
            {
                return circle_list[i];
            }
        }
        public int Length
        {
            get
            {
                if (circle_list == null)
                {
                    return -1;
                }
                return circle_list.Length;
            }
        }
        public void updateColors(Color[] color)
        {
            circle_colors = color;
        }
        public void DrawOutline(Graphics g, Point bias)
        {
            foreach (circleUnit circle in circle_list)
            {
                circle.DrawOutline(g, bias, pen_outline_circleunit);
            }
        }
        public void FillCircle(Graphics g, Point bias)
        {
            foreach (circleUnit circle in circle_list)
            {
                circle.FillCircle(g, bias);
            }
        }
        /// <summary>
        /// Walks the islands in order, subtracting each island's count until the remainder fits;
        /// for idx 70, 70 - 67 = 3 falls in the second island, giving its character plus "04".
        /// Indexes of 1491 or more exhaust the table and throw.
        /// </summary>
        public String LinearIdxToString(int idx)
        {
            if (idx < 0)
            {
                throw new ArgumentOutOfRangeException("idx", "サークルのインデックスが不正です:" + idx);
            }
            String shima = "";
            String so = "";
            int so_ = idx;
            for(int i = 1; i < NUM_UNITS.Length; i++)
            {
                int num_in_shima = NUM_UNITS[i];
                if(so_ < num_in_shima)
                {
                    shima = shima_list[i];
                    so = (so_ + 1).ToString();
                    break;
                }
                so_ -= num_in_shima;
            }
            if (shima == String.Empty)
            {
                throw new ArgumentException("通し番号が異常です");
            }
            // Pads to two digits so every code is one character plus two digits, the layout
            // StringToLinearIdx and getCircle slice by position.
            if (so.Length == 1)
            {
                so = "0" + so;
            }
            return shima + so;
        }

        /// <summary>
        /// Inverse of LinearIdxToString: adds the counts of all earlier islands, then the one-based
        /// number minus one; the second island with "04" gives 67 + 4 - 1 = 70. Only the first
        /// three characters are read.
        /// </summary>
        public int StringToLinearIdx(String str)
        {
            int idx = 0;
            String shima = str.Substring(0, 1);
            int shima_num = shimaStr2shimaNum(shima);
            int so_num = Convert.ToInt32(str.Substring(1, 2));
            //idxの計算
            for(int i = 1; i < shima_num; i++)
            {
                idx += NUM_UNITS[i];
            }
            idx += so_num - 1;
            return idx;
        }

        public circleUnit getInfo(String space)
        {
            if(space == null)
            {
                throw new ArgumentNullException("space", "配置番号がNULL参照です");
            }
            return circle_list[StringToLinearIdx(space)];
        }
        /// <summary>
        /// Expects four characters: the three-character unit code followed by a letter choosing the
        /// a or b half.
        /// </summary>
        public circle getCircle(String space)
        {
            if (space == null)
            {
                throw new ArgumentNullException("space", "配置番号がNULL参照です");
            }
            String space_idx = space.Substring(0, 3);
            String ab = space.Substring(3, 1);
            return getInfo(space_idx).getInfo(ab);
        }

        public Point getCirclePoint(int index)
        {
            return circle_list[index].Pos;
        }
        public double getCircleIndexFromPos(int x, int y)
        {
            return pos2index[x, y];
        }
        public circle getCircleFromPos(int x, int y)
        {
            #region 例外
            int max_x = pos2index.GetUpperBound(0);
            int max_y = pos2index.GetUpperBound(1);
            if (x < 0 || y < 0)
            {
                return circle.NULLCircle;
            }
            // GetUpperBound returns the last valid index, so only points past it are rejected.
            if (x > max_x || y > max_y)
            {
                return circle.NULLCircle;
            }
            double idx_ab = pos2index[x, y];
            if (idx_ab == -1)
            {
                return circle.NULLCircle;
            }
            #endregion
            // Floor recovers the unit index; a zero fraction means the pixel came from the a
            // rectangle, so true selects a and a 0.5 fraction selects b.
            int idx = (int)Math.Floor(idx_ab);
            return circle_list[idx].getInfo((idx_ab - idx) == 0);
        }
        /// <summary>
        /// Colour number 0 means no colour; numbers from 1 index circle_colors shifted down by one,
        /// so number 1 reads element 0.
        /// </summary>
        public Color getColor(int i)
        {
            if (i == 0)
            {
                return Color.Transparent;
            }
            return circle_colors[i - 1];
        }
        /// <summary>
        /// Adds two ListView rows per unit, a before b, each tagged with its circle so a selected
        /// row leads back to it; the returned collection gathers every name and pen name for
        /// autocomplete.
        /// </summary>
        public AutoCompleteStringCollection StoreAllCircles(ref ListView lsv)
        {
            AutoCompleteStringCollection ret = new AutoCompleteStringCollection();
            circle c;
            ListViewItem lvi;
            foreach (circleUnit cu in circle_list)
            {
                // a
                c = cu[true];
                lvi = new ListViewItem(c.getInfos());
                lvi.UseItemStyleForSubItems = false; // こうしないと背景色指定できない
                lvi.Tag = c;
                lsv.Items.Add(lvi);
                ret.Add(c.Name);
                ret.Add(c.PenName);

                // b
                c = cu[false];
                lvi = new ListViewItem(c.getInfos());
                lvi.UseItemStyleForSubItems = false; // こうしないと背景色指定できない
                lvi.Tag = c;
                lsv.Items.Add(lvi);
                ret.Add(c.Name);
                ret.Add(c.PenName);
            }
            return ret;
        }
        /// <summary>
        /// Results keep unit order with a before b; an empty query returns every circle because
        /// Contains matches the empty string.
        /// </summary>
        public circle[] searchCircle(string query)
        {
            List<circle> ret = new List<circle>();
            circle c;
            circle d;
            foreach (circleUnit cu in circle_list)
            {
                // a
                c = cu[true];
                d = c.searchStr(query);
                if (d != null)
                {
                    ret.Add(d);
                }

                // b
                c = cu[false];
                d = c.searchStr(query);
                if (d != null)
                {
                    ret.Add(d);
                }
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Only the first character is looked up, and a character not in shima_list throws
        /// ArgumentException.
        /// </summary>
        private int shimaStr2shimaNum(String shimaStr)
        {
            String shima = shimaStr.Substring(0, 1);//最初の文字だけとってくる
            int idx = Array.IndexOf(shima_list, shima);
            if (idx < 0)
            {
                throw new ArgumentException("島を示す文字がおかしいです");
            }
            return idx;
        }
    }
}
