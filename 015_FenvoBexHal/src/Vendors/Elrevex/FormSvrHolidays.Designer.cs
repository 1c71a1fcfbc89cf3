using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class FormSvrHolidays
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private Button buttonAdd;
        private Button buttonModify;
        private Button buttonDelete;
        private DataGridView dataGridViewHolidays;
        private Button buttonOk;
        private Button buttonCancel;
        private Label labelStartDate;
        private DateTimePicker dateTimePickerStartDate;
        private NumericUpDown numericUpDownDuration;
        private Label labelDuration;
        private Label labelHolidays;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonModify = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.dataGridViewHolidays = new System.Windows.Forms.DataGridView();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.labelHolidays = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(16, 310);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(68, 23);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new System.Drawing.Point(90, 310);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(66, 23);
            this.buttonModify.TabIndex = 7;
            this.buttonModify.Text = "Modify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(162, 310);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(63, 23);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // dataGridViewHolidays
            // 
            this.dataGridViewHolidays.AllowUserToDeleteRows = false;
            this.dataGridViewHolidays.AllowUserToResizeRows = false;
            this.dataGridViewHolidays.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridViewHolidays.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHolidays.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewHolidays.Location = new System.Drawing.Point(12, 42);
            this.dataGridViewHolidays.Name = "dataGridViewHolidays";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHolidays.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHolidays.RowHeadersVisible = false;
            this.dataGridViewHolidays.Size = new System.Drawing.Size(303, 245);
            this.dataGridViewHolidays.TabIndex = 9;
            this.dataGridViewHolidays.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewHolidays_CellClick);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(379, 310);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(68, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(469, 310);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(434, 53);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(110, 20);
            this.dateTimePickerStartDate.TabIndex = 3;
            // 
            // labelStartDate
            // 
            this.labelStartDate.Location = new System.Drawing.Point(334, 57);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(95, 13);
            this.labelStartDate.TabIndex = 2;
            this.labelStartDate.Text = "Start Date:";
            this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDuration
            // 
            this.labelDuration.Location = new System.Drawing.Point(334, 109);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(95, 13);
            this.labelDuration.TabIndex = 5;
            this.labelDuration.Text = "Duration (days) :";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Location = new System.Drawing.Point(434, 107);
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownDuration.TabIndex = 4;
            // 
            // labelHolidays
            // 
            this.labelHolidays.Location = new System.Drawing.Point(13, 19);
            this.labelHolidays.Name = "labelHolidays";
            this.labelHolidays.Size = new System.Drawing.Size(100, 18);
            this.labelHolidays.TabIndex = 12;
            this.labelHolidays.Text = "Holidays";
            this.labelHolidays.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FormSvrHolidays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(565, 356);
            this.Controls.Add(this.labelHolidays);
            this.Controls.Add(this.dataGridViewHolidays);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDuration);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.numericUpDownDuration);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSvrHolidays";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Holidays Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
