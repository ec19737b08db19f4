/*
 * Round-trip checks of TaskSettings: a task is created or its rules replaced, then read back from
 * the settings file under the startup folder. Each test gets fresh GUID-based names from the field
 * initialisers, and Dispose removes the settings file and data folder after each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TorvoTra.Lib;
using Xunit;

namespace DalvoTia.Tests
{
    public class TaskSettingsTests : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits with no hyphens, so task names stay unique and contain
        /// only letters and digits.
        /// </summary>
        private readonly string taskName = "test" + Guid.NewGuid().ToString("N");
        private readonly string saveFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        private string SettingsFile
        {
            // Where the tests expect the settings file: the TagRules folder beside the program,
            // named after the task plus settings.xml.
            get { return Path.Combine(Application.StartupPath, "TagRules", taskName + "settings.xml"); }
        }

        public void Dispose()
        {
            File.Delete(SettingsFile);
            if (Directory.Exists(saveFolder))
                Directory.Delete(saveFolder, true);
        }

        private static TabRules Rule(string tagName, string start, string end)
        {
            TabRules rule = new TabRules();
            rule.TagName = tagName;
            rule.StartPostion = start;
            rule.EndPostion = end;
            return rule;
        }

        private List<TabRules> ReadRules()
        {
            List<TabRules> rules = new List<TabRules>();
            // The rules come back through the ref list, which stays empty if nothing is read.
            TaskSettings.GetTabCollectRules(ref rules, taskName);
            return rules;
        }

        [Fact]
        public void CreateNewTask_WritesSettingsAndDataFolder_ThatReadBack()
        {
            // The save folder exists before creation; the test then expects a subfolder named
            // after the task plus _date inside it.
            Directory.CreateDirectory(saveFolder);
            TabRules title = Rule("标题", "<h2>", "</h2>");
            // Boundaries are set on the first rule only, yet every rule read back must carry them,
            // since one pair is kept per task.
            title.PageStartPostion = "<ul>";
            title.PageEndPostion = "</ul>";
            List<TabRules> rules = new List<TabRules> { title, Rule("日期", "<span>", "</span>") };

            Assert.True(TaskSettings.CreateNewTask(taskName, saveFolder, rules));

            Assert.True(File.Exists(SettingsFile));
            string dataFolder = Path.Combine(saveFolder, taskName + "_date");
            Assert.True(Directory.Exists(dataFolder));
            string dateSavePath = "";
            TaskSettings.GetDateSavePath(ref dateSavePath, taskName);
            // The returned path joins the folder and subfolder with a backslash.
            Assert.Equal(saveFolder + "\\" + taskName + "_date", dateSavePath);

            List<TabRules> read = ReadRules();
            Assert.Equal(2, read.Count);
            Assert.Equal(new[] { "标题", "<h2>", "</h2>" }, new[] { read[0].TagName, read[0].StartPostion, read[0].EndPostion });
            Assert.Equal(new[] { "日期", "<span>", "</span>" }, new[] { read[1].TagName, read[1].StartPostion, read[1].EndPostion });
            foreach (TabRules rule in read)
            {
                Assert.Equal("<ul>", rule.PageStartPostion);
                Assert.Equal("</ul>", rule.PageEndPostion);
            }
        }

        [Fact]
        public void SetCollectRules_ReplacesStoredRulesAndBoundaries()
        {
            Directory.CreateDirectory(saveFolder);
            Assert.True(TaskSettings.CreateNewTask(taskName, saveFolder,
                new List<TabRules> { Rule("a", "<a>", "</a>"), Rule("b", "<b>", "</b>") }));
            TabRules changed = Rule("c", "<c>", "</c>");
            changed.PageStartPostion = "<div>";
            changed.PageEndPostion = "</div>";

            // Two stored rules are replaced by one, so nothing of the old pair may remain.
            Assert.True(TaskSettings.SetCollectRules(taskName, new List<TabRules> { changed }));

            List<TabRules> read = ReadRules();
            Assert.Single(read);
            Assert.Equal(new[] { "c", "<c>", "</c>", "<div>", "</div>" },
                new[] { read[0].TagName, read[0].StartPostion, read[0].EndPostion, read[0].PageStartPostion, read[0].PageEndPostion });
        }
    }
}
