/*
 * Shows the save-list entries held by a MainForm and lets the user delete the selected ones. On
 * load, setListViewSaveList rebuilds the list view from parent.saveListDataList, and each row's
 * Tag keeps its entry so deletion can find it again. Deleting removes each selected entry from the
 * parent's list and deletes its file. It then asks the parent to rewrite its index and rebuilds
 * the view. The parent field must be set before the form loads.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MHF_protmat
{
    public class SaveListEditForm : Form
    {
        private System.Windows.Forms.ListView listViewSaveList;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderLastUpdate;
        private System.Windows.Forms.ColumnHeader columnHeaderComment;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Panel panelDown;
        /// <summary>
        /// Set by the opener before the form is shown; both the load handler and deletion
        /// dereference it.
        /// </summary>
        public MainForm parent;

        private void InitializeComponent()
        {
            this.listViewSaveList = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastUpdate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewSaveList
            // 
            this.listViewSaveList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderLastUpdate,
            this.columnHeaderComment});
            this.listViewSaveList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSaveList.FullRowSelect = true;
            this.listViewSaveList.HideSelection = false;
            this.listViewSaveList.Name = "listViewSaveList";
            this.listViewSaveList.TabIndex = 0;
            this.listViewSaveList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "保存名";
            this.columnHeaderName.Width = 200;
            // 
            // columnHeaderLastUpdate
            // 
            this.columnHeaderLastUpdate.Text = "最終更新";
            this.columnHeaderLastUpdate.Width = 130;
            // 
            // columnHeaderComment
            // 
            this.columnHeaderComment.Text = "コメント";
            this.columnHeaderComment.Width = 250;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(3, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(46, 20);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // panelDown
            // 
            this.panelDown.Controls.Add(this.buttonDelete);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(600, 28);
            this.panelDown.TabIndex = 2;
            // 
            // SaveListEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.listViewSaveList);
            this.Controls.Add(this.panelDown);
            this.Name = "SaveListEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存リストの整理";
            this.Load += new System.EventHandler(this.SaveListEditForm_Load);
            this.panelDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void setListViewSaveList()
        {
            this.listViewSaveList.Items.Clear();
            for (int i = 0; i < parent.saveListDataList.Count; i++)
            {
                saveListData sld = parent.saveListDataList[i];
                // Entries with an empty key are left out of the view but stay in the parent's
                // list.
                if (sld.key.Length <= 0)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(new string[] { sld.name, sld.lastUpdate, sld.comment });
                // The row keeps the entry object itself so deleteSaveList can remove it from the
                // parent's list by reference.
                item.Tag = sld;
                this.listViewSaveList.Items.Add(item);
            }
        }

        private void deleteSaveList()
        {
            foreach (ListViewItem item in this.listViewSaveList.SelectedItems)
            {
                saveListData sld = (saveListData)item.Tag;
                // The entry leaves the list before the file is deleted, so it is dropped from the
                // index even if File.Delete throws.
                parent.saveListDataList.Remove(sld);
                try
                {
                    File.Delete(sld.path);
                }
                catch (SystemException ex)
                {
                    MessageBox.Show("以下のファイル削除中にエラーが発生しました。\n" + sld.path + "\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Runs once after all selected entries, then the rows are rebuilt so the view matches
            // the updated list.
            parent.updateSaveListIndexFile();
            setListViewSaveList();
        }

        public SaveListEditForm()
        {
            InitializeComponent();
        }

        private void SaveListEditForm_Load(object sender, EventArgs e)
        {
            setListViewSaveList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewSaveList.SelectedItems.Count == 0)
            {
                MessageBox.Show("何か選択してから削除ボタンを押してください。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult dialogResult = MessageBox.Show("選択した保存リストを削除しますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }
            this.deleteSaveList();
        }
    }
}
