namespace charger
{
    partial class PrintSeting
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckb_isPrint = new System.Windows.Forms.CheckBox();
            this.lab_caption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ckb_showCharger = new System.Windows.Forms.CheckBox();
            this.ckb_showTime = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txb_caption = new System.Windows.Forms.TextBox();
            this.txb_firstLine = new System.Windows.Forms.TextBox();
            this.txb_lastLine = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckb_isPrint
            // 
            this.ckb_isPrint.AutoSize = true;
            this.ckb_isPrint.Location = new System.Drawing.Point(27, 13);
            this.ckb_isPrint.Name = "ckb_isPrint";
            this.ckb_isPrint.Size = new System.Drawing.Size(72, 16);
            this.ckb_isPrint.TabIndex = 0;
            this.ckb_isPrint.Text = "打印小票";
            this.ckb_isPrint.UseVisualStyleBackColor = true;
            // 
            // lab_caption
            // 
            this.lab_caption.AutoSize = true;
            this.lab_caption.Location = new System.Drawing.Point(27, 36);
            this.lab_caption.Name = "lab_caption";
            this.lab_caption.Size = new System.Drawing.Size(29, 12);
            this.lab_caption.TabIndex = 1;
            this.lab_caption.Text = "标题";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "第一行文字";
            // 
            // ckb_showCharger
            // 
            this.ckb_showCharger.AutoSize = true;
            this.ckb_showCharger.Location = new System.Drawing.Point(27, 86);
            this.ckb_showCharger.Name = "ckb_showCharger";
            this.ckb_showCharger.Size = new System.Drawing.Size(84, 16);
            this.ckb_showCharger.TabIndex = 5;
            this.ckb_showCharger.Text = "显示收银员";
            this.ckb_showCharger.UseVisualStyleBackColor = true;
            // 
            // ckb_showTime
            // 
            this.ckb_showTime.AutoSize = true;
            this.ckb_showTime.Location = new System.Drawing.Point(27, 117);
            this.ckb_showTime.Name = "ckb_showTime";
            this.ckb_showTime.Size = new System.Drawing.Size(96, 16);
            this.ckb_showTime.TabIndex = 6;
            this.ckb_showTime.Text = "显示日期时间";
            this.ckb_showTime.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "最后一行文字";
            // 
            // txb_caption
            // 
            this.txb_caption.Location = new System.Drawing.Point(132, 33);
            this.txb_caption.Name = "txb_caption";
            this.txb_caption.Size = new System.Drawing.Size(117, 21);
            this.txb_caption.TabIndex = 2;
            // 
            // txb_firstLine
            // 
            this.txb_firstLine.Location = new System.Drawing.Point(132, 57);
            this.txb_firstLine.Name = "txb_firstLine";
            this.txb_firstLine.Size = new System.Drawing.Size(117, 21);
            this.txb_firstLine.TabIndex = 4;
            // 
            // txb_lastLine
            // 
            this.txb_lastLine.Location = new System.Drawing.Point(132, 149);
            this.txb_lastLine.Name = "txb_lastLine";
            this.txb_lastLine.Size = new System.Drawing.Size(117, 21);
            this.txb_lastLine.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(114, 209);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 209);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PrintSeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 244);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.txb_lastLine);
            this.Controls.Add(this.txb_firstLine);
            this.Controls.Add(this.txb_caption);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ckb_showTime);
            this.Controls.Add(this.ckb_showCharger);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_caption);
            this.Controls.Add(this.ckb_isPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PrintSeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.PrintSeting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckb_isPrint;
        private System.Windows.Forms.Label lab_caption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckb_showCharger;
        private System.Windows.Forms.CheckBox ckb_showTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txb_caption;
        private System.Windows.Forms.TextBox txb_firstLine;
        private System.Windows.Forms.TextBox txb_lastLine;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
