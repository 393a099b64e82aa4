namespace DraroLin
{
    partial class FormHypotrochoid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonDraw = new System.Windows.Forms.Button();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.dataGridViewParms = new System.Windows.Forms.DataGridView();
            this.ColumnRadius = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPhase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxScale = new System.Windows.Forms.TextBox();
            this.panelColour = new System.Windows.Forms.Panel();
            this.buttonColour = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSteps = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLineWidth = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParms)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonDraw
            // 
            this.buttonDraw.Location = new System.Drawing.Point(452, 120);
            this.buttonDraw.Name = "buttonDraw";
            this.buttonDraw.Size = new System.Drawing.Size(75, 23);
            this.buttonDraw.TabIndex = 6;
            this.buttonDraw.Text = "Draw";
            this.buttonDraw.UseVisualStyleBackColor = true;
            this.buttonDraw.Click += new System.EventHandler(this.buttonDraw_Click);
            // 
            // panelDraw
            // 
            this.panelDraw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDraw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDraw.Location = new System.Drawing.Point(12, 150);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(984, 480);
            this.panelDraw.TabIndex = 7;
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            // 
            // dataGridViewParms
            // 
            this.dataGridViewParms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRadius,
            this.ColumnSpeed,
            this.ColumnPhase});
            this.dataGridViewParms.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewParms.Name = "dataGridViewParms";
            this.dataGridViewParms.Size = new System.Drawing.Size(409, 131);
            this.dataGridViewParms.TabIndex = 8;
            // 
            // ColumnRadius
            // 
            this.ColumnRadius.HeaderText = "Radius";
            this.ColumnRadius.Name = "ColumnRadius";
            // 
            // ColumnSpeed
            // 
            this.ColumnSpeed.HeaderText = "Speed";
            this.ColumnSpeed.Name = "ColumnSpeed";
            // 
            // ColumnPhase
            // 
            this.ColumnPhase.HeaderText = "Phase";
            this.ColumnPhase.Name = "ColumnPhase";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(449, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Scale";
            // 
            // textBoxScale
            // 
            this.textBoxScale.Location = new System.Drawing.Point(490, 13);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Size = new System.Drawing.Size(100, 20);
            this.textBoxScale.TabIndex = 10;
            this.textBoxScale.Text = "30.0";
            // 
            // panelColour
            // 
            this.panelColour.Location = new System.Drawing.Point(452, 39);
            this.panelColour.Name = "panelColour";
            this.panelColour.Size = new System.Drawing.Size(100, 46);
            this.panelColour.TabIndex = 11;
            this.panelColour.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColour_Paint);
            // 
            // buttonColour
            // 
            this.buttonColour.Location = new System.Drawing.Point(558, 49);
            this.buttonColour.Name = "buttonColour";
            this.buttonColour.Size = new System.Drawing.Size(75, 23);
            this.buttonColour.TabIndex = 12;
            this.buttonColour.Text = "Colour";
            this.buttonColour.UseVisualStyleBackColor = true;
            this.buttonColour.Click += new System.EventHandler(this.buttonColour_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(611, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Steps";
            // 
            // textBoxSteps
            // 
            this.textBoxSteps.Location = new System.Drawing.Point(651, 10);
            this.textBoxSteps.Name = "textBoxSteps";
            this.textBoxSteps.Size = new System.Drawing.Size(100, 20);
            this.textBoxSteps.TabIndex = 14;
            this.textBoxSteps.Text = "600";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(767, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Line Width";
            // 
            // textBoxLineWidth
            // 
            this.textBoxLineWidth.Location = new System.Drawing.Point(831, 9);
            this.textBoxLineWidth.Name = "textBoxLineWidth";
            this.textBoxLineWidth.Size = new System.Drawing.Size(100, 20);
            this.textBoxLineWidth.TabIndex = 16;
            this.textBoxLineWidth.Text = "1";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(921, 120);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(921, 91);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 18;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // FormHypotrochoid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 642);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxLineWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSteps);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonColour);
            this.Controls.Add(this.panelColour);
            this.Controls.Add(this.textBoxScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewParms);
            this.Controls.Add(this.panelDraw);
            this.Controls.Add(this.buttonDraw);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 680);
            this.Name = "FormHypotrochoid";
            this.Text = "Hypotrochoid";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDraw;
        private System.Windows.Forms.Panel panelDraw;
        private System.Windows.Forms.DataGridView dataGridViewParms;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRadius;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPhase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxScale;
        private System.Windows.Forms.Panel panelColour;
        private System.Windows.Forms.Button buttonColour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSteps;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxLineWidth;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
    }
}
