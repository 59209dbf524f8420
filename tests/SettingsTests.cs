/*
 * Checks the settings and video settings dialogs: what OK and Cancel write to the config file and
 * to cfg, how invalid entries are marked, and how the folder browser is driven. Saved reads the
 * config file back with XmlSerializer, so assertions see what a new start of the program would
 * load. Fill sets the image folder and maximum length text boxes that most tests change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Soltevia;
using Xunit;

public class SettingsTests : UiTest
{
    /// <summary>The config file as the program reads it on its next start.</summary>
    private static Config Saved()
    {
        using (var stream = File.OpenRead(Ui.ConfigFile))
        {
            return (Config)new XmlSerializer(typeof(Config)).Deserialize(stream);
        }
    }

    private static void Fill(Form dialog, string snapshots, string limit)
    {
        Ui.Get<TextBox>(dialog, "txtSnapshotFolder").Text = snapshots;
        Ui.Get<TextBox>(dialog, "txtVideoLimit").Text = limit;
    }

    [Fact]
    public void Settings_OkSavesEveryFieldToTheConfigFile()
    {
        form = Ui.Open();
        var pictures = Path.Combine(Ui.Dir, "other");
        Directory.CreateDirectory(pictures);
        Ui.Modal(() => Ui.Click(form, "settingsToolStripMenuItem"), dialog =>
        {
            Fill(dialog, pictures, "2:05");
            Ui.Get<NumericUpDown>(dialog, "txtBitrate").Value = 1000;
            Ui.Get<RadioButton>(dialog, "rbAlwaysOff").Checked = true;
            Ui.Click(dialog, "btnOK");
        });
        // VideoFolder was not touched and keeps Ui.Videos. "2:05" becomes 125 seconds, both in the
        // file and in the cfg held in memory.
        var saved = Saved();
        Assert.Equal(pictures, saved.SnapshotFolder);
        Assert.Equal(Ui.Videos, saved.VideoFolder);
        Assert.Equal(125, saved.VideoLimit);
        Assert.Equal(1000, saved.Bitrate);
        Assert.Equal(0, saved.Timestamp);
        Assert.Equal(125, cfg.VideoLimit);
    }

    [Fact]
    public void Settings_InvalidFolderOrLength_MarksRedAndStaysOpen_EnterSaves()
    {
        bool open = false, savedEarly = true;
        string[] labels = null;
        // The variable lets a folder typed as %SOLTEVIA_PICTURES% be checked as the existing
        // pictures folder.
        Environment.SetEnvironmentVariable("SOLTEVIA_PICTURES", Ui.Pictures);
        Ui.Modal(() => new SettingsForm().ShowDialog(), dialog =>
        {
            // The folder does not exist and 60 is not taken as a seconds value, so OK must leave
            // the dialog open without writing the config file.
            Fill(dialog, Path.Combine(Ui.Dir, "missing"), "2:60");
            Ui.Click(dialog, "btnOK");
        }, dialog =>
        {
            open = dialog.Visible;
            savedEarly = File.Exists(Ui.ConfigFile);
            // Each label is recorded as colour name and text. Only the two invalid fields turn red
            // and get a reason.
            labels = new[] { "lblSnapshotFolder", "lblVideoFolder", "lblVideoLimit" }
                .Select(name => Ui.Get<Label>(dialog, name)).Select(l => l.ForeColor.Name + " " + l.Text).ToArray();
            // Corrected, with an environment variable in the folder and the length empty.
            Fill(dialog, "%SOLTEVIA_PICTURES%", "");
            Ui.Raise(dialog, "OnKeyUp", new KeyEventArgs(Keys.Return));
        });
        Assert.True(open);
        Assert.False(savedEarly);
        Assert.Equal(new[] { "Red Image Folder (Invalid Folder):", "ControlText Video Folder:",
            "Red Maximum Video Length (min:sec) (Invalid format):" }, labels);
        Assert.Equal(new[] { "Settings" }, Ui.Dialogs);
        // The folder is saved as typed, with the variable unexpanded, and an empty length is saved
        // as 0.
        Assert.Equal("%SOLTEVIA_PICTURES%", Saved().SnapshotFolder);
        Assert.Equal(0, Saved().VideoLimit);
    }

    /// <summary>The folder's node in the folder browser's tree, opened as the user does.</summary>
    private static TreeNode Find(TreeNodeCollection nodes, string folder)
    {
        // Each node's Tag holds its path. A node is expanded before its children are searched, as
        // the user would open it.
        foreach (TreeNode node in nodes)
        {
            var path = (string)node.Tag;
            if (path == folder)
            {
                return node;
            }
            // Places such as My Computer, and the folders on the way.
            if (!Path.IsPathRooted(path) || folder.StartsWith(path))
            {
                node.Expand();
                var found = Find(node.Nodes, folder);
                if (found != null)
                {
                    return found;
                }
            }
        }
        return null;
    }

    [Fact]
    public void Settings_BrowseReachesAFolderOutsideTheDesktop()
    {
        var dialog = new SettingsForm();
        // The settings dialog is shown modelessly here, so the folder browser that the button
        // opens is the modal window that is handled.
        dialog.Show();
        Ui.Modal(() => Ui.Click(dialog, "btnBrowseSnapshot"), browser =>
        {
            var tree = browser.Controls.OfType<TreeView>().Single();
            tree.SelectedNode = Find(tree.Nodes, Ui.Videos);
            browser.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        });
        Assert.Equal(Ui.Videos, Ui.Get<TextBox>(dialog, "txtSnapshotFolder").Text);
        dialog.Close();
    }

    [Fact]
    public void Settings_CancelLeavesTheConfig()
    {
        // Cancel after filling fields must not create the config file, and cfg.SnapshotFolder
        // keeps Ui.Pictures.
        Ui.Modal(() => new SettingsForm().ShowDialog(), dialog =>
        {
            Fill(dialog, Ui.Videos, "1:00");
            Ui.Click(dialog, "btnCancel");
        });
        Assert.Equal(new[] { "Settings" }, Ui.Dialogs);
        Assert.False(File.Exists(Ui.ConfigFile));
        Assert.Equal(Ui.Pictures, cfg.SnapshotFolder);
    }

    [Fact]
    public void VideoSettings_OkSavesRotation_CancelDoesNot()
    {
        form = Ui.Open();
        // OK saves rotation 270 to cfg and to the file. Cancel through the menu with 90 chosen
        // leaves 270 in both. Both routes open a dialog titled Video Settings.
        Ui.Modal(() => Ui.Click(form, "btnVideoSettings"), dialog =>
        {
            Ui.Get<RadioButton>(dialog, "rbRotate270").Checked = true;
            Ui.Click(dialog, "btnOK");
        });
        Assert.Equal(270, cfg.Rotation);
        Assert.Equal(270, Saved().Rotation);

        Ui.Modal(() => Ui.Click(form, "videoSettingsToolStripMenuItem"), dialog =>
        {
            Ui.Get<RadioButton>(dialog, "rbRotate90").Checked = true;
            Ui.Click(dialog, "btnCancel");
        });
        Assert.Equal(270, cfg.Rotation);
        Assert.Equal(270, Saved().Rotation);
        Assert.Equal(new[] { "Video Settings", "Video Settings" }, Ui.Dialogs);
    }
}
