/*
 * Drives the material edit form and the save-list manager through their controls, with a MainForm
 * as parent, and checks the grid, the state label and the files written under user/savelist.
 * FormTestBase clears saved lists before every test, so positions such as saveListDataList[1] come
 * only from lists saved within the same test. The delete step calls a non-public method of
 * SaveListEditForm through reflection.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MHF_protmat;
using Xunit;

namespace MHF_protmat.Tests
{
    /// <summary>
    /// Inherits the cleaned working folder and form disposal from FormTestBase.
    /// </summary>
    public class EditFormTests : FormTestBase
    {
        [Fact]
        public void EditTicksHidesAndSavesTheTable()
        {
            MainForm main = OpenMain();
            // isNew true opens the main window's current table; the default save name is the first
            // armour and its level joined by an underscore, unlike the space in the grid heading.
            MaterialEditForm edit = Show(new MaterialEditForm { parent = main, isNew = true });
            DataGridView grid = C<DataGridView>(edit, "dataGridViewMaterial");
            // Columns 9, 10 and 11 are total, held count and done flag; every cell edit and flag
            // check below uses these indexes.
            Assert.Equal(new[] { "合計", "所持数", "完了" }, new[] { grid.Columns[9].HeaderText, grid.Columns[10].HeaderText, grid.Columns[11].HeaderText });
            Assert.Equal(FirstColumn(main), FirstColumn(edit));
            Assert.Equal("レザーヘルム_Lv7", C<ComboBox>(edit, "comboBoxSaveList").Text);

            int ore = FirstColumn(edit).IndexOf("  鉄鉱石");
            // With held 2 the done flag stays false; once total and held both read (3) it turns
            // true.
            EditCell(grid, 10, ore, "2");
            Assert.Equal(false, grid[11, ore].Value);
            EditCell(grid, 9, ore, "(3)");
            EditCell(grid, 10, ore, "(3)");
            Assert.Equal(true, grid[11, ore].Value);
            // An edit on an unsaved new table adds an asterisk to the state label.
            Assert.Equal("新規*", C<Label>(edit, "labelState").Text);

            // checkBoxAll with buttonApply sets the done flag on the material rows, while the
            // heading row 0 keeps a null flag cell.
            C<CheckBox>(edit, "checkBoxAll").Checked = true;
            C<Button>(edit, "buttonApply").PerformClick();
            int[] materialRows = { FirstColumn(edit).IndexOf("  ケルビの皮"), FirstColumn(edit).IndexOf("  鎧玉"), ore };
            Assert.All(materialRows, row => Assert.Equal(true, grid[11, row].Value));
            Assert.Null(grid[11, 0].Value);

            // checkBoxHideComp hides done rows but leaves the heading row; checkBoxHide then hides
            // column 2 while the total column stays visible.
            C<CheckBox>(edit, "checkBoxHideComp").Checked = true;
            Assert.All(materialRows, row => Assert.False(grid.Rows[row].Visible));
            Assert.True(grid.Rows[0].Visible);
            C<CheckBox>(edit, "checkBoxHide").Checked = true;
            Assert.False(grid.Columns[2].Visible);
            Assert.True(grid.Columns[9].Visible);

            C<ComboBox>(edit, "comboBoxSaveList").Text = "リストA";
            C<Button>(edit, "buttonSave").PerformClick();
            Assert.Equal("編集", C<Label>(edit, "labelState").Text);
            // Index 0 holds the placeholder entry, so the first saved list lands at 1, in a file
            // named key_name.txt.
            saveListData saved = main.saveListDataList[1];
            Assert.Equal("user/savelist/" + saved.key + "_リストA.txt", saved.path);
            // Index fields are key, last update (equal to the key on a first save), derivation
            // flag 0, name, path and an empty comment.
            Assert.Contains(saved.key + "\t" + saved.key + "\t0\tリストA\t" + saved.path + "\t", File.ReadAllLines("user/savelist/index.txt"));
            // Held was typed as (3) but is written as 3, while the total keeps its parentheses and
            // the flag is written as True.
            Assert.Contains("  鉄鉱石\t\t1\t\t2\t\t\t\t\t(3)\t3\tTrue", File.ReadAllLines(saved.path));

            // 表示 of a list keeps its completed rows hidden
            C<Button>(edit, "buttonDisplay").PerformClick();
            Assert.All(materialRows, row => Assert.False(grid.Rows[row].Visible));
        }

        [Fact]
        public void OpenShowsLatestSaveThenAnotherAndSavesItsComment()
        {
            MainForm main = OpenMain();
            saveListData first = SaveList(main, "リストA");
            Select(main, "ランポスヘルム");
            SaveList(main, "リストB");

            // Opening with isNew false shows the latest save, リストB, whose table starts with
            // ランポスヘルム.
            MaterialEditForm open = Show(new MaterialEditForm { parent = main, isNew = false });
            Assert.Equal("リストB", C<Label>(open, "labelSaveName").Text);
            Assert.Equal("ランポスヘルム Lv7", FirstColumn(open)[0]);

            // Combo index 1 picks the older list once 表示 is pressed.
            C<ComboBox>(open, "comboBoxSaveList").SelectedIndex = 1;
            C<Button>(open, "buttonDisplay").PerformClick();
            Assert.Equal("リストA", C<Label>(open, "labelSaveName").Text);
            Assert.Equal("レザーヘルム Lv7", FirstColumn(open)[0]);

            C<TextBox>(open, "textBoxComment").Text = "メモ";
            // Saving an opened list keeps its path and order; a new MainForm reads the comment
            // back from the index file.
            C<Button>(open, "buttonSave").PerformClick();
            MainForm restarted = OpenMain();
            Assert.Equal(new[] { "-----", "リストA", "リストB" }, restarted.saveListDataList.Select(s => s.name).ToArray());
            Assert.Equal("メモ", restarted.saveListDataList[1].comment);
            Assert.Equal(first.path, restarted.saveListDataList[1].path);
        }

        [Fact]
        public void SaveListEditDeletesTheSelectedList()
        {
            MainForm main = OpenMain();
            saveListData first = SaveList(main, "リストA");
            saveListData second = SaveList(main, "リストB");

            // The list view shows saved names without the placeholder entry.
            SaveListEditForm form = Show(new SaveListEditForm { parent = main });
            ListView list = C<ListView>(form, "listViewSaveList");
            Assert.Equal(new[] { "リストA", "リストB" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            list.Items[0].Selected = true;
            // deleteSaveList is non-public, so it is reached by reflection; it removes the file,
            // the index line, the entry in main.saveListDataList and the list item.
            typeof(SaveListEditForm).GetMethod("deleteSaveList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

            Assert.False(File.Exists(first.path));
            Assert.True(File.Exists(second.path));
            string index = File.ReadAllText("user/savelist/index.txt");
            Assert.DoesNotContain(first.key, index);
            Assert.Contains(second.key + "\t", index);
            Assert.Equal(new[] { "-----", "リストB" }, main.saveListDataList.Select(s => s.name).ToArray());
            Assert.Single(list.Items);
        }
    }
}
