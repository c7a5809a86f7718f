/*
 * Checks that settings saved by one form come back when a new form loads the config, and that
 * TryLoadConfig gives null for a missing or damaged file. The constructor points each test at a
 * fresh folder; Dispose restores the variable and deletes the folder if a save created it.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace medit.Tests
{
    /// <summary>
    /// Points the application-data folder (XDG_CONFIG_HOME under Mono) at a folder of the test's
    /// own, so the user's config stays out of the way.
    /// </summary>
    public class ConfigTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "medit-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// May be null; setting the variable back to null in Dispose removes it again.
        /// </summary>
        private readonly string _saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ConfigTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _saved);
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            using (var f = new FormDriver())
            {
                f.Editor.Font = new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Bold);
                f.Editor.BackColor = Color.Ivory;
                f.Call("SetCommentColor", Color.Purple);
                f.Click("menuViewNoWrap_Click");
                f.Click("toolButtonIncleaseLength_Click");
                f.Call("SaveConfig");
            }
            // This form gets the values only through LoadConfig, from the file the first form's
            // SaveConfig wrote.
            using (var f = new FormDriver())
            {
                f.Call("LoadConfig");
                var config = f.Get<Config>("_config");
                Assert.Equal(Config.WrapSetting.NoWrap, config.Wrap);
                Assert.Equal(Config.LineLengthDefault + 1, config.LineLength);
                Assert.Equal(15f, f.Editor.Font.Size);
                Assert.True(f.Editor.Font.Bold);
                Assert.Equal(Color.Ivory, f.Editor.BackColor);
                Assert.Equal(Color.Purple, f.Call("GetCommentColor"));
            }
        }

        [Fact]
        public void AMissingOrDamagedConfigLoadsAsNull()
        {
            // The folder is new, so no config file exists yet.
            Assert.Null(Config.TryLoadConfig());

            Assert.True(Config.TrySaveConfig(new Config()));
            var path = Utilities.GetConfigFullPath();
            // A default config's file holds the colour name Green. Swapping in an unknown name
            // must make loading give null rather than throw.
            File.WriteAllText(path, File.ReadAllText(path).Replace(">Green<", ">NoSuchColour<"));
            Assert.Null(Config.TryLoadConfig());
        }
    }
}
