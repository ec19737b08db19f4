/*
 * Keeps each scraping task's rules in an XML file named taskName + "settings.xml" inside a
 * TagRules folder beside the executable. CreateNewTask prepares the folders and passes a "_date"
 * data path to CreatNewTaskSettingXML. That method writes a settings root whose taskName element
 * nests the save path and page bounds, followed by a TabCollectRules element with one tag per
 * rule. SetCollectRules rewrites the bounds and tags in an existing file, and GetTabCollectRules
 * and GetDateSavePath read them back through the same XPath paths. The XML methods catch failures
 * and show them in a message box, so callers see false or unchanged arguments instead of
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
namespace TorvoTra.Lib
{
    class TaskSettings
    {
        /// <summary>
        /// 创造新的任务树
        /// </summary>
        /// <param name="taskName">任务名称</param>
        ///<param name="taskPath">任务路径</param>
        /// <param name="tabRules">标签采集规则</param>
        /// <returns></returns>
        public static bool CreatNewTaskSettingXML(string taskName, string taskPath, List<TabRules> tabRules)
        {
            try
            {
                // For taskName "news" this is <startup>\TagRules\newssettings.xml, with no
                // separator between the name and "settings". Every method below builds the same
                // expression, and they must match.
                string filePath = GetTabRulesWorkspaceValue() + "\\" + taskName + "settings.xml";
                //判断settings设置文件是否已存在
                    if (System.IO.File.Exists(filePath))
                    {
                        DialogResult result = MessageBox.Show("任务规则文件已存在，请修改任务名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (result == DialogResult.Yes)
                        {
                            System.IO.File.Delete(filePath);
                            XmlDocument doc = new XmlDocument();
                            XmlDeclaration dec;
                            dec = doc.CreateXmlDeclaration("1.0", Lib.PublicConst.encodingType, null);
                            doc.AppendChild(dec);

                            //root element 根节点
                            System.Xml.XmlElement xml_root = doc.CreateElement("settings");
                            doc.AppendChild(xml_root);

                            //任务名称
                            System.Xml.XmlNode taskNameNode = doc.CreateElement("taskName");
                            taskNameNode.InnerText = taskName;
                            xml_root.AppendChild(taskNameNode);
                            //任务保存路径
                            System.Xml.XmlNode taskSavePathNode = doc.CreateElement("taskSavePath");
                            taskSavePathNode.InnerText = taskPath;
                            taskNameNode.AppendChild(taskSavePathNode);
                            //页面起始边界
                            System.Xml.XmlNode pageStartPostionNode = doc.CreateElement("pageStartPostion");
                            pageStartPostionNode.InnerText = tabRules[0].PageStartPostion;
                            taskNameNode.AppendChild(pageStartPostionNode);
                            //页面尾部边界
                            System.Xml.XmlNode pageEndPostionNode = doc.CreateElement("pageEndPostion");
                            pageEndPostionNode.InnerText = tabRules[0].PageEndPostion;
                            taskNameNode.AppendChild(pageEndPostionNode);


                            //标签采集规则
                            System.Xml.XmlNode tabCollectRulesNode = doc.CreateElement("TabCollectRules");
                            xml_root.AppendChild(tabCollectRulesNode);
                            for (int i = 0; i < tabRules.Count; i++)
                            {
                                //单个标签采集规则
                                System.Xml.XmlNode tagNode = doc.CreateElement("tag");
                                tabCollectRulesNode.AppendChild(tagNode);
                                System.Xml.XmlNode tagNameNode = doc.CreateElement("tagName");
                                tagNameNode.InnerText = tabRules[i].TagName;
                                tagNode.AppendChild(tagNameNode);
                                System.Xml.XmlNode startPostionNode = doc.CreateElement("startPostion");
                                startPostionNode.InnerText = tabRules[i].StartPostion;
                                tagNode.AppendChild(startPostionNode);
                                System.Xml.XmlNode endPostionNode = doc.CreateElement("endPostion");
                                endPostionNode.InnerText = tabRules[i].EndPostion;
                                tagNode.AppendChild(endPostionNode);
                            }
                            doc.Save(filePath);
                            return true;
                        }
                        else
                        {
                            // Reached after the notice is closed; false tells the caller the
                            // existing file was kept.
                            return false;
                        }
                    }
                    // No file exists yet, so a new document is built. Save fails if TagRules is
                    // missing, which is why CreateNewTask creates that folder first.
                    XmlDocument doc2 = new XmlDocument();
                    XmlDeclaration dec2;
                    dec2 = doc2.CreateXmlDeclaration("1.0", Lib.PublicConst.encodingType, null);
                    doc2.AppendChild(dec2);

                    //root element 根节点
                    System.Xml.XmlElement xml_root2 = doc2.CreateElement("settings");
                    doc2.AppendChild(xml_root2);

                    //任务名称
                    System.Xml.XmlNode taskNameNode2 = doc2.CreateElement("taskName");
                    taskNameNode2.InnerText = taskName;
                    xml_root2.AppendChild(taskNameNode2);
                    //任务保存路径
                    System.Xml.XmlNode taskSavePathNode2 = doc2.CreateElement("taskSavePath");
                    taskSavePathNode2.InnerText = taskPath;
                    // taskSavePath and the page bounds are children of taskName, not its siblings.
                    // The readers' settings/taskName/... paths depend on this nesting.
                    taskNameNode2.AppendChild(taskSavePathNode2);
                    //页面起始边界
                    System.Xml.XmlNode pageStartPostionNode2 = doc2.CreateElement("pageStartPostion");
                    // Page bounds come from the first rule only. An empty list throws here, the
                    // exception is caught, and nothing is saved.
                    pageStartPostionNode2.InnerText = tabRules[0].PageStartPostion;
                    taskNameNode2.AppendChild(pageStartPostionNode2);
                    //页面尾部边界
                    System.Xml.XmlNode pageEndPostionNode2 = doc2.CreateElement("pageEndPostion");
                    pageEndPostionNode2.InnerText = tabRules[0].PageEndPostion;
                    taskNameNode2.AppendChild(pageEndPostionNode2);


                    //标签采集规则
                    System.Xml.XmlNode tabCollectRulesNode2 = doc2.CreateElement("TabCollectRules");
                    xml_root2.AppendChild(tabCollectRulesNode2);
                    // One tag element per rule in list order, each with tagName, startPostion and
                    // endPostion.
                    for (int i = 0; i < tabRules.Count; i++)
                    {
                        //单个标签采集规则
                        System.Xml.XmlNode tagNode = doc2.CreateElement("tag");
                        tabCollectRulesNode2.AppendChild(tagNode);
                        System.Xml.XmlNode tagNameNode = doc2.CreateElement("tagName");
                        tagNameNode.InnerText = tabRules[i].TagName;
                        tagNode.AppendChild(tagNameNode);
                        System.Xml.XmlNode startPostionNode = doc2.CreateElement("startPostion");
                        startPostionNode.InnerText = tabRules[i].StartPostion;
                        tagNode.AppendChild(startPostionNode);
                        System.Xml.XmlNode endPostionNode = doc2.CreateElement("endPostion");
                        endPostionNode.InnerText = tabRules[i].EndPostion;
                        tagNode.AppendChild(endPostionNode);
                    }
                    // Saving is the last step, so any earlier failure leaves no file behind.
                    doc2.Save(filePath);
                    return true;
                

            }
            catch (Exception exp)
            {
                // The returned false is the caller's only sign of failure.
                Helper.MsgBox(exp.Message);
                return false;
            }
        }
        /// <summary>
        /// 得到任务规则存放的基本工作目录
        /// </summary>
        /// <returns></returns>
        public static string GetTabRulesWorkspaceValue()
        {
            // Has no trailing separator, so callers append "\\". CreateNewTask builds the same
            // path by hand, and the two must stay equal.
            return Application.StartupPath + "\\TagRules";
        }
        /// <summary>
        /// 创造一个新的任务树
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="taskPath"></param>
        /// <param name="tabRules"></param>
        /// <returns></returns>
        public static bool CreateNewTask(string taskName, string taskPath, List<TabRules> tabRules)
        {
            //检查本地是否有规则配置文件夹
            string rulesWorkspace = Application.StartupPath + "\\TagRules";
            //返回的结果中 任务保存路径要被设置为  真正的保存路径  任务 + _date
            string newDateSavePath = taskPath + "\\"+ taskName + "_date";
            // taskPath "D:\out" and taskName "news" give "D:\out\news_date", which is stored as
            // taskSavePath and later returned by GetDateSavePath. Directory errors here are not
            // caught and reach the caller, unlike failures while writing the XML.
            if (!System.IO.Directory.Exists(rulesWorkspace))
            {
                System.IO.Directory.CreateDirectory(rulesWorkspace);
            }
            //判断任务数据存储目录是否存在

            if (!System.IO.Directory.Exists(newDateSavePath))
            {
                System.IO.Directory.CreateDirectory(newDateSavePath);
            }
            //创建新的配置文件
             // False if a settings file for this name already exists; the data folder made above
             // stays on disk either way.
             return CreatNewTaskSettingXML(taskName,newDateSavePath, tabRules);

        }
        /// <summary>
        /// 设置规则
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="tabRules"></param>
        /// <returns></returns>

        public static bool SetCollectRules(string taskName, List<TabRules> tabRules)
        {
            try
            {
                 // The file must already exist in the layout written at creation. A missing node
                 // makes SelectSingleNode return null, the next line throws, and the catch takes
                 // over.
                 string filePath = GetTabRulesWorkspaceValue() + "\\" + taskName + "settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filePath);
                System.Xml.XmlNode node = xmlDoc.SelectSingleNode("settings/taskName/pageStartPostion");
                // Bounds again come from the first rule only; an empty list throws before anything
                // is saved.
                node.InnerText = tabRules[0].PageStartPostion;
                System.Xml.XmlNode node2 = xmlDoc.SelectSingleNode("settings/taskName/pageEndPostion");
                node2.InnerText = tabRules[0].PageEndPostion;
                System.Xml.XmlNode node1 = xmlDoc.SelectSingleNode("settings/TabCollectRules");
                // RemoveAll drops every old tag and any attributes, so the list replaces the
                // stored rules instead of adding to them.
                node1.RemoveAll();
                for (int i = 0; i < tabRules.Count; i++)
                {
                    System.Xml.XmlNode nodex = xmlDoc.CreateElement("tag");
                    node1.AppendChild(nodex);
                    System.Xml.XmlNode nodexName = xmlDoc.CreateElement("tagName");
                    nodexName.InnerText = tabRules[i].TagName;
                    nodex.AppendChild(nodexName);
                    System.Xml.XmlNode nodexStart = xmlDoc.CreateElement("startPostion");
                    nodexStart.InnerText = tabRules[i].StartPostion;
                    nodex.AppendChild(nodexStart);
                    System.Xml.XmlNode nodexEnd = xmlDoc.CreateElement("endPostion");
                    nodexEnd.InnerText = tabRules[i].EndPostion;
                    nodex.AppendChild(nodexEnd);
                }
                // Because saving comes last, a failure at any earlier step leaves the file on disk
                // as it was.
                xmlDoc.Save(filePath);
                return true;
                    
            }
            catch (Exception exp)
            {

                // The error is shown in a message box; callers only see false.
                MessageBox.Show("设置出现问题:"+ exp.Message, "提示", MessageBoxButtons.OK);
                return false;
            }
           
            
        }
        /// <summary>
        /// 得到标签采集规则
        /// </summary>
        /// <param name="tabRules"></param>
        public static void GetTabCollectRules(ref List<TabRules> tabRules,string taskName)
        {
            try
            {
                string filePath = GetTabRulesWorkspaceValue() + "\\" + taskName + "settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filePath);
                System.Xml.XmlNode node1 = xmlDoc.SelectSingleNode("settings/TabCollectRules");
                // Every child node of TabCollectRules is read as a tag, whatever its name. Each
                // result is appended to the caller's list, which is not cleared first, so two
                // calls yield each rule twice.
                foreach (System.Xml.XmlNode conf in node1.ChildNodes)
                {
                    TabRules rule = new TabRules();
                    // Each rule gets the shared page bounds, which are re-read for every tag.
                    System.Xml.XmlNode node = xmlDoc.SelectSingleNode("settings/taskName/pageStartPostion");
                    rule.PageStartPostion = node.InnerText;
                    System.Xml.XmlNode node2 = xmlDoc.SelectSingleNode("settings/taskName/pageEndPostion");
                    rule.PageEndPostion = node2.InnerText;
                    // A missing child leaves that property as the new TabRules set it, and a
                    // repeated child overwrites the earlier value.
                    foreach (System.Xml.XmlNode item in conf.ChildNodes)
                    {
                        if (item.Name == "tagName")
                        {
                            rule.TagName = item.InnerText;
                        }
                        if (item.Name == "startPostion")
                        {
                            rule.StartPostion = item.InnerText;
                        }
                        else if (item.Name == "endPostion")
                        {
                            rule.EndPostion = item.InnerText;
                        }
                    }
                    tabRules.Add(rule);
                }
            }
            catch (Exception exp)
            {

                // Rules added before a failure stay in the list, so the caller may be left with a
                // partial result after this message.
                MessageBox.Show("配置文件被非法更改:" + exp.Message, "提示", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 得到 数据保存路径
        /// </summary>
        /// <param name="dateSavePath"></param>
        public static void GetDateSavePath(ref string dateSavePath ,string taskName)
        {
            try
            {
                string filePath = GetTabRulesWorkspaceValue() + "\\" + taskName + "settings.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(filePath);
                // Reads the "_date" folder path that CreateNewTask stored.
                System.Xml.XmlNode node = xmlDoc.SelectSingleNode("settings/taskName/taskSavePath");
                dateSavePath = node.InnerText;
            }
            catch (Exception exp)
            {

                // dateSavePath keeps the caller's value when the file or node is missing.
                MessageBox.Show("配置文件被非法更改:" + exp.Message, "提示", MessageBoxButtons.OK);
            }
        }
}
}
