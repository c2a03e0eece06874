/*
 * Starts the main window in a fresh temporary work folder with every setting reset to its default.
 * It reaches the window's non-public fields and methods by reflection so tests can drive and
 * inspect it. Answering runs a job while a 100 ms timer answers the modal windows it opens,
 * recording message-box texts in Messages. A test builds a Harness before touching Pages or
 * Viewer, and disposing it closes the window and removes the folder. The assembly attribute turns
 * off parallel runs, since the Ayarlar paths and Settings.Default are shared static state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenleBex.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RenleBex.Tests
{
    /// <summary>
    /// The main window as Program starts it, in a fresh work folder, with its private parts within
    /// reach and the modal dialogs of a job answered as a user would.
    /// </summary>
    class Harness : IDisposable
    {
        public AnaMenu Form;
        /// <summary>
        /// A unique temporary folder that also becomes the application folder; Dispose deletes it.
        /// </summary>
        public string Folder;
        /// <summary>
        /// Texts of the message boxes Answering has answered, in order. The list is never cleared,
        /// so it grows over the harness's life.
        /// </summary>
        public List<string> Messages = new List<string>();

        /// <summary>
        /// beforeStart runs after the folders and settings are reset but before AnaMenu is
        /// constructed, so it can set state ahead of the window.
        /// </summary>
        public Harness(Action beforeStart = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "edys_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Ayarlar.AppFolder = Folder;
            // The memory and tessdata paths end in a separator because callers join them by string
            // concatenation, as PageFile does.
            Ayarlar.MemoryImageFolder = Path.Combine(Folder, "Memory") + Path.DirectorySeparatorChar;
            Ayarlar.TessdataFolder = Path.Combine(Folder, "tessdata") + Path.DirectorySeparatorChar;
            Ayarlar.TaramaSablonlariTable.Clear();
            // Each setting is set back to its declared default by converting the default's
            // invariant string to the property's type, so one test's changes don't carry into the
            // next.
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
                Settings.Default[p.Name] = System.ComponentModel.TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
            if (beforeStart != null)
                beforeStart();
            Form = new AnaMenu();
            Form.Show();
            // DoEvents lets the window handle the messages queued by showing it before a test
            // acts.
            Application.DoEvents();
        }

        public List<ImageInfo> Pages
        {
            // Returns the window's own page list, not a copy, so tests can add to it or see it
            // reordered.
            get { return Get<List<ImageInfo>>("ImageInfoList"); }
        }

        public int Current
        {
            // Zero-based index of the current page, or -1 when no page is current.
            get { return ImageInfoProcess.getCurrentIndex(Pages); }
        }

        public ImageViewer Viewer
        {
            get { return Get<ImageViewer>("myPictureBox1"); }
        }

        public ImagePreviewer Strip
        {
            get { return Get<ImagePreviewer>("zalrodexPreviewer1"); }
        }

        public T Get<T>(string field)
        {
            return (T)Field(Form, field);
        }

        /// <summary>
        /// Walks from the runtime type up through its bases because GetField with NonPublic does
        /// not return private fields declared in a base type. At each level a field wins over a
        /// property of the same name.
        /// </summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null)
                    return p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Invoke(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches by name and argument count only, most derived type first; DeclaredOnly
                // keeps each level to its own methods, so overloads with the same count are not
                // told apart.
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(o, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        // Rethrows the method's own exception so assertions and test output see it
                        // rather than the reflection wrapper.
                        throw ex.InnerException;
                    }
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public object Call(string method, params object[] args)
        {
            return Invoke(Form, method, args);
        }

        /// <summary>
        /// Clicks a menu item or tool button of the main window.
        /// </summary>
        public void Click(string item)
        {
            // PerformClick raises the item's Click event as a user click would; DoEvents then
            // processes the messages that follow.
            Get<ToolStripItem>(item).PerformClick();
            Application.DoEvents();
        }

        public void Key(Keys keys)
        {
            // Calls the window's protected OnKeyDown directly, so the keys reach its handler
            // without focus or a real key press.
            Invoke(Form, "OnKeyDown", new KeyEventArgs(keys));
            Application.DoEvents();
        }

        /// <summary>
        /// Runs a job while a timer answers each modal window it opens: a message box with reply,
        /// a file dialog with file and the filter at filterIndex, any other window through onForm.
        /// </summary>
        public void Answering(Action job, DialogResult reply = DialogResult.Yes, string file = null, int filterIndex = 1, Action<Form> onForm = null)
        {
            // A Windows Forms timer ticks on the UI thread while a job's modal loop pumps
            // messages, so it can answer a dialog the job is blocked on.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Skips forms that are not modal, are hidden or were tagged on an earlier
                    // tick, so each dialog is answered only once even if it stays open.
                    if (!f.Modal || !f.Visible || "answered".Equals(f.Tag))
                        continue;
                    f.Tag = "answered";
                    // Message boxes and file dialogs are matched by type name and read through
                    // private fields such as msgbox_text and owner, the form classes the Windows
                    // Forms implementation in use shows them with.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)Field(f, "msgbox_text"));
                        f.DialogResult = reply;
                    }
                    else if (f.GetType().Name == "DialogForm" && Field(f, "owner") is FileDialog)
                    {
                        // filterIndex is one-based like FileDialog.FilterIndex, so 1 selects the
                        // first combo entry. The name is typed in and the open/save button handler
                        // is invoked as a click would invoke it.
                        object dialog = Field(f, "owner");
                        ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                        Invoke(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }
                    else if (onForm != null)
                        onForm(f);
                }
            };
            // The timer starts before the job, so the first modal window is answered within about
            // 100 ms of opening.
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                // The timer is stopped and disposed even when the job throws, so it cannot answer
                // dialogs from later steps.
                timer.Stop();
                timer.Dispose();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Draws a page: white, with a black block in its top-left quarter.
        /// </summary>
        public string MakeImage(string name, ImageFormat format, int width = 300, int height = 400)
        {
            string path = Path.Combine(Folder, name);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // For example, 300x400 gets a 150x200 block; with odd sizes the integer
                    // division rounds the block down.
                    g.FillRectangle(Brushes.Black, 0, 0, width / 2, height / 2);
                }
                bmp.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// Adds pages as a drop on the strip does.
        /// </summary>
        public void AddPages(params string[] files)
        {
            Form.DragDropGetFiles(files, -1);
            Application.DoEvents();
        }

        public Bitmap PageFile(int index)
        {
            // Reads the stored file fully into memory and copies the decoded image into a new
            // Bitmap, so neither the file nor the stream has to stay open.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(Ayarlar.MemoryImageFolder + Pages[index].FizikselAd)))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// Drags a selection on the viewer from one image point to another, with the left button,
        /// at the place where the viewer draws those points.
        /// </summary>
        public void Select(Point from, Point to)
        {
            ImageViewer v = Viewer;
            // The image's drawn offset (sDrawX, sDrawY) plus the scroll position, which is zero or
            // negative, gives where image pixel 0,0 lands; each point is then scaled by Zoom. For
            // example, offset 10 at zoom 0.5 puts image x 700 at client x 360.
            int dx = (int)Field(v, "sDrawX") + v.AutoScrollPosition.X;
            int dy = (int)Field(v, "sDrawY") + v.AutoScrollPosition.Y;
            Func<Point, Point> client = p => new Point(dx + (int)(p.X * v.Zoom), dy + (int)(p.Y * v.Zoom));
            // Down, one move and up at the end point form a single drag; the move carries zero
            // clicks.
            Invoke(v, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, client(from).X, client(from).Y, 0));
            Invoke(v, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, client(to).X, client(to).Y, 0));
            Invoke(v, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, client(to).X, client(to).Y, 0));
        }

        public void Dispose()
        {
            // The window is closed and disposed before the folder is deleted, and a failed
            // deletion is ignored.
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch
            {
            }
        }
    }
}
