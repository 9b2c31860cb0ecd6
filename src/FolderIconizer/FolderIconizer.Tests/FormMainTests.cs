/*
 * Drives the main form through its controls, found by name, and through a subclass that raises its
 * drag events directly. Each test gets a fresh temporary tree: a parent folder holding three empty
 * subfolders created in the order c, a, b. Click runs a timer that closes every other open form
 * while a button's handler is still running, and counts them, so tests can assert how many message
 * boxes a step showed. TearDown disposes the form before deleting the tree recursively.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace FolderIconizer.Tests
{
    [TestFixture]
    public class FormMainTests
    {
        /// <summary>
        /// The subclass gives tests a way to call the protected OnDragEnter and OnDragDrop handlers
        /// of FormMain.
        /// </summary>
        private class DragForm : FormMain
        {
            public DragEventArgs Drag(bool drop, params string[] paths)
            {
                DataObject data = new DataObject(DataFormats.FileDrop, paths);
                // Allowed effect is Copy and the starting Effect is None, so the returned Effect
                // shows whether the handler changed it; key state and coordinates are zero.
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                if (drop)
                    OnDragDrop(e);
                else
                    OnDragEnter(e);
                return e;
            }
        }

        private DragForm _form;
        private string _dir;
        private string _parent;

        [SetUp]
        public void SetUp()
        {
            // A random name under the temp path keeps runs from sharing files.
            _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            _parent = Path.Combine(_dir, "parent");
            // Creation order c, a, b differs from name order, so sibling tests expecting a, b, c
            // can't pass on creation order alone.
            foreach (string name in new[] { "c", "a", "b" })
                Directory.CreateDirectory(Path.Combine(_parent, name));
            _form = new DragForm();
            _form.Show();
        }

        [TearDown]
        public void TearDown()
        {
            _form.Dispose();
            Directory.Delete(_dir, true);
        }

        private string Folder(string name)
        {
            return Path.Combine(_parent, name);
        }

        private string MakeIcon(string name, Icon icon)
        {
            // Icons sit in _dir beside parent, so they never count as entries of parent or its
            // subfolders.
            string path = Path.Combine(_dir, name);
            using (FileStream stream = File.Create(path))
                icon.Save(stream);
            return path;
        }

        private Control Find(string name)
        {
            return _form.Controls[name];
        }

        // Clicks the button and closes each message box it shows; returns how many there were.
        private int Click(string button)
        {
            int messages = 0;
            // A Windows Forms timer ticks on the UI thread, and a modal message box pumps
            // messages, so ticks fire while PerformClick is still inside the handler.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList snapshots the forms first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != _form).ToList())
                {
                    box.Close();
                    messages++;
                }
            };
            timer.Start();
            ((Button)Find(button)).PerformClick();
            timer.Dispose();
            return messages;
        }

        private void AssertChanged(string icon)
        {
            // The chosen icon must appear byte for byte as folderIcon.ico in a Folder Settings
            // subfolder of a.
            CollectionAssert.AreEqual(File.ReadAllBytes(icon), File.ReadAllBytes(Path.Combine(Folder("a"), "Folder Settings", "folderIcon.ico")));
            // desktop.ini must hold exactly these lines in this order.
            CollectionAssert.AreEqual(new[] { "[.ShellClassInfo]", @"IconFile=Folder Settings\folderIcon.ico", "IconIndex=0", "[Info]", "Author=Alex Sample" },
                File.ReadAllLines(Path.Combine(Folder("a"), "desktop.ini")));
        }

        [Test]
        public void ChangeIcon_WritesIconAndDesktopIni_AndRewritesThem()
        {
            Find("txtFolderPath").Text = Folder("a");
            Find("txtIconPath").Text = MakeIcon("first.ico", _form.Icon);
            Assert.AreEqual(1, Click("btnChangeIcon"));
            AssertChanged(Find("txtIconPath").Text);

            // The second icon differs from the first, so matching bytes prove the earlier files
            // were overwritten.
            Find("txtIconPath").Text = MakeIcon("second.ico", SystemIcons.Application);
            Assert.AreEqual(1, Click("btnChangeIcon"));
            AssertChanged(Find("txtIconPath").Text);
            Assert.AreEqual(Folder("a"), Find("txtFolderPath").Text);
        }

        /// <summary>
        /// Cases are a folder that doesn't exist, an icon file that doesn't exist, and a file
        /// holding valid icon data under a .png name.
        /// </summary>
        [TestCase("missing", "icon.ico")]
        [TestCase("a", "missing.ico")]
        [TestCase("a", "icon.png")]
        public void ChangeIcon_RefusesMissingFolderOrInvalidIcon(string folder, string icon)
        {
            MakeIcon("icon.ico", _form.Icon);
            MakeIcon("icon.png", _form.Icon);
            Find("txtFolderPath").Text = Folder(folder);
            Find("txtIconPath").Text = Path.Combine(_dir, icon);
            Assert.AreEqual(1, Click("btnChangeIcon"));
            // Folder a stays empty and parent keeps its three folders, so a refused change writes
            // nothing.
            Assert.IsEmpty(Directory.GetFileSystemEntries(Folder("a")));
            Assert.AreEqual(3, Directory.GetFileSystemEntries(_parent).Length);
        }

        [Test]
        public void ChangeIcon_WithMoveToNextFolder_MovesToNextSiblingByName()
        {
            ((CheckBox)Find("cbxNextFolderAutomically")).Checked = true;
            Find("txtFolderPath").Text = Folder("a");
            Find("txtIconPath").Text = MakeIcon("icon.ico", _form.Icon);
            Assert.AreEqual(1, Click("btnChangeIcon"));
            // The next sibling of a by name is b.
            Assert.AreEqual(Folder("b"), Find("txtFolderPath").Text);
        }

        [TestCase("")]
        [TestCase("/")]
        public void NextFolder_MovesToNextSibling_AndStaysOnTheLast(string trailingSeparator)
        {
            // With a trailing "/", the moved-to path must still come back without a separator.
            Find("txtFolderPath").Text = Folder("b") + trailingSeparator;
            Assert.AreEqual(0, Click("btnNextFolder"));
            Assert.AreEqual(Folder("c"), Find("txtFolderPath").Text);
            // c is the last sibling, so the click shows one message box and the path stays on c.
            Assert.AreEqual(1, Click("btnNextFolder"));
            Assert.AreEqual(Folder("c"), Find("txtFolderPath").Text);
        }

        [Test]
        public void DragEnter_AllowsOnePathOnly()
        {
            Assert.AreEqual(DragDropEffects.Copy, _form.Drag(false, Folder("a")).Effect);
            // Dragging two paths at once leaves Effect at None.
            Assert.AreEqual(DragDropEffects.None, _form.Drag(false, Folder("a"), Folder("b")).Effect);
        }

        [Test]
        public void DragDrop_FillsFolderBoxOrIconBoxAndPreview()
        {
            _form.Drag(true, Folder("a"));
            Assert.AreEqual(Folder("a"), Find("txtFolderPath").Text);

            string icon = MakeIcon("icon.ico", _form.Icon);
            _form.Drag(true, icon);
            Assert.AreEqual(icon, Find("txtIconPath").Text);
            PictureBox preview = (PictureBox)Find("pbxIconPreview");
            // Pumps messages for up to 50 tries of 100 ms, about five seconds, because the preview
            // image may be set after the drop returns.
            for (int i = 0; i < 50 && preview.Image == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.IsNotNull(preview.Image);
        }
    }
}
