/*
 * Edits a table of material requirements in a DataGridView and stores it as a tab-separated save
 * entry that the owning MainForm lists and writes. On load, the save list combo is filled and an
 * entry selected. The grid is then filled either by copying the parent's grid (isNew) or by
 * reading the selected entry's file, and columns 0 to 8 are made read-only. Cell edits, comment
 * edits and the apply button all feed the isEdited flag, shown as a trailing '*' on the state
 * label. The display, save and close paths check that flag before discarding or overwriting.
 * Saving validates the name, builds or reuses a saveListData, and hands it to the parent to update
 * the index and the file, in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MHF_protmat
{
    /// <summary>
    /// Every handler refers to columns by number: 0 material, 1 derivation source, 2 to 8 Lv1 to
    /// Lv7, 9 total, 10 possession, 11 complete. Reordering the AddRange in InitializeComponent
    /// would silently retarget all of them.
    /// </summary>
    public class MaterialEditForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridViewMaterial;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSaveList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Button buttonDisplay;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSaveName;
        private System.Windows.Forms.ComboBox comboBoxTotal;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDerivation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLv7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPossession;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnComplete;
        private System.Windows.Forms.CheckBox checkBoxHide;
        private System.Windows.Forms.CheckBox checkBoxHideComp;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelDown;
        /// <summary>
        /// Load dereferences it through setComboBoxSaveList, so it must be assigned before the form
        /// is shown. Its grid, derivation radio button, save list entries, save folder and update
        /// methods are all used here.
        /// </summary>
        public MainForm parent;
        /// <summary>
        /// Chooses the grid source: true copies the parent's grid, false reads the selected save
        /// file. A successful save or display sets it to false.
        /// </summary>
        public bool isNew;
        /// <summary>
        /// Unsaved-change flag. Whenever it first becomes true, one '*' is appended to labelState.
        /// setLabelState rewrites the label without the '*', so the two are always reset together.
        /// </summary>
        private bool isEdited;
        /// <summary>
        /// Whether the derivation column (index 1) belongs to the current data.
        /// hideDataGridViewMaterial uses it to decide if that column may reappear, and a new save
        /// records it.
        /// </summary>
        private bool isDerivation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top panel (save list, comment, buttons, filter checkboxes) docked above the
        /// grid panel. comboBoxTotal and label5 start hidden. The event wiring made here is what
        /// connects the handlers at the end of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewMaterial = new System.Windows.Forms.DataGridView();
            this.ColumnMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDerivation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLv7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPossession = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnComplete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSaveList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.buttonDisplay = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSaveName = new System.Windows.Forms.Label();
            this.comboBoxTotal = new System.Windows.Forms.ComboBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxHide = new System.Windows.Forms.CheckBox();
            this.checkBoxHideComp = new System.Windows.Forms.CheckBox();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).BeginInit();
            this.panelUpper.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.dataGridViewMaterial);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(809, 535);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "強化素材";
            // 
            // dataGridViewMaterial
            // 
            this.dataGridViewMaterial.AllowUserToAddRows = false;
            this.dataGridViewMaterial.AllowUserToDeleteRows = false;
            this.dataGridViewMaterial.AllowUserToResizeRows = false;
            this.dataGridViewMaterial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMaterial.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewMaterial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMaterial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMaterial,
            this.ColumnDerivation,
            this.ColumnLv1,
            this.ColumnLv2,
            this.ColumnLv3,
            this.ColumnLv4,
            this.ColumnLv5,
            this.ColumnLv6,
            this.ColumnLv7,
            this.ColumnTotal,
            this.ColumnPossession,
            this.ColumnComplete});
            this.dataGridViewMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMaterial.Location = new System.Drawing.Point(3, 15);
            this.dataGridViewMaterial.Name = "dataGridViewMaterial";
            this.dataGridViewMaterial.RowHeadersVisible = false;
            this.dataGridViewMaterial.RowTemplate.Height = 21;
            this.dataGridViewMaterial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMaterial.Size = new System.Drawing.Size(803, 517);
            this.dataGridViewMaterial.TabIndex = 0;
            this.dataGridViewMaterial.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewMaterial_CellBeginEdit);
            this.dataGridViewMaterial.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMaterial_CellEndEdit);
            // 
            // ColumnMaterial
            // 
            this.ColumnMaterial.HeaderText = "素材";
            this.ColumnMaterial.Name = "ColumnMaterial";
            this.ColumnMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMaterial.Width = 150;
            // 
            // ColumnDerivation
            // 
            this.ColumnDerivation.HeaderText = "派生元";
            this.ColumnDerivation.Name = "ColumnDerivation";
            this.ColumnDerivation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDerivation.Width = 66;
            // 
            // ColumnLv1
            // 
            this.ColumnLv1.HeaderText = "Lv1";
            this.ColumnLv1.Name = "ColumnLv1";
            this.ColumnLv1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv1.Width = 50;
            // 
            // ColumnLv2
            // 
            this.ColumnLv2.HeaderText = "Lv2";
            this.ColumnLv2.Name = "ColumnLv2";
            this.ColumnLv2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv2.Width = 50;
            // 
            // ColumnLv3
            // 
            this.ColumnLv3.HeaderText = "Lv3";
            this.ColumnLv3.Name = "ColumnLv3";
            this.ColumnLv3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv3.Width = 50;
            // 
            // ColumnLv4
            // 
            this.ColumnLv4.HeaderText = "Lv4";
            this.ColumnLv4.Name = "ColumnLv4";
            this.ColumnLv4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv4.Width = 50;
            // 
            // ColumnLv5
            // 
            this.ColumnLv5.HeaderText = "Lv5";
            this.ColumnLv5.Name = "ColumnLv5";
            this.ColumnLv5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv5.Width = 50;
            // 
            // ColumnLv6
            // 
            this.ColumnLv6.HeaderText = "Lv6";
            this.ColumnLv6.Name = "ColumnLv6";
            this.ColumnLv6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv6.Width = 50;
            // 
            // ColumnLv7
            // 
            this.ColumnLv7.HeaderText = "Lv7";
            this.ColumnLv7.Name = "ColumnLv7";
            this.ColumnLv7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLv7.Width = 50;
            // 
            // ColumnTotal
            // 
            this.ColumnTotal.HeaderText = "合計";
            this.ColumnTotal.Name = "ColumnTotal";
            this.ColumnTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTotal.Width = 70;
            // 
            // ColumnPossession
            // 
            this.ColumnPossession.HeaderText = "所持数";
            this.ColumnPossession.Name = "ColumnPossession";
            this.ColumnPossession.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPossession.Width = 66;
            // 
            // ColumnComplete
            // 
            this.ColumnComplete.HeaderText = "完了";
            this.ColumnComplete.Name = "ColumnComplete";
            this.ColumnComplete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnComplete.Width = 40;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(2, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "保存リスト";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxSaveList
            // 
            this.comboBoxSaveList.FormattingEnabled = true;
            this.comboBoxSaveList.Location = new System.Drawing.Point(103, 30);
            this.comboBoxSaveList.MaxDropDownItems = 25;
            this.comboBoxSaveList.Name = "comboBoxSaveList";
            this.comboBoxSaveList.Size = new System.Drawing.Size(199, 20);
            this.comboBoxSaveList.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(2, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "コメント";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(103, 54);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(303, 19);
            this.textBoxComment.TabIndex = 16;
            this.textBoxComment.Leave += new System.EventHandler(this.textBoxComment_Leave);
            this.textBoxComment.Enter += new System.EventHandler(this.textBoxComment_Enter);
            // 
            // buttonDisplay
            // 
            this.buttonDisplay.Location = new System.Drawing.Point(308, 30);
            this.buttonDisplay.Name = "buttonDisplay";
            this.buttonDisplay.Size = new System.Drawing.Size(46, 20);
            this.buttonDisplay.TabIndex = 17;
            this.buttonDisplay.Text = "表示";
            this.buttonDisplay.UseVisualStyleBackColor = true;
            this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(360, 30);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(46, 20);
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(423, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "状態";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(470, 33);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(35, 12);
            this.labelState.TabIndex = 20;
            this.labelState.Text = "新規*";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(2, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "表示中の保存名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSaveName
            // 
            this.labelSaveName.AutoSize = true;
            this.labelSaveName.Location = new System.Drawing.Point(103, 8);
            this.labelSaveName.Name = "labelSaveName";
            this.labelSaveName.Size = new System.Drawing.Size(101, 12);
            this.labelSaveName.TabIndex = 20;
            this.labelSaveName.Text = "リアンＦフット・赤_Lv7";
            // 
            // comboBoxTotal
            // 
            this.comboBoxTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTotal.FormattingEnabled = true;
            this.comboBoxTotal.Location = new System.Drawing.Point(735, 34);
            this.comboBoxTotal.MaxDropDownItems = 11;
            this.comboBoxTotal.Name = "comboBoxTotal";
            this.comboBoxTotal.Size = new System.Drawing.Size(59, 20);
            this.comboBoxTotal.TabIndex = 21;
            this.comboBoxTotal.Visible = false;
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(659, 64);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(84, 16);
            this.checkBoxAll.TabIndex = 22;
            this.checkBoxAll.Text = "すべてチェック";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(749, 61);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(46, 20);
            this.buttonApply.TabIndex = 18;
            this.buttonApply.Text = "適用";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(691, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "合計を";
            this.label5.Visible = false;
            // 
            // checkBoxHide
            // 
            this.checkBoxHide.AutoSize = true;
            this.checkBoxHide.Location = new System.Drawing.Point(423, 7);
            this.checkBoxHide.Name = "checkBoxHide";
            this.checkBoxHide.Size = new System.Drawing.Size(146, 16);
            this.checkBoxHide.TabIndex = 24;
            this.checkBoxHide.Text = "派生元からLv7までを隠す";
            this.checkBoxHide.UseVisualStyleBackColor = true;
            this.checkBoxHide.CheckedChanged += new System.EventHandler(this.checkBoxHide_CheckedChanged);
            // 
            // checkBoxHideComp
            // 
            this.checkBoxHideComp.AutoSize = true;
            this.checkBoxHideComp.Location = new System.Drawing.Point(589, 7);
            this.checkBoxHideComp.Name = "checkBoxHideComp";
            this.checkBoxHideComp.Size = new System.Drawing.Size(121, 16);
            this.checkBoxHideComp.TabIndex = 25;
            this.checkBoxHideComp.Text = "完了した素材を隠す";
            this.checkBoxHideComp.UseVisualStyleBackColor = true;
            this.checkBoxHideComp.CheckedChanged += new System.EventHandler(this.checkBoxHideComp_CheckedChanged);
            // 
            // panelUpper
            // 
            this.panelUpper.Controls.Add(this.checkBoxHideComp);
            this.panelUpper.Controls.Add(this.checkBoxHide);
            this.panelUpper.Controls.Add(this.label5);
            this.panelUpper.Controls.Add(this.checkBoxAll);
            this.panelUpper.Controls.Add(this.comboBoxTotal);
            this.panelUpper.Controls.Add(this.labelSaveName);
            this.panelUpper.Controls.Add(this.labelState);
            this.panelUpper.Controls.Add(this.label2);
            this.panelUpper.Controls.Add(this.label3);
            this.panelUpper.Controls.Add(this.buttonApply);
            this.panelUpper.Controls.Add(this.buttonSave);
            this.panelUpper.Controls.Add(this.buttonDisplay);
            this.panelUpper.Controls.Add(this.textBoxComment);
            this.panelUpper.Controls.Add(this.label1);
            this.panelUpper.Controls.Add(this.label4);
            this.panelUpper.Controls.Add(this.comboBoxSaveList);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(809, 86);
            this.panelUpper.TabIndex = 26;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelDown);
            this.panelMain.Controls.Add(this.panelUpper);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(809, 621);
            this.panelMain.TabIndex = 27;
            // 
            // panelDown
            // 
            this.panelDown.Controls.Add(this.groupBox2);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDown.Location = new System.Drawing.Point(0, 86);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(809, 535);
            this.panelDown.TabIndex = 27;
            // 
            // MaterialEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 621);
            this.Controls.Add(this.panelMain);
            this.MinimumSize = new System.Drawing.Size(817, 648);
            this.Name = "MaterialEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "素材編集";
            this.Load += new System.EventHandler(this.MaterialEditForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MaterialEditForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterialEditForm_FormClosing);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterial)).EndInit();
            this.panelUpper.ResumeLayout(false);
            this.panelUpper.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelDown.ResumeLayout(false);
            this.panelDown.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Empties the grid and decides whether the derivation column is shown. For new data the
        /// parent's radio button decides; for saved data the entry's derivation field decides.
        /// </summary>
        private void clearDataGridViewMaterial()
        {
            this.dataGridViewMaterial.Rows.Clear();
            // The template only affects rows added after this point, so rows loaded next start at
            // 16 pixels, and some are later raised to 17.
            this.dataGridViewMaterial.RowTemplate.Height = 16;
            this.dataGridViewMaterial.RowTemplate.MinimumHeight = 16;
            this.dataGridViewMaterial.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;

            if (isNew)
            {
                if (parent.radioButtonDerivAll.Checked)
                {
                    this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = true;
                    isDerivation = true;
                }
                else
                {
                    this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = false;
                    isDerivation = false;
                }
            }
            else
            {
                // SelectedIndex is -1 when the combo text matches no item. The indexer then
                // throws, and the catch falls back to showing the column.
                try
                {
                    String derivation = parent.saveListDataList[comboBoxSaveList.SelectedIndex].derivation;
                    if (derivation == saveListData.DERIV_ON)
                    {
                        this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = true;
                        isDerivation = true;
                    }
                    else
                    {
                        this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = false;
                        isDerivation = false;
                    }
                }
                catch (SystemException /*ex*/)
                {
                    this.dataGridViewMaterial.Columns["ColumnDerivation"].Visible = true;
                    isDerivation = true;
                }
            }
        }

        /// <summary>
        /// Callers must run clearDataGridViewMaterial first, because both fill paths add rows to
        /// whatever rows are already there.
        /// </summary>
        private void setDataGridViewMaterial()
        {
            if (isNew)
            {
                setDataGridViewFromParent();
            }
            else
            {
                setDataGridViewFromFile();
            }
        }

        /// <summary>
        /// Copies the parent's grid cell by cell with the same row and column indices, so both
        /// grids are assumed to share the 12-column layout.
        /// </summary>
        private void setDataGridViewFromParent()
        {
            DataGridView DGV = parent.dataGridViewMaterial;
            for (int i = 0; i < DGV.Rows.Count; i++)
            {
                this.dataGridViewMaterial.Rows.Add();
                for (int j = 0; j < DGV.Columns.Count; j++)
                {
                    if (DGV[j, i].Value != null)
                    {
                        // The first non-null cell value suggests a save name, with spaces replaced
                        // by underscores. For example, "A B" becomes "A_B".
                        if ((i == 0) && (j == 0))
                        {
                            comboBoxSaveList.Text = DGV[j, i].Value.ToString().Replace(' ', '_');
                        }

                        dataGridViewMaterial[j, i].Value = DGV[j, i].Value;
                        String val = (String)dataGridViewMaterial[j, i].Value;
                        // Cells whose trimmed text is one of these two labels are right-aligned.
                        // The same rule is repeated in setDataGridViewFromFile.
                        if ((val.Trim() == "スロット") || (val.Trim() == "防御力"))
                        {
                            dataGridViewMaterial[j, i].Style.Alignment = DataGridViewContentAlignment.TopRight;
                        }

                        // A total cell without 'z' gets a row height of 17, just above the
                        // template's 16. A total cell containing 'z' is made read-only and is also
                        // skipped by applyDataGridViewMaterial.
                        if ((j == 9) && (dataGridViewMaterial[j, i].Value.ToString().IndexOf("z") < 0))
                        {
                            dataGridViewMaterial.Rows[i].Height = 17;
                        }
                        else if ((j == 9) && (dataGridViewMaterial[j, i].Value.ToString().IndexOf("z") >= 0))
                        {
                            dataGridViewMaterial[j, i].ReadOnly = true;
                        }
                    }
                }
            }

            // Columns.Count - 3 is 9, so columns 0 through 8 become read-only. Total, possession
            // and complete stay editable.
            for (int i = 0; i < dataGridViewMaterial.Columns.Count - 3; i++)
            {
                dataGridViewMaterial.Columns[i].ReadOnly = true;
            }

            dataGridViewMaterial.ClearSelection();
        }

        /// <summary>
        /// If the combo's SelectedIndex does not address an entry (for example -1), it returns a
        /// fresh saveListData instead of null.
        /// </summary>
        private saveListData getCurrentSaveListData()
        {
            saveListData sld = null;

            try
            {
                sld = parent.saveListDataList[comboBoxSaveList.SelectedIndex];
            }
            catch (SystemException /*ex*/)
            {
                sld = new saveListData();
            }

            return sld;
        }

        /// <summary>
        /// Reads the selected entry's file one line per row, splitting on tabs and placing field i
        /// in column i.
        /// </summary>
        private void setDataGridViewFromFile()
        {
            saveListData sld = getCurrentSaveListData();
            if (sld == null)
            {
                return;
            }

            String text;
            String filePath = sld.path;
            StreamReader sr = null;

            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }

                // The file is read with the system's default encoding, so files written under a
                // different code page may not decode the same way.
                sr = new StreamReader(filePath, System.Text.Encoding.Default);

                int row = 0;
                while ((text = sr.ReadLine()) != null)
                {
                    String[] split = text.Split('\t');

                    // Lines with an empty first field and lines whose first field contains
                    // "Version=" produce no row.
                    if ((split != null) && (split[0].Length <= 0))
                    {
                        //NOP
                    }
                    else if ((split != null) && (split[0].IndexOf("Version=") >= 0))
                    {
                        //NOP
                    }
                    else 
                    { 
                        row = this.dataGridViewMaterial.Rows.Add();
                        for (int i = 0; i < split.Length; i++)
                        {
                            // A line with more than 12 fields throws here. The catch below reports
                            // the file and stops reading, leaving the rows already added in the
                            // grid.
                            dataGridViewMaterial[i, row].Value = split[i];
                            String val = split[i];
                            if ((val.Trim() == "スロット") || (val.Trim() == "防御力"))
                            {
                                dataGridViewMaterial[i, row].Style.Alignment = DataGridViewContentAlignment.TopRight;
                            }

                            if ((i == 9) && (dataGridViewMaterial[i, row].Value.ToString().IndexOf("z") < 0))
                            {
                                dataGridViewMaterial.Rows[row].Height = 17;
                            }
                            else if ((i == 9) && (dataGridViewMaterial[i, row].Value.ToString().IndexOf("z") >= 0))
                            {
                                dataGridViewMaterial[i, row].ReadOnly = true;
                            }
                        }
                    }
                }
            }
            catch (SystemException ex)
            {
                MessageBox.Show("以下のファイル読み込み中にエラーが発生しました。\n" + filePath + "\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            // The comment is taken from the entry even when the file is missing or reading failed.
            textBoxComment.Text = sld.comment;

            for (int i = 0; i < dataGridViewMaterial.Columns.Count - 3; i++)
            {
                dataGridViewMaterial.Columns[i].ReadOnly = true;
            }

            dataGridViewMaterial.ClearSelection();
        }

        /// <summary>
        /// For each row whose total cell is non-null and lacks 'z', the multiplier branch can
        /// recompute the total and complete cells, and the check-all branch can tick complete.
        /// </summary>
        private void applyDataGridViewMaterial()
        {
            // The index doubles as the multiplier: index 0 ("-----") skips recalculation, and
            // indices 1 to 10 multiply by 1 to 10.
            int total = this.comboBoxTotal.SelectedIndex;

            for (int row = 0; row < dataGridViewMaterial.RowCount; row++)
            {
                bool totalBracket = false;
                if ((this.dataGridViewMaterial[9, row].Value != null) && (dataGridViewMaterial[9, row].Value.ToString().IndexOf("z") < 0) && (total > 0))
                {
                    String totalStr = dataGridViewMaterial[9, row].Value.ToString();
                    // The brackets on an existing total are remembered so the rewritten total
                    // keeps them.
                    if ((totalStr.Length > 0) && (totalStr.IndexOf('(') >= 0) && (totalStr.IndexOf(')') >= 0))
                    {
                        totalBracket = true;
                    }
                    else
                    {
                        totalBracket = false;
                    }

                    int sum = 0;
                    // Cells that are empty or not integers add nothing. For example, derivation 2,
                    // Lv1 3, Lv2 5 and blanks elsewhere give a sum of 10.
                    for (int i = 1; i <= 8; i++)         //派生元 ～ Lv7 の列
                    {
                        if (dataGridViewMaterial[i, row].Value != null)
                        {
                            try
                            {
                                int val = Convert.ToInt32(dataGridViewMaterial[i, row].Value.ToString());
                                sum += val;
                            }
                            catch (SystemException /*ex*/)
                            {
                                //NOP
                            }
                        }
                    }
                    // With index 3 selected, that sum of 10 becomes 30.
                    sum = sum * total;

                    int have = 0;
                    if (dataGridViewMaterial[10, row].Value != null)
                    {
                        try
                        {
                            have = Convert.ToInt32(dataGridViewMaterial[10, row].Value.ToString());
                            // With a possession of 25 the row is marked incomplete, because 30 >
                            // 25. An unparsable possession leaves complete unchanged.
                            if (sum <= have)
                            {
                                dataGridViewMaterial[11, row].Value = true;
                            }
                            else
                            {
                                dataGridViewMaterial[11, row].Value = false;
                            }
                        }
                        catch (SystemException /*ex*/)
                        {
                            //NOP
                        }
                    }

                    // A total of "(12)" becomes "(30)", while "12" becomes "30".
                    if (totalBracket)
                    {
                        dataGridViewMaterial[9, row].Value = "(" + sum.ToString() + ")";
                    }
                    else
                    {
                        dataGridViewMaterial[9, row].Value = sum.ToString();
                    }

                    if (!isEdited)
                    {
                        this.labelState.Text += "*";
                        isEdited = true;
                    }
                }

                // This runs independently of the multiplier and forces complete to true on every
                // eligible row while checkBoxAll is checked.
                if ((this.dataGridViewMaterial[9, row].Value != null) && (dataGridViewMaterial[9, row].Value.ToString().IndexOf("z") < 0) && (this.checkBoxAll.Checked))
                {
                    this.dataGridViewMaterial[11, row].Value = true;
                    if (!isEdited)
                    {
                        this.labelState.Text += "*";
                        isEdited = true;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles columns 1 to 8 together. When they are unhidden, column 1 returns only if
        /// isDerivation is set.
        /// </summary>
        private void hideDataGridViewMaterial()
        {
            for (int i = 1; i < 9; i++)
            {
                if (this.checkBoxHide.Checked)
                {
                    this.dataGridViewMaterial.Columns[i].Visible = false;
                }
                else if (i == 1)
                {
                    if (isDerivation)
                    {
                        this.dataGridViewMaterial.Columns[i].Visible = true;
                    }
                    else
                    {
                        this.dataGridViewMaterial.Columns[i].Visible = false;
                    }
                }
                else
                {
                    this.dataGridViewMaterial.Columns[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// When checked, this hides rows whose complete cell parses as true and leaves other rows
        /// as they are. When unchecked, it shows every row again.
        /// </summary>
        private void hideCompDataGridViewMaterial()
        {
            for (int row = 0; row < dataGridViewMaterial.RowCount; row++)
            {
                if (this.checkBoxHideComp.Checked)
                {
                    if (this.dataGridViewMaterial[11, row].Value != null)
                    {
                        try
                        {
                            bool comp = Convert.ToBoolean(this.dataGridViewMaterial[11, row].Value.ToString());
                            if (comp)
                            {
                                this.dataGridViewMaterial.Rows[row].Visible = false;
                            }
                        }
                        catch (SystemException /*ex*/)
                        {
                            //NOP
                        }
                    }
                }
                else
                {
                    this.dataGridViewMaterial.Rows[row].Visible = true;
                }
            }
        }

        /// <summary>
        /// Produces 17 digits: 14 for the date and time plus 3 zero-padded milliseconds (7 ms
        /// becomes "007"). The fixed width makes string order match time order, which
        /// setComboBoxSaveList depends on.
        /// </summary>
        private string getTimeKey()
        {
            DateTime dateTime = DateTime.Now;
            int ms = dateTime.Millisecond;
            string key = dateTime.ToString("yyyyMMddHHmmss");
            return key + ms.ToString("000");
        }

        /// <summary>
        /// Checks run in order and each one aborts with a message. The order is: empty name, name
        /// already used when new, the delimiter name, tabs in the name or comment, and then
        /// overwrite confirmations.
        /// </summary>
        private void saveDataGridViewMaterial()
        {
            string key = getTimeKey();
            bool isSuccess = false;
            bool mustOverWrite = false;

            if (this.comboBoxSaveList.Text.Length <= 0)
            {
                MessageBox.Show("保存名が空欄です。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Names are compared exactly, so names that differ only in case or spacing count as
            // distinct.
            if (isNew && (this.comboBoxSaveList.Text.Length > 0))
            {
                for (int i = 0; i < parent.saveListDataList.Count; i++)
                {
                    if (parent.saveListDataList[i].name == this.comboBoxSaveList.Text)
                    {
                        MessageBox.Show("指定した保存名は既に使用されています。\n新規作成時は別名を指定してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            if ((this.comboBoxSaveList.Text.Length > 0) && (this.comboBoxSaveList.Text == saveListData.DELIM))
            {
                MessageBox.Show("「-----」を保存名に指定することはできません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Tabs are refused because the save format separates fields with tabs.
            if ((this.comboBoxSaveList.Text.Length > 0) && (this.comboBoxSaveList.Text.IndexOf('\t') >= 0))
            {
                MessageBox.Show("保存名にタブ文字を含めることはできません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if ((this.textBoxComment.Text.Length > 0) && (this.textBoxComment.Text.IndexOf('\t') >= 0))
            {
                MessageBox.Show("コメントにタブ文字を含めることはできません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // If an existing entry is selected but the grid shows a different save, the user must
            // confirm overwriting that entry. mustOverWrite then suppresses the second prompt
            // below.
            if (this.labelSaveName.Text != this.comboBoxSaveList.Text && this.comboBoxSaveList.SelectedIndex > 0)
            {
                DialogResult dialogResult = MessageBox.Show("保存リストの選択項目と表示中の保存名が一致していません。\nこの表示内容を " + this.comboBoxSaveList.Text + " に上書きしますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }

                mustOverWrite = true;
            }

            if ((!isNew) && (isEdited) && (!mustOverWrite))
            {
                DialogResult dialogResult = MessageBox.Show("表示内容を " + this.comboBoxSaveList.Text + " に上書きしますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            
            try
            {
                if (!Directory.Exists(parent.saveListPath))
                {
                    Directory.CreateDirectory(parent.saveListPath);
                }
            }
            catch (SystemException /*ex*/)
            {
                MessageBox.Show("保存用フォルダを作成できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            saveListData sld = new saveListData();
            // An index above 0 reuses the selected entry, keeping its key, path and derivation.
            // Index 0 or -1 creates a new entry keyed by the current time.
            if (comboBoxSaveList.SelectedIndex > 0)
            {
                sld = getCurrentSaveListData();       // isNewがfalseのときにしか呼ばれないので、ここにnullはありえない
            }
            else
            {
                sld.key = key;
                // The file name joins the time key and the save name with an underscore, inside
                // the parent's save folder.
                sld.path = parent.saveListPath + "/" + key + "_" + comboBoxSaveList.Text + ".txt";

                if (isDerivation)
                {
                    sld.derivation = saveListData.DERIV_ON;
                }
                else
                {
                    sld.derivation = saveListData.DERIV_OFF;
                }
            }

            sld.lastUpdate = key;
            sld.name = comboBoxSaveList.Text;
            sld.comment = textBoxComment.Text;

            // The index is updated before the grid is written, and a failure in either step leaves
            // isNew and isEdited untouched.
            isSuccess = parent.updateSaveListIndex(sld);
            if (!isSuccess)
            {
                return;
            }

            isSuccess = parent.updateSaveListFile(sld, this.dataGridViewMaterial);
            if (!isSuccess)
            {
                return;
            }

            // The combo items are rebuilt and the saved entry reselected by key. setLabelSaveName
            // below relies on that selection.
            this.setComboBoxSaveList(sld.key);

            // isNew must be cleared before setLabelSaveName, otherwise the label would be blanked.
            isNew = false;
            isEdited = false;
            this.setLabelState();
            this.setLabelSaveName();
            this.comboBoxTotal.SelectedIndex = 0;
            this.checkBoxAll.Checked = false;
        }

        /// <summary>
        /// When not new, it selects the entry with the greatest lastUpdate among entries with a
        /// non-empty key. If no such entry exists, key stays empty and nothing is selected.
        /// </summary>
        private void setComboBoxSaveList()
        {
            if (isNew)
            {
                setComboBoxSaveList(null);
                return;
            }

            String key = "";
            String lastUpdate = "";

            for(int i = 0; i < parent.saveListDataList.Count; i++)
            {
                saveListData sld = parent.saveListDataList[i];

                if (sld.key.Length <= 0)
                {
                    //NOP
                }
                else if (lastUpdate.Length <= 0)
                {
                    lastUpdate = sld.lastUpdate;
                    key = sld.key;
                }
                else
                {
                    // Ordinal comparison works because lastUpdate holds fixed-width time keys from
                    // getTimeKey.
                    int result = lastUpdate.CompareTo(sld.lastUpdate);
                    if (result < 0)
                    {
                        lastUpdate = sld.lastUpdate;
                        key = sld.key;
                    }
                }
            }

            setComboBoxSaveList(key);
        }

        /// <summary>
        /// Rebuilds the items from the parent's list in order, so the item index equals the list
        /// index used elsewhere. With a null or empty key, only an entry with an empty key can be
        /// selected.
        /// </summary>
        private void setComboBoxSaveList(String key)
        {
            this.comboBoxSaveList.Items.Clear();

            string selectKey = key;
            int selectIndex = -1;

            if ( (selectKey == null) || (selectKey.Length <= 0) )
            {
                selectKey = "";
            }

            for (int i = 0; i < parent.saveListDataList.Count; i++)
            {
                this.comboBoxSaveList.Items.Add(parent.saveListDataList[i].name);
                if (parent.saveListDataList[i].key == selectKey)
                {
                    selectIndex = i;
                }
            }

            // If no entry matches, the previous selection is not restored; after Items.Clear the
            // combo has no selected item.
            if (selectIndex >= 0)
            {
                this.comboBoxSaveList.SelectedIndex = selectIndex;
            }
        }

        /// <summary>
        /// Rewrites the label from scratch, which also drops any '*' added for unsaved edits.
        /// </summary>
        private void setLabelState()
        {
            if(isNew)
            {
                this.labelState.Text = "新規";
            }
            else
            {
                this.labelState.Text = "編集";
            }
        }

        private void setLabelSaveName()
        {
            if (isNew)
            {
                this.labelSaveName.Text = "";
            }
            else
            {
                saveListData sld = this.getCurrentSaveListData();       // isNewがfalseのときにしか呼ばれないので、ここにnullはありえない
                this.labelSaveName.Text = sld.name;
            }
        }

        /// <summary>
        /// Reloads the grid from the file of the selected entry, after confirming that pending
        /// edits may be discarded.
        /// </summary>
        private void changeDataGridViewMaterial()
        {
            if(isEdited)
            {
                DialogResult dialogResult = MessageBox.Show("表示内容が変更されています。\n保存せずに切り替えますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            if ((this.comboBoxSaveList.Text.Length > 0) && (this.comboBoxSaveList.Text == saveListData.DELIM))
            {
                MessageBox.Show("「-----」を選択することはできません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // While new data is shown, choosing index 0 does nothing, so the copied grid remains.
            if(isNew)
            {
                if (this.comboBoxSaveList.SelectedIndex == 0)
                {
                    return;
                }
            }

            // The flags are reset first so the labels reflect the saved state. The grid is cleared
            // before reloading because the fill only appends. The filters are then reapplied to
            // the new rows.
            isNew = false;
            isEdited = false;
            this.setLabelState();
            this.setLabelSaveName();
            this.clearDataGridViewMaterial();
            this.setDataGridViewFromFile();
            this.comboBoxTotal.SelectedIndex = 0;
            this.checkBoxAll.Checked = false;
            this.hideDataGridViewMaterial();
            this.hideCompDataGridViewMaterial();
        }


        /// <summary>
        /// Item positions matter: applyDataGridViewMaterial uses the selected index directly as the
        /// multiplier.
        /// </summary>
        private void setDefault()
        {
            this.comboBoxTotal.Items.Add("-----");
            this.comboBoxTotal.Items.Add("1倍");
            this.comboBoxTotal.Items.Add("2倍");
            this.comboBoxTotal.Items.Add("3倍");
            this.comboBoxTotal.Items.Add("4倍");
            this.comboBoxTotal.Items.Add("5倍");
            this.comboBoxTotal.Items.Add("6倍");
            this.comboBoxTotal.Items.Add("7倍");
            this.comboBoxTotal.Items.Add("8倍");
            this.comboBoxTotal.Items.Add("9倍");
            this.comboBoxTotal.Items.Add("10倍");

            this.comboBoxTotal.SelectedIndex = 0;
        }


        /// <summary>
        /// The values line up with the comboBoxTotal item indices: DELIM1 is "-----" at 0, and B1
        /// to B10 are the multipliers at 1 to 10.
        /// </summary>
        private enum TOTAL
        {
            DELIM1 = 0,
            B1,
            B2,
            B3,
            B4,
            B5,
            B6,
            B7,
            B8,
            B9,
            B10,
        }

        /// <summary>
        /// Cell text captured at CellBeginEdit. CellEndEdit restores it on bad input and compares
        /// against it to detect a change.
        /// </summary>
        string beforeStr = "";
        /// <summary>
        /// Whether the total cell being edited was bracketed, so the value entered is rewrapped in
        /// brackets.
        /// </summary>
        bool isTotalBracket = true;
        /// <summary>
        /// Comment text captured on Enter and compared on Leave to detect an edit.
        /// </summary>
        string beforeComment = "";


        public MaterialEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the total items and the save list selection must exist before the
        /// labels and grid read SelectedIndex.
        /// </summary>
        private void MaterialEditForm_Load(object sender, EventArgs e)
        {
            this.Activate();

            setDefault();
            setLabelState();
            setComboBoxSaveList();
            setLabelSaveName();
            clearDataGridViewMaterial();
            setDataGridViewMaterial();
        }

        /// <summary>
        /// Cancelling the prompt keeps the form open with its unsaved edits.
        /// </summary>
        private void MaterialEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(isEdited)
            {
                DialogResult dialogResult = MessageBox.Show("表示内容が変更されています。\n保存せずに終了しますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void MaterialEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            parent.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// For a null cell, beforeStr becomes empty and the bracket flag is cleared.
        /// </summary>
        private void dataGridViewMaterial_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value != null)
            {
                beforeStr = dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (e.ColumnIndex == 9)
                {
                    if ((beforeStr.Length > 0) && (beforeStr.IndexOf('(') >= 0) && (beforeStr.IndexOf(')') >= 0))
                    {
                        isTotalBracket = true;
                    }
                    else
                    {
                        isTotalBracket = false;
                    }
                }
            }
            else
            {
                beforeStr = "";
                isTotalBracket = false;
            }
        }

        /// <summary>
        /// Total and possession edits must parse as integers once brackets are stripped, or the old
        /// text is restored. A possession edit also recomputes complete against the total.
        /// </summary>
        private void dataGridViewMaterial_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string endStr;

            if (dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value != null)
            {
                if((e.ColumnIndex == 9) || (e.ColumnIndex == 10))
                {
                    endStr = dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value.ToString();
                    int curNum = 0;

                    try
                    {
                        // Each call strips all leading '(' and trailing ')', so "((5))" parses as
                        // 5.
                        endStr = endStr.TrimStart('(');
                        endStr = endStr.TrimEnd(')');
                        curNum = Convert.ToInt32(endStr);
                    }
                    catch (SystemException /*ex*/)
                    {
                        dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value = beforeStr;
                        return;
                    }

                    // A bracketed total keeps its brackets around the trimmed text entered;
                    // otherwise the parsed number is written back, so "007" becomes "7".
                    if ((e.ColumnIndex == 9) && (isTotalBracket))
                    {
                        dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value = "(" + endStr + ")";
                    }
                    else
                    {
                        dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value = curNum.ToString();
                    }

                    // For example, with a total of "(30)" and a possession of 30 the row is
                    // complete, because 30 <= 30.
                    if ((e.ColumnIndex == 10) && (dataGridViewMaterial[e.ColumnIndex - 1, e.RowIndex].Value != null))
                    {
                        string totalStr = dataGridViewMaterial[e.ColumnIndex - 1, e.RowIndex].Value.ToString();
                        int totalNum = 0;
                        totalStr = totalStr.TrimStart('(');
                        totalStr = totalStr.TrimEnd(')');

                        try
                        {
                            totalNum = Convert.ToInt32(totalStr);
                            if (totalNum <= curNum)
                            {
                                dataGridViewMaterial[e.ColumnIndex + 1, e.RowIndex].Value = true;
                            }
                            else
                            {
                                dataGridViewMaterial[e.ColumnIndex + 1, e.RowIndex].Value = false;
                            }
                        }
                        catch (SystemException /*ex*/)
                        {
                            //NOP
                        }
                    }
                    // Any valid total or possession edit marks the form edited, even when the
                    // number is unchanged.
                    if (!isEdited)
                    {
                        this.labelState.Text += "*";
                        isEdited = true;
                    }
                }
            }

            // Other columns count as edited only when their text differs from beforeStr.
            if(dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value != null)
            {
                string afterStr = dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value.ToString();
                if(beforeStr != afterStr)
                {
                    if(!isEdited)
                    {
                        this.labelState.Text += "*";
                        isEdited = true;
                    }
                }
            }
            else if (dataGridViewMaterial[e.ColumnIndex, e.RowIndex].Value == null)
            {
                // Clearing a total or possession that previously held text also counts as an edit.
                if ((e.ColumnIndex == 9) || (e.ColumnIndex == 10))
                {
                    if (beforeStr.Length > 0)
                    {
                        if (!isEdited)
                        {
                            this.labelState.Text += "*";
                            isEdited = true;
                        }
                    }
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.saveDataGridViewMaterial();
        }

        private void buttonDisplay_Click(object sender, EventArgs e)
        {
            this.changeDataGridViewMaterial();
        }

        private void textBoxComment_Enter(object sender, EventArgs e)
        {
            beforeComment = this.textBoxComment.Text;
        }

        /// <summary>
        /// Comment changes are detected only when focus leaves the box.
        /// </summary>
        private void textBoxComment_Leave(object sender, EventArgs e)
        {
            string afterComment = this.textBoxComment.Text;
            if(beforeComment != afterComment)
            {
                if (!isEdited)
                {
                    this.labelState.Text += "*";
                    isEdited = true;
                }
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.applyDataGridViewMaterial();
        }

        private void checkBoxHide_CheckedChanged(object sender, EventArgs e)
        {
            this.hideDataGridViewMaterial();
        }

        private void checkBoxHideComp_CheckedChanged(object sender, EventArgs e)
        {
            this.hideCompDataGridViewMaterial();
        }
    }
}
