namespace DalvoTia
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTaskName = new System.Windows.Forms.Label();
            this.labelSavePath = new System.Windows.Forms.Label();
            this.labelUrl = new System.Windows.Forms.Label();
            this.labelCookies = new System.Windows.Forms.Label();
            this.labelNumPage = new System.Windows.Forms.Label();
            this.labelPageStart = new System.Windows.Forms.Label();
            this.labelPageEnd = new System.Windows.Forms.Label();
            this.textBoxTaskName = new System.Windows.Forms.TextBox();
            this.textBoxSavePath = new System.Windows.Forms.TextBox();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.textBoxCookies = new System.Windows.Forms.TextBox();
            this.textBoxPageStart = new System.Windows.Forms.TextBox();
            this.textBoxPageEnd = new System.Windows.Forms.TextBox();
            this.numericUpDownPage = new System.Windows.Forms.NumericUpDown();
            this.labelDateSavePath = new System.Windows.Forms.Label();
            this.dataGridViewRules = new System.Windows.Forms.DataGridView();
            this.TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartPostion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndPostion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonNewTask = new System.Windows.Forms.Button();
            this.buttonOpenTask = new System.Windows.Forms.Button();
            this.buttonSaveRules = new System.Windows.Forms.Button();
            this.buttonCollect = new System.Windows.Forms.Button();
            this.listBoxResult = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRules)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaskName
            // 
            this.labelTaskName.AutoSize = true;
            this.labelTaskName.Location = new System.Drawing.Point(12, 15);
            this.labelTaskName.Name = "labelTaskName";
            this.labelTaskName.TabIndex = 0;
            this.labelTaskName.Text = "任务名称";
            // 
            // labelSavePath
            // 
            this.labelSavePath.AutoSize = true;
            this.labelSavePath.Location = new System.Drawing.Point(320, 15);
            this.labelSavePath.Name = "labelSavePath";
            this.labelSavePath.TabIndex = 1;
            this.labelSavePath.Text = "保存路径";
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(12, 43);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.TabIndex = 2;
            this.labelUrl.Text = "网址";
            // 
            // labelCookies
            // 
            this.labelCookies.AutoSize = true;
            this.labelCookies.Location = new System.Drawing.Point(12, 71);
            this.labelCookies.Name = "labelCookies";
            this.labelCookies.TabIndex = 3;
            this.labelCookies.Text = "Cookies";
            // 
            // labelNumPage
            // 
            this.labelNumPage.AutoSize = true;
            this.labelNumPage.Location = new System.Drawing.Point(12, 99);
            this.labelNumPage.Name = "labelNumPage";
            this.labelNumPage.TabIndex = 4;
            this.labelNumPage.Text = "页数";
            // 
            // labelPageStart
            // 
            this.labelPageStart.AutoSize = true;
            this.labelPageStart.Location = new System.Drawing.Point(12, 127);
            this.labelPageStart.Name = "labelPageStart";
            this.labelPageStart.TabIndex = 5;
            this.labelPageStart.Text = "页面起始边界";
            // 
            // labelPageEnd
            // 
            this.labelPageEnd.AutoSize = true;
            this.labelPageEnd.Location = new System.Drawing.Point(320, 127);
            this.labelPageEnd.Name = "labelPageEnd";
            this.labelPageEnd.TabIndex = 6;
            this.labelPageEnd.Text = "页面尾部边界";
            // 
            // textBoxTaskName
            // 
            this.textBoxTaskName.Location = new System.Drawing.Point(100, 12);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new System.Drawing.Size(200, 21);
            this.textBoxTaskName.TabIndex = 7;
            // 
            // textBoxSavePath
            // 
            this.textBoxSavePath.Location = new System.Drawing.Point(400, 12);
            this.textBoxSavePath.Name = "textBoxSavePath";
            this.textBoxSavePath.Size = new System.Drawing.Size(220, 21);
            this.textBoxSavePath.TabIndex = 8;
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(100, 40);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.Size = new System.Drawing.Size(520, 21);
            this.textBoxUrl.TabIndex = 9;
            // 
            // textBoxCookies
            // 
            this.textBoxCookies.Location = new System.Drawing.Point(100, 68);
            this.textBoxCookies.Name = "textBoxCookies";
            this.textBoxCookies.Size = new System.Drawing.Size(520, 21);
            this.textBoxCookies.TabIndex = 10;
            // 
            // textBoxPageStart
            // 
            this.textBoxPageStart.Location = new System.Drawing.Point(100, 124);
            this.textBoxPageStart.Name = "textBoxPageStart";
            this.textBoxPageStart.Size = new System.Drawing.Size(200, 21);
            this.textBoxPageStart.TabIndex = 11;
            // 
            // textBoxPageEnd
            // 
            this.textBoxPageEnd.Location = new System.Drawing.Point(400, 124);
            this.textBoxPageEnd.Name = "textBoxPageEnd";
            this.textBoxPageEnd.Size = new System.Drawing.Size(220, 21);
            this.textBoxPageEnd.TabIndex = 12;
            // 
            // numericUpDownPage
            // 
            this.numericUpDownPage.Location = new System.Drawing.Point(100, 96);
            this.numericUpDownPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPage.Name = "numericUpDownPage";
            this.numericUpDownPage.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownPage.TabIndex = 13;
            this.numericUpDownPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelDateSavePath
            // 
            this.labelDateSavePath.AutoSize = true;
            this.labelDateSavePath.Location = new System.Drawing.Point(200, 99);
            this.labelDateSavePath.Name = "labelDateSavePath";
            this.labelDateSavePath.TabIndex = 14;
            // 
            // dataGridViewRules
            // 
            this.dataGridViewRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TagName,
            this.StartPostion,
            this.EndPostion});
            this.dataGridViewRules.Location = new System.Drawing.Point(12, 152);
            this.dataGridViewRules.Name = "dataGridViewRules";
            this.dataGridViewRules.RowTemplate.Height = 23;
            this.dataGridViewRules.Size = new System.Drawing.Size(608, 150);
            this.dataGridViewRules.TabIndex = 15;
            // 
            // TagName
            // 
            this.TagName.HeaderText = "标签名称";
            this.TagName.Name = "TagName";
            this.TagName.Width = 180;
            // 
            // StartPostion
            // 
            this.StartPostion.HeaderText = "起始位置";
            this.StartPostion.Name = "StartPostion";
            this.StartPostion.Width = 180;
            // 
            // EndPostion
            // 
            this.EndPostion.HeaderText = "结束位置";
            this.EndPostion.Name = "EndPostion";
            this.EndPostion.Width = 180;
            // 
            // buttonNewTask
            // 
            this.buttonNewTask.Location = new System.Drawing.Point(12, 310);
            this.buttonNewTask.Name = "buttonNewTask";
            this.buttonNewTask.Size = new System.Drawing.Size(80, 25);
            this.buttonNewTask.TabIndex = 16;
            this.buttonNewTask.Text = "新建任务";
            this.buttonNewTask.UseVisualStyleBackColor = true;
            this.buttonNewTask.Click += new System.EventHandler(this.buttonNewTask_Click);
            // 
            // buttonOpenTask
            // 
            this.buttonOpenTask.Location = new System.Drawing.Point(100, 310);
            this.buttonOpenTask.Name = "buttonOpenTask";
            this.buttonOpenTask.Size = new System.Drawing.Size(80, 25);
            this.buttonOpenTask.TabIndex = 17;
            this.buttonOpenTask.Text = "打开任务";
            this.buttonOpenTask.UseVisualStyleBackColor = true;
            this.buttonOpenTask.Click += new System.EventHandler(this.buttonOpenTask_Click);
            // 
            // buttonSaveRules
            // 
            this.buttonSaveRules.Location = new System.Drawing.Point(188, 310);
            this.buttonSaveRules.Name = "buttonSaveRules";
            this.buttonSaveRules.Size = new System.Drawing.Size(80, 25);
            this.buttonSaveRules.TabIndex = 18;
            this.buttonSaveRules.Text = "保存规则";
            this.buttonSaveRules.UseVisualStyleBackColor = true;
            this.buttonSaveRules.Click += new System.EventHandler(this.buttonSaveRules_Click);
            // 
            // buttonCollect
            // 
            this.buttonCollect.Location = new System.Drawing.Point(276, 310);
            this.buttonCollect.Name = "buttonCollect";
            this.buttonCollect.Size = new System.Drawing.Size(80, 25);
            this.buttonCollect.TabIndex = 19;
            this.buttonCollect.Text = "开始采集";
            this.buttonCollect.UseVisualStyleBackColor = true;
            this.buttonCollect.Click += new System.EventHandler(this.buttonCollect_Click);
            // 
            // listBoxResult
            // 
            this.listBoxResult.FormattingEnabled = true;
            this.listBoxResult.HorizontalScrollbar = true;
            this.listBoxResult.ItemHeight = 12;
            this.listBoxResult.Location = new System.Drawing.Point(12, 342);
            this.listBoxResult.Name = "listBoxResult";
            this.listBoxResult.Size = new System.Drawing.Size(608, 196);
            this.listBoxResult.TabIndex = 20;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 550);
            this.Controls.Add(this.listBoxResult);
            this.Controls.Add(this.buttonCollect);
            this.Controls.Add(this.buttonSaveRules);
            this.Controls.Add(this.buttonOpenTask);
            this.Controls.Add(this.buttonNewTask);
            this.Controls.Add(this.dataGridViewRules);
            this.Controls.Add(this.labelDateSavePath);
            this.Controls.Add(this.numericUpDownPage);
            this.Controls.Add(this.textBoxPageEnd);
            this.Controls.Add(this.textBoxPageStart);
            this.Controls.Add(this.textBoxCookies);
            this.Controls.Add(this.textBoxUrl);
            this.Controls.Add(this.textBoxSavePath);
            this.Controls.Add(this.textBoxTaskName);
            this.Controls.Add(this.labelPageEnd);
            this.Controls.Add(this.labelPageStart);
            this.Controls.Add(this.labelNumPage);
            this.Controls.Add(this.labelCookies);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.labelSavePath);
            this.Controls.Add(this.labelTaskName);
            this.Name = "MainForm";
            this.Text = "DalvoTia";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTaskName;
        private System.Windows.Forms.Label labelSavePath;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.Label labelCookies;
        private System.Windows.Forms.Label labelNumPage;
        private System.Windows.Forms.Label labelPageStart;
        private System.Windows.Forms.Label labelPageEnd;
        private System.Windows.Forms.TextBox textBoxTaskName;
        private System.Windows.Forms.TextBox textBoxSavePath;
        private System.Windows.Forms.TextBox textBoxUrl;
        private System.Windows.Forms.TextBox textBoxCookies;
        private System.Windows.Forms.TextBox textBoxPageStart;
        private System.Windows.Forms.TextBox textBoxPageEnd;
        private System.Windows.Forms.NumericUpDown numericUpDownPage;
        private System.Windows.Forms.Label labelDateSavePath;
        private System.Windows.Forms.DataGridView dataGridViewRules;
        private System.Windows.Forms.DataGridViewTextBoxColumn TagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartPostion;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndPostion;
        private System.Windows.Forms.Button buttonNewTask;
        private System.Windows.Forms.Button buttonOpenTask;
        private System.Windows.Forms.Button buttonSaveRules;
        private System.Windows.Forms.Button buttonCollect;
        private System.Windows.Forms.ListBox listBoxResult;
    }
}
