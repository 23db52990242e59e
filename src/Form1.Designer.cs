namespace valleFen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Btn_Help = new System.Windows.Forms.Button();
            this.Btn_MoveLR = new System.Windows.Forms.Button();
            this.Btn_MoveUD = new System.Windows.Forms.Button();
            this.Btn_Opacity = new System.Windows.Forms.Button();
            this.Btn_Rotate = new System.Windows.Forms.Button();
            this.Btn_Zoom = new System.Windows.Forms.Button();
            this.Cms_PictureBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Cms_PictureBox_スクロールバー = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_tss01 = new System.Windows.Forms.ToolStripSeparator();
            this.Cms_PictureBox_元のサイズ = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_色調 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_色調_元の色 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Cms_PictureBox_色調_赤色 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_色調_緑色 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_色調_青色 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_色調_灰色 = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_tss02 = new System.Windows.Forms.ToolStripSeparator();
            this.Cms_PictureBox_ファイルを開く = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_PictureBox_設定保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.Lbl_Exp = new System.Windows.Forms.Label();
            this.Lbl_Help = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.Panel = new System.Windows.Forms.Panel();
            this.PictureBox = new System.Windows.Forms.PictureBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Cms_PictureBox.SuspendLayout();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Help
            // 
            this.Btn_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Help.BackColor = System.Drawing.Color.Black;
            this.Btn_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Help.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Btn_Help.FlatAppearance.BorderSize = 0;
            this.Btn_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Help.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Help.ForeColor = System.Drawing.Color.White;
            this.Btn_Help.Location = new System.Drawing.Point(438, 5);
            this.Btn_Help.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Help.Name = "Btn_Help";
            this.Btn_Help.Size = new System.Drawing.Size(22, 22);
            this.Btn_Help.TabIndex = 1;
            this.Btn_Help.Text = "？";
            this.Btn_Help.UseVisualStyleBackColor = false;
            this.Btn_Help.MouseLeave += new System.EventHandler(this.Btn_Help_MouseLeave);
            this.Btn_Help.MouseHover += new System.EventHandler(this.Btn_Help_MouseHover);
            // 
            // Btn_MoveLR
            // 
            this.Btn_MoveLR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_MoveLR.BackColor = System.Drawing.Color.Black;
            this.Btn_MoveLR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_MoveLR.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_MoveLR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_MoveLR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_MoveLR.Font = new System.Drawing.Font("游ゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_MoveLR.ForeColor = System.Drawing.Color.White;
            this.Btn_MoveLR.Location = new System.Drawing.Point(375, 5);
            this.Btn_MoveLR.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_MoveLR.Name = "Btn_MoveLR";
            this.Btn_MoveLR.Size = new System.Drawing.Size(40, 22);
            this.Btn_MoveLR.TabIndex = 6;
            this.Btn_MoveLR.Text = "◀▶";
            this.Btn_MoveLR.UseVisualStyleBackColor = false;
            this.Btn_MoveLR.Click += new System.EventHandler(this.Btn_MoveLR_Click);
            this.Btn_MoveLR.MouseLeave += new System.EventHandler(this.Btn_MoveLR_MouseLeave);
            this.Btn_MoveLR.MouseHover += new System.EventHandler(this.Btn_MoveLR_MouseHover);
            // 
            // Btn_MoveUD
            // 
            this.Btn_MoveUD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_MoveUD.BackColor = System.Drawing.Color.Black;
            this.Btn_MoveUD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_MoveUD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_MoveUD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_MoveUD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_MoveUD.Font = new System.Drawing.Font("游ゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_MoveUD.ForeColor = System.Drawing.Color.White;
            this.Btn_MoveUD.Location = new System.Drawing.Point(330, 5);
            this.Btn_MoveUD.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_MoveUD.Name = "Btn_MoveUD";
            this.Btn_MoveUD.Size = new System.Drawing.Size(40, 22);
            this.Btn_MoveUD.TabIndex = 5;
            this.Btn_MoveUD.Text = "▲▼";
            this.Btn_MoveUD.UseVisualStyleBackColor = false;
            this.Btn_MoveUD.Click += new System.EventHandler(this.Btn_MoveUD_Click);
            this.Btn_MoveUD.MouseLeave += new System.EventHandler(this.Btn_MoveUD_MouseLeave);
            this.Btn_MoveUD.MouseHover += new System.EventHandler(this.Btn_MoveUD_MouseHover);
            // 
            // Btn_Opacity
            // 
            this.Btn_Opacity.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_Opacity.BackColor = System.Drawing.Color.Black;
            this.Btn_Opacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Opacity.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_Opacity.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_Opacity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Opacity.ForeColor = System.Drawing.Color.White;
            this.Btn_Opacity.Location = new System.Drawing.Point(50, 5);
            this.Btn_Opacity.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Opacity.Name = "Btn_Opacity";
            this.Btn_Opacity.Size = new System.Drawing.Size(85, 22);
            this.Btn_Opacity.TabIndex = 2;
            this.Btn_Opacity.Text = "透過";
            this.Btn_Opacity.UseVisualStyleBackColor = false;
            this.Btn_Opacity.Click += new System.EventHandler(this.Btn_Opacity_Click);
            this.Btn_Opacity.MouseLeave += new System.EventHandler(this.Btn_Opacity_MouseLeave);
            this.Btn_Opacity.MouseHover += new System.EventHandler(this.Btn_Opacity_MouseHover);
            // 
            // Btn_Rotate
            // 
            this.Btn_Rotate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_Rotate.BackColor = System.Drawing.Color.Black;
            this.Btn_Rotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Rotate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_Rotate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_Rotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Rotate.ForeColor = System.Drawing.Color.White;
            this.Btn_Rotate.Location = new System.Drawing.Point(230, 5);
            this.Btn_Rotate.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Rotate.Name = "Btn_Rotate";
            this.Btn_Rotate.Size = new System.Drawing.Size(85, 22);
            this.Btn_Rotate.TabIndex = 4;
            this.Btn_Rotate.Text = "回転";
            this.Btn_Rotate.UseVisualStyleBackColor = false;
            this.Btn_Rotate.Click += new System.EventHandler(this.Btn_Rotate_Click);
            this.Btn_Rotate.MouseLeave += new System.EventHandler(this.Btn_Rotate_MouseLeave);
            this.Btn_Rotate.MouseHover += new System.EventHandler(this.Btn_Rotate_MouseHover);
            // 
            // Btn_Zoom
            // 
            this.Btn_Zoom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_Zoom.BackColor = System.Drawing.Color.Black;
            this.Btn_Zoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Zoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.Btn_Zoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.Btn_Zoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Zoom.ForeColor = System.Drawing.Color.White;
            this.Btn_Zoom.Location = new System.Drawing.Point(140, 5);
            this.Btn_Zoom.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Zoom.Name = "Btn_Zoom";
            this.Btn_Zoom.Size = new System.Drawing.Size(85, 22);
            this.Btn_Zoom.TabIndex = 3;
            this.Btn_Zoom.Text = "拡大・縮小";
            this.Btn_Zoom.UseVisualStyleBackColor = false;
            this.Btn_Zoom.Click += new System.EventHandler(this.Btn_Zoom_Click);
            this.Btn_Zoom.MouseLeave += new System.EventHandler(this.Btn_Zoom_MouseLeave);
            this.Btn_Zoom.MouseHover += new System.EventHandler(this.Btn_Zoom_MouseHover);
            // 
            // Cms_PictureBox
            // 
            this.Cms_PictureBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cms_PictureBox_スクロールバー,
            this.Cms_PictureBox_tss01,
            this.Cms_PictureBox_元のサイズ,
            this.Cms_PictureBox_色調,
            this.Cms_PictureBox_tss02,
            this.Cms_PictureBox_ファイルを開く,
            this.Cms_PictureBox_設定保存});
            this.Cms_PictureBox.Name = "Cms_PictureBox";
            this.Cms_PictureBox.Size = new System.Drawing.Size(210, 126);
            // 
            // Cms_PictureBox_スクロールバー
            // 
            this.Cms_PictureBox_スクロールバー.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_スクロールバー.Image")));
            this.Cms_PictureBox_スクロールバー.Name = "Cms_PictureBox_スクロールバー";
            this.Cms_PictureBox_スクロールバー.Size = new System.Drawing.Size(209, 22);
            this.Cms_PictureBox_スクロールバー.Text = "スクロールバー ON/OFF";
            this.Cms_PictureBox_スクロールバー.Click += new System.EventHandler(this.Cms_PictureBox_スクロールバー_Click);
            // 
            // Cms_PictureBox_tss01
            // 
            this.Cms_PictureBox_tss01.Name = "Cms_PictureBox_tss01";
            this.Cms_PictureBox_tss01.Size = new System.Drawing.Size(206, 6);
            // 
            // Cms_PictureBox_元のサイズ
            // 
            this.Cms_PictureBox_元のサイズ.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_元のサイズ.Image")));
            this.Cms_PictureBox_元のサイズ.Name = "Cms_PictureBox_元のサイズ";
            this.Cms_PictureBox_元のサイズ.Size = new System.Drawing.Size(209, 22);
            this.Cms_PictureBox_元のサイズ.Text = "元のサイズ";
            this.Cms_PictureBox_元のサイズ.Click += new System.EventHandler(this.Cms_PictureBox_元のサイズ_Click);
            // 
            // Cms_PictureBox_色調
            // 
            this.Cms_PictureBox_色調.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cms_PictureBox_色調_元の色,
            this.toolStripSeparator1,
            this.Cms_PictureBox_色調_赤色,
            this.Cms_PictureBox_色調_緑色,
            this.Cms_PictureBox_色調_青色,
            this.Cms_PictureBox_色調_灰色});
            this.Cms_PictureBox_色調.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調.Image")));
            this.Cms_PictureBox_色調.Name = "Cms_PictureBox_色調";
            this.Cms_PictureBox_色調.Size = new System.Drawing.Size(209, 22);
            this.Cms_PictureBox_色調.Text = "色調";
            // 
            // Cms_PictureBox_色調_元の色
            // 
            this.Cms_PictureBox_色調_元の色.BackColor = System.Drawing.SystemColors.Control;
            this.Cms_PictureBox_色調_元の色.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調_元の色.Image")));
            this.Cms_PictureBox_色調_元の色.Name = "Cms_PictureBox_色調_元の色";
            this.Cms_PictureBox_色調_元の色.Size = new System.Drawing.Size(112, 22);
            this.Cms_PictureBox_色調_元の色.Text = "元の色";
            this.Cms_PictureBox_色調_元の色.Click += new System.EventHandler(this.Cms_PictureBox_色調_元の色_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // Cms_PictureBox_色調_赤色
            // 
            this.Cms_PictureBox_色調_赤色.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調_赤色.Image")));
            this.Cms_PictureBox_色調_赤色.Name = "Cms_PictureBox_色調_赤色";
            this.Cms_PictureBox_色調_赤色.Size = new System.Drawing.Size(112, 22);
            this.Cms_PictureBox_色調_赤色.Text = "赤色";
            this.Cms_PictureBox_色調_赤色.Click += new System.EventHandler(this.Cms_PictureBox_色調_赤色_Click);
            // 
            // Cms_PictureBox_色調_緑色
            // 
            this.Cms_PictureBox_色調_緑色.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調_緑色.Image")));
            this.Cms_PictureBox_色調_緑色.Name = "Cms_PictureBox_色調_緑色";
            this.Cms_PictureBox_色調_緑色.Size = new System.Drawing.Size(112, 22);
            this.Cms_PictureBox_色調_緑色.Text = "緑色";
            this.Cms_PictureBox_色調_緑色.Click += new System.EventHandler(this.Cms_PictureBox_色調_緑色_Click);
            // 
            // Cms_PictureBox_色調_青色
            // 
            this.Cms_PictureBox_色調_青色.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調_青色.Image")));
            this.Cms_PictureBox_色調_青色.Name = "Cms_PictureBox_色調_青色";
            this.Cms_PictureBox_色調_青色.Size = new System.Drawing.Size(112, 22);
            this.Cms_PictureBox_色調_青色.Text = "青色";
            this.Cms_PictureBox_色調_青色.Click += new System.EventHandler(this.Cms_PictureBox_色調_青色_Click);
            // 
            // Cms_PictureBox_色調_灰色
            // 
            this.Cms_PictureBox_色調_灰色.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_色調_灰色.Image")));
            this.Cms_PictureBox_色調_灰色.Name = "Cms_PictureBox_色調_灰色";
            this.Cms_PictureBox_色調_灰色.Size = new System.Drawing.Size(112, 22);
            this.Cms_PictureBox_色調_灰色.Text = "灰色";
            this.Cms_PictureBox_色調_灰色.Click += new System.EventHandler(this.Cms_PictureBox_色調_灰色_Click);
            // 
            // Cms_PictureBox_tss02
            // 
            this.Cms_PictureBox_tss02.Name = "Cms_PictureBox_tss02";
            this.Cms_PictureBox_tss02.Size = new System.Drawing.Size(206, 6);
            // 
            // Cms_PictureBox_ファイルを開く
            // 
            this.Cms_PictureBox_ファイルを開く.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_ファイルを開く.Image")));
            this.Cms_PictureBox_ファイルを開く.Name = "Cms_PictureBox_ファイルを開く";
            this.Cms_PictureBox_ファイルを開く.Size = new System.Drawing.Size(209, 22);
            this.Cms_PictureBox_ファイルを開く.Text = "ファイルを開く";
            this.Cms_PictureBox_ファイルを開く.Click += new System.EventHandler(this.Cms_PictureBox_ファイルを開く_Click);
            // 
            // Cms_PictureBox_設定保存
            // 
            this.Cms_PictureBox_設定保存.Image = ((System.Drawing.Image)(resources.GetObject("Cms_PictureBox_設定保存.Image")));
            this.Cms_PictureBox_設定保存.Name = "Cms_PictureBox_設定保存";
            this.Cms_PictureBox_設定保存.Size = new System.Drawing.Size(209, 22);
            this.Cms_PictureBox_設定保存.Text = "設定保存";
            this.Cms_PictureBox_設定保存.Click += new System.EventHandler(this.Cms_PictureBox_設定保存_Click);
            // 
            // Lbl_Exp
            // 
            this.Lbl_Exp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_Exp.AutoSize = true;
            this.Lbl_Exp.BackColor = System.Drawing.Color.Navy;
            this.Lbl_Exp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lbl_Exp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lbl_Exp.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Exp.ForeColor = System.Drawing.Color.White;
            this.Lbl_Exp.Location = new System.Drawing.Point(225, 80);
            this.Lbl_Exp.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_Exp.Name = "Lbl_Exp";
            this.Lbl_Exp.Padding = new System.Windows.Forms.Padding(10, 8, 4, 10);
            this.Lbl_Exp.Size = new System.Drawing.Size(14, 31);
            this.Lbl_Exp.TabIndex = 0;
            // 
            // Lbl_Help
            // 
            this.Lbl_Help.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_Help.AutoSize = true;
            this.Lbl_Help.BackColor = System.Drawing.Color.Crimson;
            this.Lbl_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lbl_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lbl_Help.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Help.ForeColor = System.Drawing.Color.White;
            this.Lbl_Help.Location = new System.Drawing.Point(224, 45);
            this.Lbl_Help.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_Help.Name = "Lbl_Help";
            this.Lbl_Help.Padding = new System.Windows.Forms.Padding(12, 4, 4, 4);
            this.Lbl_Help.Size = new System.Drawing.Size(16, 23);
            this.Lbl_Help.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // Panel
            // 
            this.Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel.AutoScroll = true;
            this.Panel.BackColor = System.Drawing.Color.Transparent;
            this.Panel.Controls.Add(this.PictureBox);
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Margin = new System.Windows.Forms.Padding(0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(464, 281);
            this.Panel.TabIndex = 0;
            this.Panel.DragDrop += new System.Windows.Forms.DragEventHandler(this.Panel_DragDrop);
            this.Panel.DragEnter += new System.Windows.Forms.DragEventHandler(this.Panel_DragEnter);
            // 
            // PictureBox
            // 
            this.PictureBox.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox.ContextMenuStrip = this.Cms_PictureBox;
            this.PictureBox.Cursor = System.Windows.Forms.Cursors.Cross;
            this.PictureBox.InitialImage = null;
            this.PictureBox.Location = new System.Drawing.Point(0, 0);
            this.PictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.Size = new System.Drawing.Size(465, 200);
            this.PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox.TabIndex = 2;
            this.PictureBox.TabStop = false;
            this.PictureBox.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
            this.PictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.PictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
            this.PictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // ToolTip
            // 
            this.ToolTip.AutomaticDelay = 0;
            this.ToolTip.AutoPopDelay = 2500;
            this.ToolTip.InitialDelay = 5000;
            this.ToolTip.ReshowDelay = 5000;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(472, 289);
            this.Controls.Add(this.Btn_Help);
            this.Controls.Add(this.Btn_MoveUD);
            this.Controls.Add(this.Btn_MoveLR);
            this.Controls.Add(this.Lbl_Exp);
            this.Controls.Add(this.Lbl_Help);
            this.Controls.Add(this.Btn_Opacity);
            this.Controls.Add(this.Btn_Rotate);
            this.Controls.Add(this.Btn_Zoom);
            this.Controls.Add(this.Panel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.Cms_PictureBox.ResumeLayout(false);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Btn_Help;
        private System.Windows.Forms.Button Btn_MoveLR;
        private System.Windows.Forms.Button Btn_MoveUD;
        private System.Windows.Forms.Button Btn_Opacity;
        private System.Windows.Forms.Button Btn_Rotate;
        private System.Windows.Forms.Button Btn_Zoom;
        private System.Windows.Forms.ContextMenuStrip Cms_PictureBox;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_元のサイズ;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_スクロールバー;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調_元の色;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調_赤色;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調_緑色;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調_青色;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_色調_灰色;
        private System.Windows.Forms.ToolStripSeparator Cms_PictureBox_tss01;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_ファイルを開く;
        private System.Windows.Forms.ToolStripMenuItem Cms_PictureBox_設定保存;
        private System.Windows.Forms.Label Lbl_Exp;
        private System.Windows.Forms.Label Lbl_Help;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel Panel;
        private System.Windows.Forms.PictureBox PictureBox;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.ToolStripSeparator Cms_PictureBox_tss02;
    }
}
