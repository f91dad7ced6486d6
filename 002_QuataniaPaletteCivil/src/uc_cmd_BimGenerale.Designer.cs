namespace Quatania.PaletteCivil
{
    partial class uc_cmd_BimGenerale
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbl_cmd = new System.Windows.Forms.TableLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.b_cdbimsign = new System.Windows.Forms.Button();
            this.b_cdbimpqman = new System.Windows.Forms.Button();
            this.b_cddef3dobj = new System.Windows.Forms.Button();
            this.b_cdsweepsez = new System.Windows.Forms.Button();
            this.b_cdinsert3dobj = new System.Windows.Forms.Button();
            this.b_cdbimpqset = new System.Windows.Forms.Button();
            this.b_cdbimclas = new System.Windows.Forms.Button();
            this.b_cdbimmat = new System.Windows.Forms.Button();
            this.b_cdbimvol = new System.Windows.Forms.Button();
            this.b_cddef3dobjs = new System.Windows.Forms.Button();
            this.b_cd3dobj = new System.Windows.Forms.Button();
            this.b_cdbimset = new System.Windows.Forms.Button();
            this.b_cdbimspaces = new System.Windows.Forms.Button();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.ColumnCount = 2;
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_cmd.Controls.Add(this.button3, 0, 7);
            this.tbl_cmd.Controls.Add(this.button2, 0, 7);
            this.tbl_cmd.Controls.Add(this.b_cdbimsign, 1, 6);
            this.tbl_cmd.Controls.Add(this.b_cdbimpqman, 0, 4);
            this.tbl_cmd.Controls.Add(this.b_cddef3dobj, 1, 3);
            this.tbl_cmd.Controls.Add(this.b_cdsweepsez, 0, 5);
            this.tbl_cmd.Controls.Add(this.b_cdinsert3dobj, 1, 5);
            this.tbl_cmd.Controls.Add(this.b_cdbimpqset, 1, 4);
            this.tbl_cmd.Controls.Add(this.b_cdbimclas, 1, 1);
            this.tbl_cmd.Controls.Add(this.b_cdbimmat, 0, 1);
            this.tbl_cmd.Controls.Add(this.b_cdbimvol, 0, 6);
            this.tbl_cmd.Controls.Add(this.b_cddef3dobjs, 0, 3);
            this.tbl_cmd.Controls.Add(this.b_cd3dobj, 1, 0);
            this.tbl_cmd.Controls.Add(this.b_cdbimset, 0, 0);
            this.tbl_cmd.Controls.Add(this.b_cdbimspaces, 0, 2);
            this.tbl_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_cmd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbl_cmd.Location = new System.Drawing.Point(0, 0);
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 8;
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_cmd.Size = new System.Drawing.Size(300, 420);
            this.tbl_cmd.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button3.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimvol;
            this.button3.Location = new System.Drawing.Point(3, 416);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(144, 1);
            this.button3.TabIndex = 14;
            this.button3.Text = "STERRI e RIPORTI";
            this.button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button2.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimvol;
            this.button2.Location = new System.Drawing.Point(153, 416);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(144, 1);
            this.button2.TabIndex = 13;
            this.button2.Text = "STERRI e RIPORTI";
            this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // b_cdbimsign
            // 
            this.b_cdbimsign.BackColor = System.Drawing.Color.White;
            this.b_cdbimsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimsign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimsign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimsign.Image = global::Quatania.PaletteCivil.Properties.Resources.sign0;
            this.b_cdbimsign.Location = new System.Drawing.Point(158, 362);
            this.b_cdbimsign.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimsign.Name = "b_cdbimsign";
            this.b_cdbimsign.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimsign.TabIndex = 12;
            this.b_cdbimsign.Text = "Segnaletica";
            this.b_cdbimsign.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimsign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimsign.UseVisualStyleBackColor = false;
            // 
            // b_cdbimpqman
            // 
            this.b_cdbimpqman.BackColor = System.Drawing.Color.White;
            this.b_cdbimpqman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimpqman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimpqman.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimpqman.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimpqman.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimpqman;
            this.b_cdbimpqman.Location = new System.Drawing.Point(8, 244);
            this.b_cdbimpqman.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimpqman.Name = "b_cdbimpqman";
            this.b_cdbimpqman.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimpqman.TabIndex = 1;
            this.b_cdbimpqman.Text = "Proprietà e Quantità";
            this.b_cdbimpqman.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimpqman.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimpqman.UseVisualStyleBackColor = false;
            // 
            // b_cddef3dobj
            // 
            this.b_cddef3dobj.BackColor = System.Drawing.Color.White;
            this.b_cddef3dobj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cddef3dobj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cddef3dobj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cddef3dobj.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cddef3dobj.Image = global::Quatania.PaletteCivil.Properties.Resources.cddef3dobj;
            this.b_cddef3dobj.Location = new System.Drawing.Point(158, 185);
            this.b_cddef3dobj.Margin = new System.Windows.Forms.Padding(8);
            this.b_cddef3dobj.Name = "b_cddef3dobj";
            this.b_cddef3dobj.Size = new System.Drawing.Size(134, 43);
            this.b_cddef3dobj.TabIndex = 2;
            this.b_cddef3dobj.Text = "Definizione singola";
            this.b_cddef3dobj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cddef3dobj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cddef3dobj.UseVisualStyleBackColor = false;
            // 
            // b_cdsweepsez
            // 
            this.b_cdsweepsez.BackColor = System.Drawing.Color.White;
            this.b_cdsweepsez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdsweepsez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdsweepsez.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdsweepsez.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdsweepsez.Image = global::Quatania.PaletteCivil.Properties.Resources.cdsweepsez;
            this.b_cdsweepsez.Location = new System.Drawing.Point(8, 303);
            this.b_cdsweepsez.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdsweepsez.Name = "b_cdsweepsez";
            this.b_cdsweepsez.Size = new System.Drawing.Size(134, 43);
            this.b_cdsweepsez.TabIndex = 5;
            this.b_cdsweepsez.Text = "Oggetti 3D lineari";
            this.b_cdsweepsez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdsweepsez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdsweepsez.UseVisualStyleBackColor = false;
            // 
            // b_cdinsert3dobj
            // 
            this.b_cdinsert3dobj.BackColor = System.Drawing.Color.White;
            this.b_cdinsert3dobj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdinsert3dobj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdinsert3dobj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdinsert3dobj.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdinsert3dobj.Image = global::Quatania.PaletteCivil.Properties.Resources.cdinsert3dobj;
            this.b_cdinsert3dobj.Location = new System.Drawing.Point(158, 303);
            this.b_cdinsert3dobj.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdinsert3dobj.Name = "b_cdinsert3dobj";
            this.b_cdinsert3dobj.Size = new System.Drawing.Size(134, 43);
            this.b_cdinsert3dobj.TabIndex = 6;
            this.b_cdinsert3dobj.Text = "Oggetti 3D puntuali";
            this.b_cdinsert3dobj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdinsert3dobj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdinsert3dobj.UseVisualStyleBackColor = false;
            // 
            // b_cdbimpqset
            // 
            this.b_cdbimpqset.BackColor = System.Drawing.Color.White;
            this.b_cdbimpqset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimpqset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimpqset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimpqset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimpqset.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimpqset;
            this.b_cdbimpqset.Location = new System.Drawing.Point(158, 244);
            this.b_cdbimpqset.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimpqset.Name = "b_cdbimpqset";
            this.b_cdbimpqset.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimpqset.TabIndex = 7;
            this.b_cdbimpqset.Text = "Assegna/Modifica";
            this.b_cdbimpqset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimpqset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimpqset.UseVisualStyleBackColor = false;
            // 
            // b_cdbimclas
            // 
            this.b_cdbimclas.BackColor = System.Drawing.Color.White;
            this.b_cdbimclas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimclas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimclas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimclas.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimclas.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimclass;
            this.b_cdbimclas.Location = new System.Drawing.Point(158, 67);
            this.b_cdbimclas.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimclas.Name = "b_cdbimclas";
            this.b_cdbimclas.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimclas.TabIndex = 8;
            this.b_cdbimclas.Text = "Classificazioni";
            this.b_cdbimclas.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimclas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimclas.UseVisualStyleBackColor = false;
            // 
            // b_cdbimmat
            // 
            this.b_cdbimmat.BackColor = System.Drawing.Color.White;
            this.b_cdbimmat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimmat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimmat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimmat.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimmat;
            this.b_cdbimmat.Location = new System.Drawing.Point(8, 67);
            this.b_cdbimmat.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimmat.Name = "b_cdbimmat";
            this.b_cdbimmat.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimmat.TabIndex = 9;
            this.b_cdbimmat.Text = "Materiali";
            this.b_cdbimmat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimmat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimmat.UseVisualStyleBackColor = false;
            // 
            // b_cdbimvol
            // 
            this.b_cdbimvol.BackColor = System.Drawing.Color.White;
            this.b_cdbimvol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimvol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimvol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimvol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimvol.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimvol;
            this.b_cdbimvol.Location = new System.Drawing.Point(8, 362);
            this.b_cdbimvol.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimvol.Name = "b_cdbimvol";
            this.b_cdbimvol.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimvol.TabIndex = 10;
            this.b_cdbimvol.Text = "Sterri e Riporti";
            this.b_cdbimvol.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimvol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimvol.UseVisualStyleBackColor = false;
            // 
            // b_cddef3dobjs
            // 
            this.b_cddef3dobjs.BackColor = System.Drawing.Color.White;
            this.b_cddef3dobjs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cddef3dobjs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cddef3dobjs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cddef3dobjs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cddef3dobjs.Image = global::Quatania.PaletteCivil.Properties.Resources.cddef3dobjs;
            this.b_cddef3dobjs.Location = new System.Drawing.Point(8, 185);
            this.b_cddef3dobjs.Margin = new System.Windows.Forms.Padding(8);
            this.b_cddef3dobjs.Name = "b_cddef3dobjs";
            this.b_cddef3dobjs.Size = new System.Drawing.Size(134, 43);
            this.b_cddef3dobjs.TabIndex = 11;
            this.b_cddef3dobjs.Text = "Definizione globale";
            this.b_cddef3dobjs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cddef3dobjs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cddef3dobjs.UseVisualStyleBackColor = false;
            // 
            // b_cd3dobj
            // 
            this.b_cd3dobj.BackColor = System.Drawing.Color.White;
            this.b_cd3dobj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cd3dobj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cd3dobj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cd3dobj.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cd3dobj.Image = global::Quatania.PaletteCivil.Properties.Resources.cd3dobj;
            this.b_cd3dobj.Location = new System.Drawing.Point(158, 8);
            this.b_cd3dobj.Margin = new System.Windows.Forms.Padding(8);
            this.b_cd3dobj.Name = "b_cd3dobj";
            this.b_cd3dobj.Size = new System.Drawing.Size(134, 43);
            this.b_cd3dobj.TabIndex = 0;
            this.b_cd3dobj.Text = "Progetto -> Oggetti 3D";
            this.b_cd3dobj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cd3dobj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cd3dobj.UseVisualStyleBackColor = false;
            // 
            // b_cdbimset
            // 
            this.b_cdbimset.BackColor = System.Drawing.Color.White;
            this.b_cdbimset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimset.Image = global::Quatania.PaletteCivil.Properties.Resources.CDBIMSET;
            this.b_cdbimset.Location = new System.Drawing.Point(8, 8);
            this.b_cdbimset.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimset.Name = "b_cdbimset";
            this.b_cdbimset.Size = new System.Drawing.Size(134, 43);
            this.b_cdbimset.TabIndex = 0;
            this.b_cdbimset.Text = "Impostazioni";
            this.b_cdbimset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdbimset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdbimset.UseVisualStyleBackColor = false;
            // 
            // b_cdbimspaces
            // 
            this.b_cdbimspaces.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_cdbimspaces, 2);
            this.b_cdbimspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbimspaces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbimspaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdbimspaces.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdbimspaces.Image = global::Quatania.PaletteCivil.Properties.Resources.cdbimspaces;
            this.b_cdbimspaces.Location = new System.Drawing.Point(8, 126);
            this.b_cdbimspaces.Margin = new System.Windows.Forms.Padding(8);
            this.b_cdbimspaces.Name = "b_cdbimspaces";
            this.b_cdbimspaces.Size = new System.Drawing.Size(284, 43);
            this.b_cdbimspaces.TabIndex = 9;
            this.b_cdbimspaces.Text = "Gestione degli spazi";
            this.b_cdbimspaces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdbimspaces.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdbimspaces.UseVisualStyleBackColor = false;
            // 
            // uc_cmd_BimGenerale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbl_cmd);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "uc_cmd_BimGenerale";
            this.Size = new System.Drawing.Size(300, 420);
            this.tbl_cmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tbl_cmd;
        private System.Windows.Forms.Button b_cd3dobj;
        private System.Windows.Forms.Button b_cdbimpqman;
        private System.Windows.Forms.Button b_cddef3dobj;
        private System.Windows.Forms.Button b_cdinsert3dobj;
        private System.Windows.Forms.Button b_cdbimpqset;
        private System.Windows.Forms.Button b_cdbimclas;
        private System.Windows.Forms.Button b_cdbimmat;
        private System.Windows.Forms.Button b_cdbimvol;
        private System.Windows.Forms.Button b_cddef3dobjs;
        private System.Windows.Forms.Button b_cdsweepsez;
        private System.Windows.Forms.Button b_cdbimset;
        private System.Windows.Forms.Button b_cdbimspaces;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button b_cdbimsign;
    }
}
