/*
 * Edits, saves and runs one collection task; each button handler first rebuilds the shared option
 * from the controls with ReadOption, then passes it to TaskSettings or to the collecting loop.
 * Collecting fetches pages one after another by following each page's next-page link, turns every
 * page into tab-separated records by the grid's rules, and both lists them and appends them to a
 * text file in the task's data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TorvoTra.Lib;

namespace DalvoTia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 当前任务的设置
        /// </summary>
        private Option option = new Option();

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 把界面上的任务设置读入option
        /// </summary>
        private void ReadOption()
        {
            option.TaskName = textBoxTaskName.Text.Trim();
            option.Cookies = textBoxCookies.Text.Trim();
            option.NumPage = (int)numericUpDownPage.Value;
            // A new list on each read makes the grid the only source of rules, so a row deleted
            // there is gone from option on the next read.
            option.TagRules = new List<TabRules>();
            foreach (DataGridViewRow row in dataGridViewRules.Rows)
            {
                // The grid's blank row for new entries is not a rule; without this skip every read
                // would add an empty one.
                if (row.IsNewRow)
                    continue;
                TabRules rule = new TabRules();
                // Convert.ToString gives an empty string for an empty cell, whose Value is null.
                rule.TagName = Convert.ToString(row.Cells["TagName"].Value);
                rule.StartPostion = Convert.ToString(row.Cells["StartPostion"].Value);
                rule.EndPostion = Convert.ToString(row.Cells["EndPostion"].Value);
                // The page boundaries are one pair per task but are copied onto every rule; Open
                // reads them back from the first rule.
                rule.PageStartPostion = textBoxPageStart.Text;
                rule.PageEndPostion = textBoxPageEnd.Text;
                option.TagRules.Add(rule);
            }
        }

        /// <summary>
        /// 读出任务的数据保存路径，放入option并显示
        /// </summary>
        private void ReadDateSavePath()
        {
            string dateSavePath = "";
            TaskSettings.GetDateSavePath(ref dateSavePath, option.TaskName);
            option.TaskDateSavePath = dateSavePath;
            labelDateSavePath.Text = dateSavePath;
        }

        private void buttonNewTask_Click(object sender, EventArgs e)
        {
            try
            {
                ReadOption();
                // The save folder goes straight from the text box and is not kept in option; the
                // data path is looked up and shown only when creation returns true.
                if (TaskSettings.CreateNewTask(option.TaskName, textBoxSavePath.Text.Trim(), option.TagRules))
                    ReadDateSavePath();
            }
            catch (Exception exp)
            {
                Helper.MsgBox(exp.Message);
            }
        }

        private void buttonOpenTask_Click(object sender, EventArgs e)
        {
            ReadOption();
            List<TabRules> tabRules = new List<TabRules>();
            TaskSettings.GetTabCollectRules(ref tabRules, option.TaskName);
            //读取失败时已经提示过
            if (tabRules.Count == 0)
                return;
            ReadDateSavePath();
            dataGridViewRules.Rows.Clear();
            foreach (TabRules rule in tabRules)
            {
                dataGridViewRules.Rows.Add(rule.TagName, rule.StartPostion, rule.EndPostion);
            }
            // Count is above zero here, so the first rule exists and supplies the task's single
            // pair of boundaries.
            textBoxPageStart.Text = tabRules[0].PageStartPostion;
            textBoxPageEnd.Text = tabRules[0].PageEndPostion;
            // Replaces the rules ReadOption took from the grid before the grid was reloaded.
            option.TagRules = tabRules;
        }

        private void buttonSaveRules_Click(object sender, EventArgs e)
        {
            ReadOption();
            TaskSettings.SetCollectRules(option.TaskName, option.TagRules);
        }

        private void buttonCollect_Click(object sender, EventArgs e)
        {
            try
            {
                ReadOption();
                ReadDateSavePath();
                // An empty data path ends collecting without fetching anything.
                if (option.TaskDateSavePath == "")
                    return;
                string start = textBoxPageStart.Text;
                string end = textBoxPageEnd.Text;
                string url = textBoxUrl.Text.Trim();
                // Runs at most NumPage times, at least once since the control's Minimum is 1, and
                // stops early when no next link is found: with NumPage 3 and no next link on page
                // 2, pages 1 and 2 are collected.
                for (option.NumCurrentPage = 1; option.NumCurrentPage <= option.NumPage && url != ""; option.NumCurrentPage++)
                {
                    string html;
                    if (option.Cookies == "")
                        html = AccessWeb.GetHtml2(url);
                    else
                        html = AccessWeb.GetHtmlWithCookie(url, option.Cookies, AccessWeb.GetPageEncoding(url));
                    string content = html;
                    //页面边界都给出时只采集边界之间的内容
                    if (start.Trim() != "" && end.Trim() != "")
                        content = GetUrl.GetMiddleContent(html, start, end);
                    foreach (TagDate tagDate in GetUrl.GetTagContent(content, option.TagRules))
                    {
                        string line = string.Join("\t", tagDate.TagDates);
                        listBoxResult.Items.Add(line);
                        // Appending line by line keeps what was already collected if a later page
                        // throws.
                        File.AppendAllText(option.TaskDateSavePath + "\\" + option.TaskName + ".txt", line + Environment.NewLine);
                    }
                    // The next link is searched in the whole page rather than the trimmed content,
                    // so a pager outside the boundaries is still found.
                    url = GetUrl.GetNextPageUrl1(url, html);
                }
            }
            catch (Exception exp)
            {
                Helper.MsgBox(exp.Message);
            }
        }
    }
}
