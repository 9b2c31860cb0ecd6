/*
 * Sets a folder's icon to a chosen .ico file through desktop.ini, using a form whose two path
 * boxes are filled by typing or by dropping a single item on the window. The Change Icon handler
 * checks both paths, then runs the helpers in a fixed order: create and hide the settings
 * subfolder, copy the icon into it, write and hide desktop.ini, and mark the folder System. Each
 * helper rebuilds its paths from the folder path and the name fields below. Next Folder, or the
 * checkbox after a change, moves the folder box to the next sibling folder in sorted order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace FolderIconizer
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// These names are joined into both the on-disk paths and the relative IconFile entry, so
        /// changing one changes both.
        /// </summary>
        private string _folderSettingsDirectoryName = "Folder Settings";
        private string _iconFileName = "folderIcon.ico";
        private string _desktopIniFileName = "desktop.ini";

        public FormMain()
        {
            InitializeComponent();
        }

        private void btnChangeIcon_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = txtFolderPath.Text;
                string iconPath = txtIconPath.Text;

                // Any failure, from these checks or from the helpers, is caught below and shown
                // with its stack trace, and the remaining steps are skipped.
                if (!Directory.Exists(folderPath))
                    throw new Exception(string.Format("Folder {0} is not accessible", folderPath));
                if ((!File.Exists(iconPath)) || (!iconPath.ToLower().EndsWith(".ico")))
                    throw new Exception(string.Format("{0} is not a valid icon", iconPath));

                // The order matters: the subfolder must exist before it is hidden and before the
                // icon is copied into it, and desktop.ini must exist before its attributes are
                // set.
                CreateFolderSettingsDirectory(folderPath);
                HideFolderSettingsDirectory(folderPath);
                CopyIconFile(folderPath, iconPath);
                CreateDesktopIniFile(folderPath, iconPath);
                HideDesktopIniFile(folderPath);
                SetFolderAttributeToSystem(folderPath);

                MessageBox.Show("Icon changed.");

                if (cbxNextFolderAutomically.Checked)
                    ChangeToNextFolder(folderPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void CreateFolderSettingsDirectory(string folderPath)
        {
            string folderSettingsDirectoryPath = Path.Combine(folderPath, _folderSettingsDirectoryName);
            if (!Directory.Exists(folderSettingsDirectoryPath))
            {
                Directory.CreateDirectory(folderSettingsDirectoryPath);
            }
        }

        private void HideFolderSettingsDirectory(string folderPath)
        {
            string folderSettingsDirectoryPath = Path.Combine(folderPath, _folderSettingsDirectoryName);
            DirectoryInfo folderSettingsDirInfo = new DirectoryInfo(folderSettingsDirectoryPath);

            // Assigning the attributes replaces any the subfolder already had rather than adding
            // to them.
            folderSettingsDirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;

        }

        private void CopyIconFile(string folderPath, string iconPath)
        {
            string iconFileDestination = Path.Combine(folderPath, _folderSettingsDirectoryName, _iconFileName);
            // Overwrites a folderIcon.ico left by an earlier change.
            File.Copy(iconPath, iconFileDestination, true);
        }

        private void CreateDesktopIniFile(string folderPath, string iconPath)
        {
            string desktopIniPath = Path.Combine(folderPath, _desktopIniFileName);

            // On a repeat run the file still has the Hidden and System attributes from
            // HideDesktopIniFile, and a hidden or system file cannot be overwritten in create
            // mode, so they are cleared first.
            if (File.Exists(desktopIniPath))
            {
                FileInfo desktopIniFileInfo = new FileInfo(desktopIniPath);
                desktopIniFileInfo.Attributes = FileAttributes.Normal;
            }

            using (StreamWriter outfile = new StreamWriter(desktopIniPath, false))
            {
                outfile.WriteLine("[.ShellClassInfo]");
                // The icon path is written relative to the customized folder, for example "Folder
                // Settings\folderIcon.ico".
                outfile.WriteLine("IconFile=" + _folderSettingsDirectoryName + "\\" + _iconFileName);
                outfile.WriteLine("IconIndex=0");
                outfile.WriteLine("[Info]");
                outfile.WriteLine("Author=Alex Sample");
            }

        }



        private void HideDesktopIniFile(string folderPath)
        {
            string desktopIniPath = Path.Combine(folderPath, _desktopIniFileName);

            FileInfo desktopIniFileInfo = new FileInfo(desktopIniPath);
            desktopIniFileInfo.Attributes = FileAttributes.Hidden | FileAttributes.System;


        }

        private void SetFolderAttributeToSystem(string folderPath)
        {
            // Explorer reads desktop.ini only from folders marked System or ReadOnly; other
            // existing attributes are kept by OR-ing the flag in.
            if (!((File.GetAttributes(folderPath) & FileAttributes.System) == FileAttributes.System))
            {
                File.SetAttributes(folderPath, File.GetAttributes(folderPath) | FileAttributes.System);
            }
        }

        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only a drop of exactly one file or folder is accepted; several items get no drop
            // effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ((string[])e.Data.GetData(DataFormats.FileDrop, false)).Length == 1)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] temp = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (temp.Length == 1)
            {
                // A dropped folder fills the folder box; anything else goes to the icon box, and
                // the preview is shown only if it is an existing .ico.
                if (IsFolder(temp[0]))
                {
                    txtFolderPath.Text = temp[0];
                }
                else
                {
                    txtIconPath.Text = temp[0];

                    PreviewIcon(txtIconPath.Text);
                }
            }
        }

        private void PreviewIcon(string iconPath)
        {
            if ((File.Exists(iconPath)) && (iconPath.ToLower().EndsWith(".ico")))
            {
                // The preview shows a temporary copy whose name comes from the current tick count,
                // so each drop gets its own file.
                string iconTempPath = Path.GetTempPath() + DateTime.Now.Ticks.ToString() + ".ico";
                File.Copy(iconPath, iconTempPath, true);

                pbxIconPreview.ImageLocation = iconTempPath;

            }
        }

        public static bool IsFolder(string path)
        {
            return (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;
        }

        private void btnNextFolder_Click(object sender, EventArgs e)
        {
            ChangeToNextFolder(txtFolderPath.Text);
        }

        private void ChangeToNextFolder(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                folderPath = Path.GetFullPath(folderPath);
                // Trailing separators are trimmed so GetParent returns the real parent: "C:\p\b\"
                // would otherwise give "C:\p\b". A root such as "C:\" keeps its separator, and its
                // parent is null, so nothing happens.
                if (folderPath != Path.GetPathRoot(folderPath))
                    folderPath = folderPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                DirectoryInfo folderInfo = Directory.GetParent(folderPath);
                if (folderInfo == null)
                    return;
                List<string> subDirList = folderInfo.GetDirectories().Select(x => x.FullName).ToList();
                subDirList.Sort();

                // Example: siblings "C:\p\a", "C:\p\b", "C:\p\c" with current "C:\p\b" give index
                // 1 and select "C:\p\c"; at "C:\p\c" the index is 2, the last one, so the message
                // is shown.
                int currentIndex = subDirList.IndexOf(folderPath);
                if (currentIndex == -1)
                    currentIndex = subDirList.FindIndex(x => string.Equals(x, folderPath, StringComparison.OrdinalIgnoreCase));
                if (currentIndex == subDirList.Count - 1)
                {
                    MessageBox.Show("Last folder it is.");
                }
                else
                {
                    txtFolderPath.Text = subDirList[currentIndex + 1];
                }
            }
        }
    }
}
