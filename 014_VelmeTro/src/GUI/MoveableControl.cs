using System;
using System.Windows.Forms;
using System.Drawing;

using System.Reflection;
using System.Runtime.InteropServices;

namespace VelmeTro.GUI
{
    public class MoveableControl
    {
        /// <summary>
        /// In-house cursor management
        /// </summary>
        public static IntPtr PtrCursor;

        /// <summary>
        /// For moving a Control
        /// </summary>
        private Boolean dragInProgress;
        /// <summary>
        /// The press offset inside the control; each move shifts the control by the pointer's
        /// distance from it, so the grab point stays under the pointer.
        /// </summary>
        private int MouseDownX;
        private int MouseDownY;

        /// <summary>The control we're making moveable</summary>
        Control m_Control;

        /// <summary>Tooltip for help/info</summary>
        private System.Windows.Forms.ToolTip m_ToolTip;

        /// <summary>Makes the control moveable and gives it a name</summary>
        /// <param name="ctr">Control we're enabling as moveable</param>
        /// <param name="name">given Control name for readability</param>
        public MoveableControl(Control ctr, string name)
            : this(ctr)
        {
            // The chained constructor runs first, so the handlers are hooked before the name is
            // set.
            ctr.Name = name;
        }
        public MoveableControl(Control ctr)
        {
            m_Control = ctr;

            m_Control.MouseDown += new MouseEventHandler(_MouseDown);
            m_Control.MouseUp += new MouseEventHandler(_MouseUp);
            m_Control.MouseMove += new MouseEventHandler(_MouseMove);

            m_ToolTip = new System.Windows.Forms.ToolTip();
        }

        /// <summary>
        /// Makes the container control and any embedded Control of it moveable
        /// </summary>
        /// <param name="container"></param>
        public static void MakeMoveable(Control container, Control Parent)
        {
            // Recursion gives every nested child its own handler and name, with names looked up in
            // the same Parent's fields.
            new MoveableControl(container, GetMemberName(container, Parent));

            foreach (Control control in container.Controls)
            {
                MakeMoveable(control, Parent);
            }
        }

        protected static string GetMemberName(Control container, Control Parent)
        {
            // had to add NonPublic
            // it's an issue with .NET
            BindingFlags bindingFlags = BindingFlags.Public |
                     BindingFlags.NonPublic | BindingFlags.Instance;

            MemberInfo[] info = Parent.GetType().GetFields(bindingFlags);
            foreach (MemberInfo item in info)
            {
                FieldInfo f = item as FieldInfo;
                // Fields that hold no control, or a different one, compare unequal; an empty
                // string is returned when no field holds the control.
                if (container == (f.GetValue(Parent) as Control))
                {
                    return item.Name;
                }
            }
            return "";
        }

        protected void _MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press starts a drag with any button; right then cancels it at once, and a left or
            // middle release ends it.
            if (dragInProgress == false)
            {
                    dragInProgress = true;                    
                    MouseDownX = e.X;
                    MouseDownY = e.Y;
            }
                        
            // cancel drag
            if (e.Button == MouseButtons.Right)
            {
                dragInProgress = false;
            }

            // toggle front/back
            if (e.Button == MouseButtons.Middle)
            {
              m_Control.BringToFront();
            }
        }

        protected void _MouseMove(object sender, MouseEventArgs e)
        {
            // set cursor on control each mouse move, just in case
            Bitmap bmp = new Bitmap(Cursor.Current.Size.Width, Cursor.Current.Size.Height);
            Graphics g = Graphics.FromImage(bmp);
            Cursor.Current.Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
            bmp.MakeTransparent(Color.FromArgb(0, 0, 0));
            m_Control.Cursor = CreateCursor(bmp, Cursor.Current.HotSpot.X, Cursor.Current.HotSpot.Y);
            g.Dispose();
            bmp.Dispose();

            // move it if dragging
            if (dragInProgress)
            {
                       
                Point p = new Point();
                            
                p.X = m_Control.Location.X + (e.X-MouseDownX);
                p.Y = m_Control.Location.Y + (e.Y-MouseDownY);

                m_Control.Location = p;
            }

            // show the size of the control
            m_ToolTip.SetToolTip(m_Control, 
                String.Format("Name: {0}\nLocation: {1},{2}\nSize: {3},{4}",
                m_Control.Name,
                m_Control.Location.X,
                m_Control.Location.Y,
                m_Control.Width,
                m_Control.Height));
            
        }

