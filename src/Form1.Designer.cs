namespace RusByPellaTia
{
    partial class Form1
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxLOG = new System.Windows.Forms.TextBox();
            this.downloadBtn = new System.Windows.Forms.Button();
            this.downloadBtn2 = new System.Windows.Forms.Button();
            this.downloadBtn3 = new System.Windows.Forms.Button();
            this.checkingBtn = new System.Windows.Forms.Button();
            this.downloadAppBtn = new System.Windows.Forms.Button();
            this.LWAIT = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.забекапитьФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.восстановитьФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.установитьРусификаторВручнуюToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.полностьюОчиститьНастройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.установитьНовыйПутьДоИгрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLOG
            // 
            this.textBoxLOG.Location = new System.Drawing.Point(12, 36);
            this.textBoxLOG.Multiline = true;
            this.textBoxLOG.Name = "textBoxLOG";
            this.textBoxLOG.ReadOnly = true;
            this.textBoxLOG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLOG.Size = new System.Drawing.Size(536, 260);
            this.textBoxLOG.TabIndex = 0;
            // 
            // downloadBtn
            // 
            this.downloadBtn.Location = new System.Drawing.Point(12, 306);
            this.downloadBtn.Name = "downloadBtn";
            this.downloadBtn.Size = new System.Drawing.Size(170, 30);
            this.downloadBtn.TabIndex = 1;
            this.downloadBtn.Text = "Скачать русификатор #1";
            this.downloadBtn.UseVisualStyleBackColor = true;
            this.downloadBtn.Click += new System.EventHandler(this.DownloadBtn_Click);
            // 
            // downloadBtn2
            // 
            this.downloadBtn2.Location = new System.Drawing.Point(195, 306);
            this.downloadBtn2.Name = "downloadBtn2";
            this.downloadBtn2.Size = new System.Drawing.Size(170, 30);
            this.downloadBtn2.TabIndex = 2;
            this.downloadBtn2.Text = "Скачать русификатор #2";
            this.downloadBtn2.UseVisualStyleBackColor = true;
            this.downloadBtn2.Click += new System.EventHandler(this.DownloadBtn2_Click);
            // 
            // downloadBtn3
            // 
            this.downloadBtn3.Location = new System.Drawing.Point(378, 306);
            this.downloadBtn3.Name = "downloadBtn3";
            this.downloadBtn3.Size = new System.Drawing.Size(170, 30);
            this.downloadBtn3.TabIndex = 3;
            this.downloadBtn3.Text = "Скачать русификатор #3";
            this.downloadBtn3.UseVisualStyleBackColor = true;
            this.downloadBtn3.Click += new System.EventHandler(this.DownloadBtn3_Click);
            // 
            // checkingBtn
            // 
            this.checkingBtn.Location = new System.Drawing.Point(12, 346);
            this.checkingBtn.Name = "checkingBtn";
            this.checkingBtn.Size = new System.Drawing.Size(170, 30);
            this.checkingBtn.TabIndex = 4;
            this.checkingBtn.Text = "Проверка файлов";
            this.checkingBtn.UseVisualStyleBackColor = true;
            // 
            // downloadAppBtn
            // 
            this.downloadAppBtn.Location = new System.Drawing.Point(195, 346);
            this.downloadAppBtn.Name = "downloadAppBtn";
            this.downloadAppBtn.Size = new System.Drawing.Size(353, 30);
            this.downloadAppBtn.TabIndex = 5;
            this.downloadAppBtn.Text = "Скачать свой русификатор";
            this.downloadAppBtn.UseVisualStyleBackColor = true;
            // 
            // LWAIT
            // 
            this.LWAIT.AutoSize = true;
            this.LWAIT.Location = new System.Drawing.Point(12, 386);
            this.LWAIT.Name = "LWAIT";
            this.LWAIT.Size = new System.Drawing.Size(66, 13);
            this.LWAIT.TabIndex = 6;
            this.LWAIT.Text = "Загрузка...";
            this.LWAIT.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлыToolStripMenuItem,
            this.настройкиToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(560, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлыToolStripMenuItem
            // 
            this.файлыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.забекапитьФайлыToolStripMenuItem,
            this.восстановитьФайлыToolStripMenuItem,
            this.установитьРусификаторВручнуюToolStripMenuItem});
            this.файлыToolStripMenuItem.Name = "файлыToolStripMenuItem";
            this.файлыToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.файлыToolStripMenuItem.Text = "Файлы";
            // 
            // забекапитьФайлыToolStripMenuItem
            // 
            this.забекапитьФайлыToolStripMenuItem.Name = "забекапитьФайлыToolStripMenuItem";
            this.забекапитьФайлыToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.забекапитьФайлыToolStripMenuItem.Text = "Забекапить файлы";
            // 
            // восстановитьФайлыToolStripMenuItem
            // 
            this.восстановитьФайлыToolStripMenuItem.Name = "восстановитьФайлыToolStripMenuItem";
            this.восстановитьФайлыToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.восстановитьФайлыToolStripMenuItem.Text = "Восстановить файлы";
            // 
            // установитьРусификаторВручнуюToolStripMenuItem
            // 
            this.установитьРусификаторВручнуюToolStripMenuItem.Name = "установитьРусификаторВручнуюToolStripMenuItem";
            this.установитьРусификаторВручнуюToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.установитьРусификаторВручнуюToolStripMenuItem.Text = "Установить русификатор вручную";
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.полностьюОчиститьНастройкиToolStripMenuItem,
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem,
            this.установитьНовыйПутьДоИгрыToolStripMenuItem});
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            // 
            // полностьюОчиститьНастройкиToolStripMenuItem
            // 
            this.полностьюОчиститьНастройкиToolStripMenuItem.Name = "полностьюОчиститьНастройкиToolStripMenuItem";
            this.полностьюОчиститьНастройкиToolStripMenuItem.Size = new System.Drawing.Size(369, 22);
            this.полностьюОчиститьНастройкиToolStripMenuItem.Text = "Полностью очистить настройки";
            // 
            // очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem
            // 
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Name = "очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem";
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Size = new System.Drawing.Size(369, 22);
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Text = "Очистить информацию об установленном русификаторе";
            // 
            // установитьНовыйПутьДоИгрыToolStripMenuItem
            // 
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Name = "установитьНовыйПутьДоИгрыToolStripMenuItem";
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Size = new System.Drawing.Size(369, 22);
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Text = "Установить новый путь до игры";
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new System.Drawing.Point(0, 0);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScriptErrorsSuppressed = true;
            this.webBrowser2.Size = new System.Drawing.Size(20, 20);
            this.webBrowser2.TabIndex = 8;
            this.webBrowser2.Visible = false;
            this.webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser2_DocumentCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 410);
            this.Controls.Add(this.webBrowser2);
            this.Controls.Add(this.LWAIT);
            this.Controls.Add(this.downloadAppBtn);
            this.Controls.Add(this.checkingBtn);
            this.Controls.Add(this.downloadBtn3);
            this.Controls.Add(this.downloadBtn2);
            this.Controls.Add(this.downloadBtn);
            this.Controls.Add(this.textBoxLOG);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Русификатор";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLOG;
        private System.Windows.Forms.Button downloadBtn;
        private System.Windows.Forms.Button downloadBtn2;
        private System.Windows.Forms.Button downloadBtn3;
        private System.Windows.Forms.Button checkingBtn;
        private System.Windows.Forms.Button downloadAppBtn;
        private System.Windows.Forms.Label LWAIT;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem забекапитьФайлыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem восстановитьФайлыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem установитьРусификаторВручнуюToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem полностьюОчиститьНастройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem установитьНовыйПутьДоИгрыToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowser2;
    }
}
