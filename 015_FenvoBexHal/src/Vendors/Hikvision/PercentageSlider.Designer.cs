namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class PercentageSlider
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerSub;
        private System.Windows.Forms.Label labelPercent1;
        private System.Windows.Forms.Label labelPercent2;
        private System.Windows.Forms.Label labelPercent3;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerSub = new System.Windows.Forms.SplitContainer();
            this.labelPercent1 = new System.Windows.Forms.Label();
            this.labelPercent2 = new System.Windows.Forms.Label();
            this.labelPercent3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSub)).BeginInit();
            this.splitContainerSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Location = new System.Drawing.Point(3, 21);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.ForestGreen;
            this.splitContainerMain.Panel1MinSize = 80;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerSub);
            this.splitContainerMain.Size = new System.Drawing.Size(400, 20);
            this.splitContainerMain.SplitterDistance = 200;
            this.splitContainerMain.SplitterWidth = 2;
            this.splitContainerMain.TabIndex = 3;
            this.splitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerMain_SplitterMoved);
            // 
            // splitContainerSub
            // 
            this.splitContainerSub.Location = new System.Drawing.Point(-1, 0);
            this.splitContainerSub.Name = "splitContainerSub";
            // 
            // splitContainerSub.Panel1
            // 
            this.splitContainerSub.Panel1.BackColor = System.Drawing.Color.Cyan;
            // 
            // splitContainerSub.Panel2
            // 
            this.splitContainerSub.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.splitContainerSub.Panel2MinSize = 0;
            this.splitContainerSub.Size = new System.Drawing.Size(200, 20);
            this.splitContainerSub.SplitterDistance = 160;
            this.splitContainerSub.SplitterWidth = 1;
            this.splitContainerSub.TabIndex = 4;
            this.splitContainerSub.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerSub_SplitterMoved);
            // 
            // labelPercent1
            // 
            this.labelPercent1.Location = new System.Drawing.Point(65, 6);
            this.labelPercent1.Name = "labelPercent1";
            this.labelPercent1.Size = new System.Drawing.Size(28, 15);
            this.labelPercent1.TabIndex = 4;
            this.labelPercent1.Text = "50%";
            // 
            // labelPercent2
            // 
            this.labelPercent2.Location = new System.Drawing.Point(251, 6);
            this.labelPercent2.Name = "labelPercent2";
            this.labelPercent2.Size = new System.Drawing.Size(28, 15);
            this.labelPercent2.TabIndex = 5;
            this.labelPercent2.Text = "40%";
            // 
            // labelPercent3
            // 
            this.labelPercent3.Location = new System.Drawing.Point(375, 6);
            this.labelPercent3.Name = "labelPercent3";
            this.labelPercent3.Size = new System.Drawing.Size(28, 15);
            this.labelPercent3.TabIndex = 6;
            this.labelPercent3.Text = "10%";
            // 
            // PercentageSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPercent3);
            this.Controls.Add(this.labelPercent2);
            this.Controls.Add(this.labelPercent1);
            this.Controls.Add(this.splitContainerMain);
            this.Name = "PercentageSlider";
            this.Size = new System.Drawing.Size(409, 44);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSub)).EndInit();
            this.splitContainerSub.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
