using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static MIS.Tests.Helpers;

namespace MIS.Tests
{
    /// <summary>
    /// The jobs of the main window, run through the window's own methods under a display (Xvfb).
    /// </summary>
    public class MainFormTests
    {
        static string[] Listed(TreeView files)
        {
            return files.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void Start_fills_the_tree_from_the_scan_and_shows_the_logo_and_the_status_line()
        {
            using (obsabex_FMain form = StartMain())
            {
                Assert.Equal("/", Get<TreeView>(form, "tv_main").Nodes[0].Text);
                Assert.NotNull(Get<PictureBox>(form, "pb_main").Image);
                Assert.Matches(@"^\[\d\d:\d\d:\d\d\] Welcome", Get<StatusStrip>(form, "ss_bottom").Items[0].Text);
            }
        }

        [Fact]
        public void Browse_walks_the_tree_to_the_folder_lists_the_files_the_filter_admits_and_fills_the_address()
        {
            string folder = NewFolder();
            foreach (string name in new[] { "a.bmp", "b.jpg", "c.ozt", "d.jpeg", "e.txt", "f.bm" })
                File.WriteAllText(Path.Combine(folder, name), "x");
            using (obsabex_FMain form = StartMain())
            {
                TreeView files = Open(form, folder, null);
                Assert.Equal(new[] { "a.bmp", "b.jpg", "c.ozt" }, Listed(files));
                Assert.Equal(folder, Get<ToolStripComboBox>(form, "MSTD_tscb").Text);
                Assert.EndsWith(" | " + Path.GetFileName(folder), form.Text);

                Get<ComboBox>(form, "cb_type").SelectedIndex = 3;
                Assert.Equal(new[] { "a.bmp" }, Listed(files));
            }
        }

        [Fact]
        public void Expanding_and_selecting_the_root_lists_its_folders_and_throws_nothing()
        {
            NewFolder();
            using (obsabex_FMain form = StartMain())
            {
                TreeView tree = Get<TreeView>(form, "tv_main");
                tree.Nodes[0].Expand();
                tree.SelectedNode = tree.Nodes[0];
                TreeNode tmp = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "tmp");
                tree.SelectedNode = tmp;
                Assert.Equal("/tmp", Get<ToolStripComboBox>(form, "MSTD_tscb").Text);
                tmp.Expand();
                Assert.Contains(tmp.Nodes.Cast<TreeNode>(), n => n.Text == "MIS.Tests");
            }
        }

        [Fact]
        public void Leaving_a_folder_loads_none_of_its_files_and_the_address_box_walks_back_to_it()
        {
            string first = NewFolder(), second = NewFolder();
            SaveBmp(Corners(30, 20), Path.Combine(first, "a.bmp"));
            SaveBmp(Corners(30, 20), Path.Combine(first, "b.bmp"));
            File.WriteAllText(Path.Combine(second, "c.bmp"), "x");
            using (obsabex_FMain form = StartMain())
            {
                Open(form, first, "a.bmp");
                Open(form, second, null);
                Assert.EndsWith("Successful loading file 'a.bmp'.", Get<StatusStrip>(form, "ss_bottom").Items[0].Text);

                ToolStripComboBox address = Get<ToolStripComboBox>(form, "MSTD_tscb");
                address.SelectedIndex = address.Items.IndexOf(first);
                Assert.Equal(Path.GetFileName(first), Get<TreeView>(form, "tv_main").SelectedNode.Text);
                Assert.Equal(new[] { "a.bmp", "b.bmp" }, Listed(Get<TreeView>(form, "tv_files")));
            }
        }

