using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SHERPA.Tests.TestHelpers;

namespace SHERPA.Tests
{
    public class MainWindowTests
    {
        static readonly string folder = Path.Combine(Path.GetTempPath(), "sherpa-mainwindow-" + Guid.NewGuid());

        static MainWindowTests()
        {
            // the recent-files list is written to the temp folder instead of the user's profile
            Directory.CreateDirectory(folder);
            typeof(ConfigFileNameList).GetField("_filenameConfig", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(ConfigFileNameList.Instance, Path.Combine(folder, "lastconfigfiles.ini"));
        }

        static void call(object o, string name, object sender)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>
        /// A settings file with the defaults, the quick start guide switched as given.
        /// </summary>
        static string newConfig(bool showQuickStartGuide = false)
        {
            string config = Path.Combine(folder, Guid.NewGuid() + ".dmini");
            Config.setToDefaults();
            Config.ShowQuickStartGuide = showQuickStartGuide;
            Config.writeConfig(config);
            return config;
        }

        /// <summary>
        /// Shows the main window with config as the most recent settings file, as a later start does.
        /// </summary>
        static MainGui start(string config)
        {
            ConfigFileNameList.Instance.lastConfigFiles.Insert(0, config);
            MainGui gui = new MainGui();
            gui.Show();
            Application.DoEvents();
            return gui;
        }

        static void closeGuides()
        {
            foreach (Form guide in Application.OpenForms.OfType<QuickStartGuide>().ToList())
                guide.Close();
        }

        [Fact]
        public void FirstStartWritesConfigAndLaterStartLoadsIt()
        {
            // the first start finds nothing to read and writes the defaults (MainGui_Load's failure branch)
            string config = Path.Combine(folder, Guid.NewGuid().ToString(), "config.dmini");
            Config.setToDefaults();
            Config.FilenameConfig = config;
            Assert.False(Config.readConfig(config));
            Assert.True(Config.writeConfig(Config.FilenameConfig));
            Assert.True(File.Exists(config));

            MainGui gui = start(config);
            Assert.Equal("Settings loaded from file \"" + config + "\"", ((ToolStripStatusLabel)field(gui, "toolStripStatusLabelMainGui")).Text);
            Assert.Equal(new[] { "Templates", "Images", "Objects" }, ((TabControl)field(gui, "tabControlMainGui")).TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.True(((DataGridView)field(gui, "dataGridViewTemplateData")).Columns.Contains("TemplateIsConvex"));
            Assert.True(((DataGridView)field(gui, "dataGridViewContourData")).Columns.Contains("RankingIndex"));
            Assert.Equal("40", ((TextBox)field(gui, "textBoxContourAreaMin")).Text);
            // the quick start guide opens at start while it is switched on
            Assert.Single(Application.OpenForms.OfType<QuickStartGuide>());
            closeGuides();
            gui.Dispose();
        }

        [Fact]
        public void SaveButtonWritesSettingsAndRecentFileLoadsThem()
        {
            string config = newConfig();
            MainGui gui = start(config);
            TextBox areaMin = (TextBox)field(gui, "textBoxContourAreaMin");
            areaMin.Text = "77";
            call(gui, "buttonContourSaveSettings_Click", null);
            Assert.Contains("<ContourAreaMin>77</ContourAreaMin>", File.ReadAllText(config));

            areaMin.Text = "88";
            call(gui, "buttonContourRestoreSettings_Click", null);
            Assert.Equal("77", areaMin.Text);

            Config.setToDefaults();
            call(gui, "loadSettingsDropDownItem_Click", new ToolStripMenuItem(config));
            Assert.Equal(77, Config.ContourAreaMin);
            Assert.Equal("77", areaMin.Text);
            Assert.Equal(config, ((ToolStripMenuItem)field(gui, "loadSettingsToolStripMenuItem")).DropDownItems[0].Text);
            gui.Dispose();
        }

        [Fact]
        public void ImageTypeSurvivesSaveAndLoad()
        {
            string config = newConfig();
            MainGui gui = start(config);
            using (enterImageType dialog = new enterImageType())
            {
                dialog.Show();
                ((RadioButton)field(dialog, "radioButtonDarkfield")).Checked = true;
                ((Button)dialog.Controls["buttonOK"]).PerformClick();
            }
            Assert.Equal(Config.ImageTypes.Darkfield, Config.ImageType);
            call(gui, "buttonContourSaveSettings_Click", null);

            Config.setToDefaults();
            call(gui, "loadSettingsDropDownItem_Click", new ToolStripMenuItem(config));
            Assert.Equal(Config.ImageTypes.Darkfield, Config.ImageType);
            gui.Dispose();
        }

        [Fact]
        public void HelpShowsWindowsAndShipsDocuments()
        {
            using (About about = new About())
            {
                about.Show();
            }
            MainGui gui = start(newConfig(true));
            closeGuides();
            call(gui, "quickstartGuideToolStripMenuItem_Click", null);
            QuickStartGuide guide = Application.OpenForms.OfType<QuickStartGuide>().Single();
            Assert.Contains("Load Files", guide.Controls.OfType<RichTextBox>().Single().Text);
            // the guide's check box is what switches the guide at start off
            guide.Controls.OfType<CheckBox>().Single().Checked = false;
            Assert.False(Config.ShowQuickStartGuide);
            closeGuides();
            gui.Dispose();

            // the Help menu opens these relative to the working directory
            foreach (string pdf in new[] { "Manual.pdf", "A straightforward way to suitable settings.pdf", "Technical Details.pdf" })
                Assert.StartsWith("%PDF-", File.ReadAllText(Path.Combine("Documentation", pdf)));
        }

        [Fact]
        public void ClosingWritesTheConfigFile()
        {
            string config = newConfig();
            MainGui gui = start(config);
            ((ToolStripMenuItem)field(gui, "exportEllipticFourierDescriptorsToolStripMenuItem")).Checked = false;
            File.Delete(config);
            gui.Close();
            Assert.Contains("<ExportEFDs>False</ExportEFDs>", File.ReadAllText(config));
        }
    }
}