        protected void _MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
            {
                dragInProgress = false;
            }
        }

        /// <summary>
        /// used to make sure I knew what properties could be called
        /// from StackFrames
        /// </summary>
        protected void StackTest()
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();

            // reveals Name of caller
            Console.WriteLine(st.GetFrame(1).GetMethod().Name);

            System.Reflection.ParameterInfo[] pi = st.GetFrame(1).GetMethod().GetParameters();
            string test = pi[0].Name;
        }

        /// <summary>
        /// Returns the name of the first public property of the given Type
        /// </summary>
        /// <typeparam name="T">Generic, any Type</typeparam>
        /// <param name="item">T template, just so I can use PropertyInfo and get name</param>
        /// <returns>The Property's name</returns>
        public static string GetName<T>(T item) where T : class
        {

            PropertyInfo[] props = typeof(T).GetProperties();
            return props[0].Name;
        }

        /// <summary>
        /// Creates a cursor by using Text as the image
        /// </summary>
        public void CursorTest()
        {
            Bitmap bmp = new Bitmap(140, 25);
            Graphics g = Graphics.FromImage(bmp);
            using (Font fontStValue = new Font(FontFamily.GenericSansSerif, 10.0f))
            {
                g.DrawString("{ } Switch On The Code", fontStValue, Brushes.Green, 0, 0);
            }
            m_Control.Cursor = MoveableControl.CreateCursor(bmp, 3, 3);
            bmp.Dispose();
        }

        #region Code for Cursor Management
        /// <summary>
        /// Just a way to create Cursors from file
        /// </summary>
        /// <param name="filename">just a cursor file</param>
        /// <returns></returns>
        public static Cursor CreateFromFile(string filename)
        {
            IntPtr cursorhandle;
            cursorhandle = VelmeTro.Win32.WindowsAPI.LoadCursorFromFile(filename);
            if (!IntPtr.Zero.Equals(cursorhandle))
            {
                Cursor Cur = new Cursor(cursorhandle);
                return Cur;
            }
            else
            {
                throw new ApplicationException("Could not create cursor from file " + filename);
            }
        }

        public static Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
        {

            // Only one handle is kept in this static field, so making a new cursor destroys the
            // previous handle, even if another cursor still uses it.
            if (PtrCursor != IntPtr.Zero)
                VelmeTro.Win32.WindowsAPI.DestroyIcon(PtrCursor);

            IntPtr ptr = bmp.GetHicon();

            VelmeTro.Win32.WindowsAPI.IconInfo tmp = new VelmeTro.Win32.WindowsAPI.IconInfo();
            // GetIconInfo hands back copies of the colour and mask bitmaps, which are deleted
            // below once the cursor has been created.
            VelmeTro.Win32.WindowsAPI.GetIconInfo(ptr, ref tmp);

            tmp.xHotspot = xHotSpot;
            tmp.yHotspot = yHotSpot;
            // Setting fIcon to false makes CreateIconIndirect build a cursor that uses the given
            // hotspot.
            tmp.fIcon = false;

            PtrCursor = VelmeTro.Win32.WindowsAPI.CreateIconIndirect(ref tmp);

            if (tmp.hbmColor != IntPtr.Zero)
                VelmeTro.Win32.WindowsAPI.DeleteObject(tmp.hbmColor);
            if (tmp.hbmMask != IntPtr.Zero)
                VelmeTro.Win32.WindowsAPI.DeleteObject(tmp.hbmMask);
            if (ptr != IntPtr.Zero)
                                VelmeTro.Win32.WindowsAPI.DestroyIcon(ptr);

            return new Cursor(PtrCursor);
        }
        #endregion
        
        
    }
}