        [Fact]
        public void Each_format_previews_and_an_unreadable_file_shows_the_error_picture()
        {
            string folder = NewFolder();
            Bitmap picture = Corners(30, 20);
            SaveBmp(picture, Path.Combine(folder, "a.bmp"));
            picture.Save(Path.Combine(folder, "b.jpg"), ImageFormat.Jpeg);
            File.WriteAllBytes(Path.Combine(folder, "c.tga"), Targa(picture, 24, false, false));
            File.WriteAllBytes(Path.Combine(folder, "d.ozb"), new byte[4].Concat(File.ReadAllBytes(Path.Combine(folder, "a.bmp"))).ToArray());
            File.WriteAllBytes(Path.Combine(folder, "e.ozj"), new byte[24].Concat(File.ReadAllBytes(Path.Combine(folder, "b.jpg"))).ToArray());
            File.WriteAllBytes(Path.Combine(folder, "f.ozt"), new byte[4].Concat(File.ReadAllBytes(Path.Combine(folder, "c.tga"))).ToArray());
            File.WriteAllText(Path.Combine(folder, "g.bmp"), "not a picture");
            using (obsabex_FMain form = StartMain())
            {
                PictureBox preview = Get<PictureBox>(form, "pb_main");
                ToolStripItem status = Get<StatusStrip>(form, "ss_bottom").Items[0];
                foreach (string name in new[] { "a.bmp", "b.jpg", "c.tga", "d.ozb", "e.ozj", "f.ozt" })
                {
                    Open(form, folder, name);
                    Assert.Equal(new Size(30, 20), preview.Image.Size);
                    Assert.EndsWith("Successful loading file '" + name + "'.", status.Text);
                }

                Open(form, folder, "g.bmp");
                Assert.EndsWith("Loading file 'g.bmp' failed.", status.Text);
                Bitmap error = (Bitmap)typeof(obsabex_FMain).Assembly.GetType("MIS.Properties.Resources")
                    .GetProperty("error", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null, null);
                Assert.Equal(error.Size, preview.Image.Size);
            }
        }

        [Fact]
        public void Convert_writes_the_wrapped_file_beside_the_source_and_back_and_reselects_the_source()
        {
            string folder = NewFolder();
            Bitmap picture = Corners(30, 20);
            string bmp = SaveBmp(picture, Path.Combine(folder, "a.bmp"));
            picture.Save(Path.Combine(folder, "b.jpg"), ImageFormat.Jpeg);
            File.WriteAllBytes(Path.Combine(folder, "c.tga"), Targa(picture, 32, true, true));
            byte[] bmpBytes = File.ReadAllBytes(bmp), tgaBytes = File.ReadAllBytes(Path.Combine(folder, "c.tga"));
            using (obsabex_FMain form = StartMain())
            {
                foreach (string name in new[] { "a.bmp", "b.jpg", "c.tga" })
                {
                    TreeView files = Open(form, folder, name);
                    Call(form, "obsabex_Image_Convert");
                    Assert.Equal(name, files.SelectedNode.Text);
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "b.jpg")).Length + 24, new FileInfo(Path.Combine(folder, "b.ozj")).Length);

