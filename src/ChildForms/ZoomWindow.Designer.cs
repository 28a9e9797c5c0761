namespace MPlayer_FormVer.ChildForms
{
    partial class ZoomWindow
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMagnification = new System.Windows.Forms.Label();
            this.radioMulti1 = new System.Windows.Forms.RadioButton();
            this.radioMulti2 = new System.Windows.Forms.RadioButton();
            this.radioMulti3 = new System.Windows.Forms.RadioButton();
            this.radioMulti4 = new System.Windows.Forms.RadioButton();
            this.pictureBoxPad = new System.Windows.Forms.PictureBox();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPad)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMagnification
            // 
            this.labelMagnification.Location = new System.Drawing.Point(12, 12);
            this.labelMagnification.Name = "labelMagnification";
            this.labelMagnification.Size = new System.Drawing.Size(232, 22);
            this.labelMagnification.TabIndex = 0;
            this.labelMagnification.Text = "Magnification";
            this.labelMagnification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioMulti1
            // 
            this.radioMulti1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioMulti1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMulti1.Location = new System.Drawing.Point(12, 40);
            this.radioMulti1.Name = "radioMulti1";
            this.radioMulti1.Size = new System.Drawing.Size(52, 30);
            this.radioMulti1.TabIndex = 1;
            this.radioMulti1.Text = "×1";
            this.radioMulti1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioMulti1.UseVisualStyleBackColor = false;
            // 
            // radioMulti2
            // 
            this.radioMulti2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioMulti2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMulti2.Location = new System.Drawing.Point(72, 40);
            this.radioMulti2.Name = "radioMulti2";
            this.radioMulti2.Size = new System.Drawing.Size(52, 30);
            this.radioMulti2.TabIndex = 2;
            this.radioMulti2.Text = "×2";
            this.radioMulti2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioMulti2.UseVisualStyleBackColor = false;
            // 
            // radioMulti3
            // 
            this.radioMulti3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioMulti3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMulti3.Location = new System.Drawing.Point(132, 40);
            this.radioMulti3.Name = "radioMulti3";
            this.radioMulti3.Size = new System.Drawing.Size(52, 30);
            this.radioMulti3.TabIndex = 3;
            this.radioMulti3.Text = "×3";
            this.radioMulti3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioMulti3.UseVisualStyleBackColor = false;
            // 
            // radioMulti4
            // 
            this.radioMulti4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioMulti4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMulti4.Location = new System.Drawing.Point(192, 40);
            this.radioMulti4.Name = "radioMulti4";
            this.radioMulti4.Size = new System.Drawing.Size(52, 30);
            this.radioMulti4.TabIndex = 4;
            this.radioMulti4.Text = "×4";
            this.radioMulti4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioMulti4.UseVisualStyleBackColor = false;
            // 
            // pictureBoxPad
            // 
            this.pictureBoxPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.pictureBoxPad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPad.Location = new System.Drawing.Point(12, 80);
            this.pictureBoxPad.Name = "pictureBoxPad";
            this.pictureBoxPad.Size = new System.Drawing.Size(232, 131);
            this.pictureBoxPad.TabIndex = 5;
            this.pictureBoxPad.TabStop = false;
            // 
            // buttonLeft
            // 
            this.buttonLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLeft.Location = new System.Drawing.Point(12, 219);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(52, 30);
            this.buttonLeft.TabIndex = 6;
            this.buttonLeft.Text = "◀";
            this.buttonLeft.UseVisualStyleBackColor = true;
            // 
            // buttonUp
            // 
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUp.Location = new System.Drawing.Point(72, 219);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(52, 30);
            this.buttonUp.TabIndex = 7;
            this.buttonUp.Text = "▲";
            this.buttonUp.UseVisualStyleBackColor = true;
            // 
            // buttonDown
            // 
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDown.Location = new System.Drawing.Point(132, 219);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(52, 30);
            this.buttonDown.TabIndex = 8;
            this.buttonDown.Text = "▼";
            this.buttonDown.UseVisualStyleBackColor = true;
            // 
            // buttonRight
            // 
            this.buttonRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRight.Location = new System.Drawing.Point(192, 219);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(52, 30);
            this.buttonRight.TabIndex = 9;
            this.buttonRight.Text = "▶";
            this.buttonRight.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReset.Location = new System.Drawing.Point(12, 261);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(112, 30);
            this.buttonReset.TabIndex = 10;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Location = new System.Drawing.Point(132, 261);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 30);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ZoomWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(256, 303);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.pictureBoxPad);
            this.Controls.Add(this.radioMulti4);
            this.Controls.Add(this.radioMulti3);
            this.Controls.Add(this.radioMulti2);
            this.Controls.Add(this.radioMulti1);
            this.Controls.Add(this.labelMagnification);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Zoom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMagnification;
        private System.Windows.Forms.RadioButton radioMulti1;
        private System.Windows.Forms.RadioButton radioMulti2;
        private System.Windows.Forms.RadioButton radioMulti3;
        private System.Windows.Forms.RadioButton radioMulti4;
        private System.Windows.Forms.PictureBox pictureBoxPad;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonOK;
    }
}
