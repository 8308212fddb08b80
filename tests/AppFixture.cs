using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace reitaisai6map.Tests
{
    /// <summary>
    /// Starts the program once, through its own entry point on an STA thread, with the output folder
    /// as working directory; the tests then act on that loaded Form1 on its own UI thread.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>The build's output folder (xunit runs a shadow copy of the assemblies).</summary>
        public static readonly string Output = Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath);
        public readonly Thread UiThread;
        public Form1 Form;

        public AppFixture()
        {
            Environment.CurrentDirectory = Output;
            ManualResetEvent loaded = new ManualResetEvent(false);
            Exception failure = null;
            this.UiThread = new Thread(() =>
            {
                Application.Idle += (s, e) =>
                {
                    Form1 f = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                    if (this.Form == null && f != null && f.Text.EndsWith("]"))
                    {
                        this.Form = f;
                        loaded.Set();
                    }
                };
                try
                {
                    typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    loaded.Set();
                }
            });
            this.UiThread.SetApartmentState(ApartmentState.STA);
            this.UiThread.Start();
            loaded.WaitOne(TimeSpan.FromMinutes(10));
            if (this.Form == null)
            {
                throw new InvalidOperationException("Form1 did not load", failure);
            }
        }

        public void Dispose()
        {
            if (this.UiThread.IsAlive)
            {
                this.Run(() =>
                {
                    this.Call("commit_change");
                    Application.Exit();
                });
                this.UiThread.Join(TimeSpan.FromSeconds(30));
            }
        }

        /// <summary>Runs on the UI thread and passes back what the action throws.</summary>
        public void Run(Action action)
        {
            this.Run<object>(() =>
            {
                action();
                return null;
            });
        }

        public T Run<T>(Func<T> func)
        {
            try
            {
                return (T)this.Form.Invoke(func);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public T Get<T>(string field)
        {
            return Member<T>(this.Form, field);
        }

        public object Call(string method, params object[] args)
        {
            return CallOn(this.Form, method, args);
        }

        public static T Member<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        /// <summary>Calls a method by name, such as a handler or a control's protected On... raiser.</summary>
        public static object CallOn(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(Any)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public ListViewItem Row(string space)
        {
            return this.Get<ListView>("lsvCircleList_All").Items.Cast<ListViewItem>()
                .First(i => ((circle)i.Tag).Space == space);
        }

        public string[] Marked()
        {
            return this.Get<ListView>("lsvCircleList").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[0].Text + "\t" + i.SubItems[1].Text).ToArray();
        }

        public void Select(string space)
        {
            this.Call("selectCircleAtAllList", this.Get<circleContainer>("cc").getCircle(space));
        }

        /// <summary>Selects the booth in the full list and presses a digit key there.</summary>
        public void Mark(string space, int color)
        {
            this.Select(space);
            CallOn(this.Get<ListView>("lsvCircleList_All"), "OnKeyPress", new KeyPressEventArgs((char)('0' + color)));
        }

        /// <summary>Where a booth's centre lies on the map bitmap.</summary>
        public Point Spot(string space)
        {
            return this.Get<circleContainer>("cc").getCircle(space).CenterPos(this.Get<Point>("bias"));
        }

        /// <summary>Where pbMain paints a booth's centre at its current size: the pointer's spot.</summary>
        public Point OnScreen(string space)
        {
            Point p = this.Spot(space);
            double scale = (double)this.Get<PictureBox>("pbMain").Width / this.Get<Bitmap>("map_bmp").Width;
            return new Point((int)(p.X * scale), (int)(p.Y * scale));
        }

        /// <summary>Paints pbMain as Windows would and returns a copy of the map it drew.</summary>
        public Bitmap Paint()
        {
            using (Bitmap b = new Bitmap(4, 4))
            using (Graphics g = Graphics.FromImage(b))
            {
                CallOn(this.Get<PictureBox>("pbMain"), "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 4, 4)));
            }
            return (Bitmap)this.Get<Bitmap>("map_bmp").Clone();
        }

        public static int[] Pixels(Bitmap b)
        {
            BitmapData d = b.LockBits(new Rectangle(Point.Empty, b.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] px = new int[b.Width * b.Height];
            Marshal.Copy(d.Scan0, px, 0, px.Length);
            b.UnlockBits(d);
            return px;
        }

        public static bool Differs(Bitmap a, Bitmap b, Rectangle area)
        {
            int[] pa = Pixels(a), pb = Pixels(b);
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    if (pa[y * a.Width + x] != pb[y * a.Width + x])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k))
                {
                    yield return d;
                }
            }
        }

        /// <summary>Picks a dialog's button by its text; null picks its AcceptButton.</summary>
        public static Func<Form, IButtonControl> Press(string text)
        {
            return f => text == null ? f.AcceptButton : All(f).OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>
        /// Starts a UI timer that answers, in turn, each modal dialog that opens, as a user would:
        /// each step picks the button to click on the dialog shown.
        /// </summary>
        public System.Windows.Forms.Timer StartAnswering(params Func<Form, IButtonControl>[] steps)
        {
            return this.Run(() =>
            {
                Queue<Func<Form, IButtonControl>> q = new Queue<Func<Form, IButtonControl>>(steps);
                Form last = null;
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 200;
                t.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().ToArray()
                        .FirstOrDefault(x => x.Modal && x.Visible && x != last);
                    if (f == null || q.Count == 0)
                    {
                        return;
                    }
                    last = f;
                    IButtonControl b = q.Dequeue()(f);
                    f.BeginInvoke(new Action(b.PerformClick));
                };
                t.Start();
                return t;
            });
        }

        /// <summary>Runs the action on the UI thread while its dialogs are answered.</summary>
        public void Answer(Action action, params Func<Form, IButtonControl>[] steps)
        {
            System.Windows.Forms.Timer t = this.StartAnswering(steps);
            try
            {
                this.Run(action);
            }
            finally
            {
                this.Run(t.Dispose);
            }
        }
    }

    /// <summary>Runs a class's tests in the order they are written in.</summary>
    public class DeclarationOrderer : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => ((IReflectionMethodInfo)t.TestMethod.Method).MethodInfo.MetadataToken);
        }
    }
}