                File.Delete(bmp);
                File.Delete(Path.Combine(folder, "c.tga"));
                foreach (string name in new[] { "a.ozb", "c.ozt" })
                {
                    Open(form, folder, name);
                    Call(form, "obsabex_Image_Convert");
                }
                Assert.Equal(bmpBytes, File.ReadAllBytes(bmp));
                Assert.Equal(tgaBytes, File.ReadAllBytes(Path.Combine(folder, "c.tga")));
            }
        }

        [Fact]
        public void Convert_as_writes_into_the_chosen_folder_reports_a_missing_file_and_takes_only_ctrl_shift_s()
        {
            string folder = NewFolder(), target = NewFolder(), empty = NewFolder();
            SaveBmp(Corners(30, 20), Path.Combine(folder, "a.bmp"));
            using (obsabex_FMain form = StartMain())
            {
                TreeView files = Open(form, folder, "a.bmp");
                Call(form, "obsabex_convert_file", files.SelectedNode.Index, "a.bmp", Path.Combine(folder, "a.bmp"), target);
                Assert.True(File.Exists(Path.Combine(target, "a.ozb")));
                Assert.False(File.Exists(Path.Combine(folder, "a.ozb")));
                Assert.Equal("a.bmp", files.SelectedNode.Text);

                // What Convert As passes on when no file is selected.
                Call(form, "obsabex_convert_file", -1, null, null, target);
                Assert.EndsWith("Converting file '' failed.", Get<StatusStrip>(form, "ss_bottom").Items[0].Text);

                // An empty folder clears the picture, so no folder dialog opens here.
                Open(form, empty, null);
                KeyEventArgs shiftS = new KeyEventArgs(Keys.Shift | Keys.S), controlShiftS = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.S);
                Call(form, "obsabex_FMain_KeyDown", form, shiftS);
                Call(form, "obsabex_FMain_KeyDown", form, controlShiftS);
                Assert.False(shiftS.SuppressKeyPress);
                Assert.True(controlShiftS.SuppressKeyPress);
            }
        }

        [Fact]
        public void Zoom_steps_by_five_percent_down_to_five_and_the_info_panel_keeps_the_original_size()
        {
            string folder = NewFolder();
            SaveBmp(Corners(200, 100), Path.Combine(folder, "a.bmp"));
            using (obsabex_FMain form = StartMain())
            {
                Open(form, folder, "a.bmp");
                PictureBox preview = Get<PictureBox>(form, "pb_main");
                Assert.Equal(0, preview.Image.HorizontalResolution);

                Call(form, "obsabex_Image_Zoom", true);
                Assert.Equal(new Size(210, 105), preview.Image.Size);
                Assert.Equal("Preview: 105%", Get<GroupBox>(form, "gb_preview").Text);

                Call(form, "obsabex_FInfo_Show");
                obsabex_FInfo info = Get<obsabex_FInfo>(form, "_FInfo");
                Assert.Equal("200 pixels", info.l_owidth.Text);
                Assert.Equal("210 pixels", info.l_cwidth.Text);
                info.Close();

                for (int i = 0; i < 25; i++)
                    Call(form, "obsabex_Image_Zoom", false);
                Assert.Equal(new Size(10, 5), preview.Image.Size);
                Assert.Equal("Preview: 5%", Get<GroupBox>(form, "gb_preview").Text);

                Call(form, "obsabex_Image_Restore");
                Assert.Equal(new Size(200, 100), preview.Image.Size);
            }
        }

        [Fact]
        public void A_picture_wider_than_the_preview_paints_and_pans_by_dragging()
        {
            string folder = NewFolder();
            SaveBmp(Corners(2000, 20), Path.Combine(folder, "a.bmp"));
            using (obsabex_FMain form = StartMain())
            {
                Open(form, folder, "a.bmp");
                PictureBox preview = Get<PictureBox>(form, "pb_main");
                using (Bitmap canvas = new Bitmap(preview.Width, preview.Height))
                using (Graphics g = Graphics.FromImage(canvas))
                    Call(form, "pb_main_Paint", preview, new PaintEventArgs(g, preview.ClientRectangle));
                HScrollBar bar = Get<HScrollBar>(form, "g_hScrollBar");
                Assert.True(bar.Visible);

                Call(form, "pb_main_MouseDown", preview, new MouseEventArgs(MouseButtons.Left, 1, 300, 10, 0));
                Call(form, "pb_main_MouseMove", preview, new MouseEventArgs(MouseButtons.Left, 0, 200, 10, 0));
                Call(form, "pb_main_MouseUp", preview, new MouseEventArgs(MouseButtons.Left, 1, 200, 10, 0));
                Assert.Equal(100, bar.Value);
            }
        }

        /// <summary>
        /// Only the way there: Mono 6.8 reads a maximised window's state back as Normal, so it
        /// cannot be restored through WindowState.
        /// </summary>
        [Fact]
        public void Full_screen_fills_the_screen()
        {
            using (obsabex_FMain form = StartMain())
            {
                Call(form, "obsabex_FullScreen");
                Assert.True(WaitFor(() => form.Width >= Screen.PrimaryScreen.WorkingArea.Width));
            }
        }

        [Fact]
        public void About_disables_the_main_window_until_escape_closes_it()
        {
            using (obsabex_FMain form = StartMain())
            {
                Call(form, "obsabex_FAbout_Show");
                obsabex_FAbout about = Get<obsabex_FAbout>(form, "_FAbout");
                Assert.False(form.Enabled);
                Assert.Contains("# Version: " + TSettings.General.FileVersion + Environment.NewLine, Get<TextBox>(about, "tb_about").Text);

                Call(about, "obsabex_FAbout_KeyDown", about, new KeyEventArgs(Keys.Escape));
                Assert.True(form.Enabled);
                Assert.False(about.Visible);
            }
        }

        [Fact]
        public void The_file_menu_names_the_selected_file_and_refresh_lists_a_new_file()
        {
            string folder = NewFolder();
            SaveBmp(Corners(30, 20), Path.Combine(folder, "a.bmp"));
            using (obsabex_FMain form = StartMain())
            {
                Open(form, folder, "a.bmp");
                Call(form, "tv_files_ContextMenu", 0);
                ContextMenuStrip menu = Get<ContextMenuStrip>(form, "cms_file");
                Assert.Equal("< 'a.bmp' >", menu.Items[0].Text);
                Assert.Equal("Convert to '*.ozb'", menu.Items[3].Text);
                menu.Close();

                File.Copy(Path.Combine(folder, "a.bmp"), Path.Combine(folder, "b.bmp"));
                Call(form, "tv_files_KeyUp", null, new KeyEventArgs(Keys.F5));
                Assert.Equal(new[] { "a.bmp", "b.bmp" }, Listed(Get<TreeView>(form, "tv_files")));
            }
        }
    }
}
