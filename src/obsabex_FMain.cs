/*
 * Runs the main window of an image browser and converter: a folder tree, a list of matching image
 * files beside it, and a preview pane with zoom, pan, rotate and flip. At load a background thread
 * lists the drives and hands them to the tree on the UI thread while the controls stay disabled.
 * The shared ThrScanSystem field turns null when that scan ends, which lets Browse run and tells
 * closing whether to abort. Selecting a folder lists its files through the active extension
 * filter. Selecting a file decodes it through TMUIMG or TFFTGA into the static TSaveImage, whose
 * image and zoom state the zoom, rotate, flip and restore commands read and replace. Conversions
 * dispatch on the file's extension, then rebuild the list and reselect the file, and the address
 * box records visited folders that hold known images.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace MIS
{
    /// <summary>
    /// One form owns all behavior. Besides its own fields it relies on the static TSaveImage for
    /// the loaded picture, its zoom step (ZoomIndex) and the pan state (MoveImage, MovePoint), so
    /// any handler can read what another left there.
    /// </summary>
    public class obsabex_FMain : Form
    {
        // Form call section
        private obsabex_FAbout _FAbout;
        /// <summary>
        /// _FInfo is assigned in the constructor and only ever replaced by a new instance, never
        /// set to null, because WInfo and obsabex_FInfo_Status read its Created flag without a null
        /// check.
        /// </summary>
        private obsabex_FInfo _FInfo;

        // Thread section
        private Thread ThrScanSystem;

        // Extensions
        private String g_Extension = g_cExtension;
        /// <summary>
        /// Every entry is a dot plus three letters, so a four-character extension found by IndexOf
        /// in this string is always a whole entry. obsabex_Extension narrows g_Extension to a
        /// subset, while WDir keeps using this full list.
        /// </summary>
        private const String g_cExtension = ".bmp.jpg.tga.ozb.ozj.ozt";

        /// <summary>
        /// Both child forms are built here but not shown, so their Created flags stay false until
        /// Show; obsabex_FAbout_Show and obsabex_FInfo_Show build replacements if they were
        /// disposed.
        /// </summary>
        public obsabex_FMain()
        {
            // Must come first, because every control used below and in the handlers is created
            // there.
            InitializeComponent();
            // FullPath joins the nodes with this separator, so it gives a path of this system.
            tv_main.PathSeparator = Path.DirectorySeparatorChar.ToString();
            _FAbout = new obsabex_FAbout(this);
            _FInfo = new obsabex_FInfo(this);
        }

        //----------------------------------------------------------------------------------------

        private void ProcessesScan()
        {
            // Runs on the worker thread. The drives are gathered into a TreeView that is never
            // placed on the form, so listing slow drives touches no control of this window.
            TreeNodeCollection tnc = obsabex_GetCurrenDirectoryFolders();
            // Invoke runs the block on the UI thread and waits for it, so the field below is
            // cleared only after the tree is filled and the controls are enabled.
            this.Invoke(new MethodInvoker(
                delegate
                {
                    for (Int32 i = 0; i < tnc.Count; i++)
                    {
                        // Only the text is copied into tv_main. The new node gets its own blank
                        // placeholder child and empty Tag, which NodeExpand swaps for the real
                        // subfolders on first expansion.
                        TreeNode Node = tv_main.Nodes.Add(tnc[i].Text);
                        Node.Nodes.Add("");
                        Node.Tag = "";
                    }

                    // Re-enables what obsabex_FMain_Load switched off; the image commands stay
                    // disabled through obsabex_MenuPanel until a file is loaded.
                    MST.Enabled = true;
                    MSTD.Enabled = true;
                    MSTD_address.Enabled = true;
                    gb_browse.Enabled = true;
                    gb_preview.Enabled = true;

                    // Sent through WLog, so the welcome line gets the same time prefix as every
                    // other status message and replaces the scan notice written at load.
                    WLog("Welcome to MIS_v" + TSettings.General.FileVersion + " © J.Doe[ObsaBex]  |  Let's work!");
                }
            ));
            // A null thread field means the scan has finished. obsabex_Browse refuses to open a
            // folder until then, and FormClosing only aborts a thread that is still set.
            ThrScanSystem = null;
        }

        /// <summary>
        /// Order matters here. The controls that reach tv_main are disabled before the scan thread
        /// starts, so no one can browse a half-built tree. The scroll bars are created before the
        /// form's first paint, since pb_main_Paint reads them without null checks.
        /// </summary>
        private void obsabex_FMain_Load(object sender, EventArgs e)
        {
            this.Text = TSettings.General.ProgramCaption;

            // Written first so the status bar shows that the scan is running; ProcessesScan
            // overwrites it when it finishes.
            WLog(TMessages._ScanSystem);

            // The folder dialog starts at the computer level, which shows every drive; the same
            // dialog serves Browse and both Convert As paths.
            fbd_main.RootFolder = Environment.SpecialFolder.MyComputer;
            obsabex_MenuPanel(false);

            MST.Enabled = false;
            MSTD.Enabled = false;
            MSTD_address.Enabled = false;
            gb_browse.Enabled = false;
            gb_preview.Enabled = false;

            ThrScanSystem = new Thread(new ThreadStart(ProcessesScan));
            // As a background thread, the scan cannot keep the process running once the window is
            // gone.
            ThrScanSystem.IsBackground = true;
            ThrScanSystem.Start();

            // Setting cb_type.SelectedIndex inside this call raises its change handler, which
            // stores the value back and applies the filter. The tv_files_Update at the end of that
            // handler does nothing yet, as no folder is selected.
            obsabex_RegEdit_ReadData();

            g_hScrollBar = new HScrollBar();
            g_hScrollBar.Visible = false;
            g_hScrollBar.Dock = DockStyle.Bottom;

            g_vScrollBar = new VScrollBar();
            g_vScrollBar.Visible = false;
            g_vScrollBar.Dock = DockStyle.Right;

            // The wheel reaches pb_main only while it holds focus, which pb_main_MouseClick gives
            // it.
            pb_main.MouseWheel += new MouseEventHandler(this.pb_main_MouseWheel);

            // The bars are docked inside pb_main, so they cover part of its client area;
            // pb_main_Paint shrinks the drawn width or height by a bar's size whenever that bar
            // shows.
            pb_main.Controls.Add(g_hScrollBar);
            pb_main.Controls.Add(g_vScrollBar);

            g_hScrollBar.Scroll += new ScrollEventHandler(g_hScrollBar_Scroll);
            g_vScrollBar.Scroll += new ScrollEventHandler(g_vScrollBar_Scroll);

            // The logo goes through the same Paint code as any image, so a logo larger than the
            // pane gets scroll bars and the pan cursor.
            pb_main.Image = MIS.Properties.Resources.CalveZo_logo;
        }

        /// <summary>
        /// Asks before quitting and cancels the close on No. On Yes it stops a scan that is still
        /// running and closes the About form too.
        /// </summary>
        private void obsabex_FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the About form is open, the question is owned by it rather than by this form, so
            // the box sits with the window the user is looking at.
            IWin32Window _this = this;
            if (_FAbout != null)
                if (!_FAbout.IsDisposed)
                    if (_FAbout.Created)
                        _this = _FAbout;

            // SMB codes 1, 1, 1 give the Question caption, Yes and No buttons with No as the
            // default, and the question icon, so pressing Enter keeps the window open.
            DialogResult result = this.SMB(_this, 1, 1, 1, TMessages.SQuestion._Quit);
            if (result == DialogResult.Yes)
            {
                // The scan sets the field to null as it ends, so it is read once.
                Thread _ScanSystem = ThrScanSystem;
                if (_ScanSystem != null)
                {
                    // Abort ends a scan that is still listing drives, whose Invoke would otherwise
                    // target a disposed window.
                    _ScanSystem.Abort();
                    ThrScanSystem = null;
                }

                if (_FAbout != null)
                    _FAbout.Close();
                // Hiding first removes the window from view before Dispose tears down its
                // controls.
                this.Hide();
                this.Dispose();
            }
            else
                e.Cancel = true;
        }

        private void obsabex_FMain_KeyDown(object sender, KeyEventArgs e)
        {
            bool Flag = false;
            if (e.Shift == false)
            {
                if (e.Control == false)
                {
                    if (e.Alt == false)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.F1:
                                {
                                    Flag = true;
                                    this.obsabex_FAbout_Show();
                                    break;
                                }
                            case Keys.F9:
                                {
                                    Flag = true;
                                    this.obsabex_Image_Zoom(true);
                                    break;
                                }
                            case Keys.F10:
                                {
                                    Flag = true;
                                    this.obsabex_Image_Zoom(false);
                                    break;
                                }
                            case Keys.F11:
                                {
                                    Flag = true;
                                    this.obsabex_Image_Restore();
                                    break;
                                }
                            case Keys.F12:
                                {
                                    Flag = true;
                                    this.obsabex_FullScreen();
                                    break;
                                }
                        }
                    }
                    else switch (e.KeyCode)
                        {
                            case Keys.F4:
                                {
                                    Flag = true;
                                    this.Close();
                                    break;
                                }
                        }
                }
                else if (e.Alt == false)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.I:
                            {
                                Flag = true;
                                this.obsabex_FInfo_Status();
                                break;
                            }
                        case Keys.O:
                            {
                                Flag = true;
                                this.obsabex_Browse();
                                break;
                            }
                        case Keys.S:
                            {
                                Flag = true;
                                this.obsabex_Image_Convert();
                                break;
                            }
                    }
                }
            }
            else
            {
                // With Shift down, only Ctrl+Shift+S is handled; Shift alone or with Alt falls
                // through. For example, Shift+S leaves Flag false and the key reaches the focused
                // control.
                if (e.Alt == false && e.Control == true)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.S:
                            {
                                Flag = true;
                                this.obsabex_Image_Convert_As();
                                break;
                            }
                    }
                }
            }

            // Only handled keys are swallowed, so other keys still reach the address box and the
            // tree views.
            if (Flag == true)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Stretches the address combo so its right edge lines up with the preview group: the
        /// group's left edge plus its width, minus MSTD's left padding. At the designed layout that
        /// is 386 + 312 - 65 = 633 pixels.
        /// </summary>
        private void obsabex_FMain_Resize(object sender, EventArgs e)
        {
            // Repainting recomputes scroll bar visibility and the centering offset for the new
            // pane size.
            pb_main.Refresh();
            MSTD_tscb.Size = new System.Drawing.Size(this.gb_preview.Location.X + this.gb_preview.Size.Width - this.MSTD.Padding.Left, this.MSTD_tscb.Size.Height);
        }

        /// <summary>
        /// Only repaints the preview; no layout value depends on the window position.
        /// </summary>
        private void obsabex_FMain_LocationChanged(object sender, EventArgs e)
        {
            pb_main.Refresh();
        }

        /// <summary>
        /// Loads the saved filter choice into cb_type. result starts true and is never changed, so
        /// callers always get true.
        /// </summary>
        public bool obsabex_RegEdit_ReadData()
        {
            bool result = true;
            bool Flag = false;
            int _Type = 0;
            String _Msg = String.Empty;

            // A missing key means nothing has been stored yet, so the welcome text is shown before
            // any value is read.
            if (TRegistry.ExistKey(TSettings.General.RegistryKEY) == false)
                this.SMB(this, 0, 0, 0, TSettings.General.Welcome);

            // The first argument 0 and the value name match the SetValue call in
            // cb_type_SelectedIndexChanged, so this reads what that handler stored. On a failed
            // read Flag stays false and ExtensionType keeps its current value.
            Flag = TRegistry.GetValue(0, TSettings.General.RegistryKEY, "ObsaBex_MIS_ExtensionType", out _Type, out _Msg);
            if (Flag == true)
                TSettings.General.ExtensionType = (_Type >= 0 && _Type < 9) ? _Type : 0;

            this.cb_type.SelectedIndex = TSettings.General.ExtensionType;

            return result;
        }

        //----------------------------------------------------------------------------------------

        // Browser information
        private TreeNodeCollection obsabex_GetCurrenDirectoryFolders()
        {
            TreeNodeCollection tnc = null;
            DirectoryInfo di = null;
            FileInfo[] fi = null;
            DirectoryInfo[] dirs = null;
            try
            {
                TreeView tv = new TreeView();
                tnc = tv.Nodes;

                // Each drive root is listed once. A drive whose root cannot be listed is skipped
                // by the inner catch, and a root with no files and no folders is left out as well.
                String[] str = Directory.GetLogicalDrives();
                for (Int32 i = 0; i < str.Length; i++)
                {
                    try
                    {
                        di = new DirectoryInfo(str[i]);
                        fi = di.GetFiles();
                        dirs = di.GetDirectories();
                        if ((fi.Length > 0) || (dirs.Length > 0))
                        {
                            // The blank child and empty Tag form the same lazy-load placeholder
                            // that NodeExpand looks for.
                            TreeNode tn = tnc.Add(str[i]);
                            tn.Nodes.Add("");
                            tn.Tag = "";
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

            return tnc;
        }

        /// <summary>
        /// Opens the tree along a full path, one part at a time. It reuses nodes that match,
        /// removes or reloads ones whose folders are gone, and adds nodes for folders that exist
        /// but were not listed. It ends with the deepest reached node selected and scrolled into
        /// view, which through tv_main_AfterSelect lists its files and updates the address box.
        /// </summary>
        private void obsabex_GetCurrenDirectoryFolders(String FolderPath)
        {
            Boolean Flag = false;
            String _FolderPath = String.Empty;
            DirectoryInfo dir;
            TreeNode tn = null;

            // Collapsing first leaves only the branch to the target open once the walk ends.
            this.tv_main.CollapseAll();

            // The path is split on the directory separator. For example, "D:\Art\Tex" gives "D:",
            // "Art" and "Tex", and "/Art/Tex" gives "", "Art" and "Tex". The first part has the
            // separator appended so it equals a root node's text, "D:\" or "/".
            String[] _Input = FolderPath.Split(Path.DirectorySeparatorChar);

            if (_Input[0].EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                _Input[0] += Path.DirectorySeparatorChar;

            _FolderPath += _Input[0];

            try
            {
                // Looks for the root node by its exact text, for example "D:\". The folder check
                // on that root catches a drive that has gone since the scan.
                for (Int32 i = 0; i < tv_main.Nodes.Count; i++)
                {
                    if (tv_main.Nodes[i].Text == _Input[0])
                    {
                        dir = new DirectoryInfo(_FolderPath);
                        if (dir.Exists == true)
                        {
                            Flag = true;
                            tn = tv_main.Nodes[i];
                            break;
                        }
                        else
                        {
                            // A stale root node is dropped. The check below finds the same path
                            // missing and adds nothing, so tn stays null.
                            tv_main.Nodes.RemoveAt(i);
                            break;
                        }
                    }
                }
                if (Flag == false)
                {
                    // A drive that exists but has no node is added as a new root, for instance one
                    // the scan left out because its root was empty.
                    dir = new DirectoryInfo(_FolderPath);
                    if (dir.Exists == true)
                    {
                        tn = tv_main.Nodes.Add(_Input[0]);
                        tn.Tag = "";
                    }
                }

                // Expand raises BeforeExpand, whose handler selects this node and loads its
                // subfolders, so the loop below has real children to match against. A null tn
                // throws here, and the outer catch skips the whole walk.
                tn.Expand();

                for (Int32 i = 1; i < _Input.Length; i++)
                {
                    // A root such as "D:\" or "/" splits into the root and an empty part, which
                    // names no folder.
                    if (_Input[i].Length == 0)
                        continue;
                    Flag = false;
                    // The path grows one part at a time and always ends in a separator: for
                    // D:\Art\Tex it reads D:\, then D:\Art\, then D:\Art\Tex\.
                    _FolderPath += _Input[i];

                    if (_FolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                        _FolderPath += Path.DirectorySeparatorChar;

                    try
                    {
                        for (Int32 j = 0; j < tn.Nodes.Count; j++)
                        {
                            // The comparison is exact and case-sensitive, so a part written in a
                            // different case from the node text does not match and goes to the add
                            // branch below.
                            if (tn.Nodes[j].Text == _Input[i])
                            {
                                dir = new DirectoryInfo(_FolderPath);
                                if (dir.Exists == true)
                                {
                                    tn = tn.Nodes[j];
                                    Flag = true;
                                    break;
                                }
                                else
                                {
                                    // A child whose folder has gone means this listing is stale,
                                    // so the children are reloaded from disk. Flag stays false,
                                    // and the check below stops the walk because the folder no
                                    // longer exists.
                                    tn.Nodes.Clear();
                                    this.AddTreeNodes(tn);
                                    break;
                                }
                            }
                        }
                        if (Flag == false)
                        {
                            dir = new DirectoryInfo(_FolderPath);
                            if (dir.Exists == true)
                            {
                                // A folder that exists but has no node, such as a hidden one that
                                // AddTreeNodes skips, gets a node here so the walk can continue
                                // into it.
                                tn = tn.Nodes.Add(_Input[i]);
                                tn.Tag = "";
                            }
                            else
                                break;
                        }
                        // Expanding at each step loads the next level the same way the root
                        // expansion did.
                        tn.Expand();
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

            // Focus goes to the tree so the selection below is shown as active.
            this.tv_main.Focus();
            // When no root part of the path matched, tn is null and the tree is left as it is.
            if (tn != null)
            {
                this.tv_main.SelectedNode = tn;
                this.tv_main.SelectedNode.EnsureVisible();
            }
        }

        /// <summary>
        /// A root node's text already ends in a separator, so FullPath doubles it after the root:
        /// "C:\\Games" opens C:\Games, but Mono reads "//tmp" as a network path, so one is dropped.
        /// </summary>
        private String NodeFolder(String _FullPath)
        {
            return _FullPath.StartsWith("//") ? _FullPath.Substring(1) : _FullPath;
        }

        /// <summary>
        /// Loads a node's subfolders on its first expansion and lists its files on every expansion.
        /// Tag "" with children present means those children are still the blank placeholder. The
        /// placeholder is removed, the real folders are added, and Tag becomes "+" so later
        /// expansions keep them.
        /// </summary>
        private void NodeExpand(TreeNode tn)
        {
            try
            {
                if ((tn.Nodes.Count != 0) && ((String)tn.Tag == ""))
                {
                    tn.Nodes.RemoveAt(0);
                    AddTreeNodes(tn);
                    tn.Tag = "+";
                }
            }
            catch (Exception) { }
            // Called outside the try, so the file list is refreshed even when loading the
            // subfolders failed. obsabex_ShowFiles adjusts the path itself through NodeFolder.
            this.obsabex_ShowFiles(tn.FullPath);
        }
        
        /// <summary>
        /// Adds a child for each non-hidden subfolder, each with Tag "". Only a subfolder that has
        /// subfolders of its own gets a blank placeholder, so the tree draws an expand box for it.
        /// For a folder holding Alpha, which contains Saves, and an empty Beta, Alpha gets a
        /// placeholder and Beta does not.
        /// </summary>
        private void AddTreeNodes(TreeNode tn)
        {
            TreeNode newNode = null;
            DirectoryInfo di = null;
            DirectoryInfo[] dirs = null;

            try
            {
                di = new DirectoryInfo(NodeFolder(tn.FullPath));
                dirs = di.GetDirectories();
                for (Int32 i = 0; i < dirs.Length; i++)
                {
                    // Hidden folders are not listed here; obsabex_GetCurrenDirectoryFolders can
                    // still add one when a path leads into it.
                    if ((dirs[i].Attributes & FileAttributes.Hidden) == 0)
                    {
                        newNode = tn.Nodes.Add(dirs[i].Name);
                        newNode.Tag = "";

                        try
                        {
                            // A subfolder that cannot be listed gets no placeholder, so it shows
                            // no expand box.
                            if (dirs[i].GetDirectories().GetLength(0) != 0)
                                newNode.Nodes.Add("");
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the file list for a folder and sets the title to the caption plus the folder
        /// name. It also turns the image commands off, since the list no longer has a selected
        /// file; they come back when tv_files_AfterSelect loads one.
        /// </summary>
        private void obsabex_ShowFiles(String FolderPath)
        {
            obsabex_MenuPanel(false);
            // Mono's TreeView selects another node as it removes the selected one and raises
            // AfterSelect for it, which would load each listed file in turn, so the handler is
            // detached while the list is emptied.
            this.tv_files.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.tv_files_AfterSelect);
            this.tv_files.Nodes.Clear();
            this.tv_files.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_files_AfterSelect);
            // The title is reset first, so if listing fails below it shows just the caption.
            this.Text = TSettings.General.ProgramCaption;

            // Показать файлы
            DirectoryInfo di = null;
            FileInfo[] fi = null;

            try
            {
                di = new DirectoryInfo(NodeFolder(FolderPath));
                fi = di.GetFiles();
                for (Int32 i = 0; i < fi.Length; i++)
                {
                    // Lower-casing lets .BMP match. The length check keeps a short extension such
                    // as .b or .mp from matching as a fragment of the filter string. With the
                    // filter .jpg, a.jpg is listed and a.jpeg is not.
                    if ((this.g_Extension.IndexOf(fi[i].Extension.ToLower()) >= 0) && (fi[i].Extension.Length == 4))
                    {
                        this.tv_files.Nodes.Add(fi[i].Name);
                        // The full path goes into Tag; tv_files_AfterSelect, the convert and
                        // delete commands and the Explorer command all read it from there.
                        this.tv_files.Nodes[this.tv_files.Nodes.Count - 1].Tag = fi[i].FullName;
                    }
                }

                // Runs only if GetFiles succeeded, so a folder that cannot be read leaves the
                // plain caption.
                this.Text += " | ";
                this.Text += di.Name;
            }
            catch (Exception) { }
        }

        //---------------

        private void tsmi_file_open_Click(object sender, EventArgs e)
        {
            obsabex_Browse();
        }

        private void tsmi_file_convert_Click(object sender, EventArgs e)
        {
            obsabex_Image_Convert();
        }

        private void tsmi_file_convert_as_Click(object sender, EventArgs e)
        {
            obsabex_Image_Convert_As();
        }

        private void tsmi_file_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmi_view_zoom_in_Click(object sender, EventArgs e)
        {
            obsabex_Image_Zoom(true);
        }

        private void tsmi_view_zoom_out_Click(object sender, EventArgs e)
        {
            obsabex_Image_Zoom(false);
        }

        private void tsmi_view_image_restore_Click(object sender, EventArgs e)
        {
            obsabex_Image_Restore();
        }

        private void tsmi_view_fullscreen_Click(object sender, EventArgs e)
        {
            obsabex_FullScreen();
        }

        /// <summary>
        /// Each flip and rotate hands the work to TSaveImage and then shows its img in the preview;
        /// the horizontal item passes true and the vertical one passes false.
        /// </summary>
        private void tsmi_image_flip_hor_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlipXY(true);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsmi_image_flip_ver_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlipXY(false);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsmi_image_rotate_90_c_Click(object sender, EventArgs e)
        {
            // Angles are signed degrees: 90 is clockwise, -90 counter-clockwise and 180 a half
            // turn. The toolbar buttons below pass the same values.
            TSaveImage.RotateFlip(90);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsmi_image_rotate_90_cc_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlip(-90);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsmi_image_rotate_180_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlip(180);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsmi_help_support_Click(object sender, EventArgs e)
        {
            // Any failure to start the page is swallowed, so the item then does nothing visible.
            try
            {
                System.Diagnostics.Process.Start(@"http://support.example/forums/index.php?showforum=27/");
            }
            catch (Exception) { }
        }

        private void tsmi_help_about_Click(object sender, EventArgs e)
        {
            obsabex_FAbout_Show();
        }

        //---------------

        private void MSTD_tscb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Navigates only when an item is picked by the user. WDir sets Tag while it changes
            // the selection itself, so its own updates do not start a second walk through the
            // tree.
            if ((this.MSTD_tscb.SelectedIndex >= 0) && (this.MSTD_tscb.Tag == null))
            {
                String _Address = this.MSTD_tscb.Items[this.MSTD_tscb.SelectedIndex].ToString();
                obsabex_GetCurrenDirectoryFolders(_Address);
            }
        }

        /// <summary>
        /// Runs for every selection, including those made by the walk in
        /// obsabex_GetCurrenDirectoryFolders and by tv_main_BeforeExpand.
        /// </summary>
        private void tv_main_AfterSelect(object sender, TreeViewEventArgs e)
        {
            obsabex_ShowFiles(e.Node.FullPath);

            // A folder with no matching files clears the preview, the image commands, TSaveImage
            // and the info panel, so nothing from the last folder stays on screen.
            if (this.tv_files.Nodes.Count == 0)
            {
                this.pb_main.Image = null;

                obsabex_MenuPanel(false);
                TSaveImage.SetAttributes(null);
                WInfo(null);
            }

            // The address box is updated last, after the file list, with the node's raw FullPath;
            // WDir removes the doubled separator itself.
            WDir(e.Node.FullPath);
        }

        private void tv_main_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Selecting the node first raises tv_main_AfterSelect, so its files and address are
            // shown even when it is expanded through its plus box.
            this.tv_main.SelectedNode = e.Node;
            this.NodeExpand(e.Node);
            e.Node.Collapse();
        }

        //---------------

        private void tv_files_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Bitmap _img = null;
            FileInfo _fi = null;

            try
            {
                // The node's Tag is the full path stored by obsabex_ShowFiles. The reader is
                // picked by extension, and any exception from a reader counts as a failed load
                // with a null image.
                _fi = new FileInfo(e.Node.Tag.ToString());

                switch (_fi.Extension.ToLower())
                {
                    case ".bmp":
                    case ".gif":
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                    case ".tif":
                    case ".tiff":
                        {
                            _img = TMUIMG.GetImage(_fi.FullName);
                            break;
                        }
                    case ".tga":
                        {
                            _img = TFFTGA.GetFromFile(_fi.FullName);
                            break;
                        }
                    case ".ozb":
                        {
                            _img = TMUIMG.GetFromOZB(_fi.FullName);
                            break;
                        }
                    case ".ozj":
                        {
                            _img = TMUIMG.GetFromOZJ(_fi.FullName);
                            break;
                        }
                    case ".ozt":
                        {
                            _img = TMUIMG.GetFromOZT(_fi.FullName);
                            break;
                        }
                }
            }
            catch (Exception) { _img = null; }

            // Handed to TSaveImage before either branch, null included, so TSaveImage always
            // receives the outcome of the latest selection.
            TSaveImage.SetAttributes(_img);

            if (_img == null)
            {
                // On failure the image commands go off and the convert labels return to plain
                // text. The selection is then refreshed through tv_files_Update: if the file still
                // exists the error picture is shown, and if it was deleted the list is rebuilt.
                this.obsabex_MenuPanel(false);
                this.cms_file_convert.Text = "Convert";
                this.tsb_convert.Text = "Convert";

                // Лог
                this.WLog(TMessages._FileLoadFailed.Replace("%NAME%", _fi.Name));

                // Шоб выделение работало
                this.tv_files.Select();

                // Обновить
                this.tv_files_Update(this.tv_files.SelectedNode);
            }
            else
            {
                // A loaded image enables the commands and starts at 100%, matching the unscaled
                // bitmap shown below.
                this.obsabex_MenuPanel(true);
                this.gb_preview.Text = "Preview: 100%";

                // The label names the format the file converts to: bmp and ozb, jpg and ozj, tga
                // and ozt map to each other, the same pairs obsabex_convert_file uses. A format
                // outside those pairs, such as .png, keeps the plain label.
                String _Text = "Convert to ";
                switch (_fi.Extension.ToLower())
                {
                    case ".bmp":
                        {
                            _Text += "'*.ozb'";
                            break;
                        }
                    case ".jpg":
                        {
                            _Text += "'*.ozj'";
                            break;
                        }
                    case ".tga":
                        {
                            _Text += "'*.ozt'";
                            break;
                        }
                    case ".ozb":
                        {
                            _Text += "'*.bmp'";
                            break;
                        }
                    case ".ozj":
                        {
                            _Text += "'*.jpg'";
                            break;
                        }
                    case ".ozt":
                        {
                            _Text += "'*.tga'";
                            break;
                        }
                    default:
                        {
                            _Text = "Convert";
                            break;
                        }
                }

                this.cms_file_convert.Text = _Text;
                this.tsb_convert.Text = _Text;

                // The scroll positions are reset so a new image starts at its top-left corner
                // instead of at the last image's offset.
                this.g_hScrollBar.Value = 0;
                this.g_vScrollBar.Value = 0;
                this.pb_main.Image = _img;
                // WInfo writes to the info panel only while the panel is open.
                WInfo(_img);

                // Лог
                this.WLog(TMessages._FileLoadSuccess.Replace("%NAME%", _fi.Name));
            }
        }

        /// <summary>
        /// A right-click opens the file menu at the cursor (mode 1).
        /// </summary>
        private void tv_files_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    {
                        this.tv_files_ContextMenu(1);
                        break;
                    }
            }
        }

        private void tv_files_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift == false &&
                e.Control == false &&
                e.Alt == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            // Enter opens an Explorer window with the file selected, the same as
                            // the Open Folder item.
                            if ((this.tv_files.SelectedNode != null) && (this.tv_files.SelectedNode.Tag != null))
                                cms_file_open_directory(this.tv_files.SelectedNode.Tag.ToString());
                            break;
                        }
                    case Keys.Apps:
                        {
                            // The menu key opens the file menu beside the selected node (mode 0),
                            // since there is no click position to use.
                            this.tv_files_ContextMenu(0);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// F5 reloads the list and Delete asks to delete the selected file; these act on key up,
        /// while Enter and the menu key act on key down.
        /// </summary>
        private void tv_files_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift == false &&
                e.Control == false &&
                e.Alt == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.F5:
                        {
                            this.tv_files_Update(null);
                            break;
                        }
                    case Keys.Delete:
                        {
                            this.obsabex_QDeleteFile();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Refreshes after a file action. With a null node or empty path, the list is rebuilt from
        /// the selected folder. With a path whose file still exists, the error picture is shown and
        /// the list is kept. With a path whose file is gone, the list is rebuilt. Nothing happens
        /// while no folder is selected.
        /// </summary>
        private void tv_files_Update(TreeNode _tr)
        {
            if (this.tv_main.SelectedNode != null)
            {
                // A null argument becomes a null path, so the first branch covers both a general
                // refresh and a node without a path.
                String _Path = (_tr == null) ? null : _tr.Tag.ToString();
                if (String.IsNullOrEmpty(_Path) == true)
                {
                    pb_main.Image = null;

                    obsabex_ShowFiles(this.tv_main.SelectedNode.FullPath);
                }
                else if (File.Exists(_Path) == true)
                {
                    pb_main.Image = MIS.Properties.Resources.error;
                }
                else
                {
                    pb_main.Image = null;

                    obsabex_ShowFiles(this.tv_main.SelectedNode.FullPath);
                }
                tv_files.Refresh();
            }
        }

        /// <summary>
        /// Opens the file menu with the selected file's name as its header, for example &lt;
        /// 'sky.bmp' &gt;, or &lt; '---' &gt; with no selection. Mode 0 places it beside the
        /// selection using screen coordinates; mode 1 places it at the mouse cursor.
        /// </summary>
        private void tv_files_ContextMenu(Int32 Flag)
        {
            tv_files.Select();
            cms_file_name.Text = "< '";
            cms_file_name.Text += (tv_files.SelectedNode == null) ? "---" : tv_files.SelectedNode.Text;
            cms_file_name.Text += "' >";

            switch (Flag)
            {
                case 0:
                    {
                        // The screen position adds the form, browse group and list origins, plus
                        // the title bar height for y. With a node selected, the menu opens at the
                        // node's bottom-right corner; without one, it opens 10 pixels in from the
                        // list's top-right corner.
                        Int32 x = Location.X + gb_browse.Location.X + tv_files.Location.X;
                        Int32 y = Location.Y + SystemInformation.CaptionHeight + gb_browse.Location.Y + tv_files.Location.Y;

                        if (tv_files.SelectedNode == null)
                        {
                            x += tv_files.Size.Width - 10;
                            y += 10;
                        }
                        else
                        {
                            x += tv_files.SelectedNode.Bounds.X + tv_files.SelectedNode.Bounds.Width;
                            y += tv_files.SelectedNode.Bounds.Y + tv_files.SelectedNode.Bounds.Height;
                        }
                        this.cms_file.Show(x, y);
                        break;
                    }
                case 1:
                    {
                        this.cms_file.Show(Cursor.Position);
                        break;
                    }
            }
        }

        private void cms_file_open_folder_Click(object sender, EventArgs e)
        {
            // Needs both a selection and a stored path; the path passed is the file's own, so
            // Explorer opens its folder with the file highlighted.
            if ((this.tv_files.SelectedNode != null) && (this.tv_files.SelectedNode.Tag != null))
            {
                cms_file_open_directory(this.tv_files.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// Unlike obsabex_Image_Convert, this does not check TSaveImage.Status; the item is kept
        /// disabled by obsabex_MenuPanel until an image loads.
        /// </summary>
        private void cms_file_convert_Click(object sender, EventArgs e)
        {
            tv_files.Select();
            if (tv_files.SelectedNode != null)
                obsabex_convert_file(tv_files.SelectedNode.Index,
                    tv_files.SelectedNode.Text,
                    tv_files.SelectedNode.Tag.ToString(), null);
        }

        private void cms_file_convert_as_Click(object sender, EventArgs e)
        {
            // Unlike obsabex_Image_Convert_As, this does not set fbd_main.Description, so the
            // dialog shows the text it was last given.
            if (this.fbd_main.ShowDialog(this) == DialogResult.OK)
            {
                tv_files.Select();
                // With no selection the source path is null, so obsabex_convert_file reports a
                // failed conversion and shows the error picture.
                if (tv_files.SelectedNode == null)
                    obsabex_convert_file(-1, null, null, this.fbd_main.SelectedPath);
                else
                    obsabex_convert_file(tv_files.SelectedNode.Index,
                        tv_files.SelectedNode.Text,
                        tv_files.SelectedNode.Tag.ToString(), this.fbd_main.SelectedPath);
            }
        }

        private void cms_file_delete_Click(object sender, EventArgs e)
        {
            obsabex_QDeleteFile();
        }

        //------------------------------------------------------

        private void cms_file_open_directory(String FilePath)
        {
            ProcessStartInfo processInfo = null;
            try
            {
                // The arguments /n,/select, followed by the quoted path open a new Explorer window
                // with the file highlighted; the quotes keep a path containing spaces or commas as
                // one argument.
                processInfo = new ProcessStartInfo("EXPLORER.EXE");
                processInfo.UseShellExecute = false;
                processInfo.Arguments = "/n,/select,\"" + FilePath + "\"";
                System.Diagnostics.Process.Start(processInfo);
            }
            catch (Exception) { }
            finally
            {
                if (processInfo != null)
                    processInfo = null;
            }
        }

        // Вопрос на удаление
        private void obsabex_QDeleteFile()
        {
            tv_files.Select();
            if (tv_files.SelectedNode != null)
            {
                String _FileName = tv_files.SelectedNode.Text;

                // Uses the Yes/No question layout with No as the default, so Enter cancels the
                // delete.
                if (this.SMB(this, 1, 1, 1, TMessages.SQuestion._Delete.Replace("%NAME%", _FileName)) == DialogResult.Yes)
                {
                    // TFile.DeleteFile reports success as a bool; a failure is written to the
                    // status bar and also shown in a message box.
                    if (TFile.DeleteFile(tv_files.SelectedNode.Tag.ToString()) == true)
                        this.WLog(TMessages._FileDeleteSuccess.Replace("%NAME%", _FileName));
                    else
                    {
                        this.WLog(TMessages._FileDeleteFailed.Replace("%NAME%", _FileName));
                        this.SMB(this, 0, 0, 0, TMessages._FileDeleteFailed.Replace("%NAME%", _FileName));
                    }

                    // The list is rebuilt in both cases, so a deleted file disappears and one that
                    // failed to delete stays.
                    tv_files_Update(null);
                }
            }
        }

        //---------------

        private void tsb_convert_Click(object sender, EventArgs e)
        {
            obsabex_Image_Convert();
        }

        private void tsb_convert_as_Click(object sender, EventArgs e)
        {
            obsabex_Image_Convert_As();
        }

        private void tsb_delete_Click(object sender, EventArgs e)
        {
            obsabex_QDeleteFile();
        }

        private void tsb_zoom_in_Click(object sender, EventArgs e)
        {
            obsabex_Image_Zoom(true);
        }

        private void tsb_zoom_out_Click(object sender, EventArgs e)
        {
            obsabex_Image_Zoom(false);
        }

        private void tsb_restore_Click(object sender, EventArgs e)
        {
            obsabex_Image_Restore();
        }

        private void tsb_rotate_90_c_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlip(90);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsb_rotate_90_cc_Click(object sender, EventArgs e)
        {
            TSaveImage.RotateFlip(-90);
            this.pb_main.Image = TSaveImage.img;
        }

        private void tsb_info_Click(object sender, EventArgs e)
        {
            obsabex_FInfo_Status();
        }

        // Start
        private void b_browse_Click(object sender, EventArgs e)
        {
            obsabex_Browse();
        }

        /// <summary>
        /// Stores the new choice in TSettings and the registry before applying it, so the next
        /// start restores the same filter.
        /// </summary>
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            String _Msg = String.Empty;

            TSettings.General.ExtensionType = this.cb_type.SelectedIndex;

            TRegistry.SetValue(0,
                TSettings.General.RegistryKEY,
                "ObsaBex_MIS_ExtensionType",
                TSettings.General.ExtensionType, out _Msg);

            obsabex_Extension(this.cb_type.SelectedIndex);
        }

        // Extension
        private void obsabex_Extension(Int32 code)
        {
            // Codes follow the order of the cb_type items: 0 is all six formats, 1 the three plain
            // ones, 2 the three oz ones, and 3 to 8 one extension each. Any other code, such as -1
            // when nothing is selected, falls back to all six.
            switch (code)
            {
                case 0: g_Extension = g_cExtension; break;
                case 1: g_Extension = ".bmp.jpg.tga"; break;
                case 2: g_Extension = ".ozb.ozj.ozt"; break;
                case 3: g_Extension = ".bmp"; break;
                case 4: g_Extension = ".jpg"; break;
                case 5: g_Extension = ".tga"; break;
                case 6: g_Extension = ".ozb"; break;
                case 7: g_Extension = ".ozj"; break;
                case 8: g_Extension = ".ozt"; break;
                default: g_Extension = g_cExtension; break;
            }
            // Rebuilds the file list with the new filter, which also clears the preview when a
            // folder is selected.
            tv_files_Update(null);
        }

        /// <summary>
        /// Shows a message box chosen by small codes. Caption: 0 message, 1 question, any other
        /// value empty. Buttons: 0 OK, 1 Yes/No, 2 Yes/No/Cancel, with the last button as the
        /// default so Enter picks No or Cancel; other values give OK. Icon: 0 asterisk, 1 question,
        /// 2 exclamation, 3 hand, any other value asterisk.
        /// </summary>
        private DialogResult SMB(IWin32Window _this, Int32 _Caption, Int32 _Buttons, Int32 _Icon, String _Text)
        {
            String Ret_Caption = String.Empty;
            MessageBoxButtons Ret_Buttons;
            MessageBoxDefaultButton Ret_Button = MessageBoxDefaultButton.Button1;
            MessageBoxIcon Ret_Icon;

            switch (_Caption)
            {
                case 0: Ret_Caption = TMessages.SCaption._Message; break;
                case 1: Ret_Caption = TMessages.SCaption._Question; break;
            }

            Ret_Buttons = MessageBoxButtons.OK;
            switch (_Buttons)
            {
                case 0: Ret_Buttons = MessageBoxButtons.OK; Ret_Button = MessageBoxDefaultButton.Button1; break;
                case 1: Ret_Buttons = MessageBoxButtons.YesNo; Ret_Button = MessageBoxDefaultButton.Button2; break;
                case 2: Ret_Buttons = MessageBoxButtons.YesNoCancel; Ret_Button = MessageBoxDefaultButton.Button3; break;
            }

            Ret_Icon = MessageBoxIcon.Information;
            switch (_Icon)
            {
                case 0: Ret_Icon = MessageBoxIcon.Asterisk; break;
                case 1: Ret_Icon = MessageBoxIcon.Question; break;
                case 2: Ret_Icon = MessageBoxIcon.Exclamation; break;
                case 3: Ret_Icon = MessageBoxIcon.Hand; break;
                default: Ret_Icon = MessageBoxIcon.Asterisk; break;
            }

            // _this is the owner window, so the box stays tied to that window.
            return MessageBox.Show(_this,
                _Text,
                Ret_Caption,
                Ret_Buttons,
                Ret_Icon,
                Ret_Button);
        }

        /// <summary>
        /// Every status message goes into the one status label, prefixed with TDateTime.GetTime()
        /// in brackets; each call replaces the previous message.
        /// </summary>
        private void WLog(String _Text)
        {
            tssl_text.Text = "[" + TDateTime.GetTime() + "] " + _Text;
        }

        /// <summary>
        /// Records a folder in the address box. A folder is added only when it holds at least one
        /// file of the six known types, whatever the current filter, and it goes to the top of the
        /// list. A folder already in the list is selected where it is. The text always shows the
        /// address.
        /// </summary>
        private void WDir(String _Text)
        {
            Int32 _Index = -1;
            // A child of a root node has a FullPath like "C:\\Games" or "//tmp", because the root
            // text already ends in a separator and the tree adds its own. Removing the first
            // separator gives "C:\Games" or "/tmp". The root itself gives "C:" or "", and "" is
            // no folder.
            String _Address = _Text.Remove(_Text.IndexOf(Path.DirectorySeparatorChar), 1);

            if (Directory.Exists(_Address) == true)
            {
                #region Проверка на повтор
                // Пробую найти адрес
                for (Int32 i = 0; i < this.MSTD_tscb.Items.Count; i++)
                    if (MSTD_tscb.Items[i].ToString() == _Address)
                    {
                        _Index = i;
                        break;
                    }

                // Если не нашел, то добавляю
                if (_Index < 0)
                    try
                    {
                        // Выборка по файлам
                        DirectoryInfo di = new DirectoryInfo(_Address);
                        FileInfo[] fi = di.GetFiles();
                        for (Int32 i = 0; i < fi.Length; i++)
                            if ((g_cExtension.IndexOf(fi[i].Extension.ToLower()) >= 0) && (fi[i].Extension.Length == 4))
                            {
                                // Inserting at index 0 puts the newest folder first; the break
                                // stops at the first matching file, so the address is added once.
                                this.MSTD_tscb.Items.Insert(0, _Address);
                                _Index = 0;
                                break;
                            }
                    }
                    catch (Exception) { }
                #endregion

                // Tag is non-null only during the update below, which tells
                // MSTD_tscb_SelectedIndexChanged to leave the tree alone.
                this.MSTD_tscb.Tag = 0;

                // With no match and no insert, _Index stays -1 and the combo's selection is
                // cleared, while the text set below still shows the address.
                if (this.MSTD_tscb.SelectedIndex != _Index)
                    this.MSTD_tscb.SelectedIndex = _Index;

                this.MSTD_tscb.Text = _Address;

                this.MSTD_tscb.Tag = null;
            }
        }

        /// <summary>
        /// Shows the About form centered on this window, or on the screen when this window is
        /// hidden, building a new form if the last one was disposed. The main form is disabled
        /// first, even when About is already open and nothing new is shown.
        /// </summary>
        private void obsabex_FAbout_Show()
        {
            this.Enabled = false;
            if (_FAbout == null || _FAbout.IsDisposed == true)
                _FAbout = new obsabex_FAbout(this);

            if (_FAbout.Created == false)
            {
                Int32 _x = 0, _y = 0;
                if (this.Visible == true)
                {
                    // Centering offsets by half the size difference: a 718 by 462 window and a 300
                    // by 200 form give offsets of 209 and 131.
                    _x = this.Location.X + (this.Size.Width - _FAbout.Size.Width) / 2;
                    _y = this.Location.Y + (this.Size.Height - _FAbout.Size.Height) / 2;
                }
                else
                    _FAbout.StartPosition = FormStartPosition.CenterScreen;

                _FAbout.Location = new Point(_x, _y);
                _FAbout.TopMost = this.TopMost;
                _FAbout.Owner = this;
                _FAbout.Show();
            }
        }

        private void obsabex_FInfo_Status()
        {
            if (_FInfo.Created == true)
                _FInfo.Close();
            else
                obsabex_FInfo_Show();
        }

        private void obsabex_FInfo_Show()
        {
            // A closed panel is disposed, so a fresh one is built, which keeps _FInfo non-null.
            if (_FInfo == null || _FInfo.IsDisposed == true)
                _FInfo = new obsabex_FInfo(this);

            if (_FInfo.Created == false)
            {
                // Placed at the window's top-right, just below the title bar and the main menu.
                _FInfo.Location = new Point(this.Location.X + this.Size.Width - _FInfo.Size.Width,
                    this.Location.Y + SystemInformation.CaptionHeight + this.MST.Size.Height);
                _FInfo.TopMost = this.TopMost;
                _FInfo.Owner = this;
                _FInfo.Show();
                // The original image, when TSaveImage has one, fills both the original and current
                // sizes. The next call then overwrites the current size with the shown picture's
                // size, which differs after zooming.
                WInfo((TSaveImage.img_original == null) ? this.pb_main.Image : TSaveImage.img_original);

                if (this.pb_main.Image != null)
                    WInfo(this.pb_main.Image.Size);
            }
        }

        /// <summary>
        /// Fills the info panel from an image while the panel is open and TSaveImage.Status is
        /// true; otherwise the labels are blanked. The original and current sizes are both set to
        /// this image's size, so callers that have zoomed follow up with the Size overload. Any
        /// exception while reading the image is swallowed.
        /// </summary>
        private void WInfo(System.Drawing.Image img)
        {
            if (_FInfo.Created == true)
            {
                try
                {
                    if (TSaveImage.Status == true && img != null)
                    {
                        _FInfo.l_owidth.Text = img.Size.Width.ToString() + " pixels";
                        _FInfo.l_oheight.Text = img.Size.Height.ToString() + " pixels";
                        _FInfo.l_cwidth.Text = img.Size.Width.ToString() + " pixels";
                        _FInfo.l_cheight.Text = img.Size.Height.ToString() + " pixels";
                        _FInfo.l_HorRes.Text = img.HorizontalResolution.ToString() + " dpi";
                        _FInfo.l_VerRes.Text = img.VerticalResolution.ToString() + " dpi";

                        // Bit depth is read from the pixel format; for example Format24bppRgb
                        // gives 24, and the ARGB, PARGB and RGB 32-bit formats all give 32.
                        // Formats not listed show Undefined.
                        switch (img.PixelFormat)
                        {
                            case PixelFormat.Format1bppIndexed: _FInfo.l_BitDepth.Text = "1"; break;
                            case PixelFormat.Format4bppIndexed: _FInfo.l_BitDepth.Text = "4"; break;
                            case PixelFormat.Format8bppIndexed: _FInfo.l_BitDepth.Text = "8"; break;
                            case PixelFormat.Format16bppArgb1555:
                            case PixelFormat.Format16bppGrayScale:
                            case PixelFormat.Format16bppRgb555:
                            case PixelFormat.Format16bppRgb565: _FInfo.l_BitDepth.Text = "16"; break;
                            case PixelFormat.Format24bppRgb: _FInfo.l_BitDepth.Text = "24"; break;
                            case PixelFormat.Format32bppArgb:
                            case PixelFormat.Format32bppPArgb:
                            case PixelFormat.Format32bppRgb: _FInfo.l_BitDepth.Text = "32"; break;
                            case PixelFormat.Format48bppRgb: _FInfo.l_BitDepth.Text = "48"; break;
                            case PixelFormat.Format64bppArgb:
                            case PixelFormat.Format64bppPArgb: _FInfo.l_BitDepth.Text = "64"; break;
                            default: _FInfo.l_BitDepth.Text = "Undefined"; break;
                        }
                        // Counts frames along the first frame dimension the image reports; a
                        // single-frame bitmap gives 1.
                        _FInfo.l_FrameCount.Text = img.GetFrameCount(new FrameDimension(img.FrameDimensionsList[0])).ToString();
                    }
                    else
                    {
                        _FInfo.l_owidth.Text = "";
                        _FInfo.l_oheight.Text = "";
                        _FInfo.l_cwidth.Text = "";
                        _FInfo.l_cheight.Text = "";
                        _FInfo.l_HorRes.Text = "";
                        _FInfo.l_VerRes.Text = "";
                        _FInfo.l_BitDepth.Text = "";
                        _FInfo.l_FrameCount.Text = "";
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Updates only the current size, used after zooming so the original values stay.
        /// </summary>
        private void WInfo(Size sz)
        {
            if (_FInfo.Created == true)
            {
                _FInfo.l_cwidth.Text = sz.Width.ToString() + " pixels";
                _FInfo.l_cheight.Text = sz.Height.ToString() + " pixels";
            }
        }

        /// <summary>
        /// Scrolling changes the source offset that Paint reads, so a repaint is all that is
        /// needed.
        /// </summary>
        private void g_vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            pb_main.Refresh();
        }

        private void g_hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            pb_main.Refresh();
        }

        /// <summary>
        /// Clicking gives pb_main focus, which the mouse wheel and F5 in pb_main_PreviewKeyDown
        /// need.
        /// </summary>
        private void pb_main_MouseClick(object sender, MouseEventArgs e)
        {
            pb_main.Focus();
            pb_main.Select();
            this.ActiveControl = this.pb_main;
        }

        private void pb_main_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only a single notch, +120 or -120, zooms, and one notch is one 5% step. Other delta
            // values, such as 240 for two notches at once, do nothing.
            switch (e.Delta)
            {
                case -120:
                    {
                        obsabex_Image_Zoom(false);
                        break;
                    }
                case 120:
                    {
                        obsabex_Image_Zoom(true);
                        break;
                    }
            }
        }

        // Zoom
        private void obsabex_Image_Zoom(Boolean enlarge)
        {
            // Zoom works in 5% steps around the original size: the percent is 100 + ZoomIndex * 5,
            // so step 3 is 115% and step -4 is 80%. Steps run from -19 (5%) to 80 (500%). Each
            // step rescales img_current rather than the last zoomed bitmap, so the percent is
            // always relative to that image.
            if (TSaveImage.Status == true && TSaveImage.img != null)
            {
                Boolean IsZooming = false;
                // Any failure during scaling resets ZoomIndex to 0 in the catch below, without
                // touching the shown image or the caption.
                try
                {
                    if (enlarge)
                    {
                        if (TSaveImage.ZoomIndex < 80)
                        {
                            TSaveImage.ZoomIndex += 1;
                            int _Percent = 100 + (TSaveImage.ZoomIndex * 5);
                            Bitmap nimg = TSaveImage.ScaleByPercent(TSaveImage.img_current, _Percent);
                            if (nimg != null)
                            {
                                // TSaveImage.img and the preview each get their own copy, so the
                                // scaled bitmap can be disposed right away and later work on one
                                // copy does not affect the other.
                                TSaveImage.img = new Bitmap(nimg);
                                this.pb_main.Image = new Bitmap(nimg);
                                nimg.Dispose();
                                IsZooming = true;
                            }
                        }
                    }
                    else
                    {
                        if (TSaveImage.ZoomIndex > -19)
                        {
                            TSaveImage.ZoomIndex -= 1;
                            int _Percent = 100 + (TSaveImage.ZoomIndex * 5);
                            Bitmap nimg = TSaveImage.ScaleByPercent(TSaveImage.img_current, _Percent);
                            if (nimg != null)
                            {
                                TSaveImage.img = new Bitmap(nimg);
                                this.pb_main.Image = new Bitmap(nimg);
                                nimg.Dispose();
                                IsZooming = true;
                            }
                        }
                    }

                    // The caption and info panel change only when a new bitmap was made; a step
                    // refused at a limit leaves both as they were.
                    if (IsZooming == true)
                    {
                        this.gb_preview.Text = String.Format("Preview: {0}%", 100 + TSaveImage.ZoomIndex * 5);

                        WInfo(this.pb_main.Image.Size);
                    }
                }
                catch (Exception) { TSaveImage.ZoomIndex = 0; }
            }
        }

        /// <summary>
        /// Draws the image at 1:1 with its own scrolling. On each axis where the pane is not larger
        /// than the image, that scroll bar shows, the drawn area shrinks by the bar, and the bar's
        /// range is the overflow plus a border allowance bw or bh. Otherwise the bar hides and the
        /// image is centered on that axis. The source rectangle starts at the scroll values, so the
        /// bars pan the image.
        /// </summary>
        private void pb_main_Paint(object sender, PaintEventArgs e)
        {
            Int32 _x = 0, _y = 0;
            Int32 W = pb_main.ClientSize.Width, H = pb_main.ClientSize.Height;

            if (pb_main.Image != null)
            {
                Int32 SbW = 0, SbH = 0;
                // bw and bh allow for the frame around the pane; the usable scroll range is
                // Maximum minus this allowance, which the clamp below and pb_main_MouseMove both
                // use.
                Int32 bw = SystemInformation.HorizontalFocusThickness + SystemInformation.HorizontalResizeBorderThickness * 2;
                Int32 bh = SystemInformation.VerticalFocusThickness + SystemInformation.VerticalResizeBorderThickness * 2;

                // Worked case: an image 800 wide in a 300-pixel pane gives Maximum 500 + bw, plus
                // the vertical bar's width when it shows, so values up to 500 reach the image's
                // right edge. A 200-wide image in the same pane is centered at _x = 50.
                if (pb_main.ClientSize.Width <= pb_main.Image.Size.Width)
                {
                    H = H - g_hScrollBar.Height;
                    SbW = pb_main.Image.Size.Width - pb_main.ClientSize.Width + bw;

                    g_hScrollBar.Visible = true;
                }
                else
                {
                    g_hScrollBar.Visible = false;
                    g_hScrollBar.Value = 0;

                    _x = (pb_main.ClientSize.Width - pb_main.Image.Size.Width) / 2;
                }

                if (pb_main.ClientSize.Height <= pb_main.Image.Size.Height)
                {
                    W = W - g_vScrollBar.Width;
                    SbH = pb_main.Image.Size.Height - pb_main.ClientSize.Height + bh;

                    g_vScrollBar.Visible = true;
                }
                else
                {
                    g_vScrollBar.Visible = false;
                    g_vScrollBar.Value = 0;

                    _y = (pb_main.ClientSize.Height - pb_main.Image.Size.Height) / 2;
                }

                // Each visible bar also covers part of the other axis, so the other bar's range
                // grows by that width or height to still reach the image's edge.
                if (this.g_vScrollBar.Visible == true) SbW += this.g_vScrollBar.Width;
                if (this.g_hScrollBar.Visible == true) SbH += this.g_hScrollBar.Height;

                g_hScrollBar.Maximum = SbW;
                g_vScrollBar.Maximum = SbH;

                // The pan cursor shows when panning is possible. It is not reset while a drag is
                // in progress, so the cursor set in pb_main_MouseDown stays until release.
                if (g_vScrollBar.Visible == true ||
                    g_hScrollBar.Visible == true)
                {
                    if (TSaveImage.MoveImage == false)
                        pb_main.Cursor = TCursor.GetCursor(@"PanToolCursor.cur");

                    // The value is clamped after every change to Maximum, for example after a zoom
                    // out, so the source rectangle stays inside the image. It never goes below 0,
                    // which a hidden bar's small Maximum would give where bw or bh is larger.
                    if (g_hScrollBar.Value > g_hScrollBar.Maximum - bw)
                        g_hScrollBar.Value = Math.Max(0, g_hScrollBar.Maximum - bw);

                    if (g_vScrollBar.Value > g_vScrollBar.Maximum - bh)
                        g_vScrollBar.Value = Math.Max(0, g_vScrollBar.Maximum - bh);
                }
                else
                    pb_main.Cursor = TCursor.GetCursor(@"PanToolCursorInvalid.cur");

            }
            else
            {
                g_hScrollBar.Visible = false;
                g_vScrollBar.Visible = false;
                g_hScrollBar.Value = 0;
                g_vScrollBar.Value = 0;

                this.pb_main.Cursor = Cursors.Default;
            }

            try
            {
                // Source and destination rectangles are the same size, so the image is never
                // scaled here; zoom is done beforehand by making a new bitmap.
                e.Graphics.Clear(this.pb_main.BackColor);
                if (pb_main.Image != null)
                    e.Graphics.DrawImage(pb_main.Image,
                        new Rectangle(_x, _y, W, H),
                        new Rectangle(g_hScrollBar.Value, g_vScrollBar.Value, W, H),
                        GraphicsUnit.Pixel);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// F5 on the focused preview only repaints it; the file list has its own F5 that reloads
        /// the files.
        /// </summary>
        private void pb_main_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Shift == false &&
                e.Control == false &&
                e.Alt == false)
            {
                switch (e.KeyData)
                {
                    case Keys.F5:
                        {
                            pb_main.Refresh();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A left press starts a drag only when a scroll bar shows, recording the start point for
        /// pb_main_MouseMove.
        /// </summary>
        private void pb_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (g_hScrollBar.Visible || g_vScrollBar.Visible)
                {
                    pb_main.Cursor = TCursor.GetCursor(@"PanToolCursorMouseDown.cur");

                    TSaveImage.MovePoint = e.Location;
                    TSaveImage.MoveImage = true;
                }
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag; with MoveImage false, Paint sets the pan cursor
        /// again.
        /// </summary>
        private void pb_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (g_hScrollBar.Visible || g_vScrollBar.Visible)
                {
                    TSaveImage.MoveImage = false;

                    pb_main.Cursor = TCursor.GetCursor(@"PanToolCursor.cur");
                }
            }
        }

        /// <summary>
        /// Drags the image with the mouse. Each move shifts the scroll values by the distance
        /// moved, with the opposite sign, so the image follows the cursor: moving 10 pixels right
        /// from value 100 gives 90. On each axis, a value outside 0 to Maximum minus the border
        /// allowance is ignored rather than clamped, and the new point is kept either way.
        /// </summary>
        private void pb_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (TSaveImage.MoveImage == true)
            {
                Int32 _X = g_hScrollBar.Value + TSaveImage.MovePoint.X - e.X;
                Int32 _Y = g_vScrollBar.Value + TSaveImage.MovePoint.Y - e.Y;

                Int32 _mX = g_hScrollBar.Maximum - SystemInformation.HorizontalFocusThickness - SystemInformation.HorizontalResizeBorderThickness * 2;
                Int32 _mY = g_vScrollBar.Maximum - SystemInformation.VerticalFocusThickness - SystemInformation.VerticalResizeBorderThickness * 2;
                if (_X >= 0 && _X <= _mX)
                    g_hScrollBar.Value = _X;

                if (_Y >= 0 && _Y <= _mY)
                    g_vScrollBar.Value = _Y;

                TSaveImage.MovePoint = e.Location;

                pb_main.Refresh();
            }
        }

        // Image
        private void obsabex_Image_Restore()
        {
            // TSaveImage.Image_Restore resets its image; the preview gets a copy and the caption
            // goes back to 100%. The refresh runs even with no image, repainting the pane.
            if (TSaveImage.Status == true)
            {
                TSaveImage.Image_Restore();
                this.pb_main.Image = new Bitmap(TSaveImage.img);
                WInfo(TSaveImage.img);
                this.gb_preview.Text = "Preview: 100%";
            }
            this.pb_main.Refresh();
        }

        private void obsabex_Browse()
        {
            // Browsing does nothing until the drive scan has cleared ThrScanSystem.
            if (this.ThrScanSystem == null)
            {
                this.fbd_main.Description = TMessages._FolderOpen_Browse;
                if (this.fbd_main.ShowDialog(this) == DialogResult.OK)
                {
                    obsabex_GetCurrenDirectoryFolders(this.fbd_main.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Converts the selected file next to itself, passing null as the target folder.
        /// </summary>
        private void obsabex_Image_Convert()
        {
            if (TSaveImage.Status == true)
            {
                tv_files.Select();
                if (tv_files.SelectedNode != null)
                    obsabex_convert_file(tv_files.SelectedNode.Index,
                        tv_files.SelectedNode.Text,
                        tv_files.SelectedNode.Tag.ToString(), null);
            }
        }

        private void obsabex_Image_Convert_As()
        {
            if (TSaveImage.Status == true)
            {
                // The dialog's description is set to the save text here and to the open text in
                // obsabex_Browse, since both share fbd_main.
                this.fbd_main.Description = TMessages._FolderOpen_Save;
                if (this.fbd_main.ShowDialog(this) == DialogResult.OK)
                {
                    tv_files.Select();
                    if (tv_files.SelectedNode == null)
                        obsabex_convert_file(-1, null, null, this.fbd_main.SelectedPath);
                    else
                        obsabex_convert_file(tv_files.SelectedNode.Index,
                            tv_files.SelectedNode.Text,
                            tv_files.SelectedNode.Tag.ToString(), this.fbd_main.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Converts one file by its extension, each format going to its pair, then logs the result
        /// and rebuilds the list. curIndex, FileName and FilePath describe the selected node;
        /// FileFolder is the target folder, or null.
        /// </summary>
        private void obsabex_convert_file(Int32 curIndex, String FileName, String FilePath, String FileFolder)
        {
            Boolean Flag = false;
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(FilePath);
                // Any other extension leaves Flag false, so it is reported as a failed conversion.
                switch (fi.Extension.ToLower())
                {
                    case ".bmp":
                        {
                            Flag = TMUIMG.Set_BMP_TO_OZB(fi.FullName, FileFolder);
                            break;
                        }
                    case ".jpg":
                        {
                            Flag = TMUIMG.Set_JPG_TO_OZJ(fi.FullName, FileFolder);
                            break;
                        }
                    case ".tga":
                        {
                            Flag = TMUIMG.Set_TGA_TO_OZT(fi.FullName, FileFolder);
                            break;
                        }
                    case ".ozb":
                        {
                            Flag = TMUIMG.Set_OZB_TO_BMP(fi.FullName, FileFolder);
                            break;
                        }
                    case ".ozj":
                        {
                            Flag = TMUIMG.Set_OZJ_TO_JPG(fi.FullName, FileFolder);
                            break;
                        }
                    case ".ozt":
                        {
                            Flag = TMUIMG.Set_OZT_TO_TGA(fi.FullName, FileFolder);
                            break;
                        }
                }
            }
            catch (Exception) { }
            finally
            {
                if (fi != null)
                    fi = null;
            }

            // On failure, the error image is shown and, when a file was given, the tree is walked
            // to its folder again, which also reloads it if folders changed.
            if (Flag == false)
            {
                // Лог
                this.WLog(TMessages._FileConvertFailed.Replace("%NAME%", FileName));
                // Установка "картинки"
                this.pb_main.Image = MIS.Properties.Resources.error;
                // Обновить
                if (FilePath != null)
                    obsabex_GetCurrenDirectoryFolders(new FileInfo(FilePath).DirectoryName);
            }
            else
            {
                this.WLog(TMessages._FileConvertSuccess.Replace("%NAME%", FileName));
            }

            // The list is rebuilt after success and failure alike, so a new file shows up. The
            // rebuild also clears the selection, hence the reselect below, which raises
            // tv_files_AfterSelect and loads the file again.
            tv_files_Update(null);
            if ((String.IsNullOrEmpty(FileName) == false) && curIndex >= 0)
                if (curIndex < this.tv_files.Nodes.Count)
                {
                    // After the rebuild, the original file is reselected. If a new file now sits
                    // at its old index, for example a converted file sorted just before it, the
                    // next index is used where there is one.
                    curIndex = (this.tv_files.Nodes[curIndex].Text == FileName || curIndex + 1 == this.tv_files.Nodes.Count) ? curIndex : (curIndex + 1);
                    this.tv_files.SelectedNode = this.tv_files.Nodes[curIndex];
                }
        }

        /// <summary>
        /// Toggles between maximized and normal window state; borders and menus stay as they are.
        /// </summary>
        private void obsabex_FullScreen()
        {
            this.WindowState = (WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : FormWindowState.Maximized;
            pb_main.Refresh();
        }

        /// <summary>
        /// Enables or disables every command that needs a loaded image, across the main menu, the
        /// toolbar and the file menu. The keyboard shortcuts in obsabex_FMain_KeyDown bypass these
        /// flags; zoom, restore and convert check TSaveImage.Status themselves.
        /// </summary>
        private void obsabex_MenuPanel(Boolean Value)
        {
            this.tsmi_file_convert.Enabled = Value;
            this.tsmi_file_convert_as.Enabled = Value;
            this.tsmi_view_zoom_in.Enabled = Value;
            this.tsmi_view_zoom_out.Enabled = Value;
            this.tsmi_view_image_restore.Enabled = Value;
            this.tsmi_image_flip_hor.Enabled = Value;
            this.tsmi_image_flip_ver.Enabled = Value;
            this.tsmi_image_rotate_90_c.Enabled = Value;
            this.tsmi_image_rotate_90_cc.Enabled = Value;
            this.tsmi_image_rotate_180.Enabled = Value;

            this.tsb_convert.Enabled = Value;
            this.tsb_convert_as.Enabled = Value;
            this.tsb_delete.Enabled = Value;
            this.tsb_zoom_in.Enabled = Value;
            this.tsb_zoom_out.Enabled = Value;
            this.tsb_restore.Enabled = Value;
            this.tsb_rotate_90_c.Enabled = Value;
            this.tsb_rotate_90_cc.Enabled = Value;
            this.tsb_info.Enabled = Value;

            this.cms_file_convert.Enabled = Value;
            this.cms_file_convert_as.Enabled = Value;
            this.cms_file_delete.Enabled = Value;

            if (Value == false)
                gb_preview.Text = "Preview: ";
        }


        #region Designer UserControl

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's components container; the scroll bars belong to pb_main's
        /// Controls and are disposed along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designed layout and wires the events. KeyPreview lets the form's KeyDown see
        /// keys first. cb_type's item order must match the codes in obsabex_Extension. tv_files
        /// hides lines and plus boxes so it reads as a flat list. The form is double-buffered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MIS.obsabex_FMain));
            this.gb_preview = new System.Windows.Forms.GroupBox();
            this.pb_main = new System.Windows.Forms.PictureBox();
            this.TST = new System.Windows.Forms.ToolStrip();
            this.tsb_convert = new System.Windows.Forms.ToolStripButton();
            this.tsb_convert_as = new System.Windows.Forms.ToolStripButton();
            this.tsb_delete = new System.Windows.Forms.ToolStripButton();
            this.tsb_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_zoom_in = new System.Windows.Forms.ToolStripButton();
            this.tsb_zoom_out = new System.Windows.Forms.ToolStripButton();
            this.tsb_restore = new System.Windows.Forms.ToolStripButton();
            this.tsb_tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_rotate_90_c = new System.Windows.Forms.ToolStripButton();
            this.tsb_rotate_90_cc = new System.Windows.Forms.ToolStripButton();
            this.tsb_tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_info = new System.Windows.Forms.ToolStripButton();
            this.gb_browse = new System.Windows.Forms.GroupBox();
            this.b_browse = new System.Windows.Forms.Button();
            this.cb_type = new System.Windows.Forms.ComboBox();
            this.l_type = new System.Windows.Forms.Label();
            this.tv_files = new System.Windows.Forms.TreeView();
            this.tv_main = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cms_file = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_file_name = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_file_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_file_open_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_file_convert = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_file_convert_as = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_file_tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_file_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.fbd_main = new System.Windows.Forms.FolderBrowserDialog();
            this.MST = new System.Windows.Forms.MenuStrip();
            this.tsmi_file = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_file_open = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_file_convert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_file_convert_as = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_file_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_file_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_view = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_view_zoom_in = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_view_zoom_out = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_view_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_view_image_restore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_view_fullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_image = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_image_flip_hor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_image_flip_ver = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_image_rotate_90_c = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_image_rotate_90_cc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_image_rotate_180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_help = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_help_support = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_help_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_help_about = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_bottom = new System.Windows.Forms.StatusStrip();
            this.tssl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.MSTD = new System.Windows.Forms.MenuStrip();
            this.MSTD_tscb = new System.Windows.Forms.ToolStripComboBox();
            this.MSTD_address = new System.Windows.Forms.Label();
            this.gb_preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_main)).BeginInit();
            this.TST.SuspendLayout();
            this.gb_browse.SuspendLayout();
            this.cms_file.SuspendLayout();
            this.MST.SuspendLayout();
            this.ss_bottom.SuspendLayout();
            this.MSTD.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_preview
            // 
            this.gb_preview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_preview.Controls.Add(this.pb_main);
            this.gb_preview.Controls.Add(this.TST);
            this.gb_preview.Location = new System.Drawing.Point(386, 52);
            this.gb_preview.Name = "gb_preview";
            this.gb_preview.Size = new System.Drawing.Size(312, 351);
            this.gb_preview.TabIndex = 5;
            this.gb_preview.TabStop = false;
            this.gb_preview.Text = "Preview: ";
            // 
            // pb_main
            // 
            this.pb_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_main.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_main.Location = new System.Drawing.Point(6, 45);
            this.pb_main.Name = "pb_main";
            this.pb_main.Size = new System.Drawing.Size(300, 300);
            this.pb_main.TabIndex = 0;
            this.pb_main.TabStop = false;
            this.pb_main.WaitOnLoad = true;
            this.pb_main.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pb_main_PreviewKeyDown);
            this.pb_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_main_MouseMove);
            this.pb_main.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pb_main_MouseClick);
            this.pb_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_main_MouseDown);
            this.pb_main.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_main_Paint);
            this.pb_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_main_MouseUp);
            // 
            // TST
            // 
            this.TST.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TST.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_convert,
            this.tsb_convert_as,
            this.tsb_delete,
            this.tsb_tss1,
            this.tsb_zoom_in,
            this.tsb_zoom_out,
            this.tsb_restore,
            this.tsb_tss2,
            this.tsb_rotate_90_c,
            this.tsb_rotate_90_cc,
            this.tsb_tss3,
            this.tsb_info});
            this.TST.Location = new System.Drawing.Point(3, 17);
            this.TST.Name = "TST";
            this.TST.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.TST.Size = new System.Drawing.Size(306, 25);
            this.TST.TabIndex = 11;
            this.TST.Text = "Quick Menu";
            // 
            // tsb_convert
            // 
            this.tsb_convert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_convert.Image = ((System.Drawing.Image)(resources.GetObject("tsb_convert.Image")));
            this.tsb_convert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_convert.Name = "tsb_convert";
            this.tsb_convert.Size = new System.Drawing.Size(23, 22);
            this.tsb_convert.Text = "Convert";
            this.tsb_convert.Click += new System.EventHandler(this.tsb_convert_Click);
            // 
            // tsb_convert_as
            // 
            this.tsb_convert_as.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_convert_as.Image = ((System.Drawing.Image)(resources.GetObject("tsb_convert_as.Image")));
            this.tsb_convert_as.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_convert_as.Name = "tsb_convert_as";
            this.tsb_convert_as.Size = new System.Drawing.Size(23, 22);
            this.tsb_convert_as.Text = "Convert (Folder)... ";
            this.tsb_convert_as.ToolTipText = "Convert...";
            this.tsb_convert_as.Click += new System.EventHandler(this.tsb_convert_as_Click);
            // 
            // tsb_delete
            // 
            this.tsb_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_delete.Image = ((System.Drawing.Image)(resources.GetObject("tsb_delete.Image")));
            this.tsb_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_delete.Name = "tsb_delete";
            this.tsb_delete.Size = new System.Drawing.Size(23, 22);
            this.tsb_delete.Text = "toolStripButton1";
            this.tsb_delete.ToolTipText = "Delete";
            this.tsb_delete.Click += new System.EventHandler(this.tsb_delete_Click);
            // 
            // tsb_tss1
            // 
            this.tsb_tss1.Name = "tsb_tss1";
            this.tsb_tss1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_zoom_in
            // 
            this.tsb_zoom_in.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_zoom_in.Image = ((System.Drawing.Image)(resources.GetObject("tsb_zoom_in.Image")));
            this.tsb_zoom_in.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_zoom_in.Name = "tsb_zoom_in";
            this.tsb_zoom_in.Size = new System.Drawing.Size(23, 22);
            this.tsb_zoom_in.Text = "Zoom In";
            this.tsb_zoom_in.Click += new System.EventHandler(this.tsb_zoom_in_Click);
            // 
            // tsb_zoom_out
            // 
            this.tsb_zoom_out.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_zoom_out.Image = ((System.Drawing.Image)(resources.GetObject("tsb_zoom_out.Image")));
            this.tsb_zoom_out.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_zoom_out.Name = "tsb_zoom_out";
            this.tsb_zoom_out.Size = new System.Drawing.Size(23, 22);
            this.tsb_zoom_out.Text = "Zoom Out";
            this.tsb_zoom_out.Click += new System.EventHandler(this.tsb_zoom_out_Click);
            // 
            // tsb_restore
            // 
            this.tsb_restore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_restore.Image = ((System.Drawing.Image)(resources.GetObject("tsb_restore.Image")));
            this.tsb_restore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_restore.Name = "tsb_restore";
            this.tsb_restore.Size = new System.Drawing.Size(23, 22);
            this.tsb_restore.Text = "Restore";
            this.tsb_restore.Click += new System.EventHandler(this.tsb_restore_Click);
            // 
            // tsb_tss2
            // 
            this.tsb_tss2.Name = "tsb_tss2";
            this.tsb_tss2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_rotate_90_c
            // 
            this.tsb_rotate_90_c.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_rotate_90_c.Image = ((System.Drawing.Image)(resources.GetObject("tsb_rotate_90_c.Image")));
            this.tsb_rotate_90_c.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_rotate_90_c.Name = "tsb_rotate_90_c";
            this.tsb_rotate_90_c.Size = new System.Drawing.Size(23, 22);
            this.tsb_rotate_90_c.Text = "Rotate 90° Clockwise";
            this.tsb_rotate_90_c.Click += new System.EventHandler(this.tsb_rotate_90_c_Click);
            // 
            // tsb_rotate_90_cc
            // 
            this.tsb_rotate_90_cc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_rotate_90_cc.Image = ((System.Drawing.Image)(resources.GetObject("tsb_rotate_90_cc.Image")));
            this.tsb_rotate_90_cc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_rotate_90_cc.Name = "tsb_rotate_90_cc";
            this.tsb_rotate_90_cc.Size = new System.Drawing.Size(23, 22);
            this.tsb_rotate_90_cc.Text = "Rotate 90° Counter-Clockwise";
            this.tsb_rotate_90_cc.Click += new System.EventHandler(this.tsb_rotate_90_cc_Click);
            // 
            // tsb_tss3
            // 
            this.tsb_tss3.Name = "tsb_tss3";
            this.tsb_tss3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_info
            // 
            this.tsb_info.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_info.Image = ((System.Drawing.Image)(resources.GetObject("tsb_info.Image")));
            this.tsb_info.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_info.Name = "tsb_info";
            this.tsb_info.Size = new System.Drawing.Size(23, 22);
            this.tsb_info.Text = "Info panel";
            this.tsb_info.Click += new System.EventHandler(this.tsb_info_Click);
            // 
            // gb_browse
            // 
            this.gb_browse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_browse.Controls.Add(this.b_browse);
            this.gb_browse.Controls.Add(this.cb_type);
            this.gb_browse.Controls.Add(this.l_type);
            this.gb_browse.Controls.Add(this.tv_files);
            this.gb_browse.Controls.Add(this.tv_main);
            this.gb_browse.Location = new System.Drawing.Point(12, 52);
            this.gb_browse.Name = "gb_browse";
            this.gb_browse.Size = new System.Drawing.Size(368, 351);
            this.gb_browse.TabIndex = 0;
            this.gb_browse.TabStop = false;
            this.gb_browse.Text = "Browser";
            // 
            // b_browse
            // 
            this.b_browse.Location = new System.Drawing.Point(287, 18);
            this.b_browse.Name = "b_browse";
            this.b_browse.Size = new System.Drawing.Size(75, 21);
            this.b_browse.TabIndex = 2;
            this.b_browse.Text = "Browse";
            this.b_browse.UseVisualStyleBackColor = true;
            this.b_browse.Click += new System.EventHandler(this.b_browse_Click);
            // 
            // cb_type
            // 
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Items.AddRange(new object[] {
            "*.bmp;*.jpg;*.tga;*.ozb;*.ozj;*.ozt files",
            "*.bmp;*.jpg;*.tga files",
            "*.ozb;*.ozj;*.ozt files",
            "*.bmp files",
            "*.jpg files",
            "*.tga files",
            "*.ozb files",
            "*.ozj files",
            "*.ozt files"});
            this.cb_type.Location = new System.Drawing.Point(53, 17);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(228, 21);
            this.cb_type.TabIndex = 1;
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // l_type
            // 
            this.l_type.AutoSize = true;
            this.l_type.Location = new System.Drawing.Point(6, 21);
            this.l_type.Name = "l_type";
            this.l_type.Size = new System.Drawing.Size(35, 13);
            this.l_type.TabIndex = 2;
            this.l_type.Text = "Filter:";
            // 
            // tv_files
            // 
            this.tv_files.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tv_files.Location = new System.Drawing.Point(212, 45);
            this.tv_files.Name = "tv_files";
            this.tv_files.ShowLines = false;
            this.tv_files.ShowPlusMinus = false;
            this.tv_files.ShowRootLines = false;
            this.tv_files.Size = new System.Drawing.Size(150, 300);
            this.tv_files.TabIndex = 4;
            this.tv_files.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tv_files_MouseClick);
            this.tv_files.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_files_AfterSelect);
            this.tv_files.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tv_files_KeyUp);
            this.tv_files.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tv_files_KeyDown);
            // 
            // tv_main
            // 
            this.tv_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tv_main.Location = new System.Drawing.Point(6, 45);
            this.tv_main.Name = "tv_main";
            this.tv_main.Size = new System.Drawing.Size(200, 300);
            this.tv_main.TabIndex = 3;
            this.tv_main.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_main_BeforeExpand);
            this.tv_main.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_main_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cms_file
            // 
            this.cms_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_file_name,
            this.cms_file_tss1,
            this.cms_file_open_folder,
            this.cms_file_convert,
            this.cms_file_convert_as,
            this.cms_file_tss2,
            this.cms_file_delete});
            this.cms_file.Name = "cms_file";
            this.cms_file.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cms_file.Size = new System.Drawing.Size(220, 126);
            // 
            // cms_file_name
            // 
            this.cms_file_name.Enabled = false;
            this.cms_file_name.Image = ((System.Drawing.Image)(resources.GetObject("cms_file_name.Image")));
            this.cms_file_name.Name = "cms_file_name";
            this.cms_file_name.Size = new System.Drawing.Size(219, 22);
            this.cms_file_name.Text = "< Name >";
            // 
            // cms_file_tss1
            // 
            this.cms_file_tss1.Name = "cms_file_tss1";
            this.cms_file_tss1.Size = new System.Drawing.Size(216, 6);
            // 
            // cms_file_open_folder
            // 
            this.cms_file_open_folder.Image = ((System.Drawing.Image)(resources.GetObject("cms_file_open_folder.Image")));
            this.cms_file_open_folder.Name = "cms_file_open_folder";
            this.cms_file_open_folder.ShortcutKeyDisplayString = "Enter";
            this.cms_file_open_folder.Size = new System.Drawing.Size(219, 22);
            this.cms_file_open_folder.Text = "Open Folder";
            this.cms_file_open_folder.Click += new System.EventHandler(this.cms_file_open_folder_Click);
            // 
            // cms_file_convert
            // 
            this.cms_file_convert.Image = ((System.Drawing.Image)(resources.GetObject("cms_file_convert.Image")));
            this.cms_file_convert.Name = "cms_file_convert";
            this.cms_file_convert.ShortcutKeyDisplayString = "Ctrl + S";
            this.cms_file_convert.Size = new System.Drawing.Size(219, 22);
            this.cms_file_convert.Text = "Convert";
            this.cms_file_convert.Click += new System.EventHandler(this.cms_file_convert_Click);
            // 
            // cms_file_convert_as
            // 
            this.cms_file_convert_as.Image = ((System.Drawing.Image)(resources.GetObject("cms_file_convert_as.Image")));
            this.cms_file_convert_as.Name = "cms_file_convert_as";
            this.cms_file_convert_as.ShortcutKeyDisplayString = "Ctrl + Shift + S";
            this.cms_file_convert_as.Size = new System.Drawing.Size(219, 22);
            this.cms_file_convert_as.Text = "Convert As";
            this.cms_file_convert_as.Click += new System.EventHandler(this.cms_file_convert_as_Click);
            // 
            // cms_file_tss2
            // 
            this.cms_file_tss2.Name = "cms_file_tss2";
            this.cms_file_tss2.Size = new System.Drawing.Size(216, 6);
            // 
            // cms_file_delete
            // 
            this.cms_file_delete.Image = ((System.Drawing.Image)(resources.GetObject("cms_file_delete.Image")));
            this.cms_file_delete.Name = "cms_file_delete";
            this.cms_file_delete.ShortcutKeyDisplayString = "Delete";
            this.cms_file_delete.Size = new System.Drawing.Size(219, 22);
            this.cms_file_delete.Text = "Delete";
            this.cms_file_delete.Click += new System.EventHandler(this.cms_file_delete_Click);
            // 
            // MST
            // 
            this.MST.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_file,
            this.tsmi_view,
            this.tsmi_image,
            this.tsmi_help});
            this.MST.Location = new System.Drawing.Point(0, 0);
            this.MST.Name = "MST";
            this.MST.Padding = new System.Windows.Forms.Padding(6, 2, 10, 2);
            this.MST.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MST.Size = new System.Drawing.Size(710, 24);
            this.MST.TabIndex = 8;
            this.MST.TabStop = true;
            this.MST.Text = "Top Menu";
            // 
            // tsmi_file
            // 
            this.tsmi_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_file_open,
            this.tsmi_file_convert,
            this.tsmi_file_convert_as,
            this.tsmi_file_tss1,
            this.tsmi_file_exit});
            this.tsmi_file.Name = "tsmi_file";
            this.tsmi_file.Size = new System.Drawing.Size(35, 20);
            this.tsmi_file.Text = "File";
            // 
            // tsmi_file_open
            // 
            this.tsmi_file_open.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_file_open.Image")));
            this.tsmi_file_open.Name = "tsmi_file_open";
            this.tsmi_file_open.ShortcutKeyDisplayString = "Ctrl + O";
            this.tsmi_file_open.Size = new System.Drawing.Size(260, 22);
            this.tsmi_file_open.Text = "Browse...";
            this.tsmi_file_open.Click += new System.EventHandler(this.tsmi_file_open_Click);
            // 
            // tsmi_file_convert
            // 
            this.tsmi_file_convert.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_file_convert.Image")));
            this.tsmi_file_convert.Name = "tsmi_file_convert";
            this.tsmi_file_convert.ShortcutKeyDisplayString = "Ctrl + S";
            this.tsmi_file_convert.Size = new System.Drawing.Size(260, 22);
            this.tsmi_file_convert.Text = "Convert";
            this.tsmi_file_convert.Click += new System.EventHandler(this.tsmi_file_convert_Click);
            // 
            // tsmi_file_convert_as
            // 
            this.tsmi_file_convert_as.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_file_convert_as.Image")));
            this.tsmi_file_convert_as.Name = "tsmi_file_convert_as";
            this.tsmi_file_convert_as.ShortcutKeyDisplayString = "Ctrl + Shift + S";
            this.tsmi_file_convert_as.Size = new System.Drawing.Size(260, 22);
            this.tsmi_file_convert_as.Text = "Convert (Folder)... ";
            this.tsmi_file_convert_as.Click += new System.EventHandler(this.tsmi_file_convert_as_Click);
            // 
            // tsmi_file_tss1
            // 
            this.tsmi_file_tss1.Name = "tsmi_file_tss1";
            this.tsmi_file_tss1.Size = new System.Drawing.Size(257, 6);
            // 
            // tsmi_file_exit
            // 
            this.tsmi_file_exit.Name = "tsmi_file_exit";
            this.tsmi_file_exit.ShortcutKeyDisplayString = "Alt + F4";
            this.tsmi_file_exit.Size = new System.Drawing.Size(260, 22);
            this.tsmi_file_exit.Text = "Exit";
            this.tsmi_file_exit.Click += new System.EventHandler(this.tsmi_file_exit_Click);
            // 
            // tsmi_view
            // 
            this.tsmi_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_view_zoom_in,
            this.tsmi_view_zoom_out,
            this.tsmi_view_tss1,
            this.tsmi_view_image_restore,
            this.tsmi_view_fullscreen});
            this.tsmi_view.Name = "tsmi_view";
            this.tsmi_view.Size = new System.Drawing.Size(41, 20);
            this.tsmi_view.Text = "View";
            // 
            // tsmi_view_zoom_in
            // 
            this.tsmi_view_zoom_in.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_view_zoom_in.Image")));
            this.tsmi_view_zoom_in.Name = "tsmi_view_zoom_in";
            this.tsmi_view_zoom_in.ShortcutKeyDisplayString = "F9";
            this.tsmi_view_zoom_in.Size = new System.Drawing.Size(181, 22);
            this.tsmi_view_zoom_in.Text = "Zoom In";
            this.tsmi_view_zoom_in.Click += new System.EventHandler(this.tsmi_view_zoom_in_Click);
            // 
            // tsmi_view_zoom_out
            // 
            this.tsmi_view_zoom_out.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_view_zoom_out.Image")));
            this.tsmi_view_zoom_out.Name = "tsmi_view_zoom_out";
            this.tsmi_view_zoom_out.ShortcutKeyDisplayString = "F10";
            this.tsmi_view_zoom_out.Size = new System.Drawing.Size(181, 22);
            this.tsmi_view_zoom_out.Text = "Zoom Out";
            this.tsmi_view_zoom_out.Click += new System.EventHandler(this.tsmi_view_zoom_out_Click);
            // 
            // tsmi_view_tss1
            // 
            this.tsmi_view_tss1.Name = "tsmi_view_tss1";
            this.tsmi_view_tss1.Size = new System.Drawing.Size(178, 6);
            // 
            // tsmi_view_image_restore
            // 
            this.tsmi_view_image_restore.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_view_image_restore.Image")));
            this.tsmi_view_image_restore.Name = "tsmi_view_image_restore";
            this.tsmi_view_image_restore.ShortcutKeyDisplayString = "F11";
            this.tsmi_view_image_restore.Size = new System.Drawing.Size(181, 22);
            this.tsmi_view_image_restore.Text = "Image Restore";
            this.tsmi_view_image_restore.Click += new System.EventHandler(this.tsmi_view_image_restore_Click);
            // 
            // tsmi_view_fullscreen
            // 
            this.tsmi_view_fullscreen.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_view_fullscreen.Image")));
            this.tsmi_view_fullscreen.Name = "tsmi_view_fullscreen";
            this.tsmi_view_fullscreen.ShortcutKeyDisplayString = "F12";
            this.tsmi_view_fullscreen.Size = new System.Drawing.Size(181, 22);
            this.tsmi_view_fullscreen.Text = "Full Screen";
            this.tsmi_view_fullscreen.Click += new System.EventHandler(this.tsmi_view_fullscreen_Click);
            // 
            // tsmi_image
            // 
            this.tsmi_image.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_image_flip_hor,
            this.tsmi_image_flip_ver,
            this.toolStripSeparator1,
            this.tsmi_image_rotate_90_c,
            this.tsmi_image_rotate_90_cc,
            this.tsmi_image_rotate_180});
            this.tsmi_image.Name = "tsmi_image";
            this.tsmi_image.Size = new System.Drawing.Size(49, 20);
            this.tsmi_image.Text = "Image";
            // 
            // tsmi_image_flip_hor
            // 
            this.tsmi_image_flip_hor.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_image_flip_hor.Image")));
            this.tsmi_image_flip_hor.Name = "tsmi_image_flip_hor";
            this.tsmi_image_flip_hor.Size = new System.Drawing.Size(230, 22);
            this.tsmi_image_flip_hor.Text = "Flip Horizontal";
            this.tsmi_image_flip_hor.Click += new System.EventHandler(this.tsmi_image_flip_hor_Click);
            // 
            // tsmi_image_flip_ver
            // 
            this.tsmi_image_flip_ver.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_image_flip_ver.Image")));
            this.tsmi_image_flip_ver.Name = "tsmi_image_flip_ver";
            this.tsmi_image_flip_ver.Size = new System.Drawing.Size(230, 22);
            this.tsmi_image_flip_ver.Text = "Flip Vertical";
            this.tsmi_image_flip_ver.Click += new System.EventHandler(this.tsmi_image_flip_ver_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // tsmi_image_rotate_90_c
            // 
            this.tsmi_image_rotate_90_c.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_image_rotate_90_c.Image")));
            this.tsmi_image_rotate_90_c.Name = "tsmi_image_rotate_90_c";
            this.tsmi_image_rotate_90_c.Size = new System.Drawing.Size(230, 22);
            this.tsmi_image_rotate_90_c.Text = "Rotate 90° Clockwise";
            this.tsmi_image_rotate_90_c.Click += new System.EventHandler(this.tsmi_image_rotate_90_c_Click);
            // 
            // tsmi_image_rotate_90_cc
            // 
            this.tsmi_image_rotate_90_cc.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_image_rotate_90_cc.Image")));
            this.tsmi_image_rotate_90_cc.Name = "tsmi_image_rotate_90_cc";
            this.tsmi_image_rotate_90_cc.Size = new System.Drawing.Size(230, 22);
            this.tsmi_image_rotate_90_cc.Text = "Rotate 90° Counter-Clockwise";
            this.tsmi_image_rotate_90_cc.Click += new System.EventHandler(this.tsmi_image_rotate_90_cc_Click);
            // 
            // tsmi_image_rotate_180
            // 
            this.tsmi_image_rotate_180.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_image_rotate_180.Image")));
            this.tsmi_image_rotate_180.Name = "tsmi_image_rotate_180";
            this.tsmi_image_rotate_180.Size = new System.Drawing.Size(230, 22);
            this.tsmi_image_rotate_180.Text = "Rotate 180°";
            this.tsmi_image_rotate_180.Click += new System.EventHandler(this.tsmi_image_rotate_180_Click);
            // 
            // tsmi_help
            // 
            this.tsmi_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_help_support,
            this.tsmi_help_tss1,
            this.tsmi_help_about});
            this.tsmi_help.Name = "tsmi_help";
            this.tsmi_help.Size = new System.Drawing.Size(40, 20);
            this.tsmi_help.Text = "Help";
            // 
            // tsmi_help_support
            // 
            this.tsmi_help_support.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_help_support.Image")));
            this.tsmi_help_support.Name = "tsmi_help_support";
            this.tsmi_help_support.Size = new System.Drawing.Size(226, 22);
            this.tsmi_help_support.Text = "Technical Support";
            this.tsmi_help_support.Click += new System.EventHandler(this.tsmi_help_support_Click);
            // 
            // tsmi_help_tss1
            // 
            this.tsmi_help_tss1.Name = "tsmi_help_tss1";
            this.tsmi_help_tss1.Size = new System.Drawing.Size(223, 6);
            // 
            // tsmi_help_about
            // 
            this.tsmi_help_about.Name = "tsmi_help_about";
            this.tsmi_help_about.ShortcutKeyDisplayString = "F1";
            this.tsmi_help_about.Size = new System.Drawing.Size(226, 22);
            this.tsmi_help_about.Text = "About \'MU Image Skinner\'";
            this.tsmi_help_about.Click += new System.EventHandler(this.tsmi_help_about_Click);
            // 
            // ss_bottom
            // 
            this.ss_bottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_text});
            this.ss_bottom.Location = new System.Drawing.Point(0, 406);
            this.ss_bottom.Name = "ss_bottom";
            this.ss_bottom.Size = new System.Drawing.Size(710, 22);
            this.ss_bottom.TabIndex = 10;
            this.ss_bottom.Text = "Bottom Menu";
            // 
            // tssl_text
            // 
            this.tssl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssl_text.Name = "tssl_text";
            this.tssl_text.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tssl_text.Size = new System.Drawing.Size(38, 17);
            this.tssl_text.Text = "Hellow";
            // 
            // MSTD
            // 
            this.MSTD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSTD_tscb});
            this.MSTD.Location = new System.Drawing.Point(0, 24);
            this.MSTD.Name = "MSTD";
            this.MSTD.Padding = new System.Windows.Forms.Padding(65, 2, 0, 2);
            this.MSTD.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MSTD.Size = new System.Drawing.Size(710, 25);
            this.MSTD.TabIndex = 11;
            this.MSTD.Text = "menuStrip1";
            // 
            // MSTD_tscb
            // 
            this.MSTD_tscb.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.MSTD_tscb.Name = "MSTD_tscb";
            this.MSTD_tscb.Size = new System.Drawing.Size(630, 21);
            this.MSTD_tscb.SelectedIndexChanged += new System.EventHandler(this.MSTD_tscb_SelectedIndexChanged);
            // 
            // MSTD_address
            // 
            this.MSTD_address.AutoSize = true;
            this.MSTD_address.Location = new System.Drawing.Point(12, 30);
            this.MSTD_address.Name = "MSTD_address";
            this.MSTD_address.Size = new System.Drawing.Size(50, 13);
            this.MSTD_address.TabIndex = 12;
            this.MSTD_address.Text = "Address:";
            // 
            // obsabex_FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 428);
            this.Controls.Add(this.MSTD_address);
            this.Controls.Add(this.ss_bottom);
            this.Controls.Add(this.gb_preview);
            this.Controls.Add(this.MSTD);
            this.Controls.Add(this.MST);
            this.Controls.Add(this.gb_browse);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MST;
            this.MinimumSize = new System.Drawing.Size(718, 462);
            this.Name = "obsabex_FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MU Image Skinner © J.Doe[ObsaBex]";
            this.Load += new System.EventHandler(this.obsabex_FMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.obsabex_FMain_FormClosing);
            this.Resize += new System.EventHandler(this.obsabex_FMain_Resize);
            this.LocationChanged += new System.EventHandler(this.obsabex_FMain_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obsabex_FMain_KeyDown);
            this.gb_preview.ResumeLayout(false);
            this.gb_preview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_main)).EndInit();
            this.TST.ResumeLayout(false);
            this.TST.PerformLayout();
            this.gb_browse.ResumeLayout(false);
            this.gb_browse.PerformLayout();
            this.cms_file.ResumeLayout(false);
            this.MST.ResumeLayout(false);
            this.MST.PerformLayout();
            this.ss_bottom.ResumeLayout(false);
            this.ss_bottom.PerformLayout();
            this.MSTD.ResumeLayout(false);
            this.MSTD.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gb_preview;
        private System.Windows.Forms.PictureBox pb_main;
        private System.Windows.Forms.GroupBox gb_browse;
        private System.Windows.Forms.Button b_browse;
        /// <summary>
        /// Its item index is the filter code stored in the registry and passed to
        /// obsabex_Extension.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_type;
        private System.Windows.Forms.Label l_type;
        /// <summary>
        /// Flat list of files; each node's Tag holds the file's full path.
        /// </summary>
        private System.Windows.Forms.TreeView tv_files;
        /// <summary>
        /// Folder tree; a node Tag of "" marks a node still holding its placeholder, and "+" marks
        /// one whose subfolders are loaded.
        /// </summary>
        private System.Windows.Forms.TreeView tv_main;
        private System.Windows.Forms.FolderBrowserDialog fbd_main;
        private System.Windows.Forms.MenuStrip MST;
        private System.Windows.Forms.ToolStripMenuItem tsmi_file;
        private System.Windows.Forms.ToolStripMenuItem tsmi_file_exit;
        private System.Windows.Forms.ToolStripMenuItem tsmi_help;
        private System.Windows.Forms.ToolStripMenuItem tsmi_help_support;
        private System.Windows.Forms.ToolStripMenuItem tsmi_help_about;
        private System.Windows.Forms.StatusStrip ss_bottom;
        private System.Windows.Forms.ToolStripStatusLabel tssl_text;
        private System.Windows.Forms.ContextMenuStrip cms_file;
        private System.Windows.Forms.ToolStripMenuItem cms_file_convert;
        private System.Windows.Forms.ToolStripMenuItem cms_file_convert_as;
        private System.Windows.Forms.ToolStripMenuItem cms_file_delete;
        private System.Windows.Forms.ToolStripMenuItem cms_file_name;
        private System.Windows.Forms.ToolStripSeparator cms_file_tss1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_view;
        private System.Windows.Forms.ToolStripMenuItem tsmi_view_fullscreen;
        private System.Windows.Forms.ToolStripSeparator cms_file_tss2;
        private System.Windows.Forms.ToolStripSeparator tsmi_help_tss1;
        private System.Windows.Forms.ToolStrip TST;
        private System.Windows.Forms.ToolStripButton tsb_info;
        private System.Windows.Forms.ToolStripButton tsb_convert;
        private System.Windows.Forms.ToolStripButton tsb_convert_as;
        private System.Windows.Forms.ToolStripSeparator tsb_tss3;
        private System.Windows.Forms.ToolStripSeparator tsb_tss1;
        private System.Windows.Forms.ToolStripButton tsb_zoom_in;
        private System.Windows.Forms.ToolStripButton tsb_zoom_out;
        private System.Windows.Forms.ToolStripButton tsb_restore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_file_open;
        private System.Windows.Forms.ToolStripMenuItem tsmi_file_convert;
        private System.Windows.Forms.ToolStripMenuItem tsmi_file_convert_as;
        private System.Windows.Forms.ToolStripSeparator tsmi_file_tss1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_view_image_restore;
        private System.Windows.Forms.ToolStripButton tsb_rotate_90_c;
        private System.Windows.Forms.ToolStripSeparator tsb_tss2;
        private System.Windows.Forms.ToolStripButton tsb_rotate_90_cc;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image;
        private System.Windows.Forms.ToolStripMenuItem tsmi_view_zoom_in;
        private System.Windows.Forms.ToolStripMenuItem tsmi_view_zoom_out;
        private System.Windows.Forms.ToolStripSeparator tsmi_view_tss1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image_rotate_90_c;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image_rotate_90_cc;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image_rotate_180;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image_flip_hor;
        private System.Windows.Forms.ToolStripMenuItem tsmi_image_flip_ver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsb_delete;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem cms_file_open_folder;
        private System.Windows.Forms.MenuStrip MSTD;
        /// <summary>
        /// Address history; its Tag is set only while WDir changes it.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox MSTD_tscb;
        private System.Windows.Forms.Label MSTD_address;
        #endregion
        private System.ComponentModel.IContainer components;

        //HBar
        private VScrollBar g_vScrollBar;
        /// <summary>
        /// Both scroll bars are created in obsabex_FMain_Load rather than by the designer, and are
        /// docked inside pb_main.
        /// </summary>
        private HScrollBar g_hScrollBar;
        #endregion
    }
}
