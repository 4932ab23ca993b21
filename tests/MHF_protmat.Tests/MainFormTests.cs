/*
 * Checks MainForm against the bundled csv data: title, the armour list under each filter, the
 * detail labels, the material table in separate and summed derivation modes, multiple selection,
 * clipboard text, config.xml start options, the test button and the quit menu. Each test opens a
 * fresh MainForm after FormTestBase has removed config.xml and saved lists, so default filters
 * apply unless WriteConfig ran first. The table is read through FirstColumn and Row, where Row
 * gives name, 派生元 column, Lv1 to Lv7 and total.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MHF_protmat;
using Xunit;

namespace MHF_protmat.Tests
{
    public class MainFormTests : FormTestBase
    {
        [Fact]
        public void StartLoadsCsvAndShowsFirstArmourOfDefaultFilters()
        {
            MainForm form = OpenMain();

            // Default filters list six head armours, select the first, and the save list holds
            // only its placeholder entry.
            Assert.Equal("MHFPM 0.11", form.Text);
            Assert.Equal(new[] { "レザーヘルム", "ハイレザーヘルム", "レザーヘルム改", "ランポスヘルム", "ギルドガードヘルム(女)", "ＳＰヘルム" }, Items(form));
            Assert.Equal(0, C<ListBox>(form, "listBoxProtection").SelectedIndex);
            Assert.Equal("レザーヘルム Lv7", FirstColumn(form)[0]);
            Assert.Single(form.saveListDataList);
        }

        [Fact]
        public void ListFiltersAndOrder()
        {
            MainForm form = OpenMain();
            // Filters are chosen by combo position, so a change to item order in either combo
            // changes what these indexes mean.
            ComboBox rare = C<ComboBox>(form, "comboBoxRare");
            ComboBox slot = C<ComboBox>(form, "comboBoxSlot");

            rare.SelectedIndex = 3; // 2 以下
            Assert.Equal(new[] { "レザーヘルム", "ハイレザーヘルム", "ランポスヘルム" }, Items(form));
            rare.SelectedIndex = 12; // 3 のみ
            Assert.Equal(new[] { "レザーヘルム改" }, Items(form));
            rare.SelectedIndex = 23; // 6 以上
            Assert.Equal(new[] { "ギルドガードヘルム(女)", "ＳＰヘルム" }, Items(form));
            rare.SelectedIndex = 0;

            slot.SelectedIndex = 3; // 1 のみ: the slots of the last level count
            Assert.Equal(new[] { "レザーヘルム", "ランポスヘルム" }, Items(form));
            // レザーヘルム改 counts here by its Lv7 slots ○○○, not the ○○－ of its Lv1.
            slot.SelectedIndex = 8; // 2 以上
            Assert.Equal(new[] { "ハイレザーヘルム", "レザーヘルム改", "ギルドガードヘルム(女)", "ＳＰヘルム" }, Items(form));
            slot.SelectedIndex = 0;

            C<TextBox>(form, "textBoxName").Text = "ランポス";
            Assert.Equal(new[] { "ランポスヘルム" }, Items(form));
            // Releasing the name filter brings back all six default items.
            C<Button>(form, "buttonNameRelease").PerformClick();
            Assert.Equal(6, Items(form).Count);

            // Unchecking checkBoxCreateEnable widens the list to armours the default hides.
            C<CheckBox>(form, "checkBoxCreateEnable").Checked = false;
            Assert.Contains("訓練用ヘルム", Items(form));
            Assert.Contains("レウスヘルム", Items(form));

            // Sort index 1 must match Array.Sort's default string order.
            C<ComboBox>(form, "comboBoxSort").SelectedIndex = 1;
            string[] sorted = Items(form).ToArray();
            Array.Sort(sorted);
            Assert.Equal(sorted, Items(form));
            Assert.NotEqual("レザーヘルム", Items(form)[0]);

            // Male swaps the (女) variant for (男) and drops レウスヘルム, gunner swaps ランポスヘルム for its Ｓ
            // version, and the leg part lists only グリーヴ names.
            C<RadioButton>(form, "radioButtonMale").Checked = true;
            Assert.Contains("ギルドガードヘルム(男)", Items(form));
            Assert.DoesNotContain("ギルドガードヘルム(女)", Items(form));
            Assert.DoesNotContain("レウスヘルム", Items(form));
            C<RadioButton>(form, "radioButtonGunner").Checked = true;
            Assert.Contains("ランポスヘルムＳ", Items(form));
            Assert.DoesNotContain("ランポスヘルム", Items(form));
            C<RadioButton>(form, "radioButtonPartsLeg").Checked = true;
            Assert.Contains("ＳＰグリーヴ", Items(form));
            Assert.All(Items(form), name => Assert.Contains("グリーヴ", name));
        }

        [Fact]
        public void DetailsOfDerivedArmour()
        {
            MainForm form = OpenMain();
            Select(form, "レザーヘルム改");

            // Label suffixes are levels: slots and defence at Lv1, cost at Lv7; numbers use
            // thousands separators and the full cost adds a z.
            Assert.Equal("○○－", C<Label>(form, "labelSlot1").Text);
            Assert.Equal("○○○", C<Label>(form, "labelSlot7").Text);
            Assert.Equal("35", C<Label>(form, "labelDef1").Text);
            Assert.Equal("1,600", C<Label>(form, "labelCost7").Text);
            Assert.Equal("3", C<Label>(form, "labelRare").Text);
            // Each skill is written as name：value followed by two spaces, including the last one.
            Assert.Equal("採取：7  高速収集：5  ", C<Label>(form, "labelSkill").Text);
            Assert.Equal("ハイレザーヘルム Lv5", C<Label>(form, "labelDerivFrom").Text);
            Assert.Equal("派生", C<Label>(form, "labelCreateType").Text);
            Assert.Equal("9,100z", C<Label>(form, "labelCostAll").Text);
            Assert.Equal("-1", C<Label>(form, "labelResistWater").Text);
            Assert.Equal("-1", C<Label>(form, "labelResistDragon").Text);
        }

        [Fact]
        public void MaterialTableFollowsTheDerivationChain()
        {
            MainForm form = OpenMain();
            Select(form, "レザーヘルム改");

            // 個別表示: one block per armour of the chain, down to the source's level
            Assert.Equal(new[] { "レザーヘルム改 Lv7", "ハイレザーヘルム Lv5", "レザーヘルム Lv7" },
                FirstColumn(form).Where(s => s.Contains(" Lv") && !s.StartsWith("派生")).ToArray());
            // In separate mode the 派生元 column stays empty and the total is 1+2+2+3+3+4 = (15) for
            // this armour alone.
            Assert.Equal(new[] { "  上鎧玉", null, "1", null, "2", "2", "3", "3", "4", "(15)" }, Row(form, "  上鎧玉"));

            // まとめて表示: the chain is summed into the 派生元 column
            C<RadioButton>(form, "radioButtonDerivAll").Checked = true;
            // Summed mode puts the chain's 4 into the 派生元 column, so the total becomes 4+15 =
            // (19); ケルビの皮 comes only from the chain, giving 5 and (5).
            Assert.Equal(new[] { "  上鎧玉", "4", "1", null, "2", "2", "3", "3", "4", "(19)" }, Row(form, "  上鎧玉"));
            Assert.Equal(new[] { "  ケルビの皮", "5", null, null, null, null, null, null, null, "(5)" }, Row(form, "  ケルビの皮"));
            // The heading row's column 9 carries the money total of the whole chain, against
            // 9,100z for the armour alone in labelCostAll.
            Assert.Equal("13,850z", Row(form, "レザーヘルム改 Lv7")[9]);
            // Row 1 names the source with its level and a trailing space.
            Assert.Equal("派生：ハイレザーヘルム Lv5 ", FirstColumn(form)[1]);
        }

        [Fact]
        public void MaterialTableLevelRangeSlotRowsAndBoxOrder()
        {
            MainForm form = OpenMain();

            // Default order differs from item box order until checkBoxItemBoxSort is checked.
            string[] boxOrder = { "  鉄鉱石", "  ケルビの皮", "  鎧玉" };
            Assert.NotEqual(boxOrder, FirstColumn(form).Where(s => s.StartsWith("  ")).ToArray());
            C<CheckBox>(form, "checkBoxItemBoxSort").Checked = true;
            Assert.Equal(boxOrder, FirstColumn(form).Where(s => s.StartsWith("  ")).ToArray());

            C<ComboBox>(form, "comboBoxStrengthenedStartLevel").SelectedIndex = 3; // Lv3
            C<ComboBox>(form, "comboBoxStrengthenedLevel").SelectedIndex = 4;      // ~ Lv5
            // Only Lv3 to Lv5 remain: ケルビの皮 drops out since its amounts sit at Lv1, Lv2 and Lv6,
            // and the heading shows the end level Lv5.
            Assert.Equal(new[] { "レザーヘルム Lv5", "スロット ", "防御力 ", "  鉄鉱石", "  鎧玉" }, FirstColumn(form));
            // 鎧玉 keeps only Lv4 1 and Lv5 2, so its total is (3).
            Assert.Equal(new[] { "  鎧玉", null, null, null, null, "1", "2", null, null, "(3)" }, Row(form, "  鎧玉"));
            Assert.Equal("750z", Row(form, "レザーヘルム Lv5")[9]);

            C<CheckBox>(form, "checkBoxSlotDef").Checked = false;
            // Unchecking checkBoxSlotDef removes the slot and defence rows.
            Assert.Equal(new[] { "レザーヘルム Lv5", "  鉄鉱石", "  鎧玉" }, FirstColumn(form));
        }

        [Fact]
        public void MultipleSelectionShowsMergesAndClears()
        {
            MainForm form = OpenMain();
            ListBox multi = C<ListBox>(form, "listBoxMulti");
            C<Button>(form, "buttonMultiAdd").PerformClick();
            Select(form, "ランポスヘルム");
            C<Button>(form, "buttonMultiAdd").PerformClick();
            // Each add selects its armour in listBoxMulti, so both entries are selected.
            Assert.Equal(2, multi.SelectedItems.Count);

            C<Button>(form, "buttonMultiDisplay").PerformClick();
            // Multi display locks the main list and shows a block per chosen armour.
            Assert.False(C<ListBox>(form, "listBoxProtection").Enabled);
            Assert.Contains("レザーヘルム Lv7", FirstColumn(form));
            Assert.Contains("ランポスヘルム Lv7", FirstColumn(form));

            C<CheckBox>(form, "checkBoxMultiAll").Checked = true;
            // checkBoxMultiAll forces summed derivation mode and merges into the last chosen
            // armour.
            Assert.True(C<RadioButton>(form, "radioButtonDerivAll").Checked);
            Assert.DoesNotContain("レザーヘルム Lv7", FirstColumn(form));
            Assert.Equal("3,850z", Row(form, "ランポスヘルム Lv7")[9]);
            // The 派生元 column holds レザーヘルム's 8 鎧玉, so the total is 8+1+1+2+2+3 = (17).
            Assert.Equal(new[] { "  鎧玉", "8", null, null, "1", "1", "2", "2", "3", "(17)" }, Row(form, "  鎧玉"));

            C<Button>(form, "buttonMultiClear").PerformClick();
            // Clearing unlocks the list and returns to the single current selection.
            Assert.True(C<ListBox>(form, "listBoxProtection").Enabled);
            Assert.Equal("ランポスヘルム Lv7", FirstColumn(form)[0]);

            C<Button>(form, "buttonMultiDelete").PerformClick();
            Assert.Empty(multi.Items);
            // Deleting empties the multi list and disables its display button.
            Assert.False(C<Button>(form, "buttonMultiDisplay").Enabled);
        }

        [Fact]
        public void ClipboardCopiesAlignedTable()
        {
            MainForm form = OpenMain();
            C<CheckBox>(form, "checkBoxItemBoxSort").Checked = true;

            // Text is padded into fixed-width columns with CRLF line ends; slot and defence labels
            // are right-aligned and each level column is seven characters wide.
            C<Button>(form, "buttonClipboardCopy").PerformClick();
            string all = Clipboard.GetText();
            Assert.Equal(
                "素材名                   Lv1    Lv2    Lv3    Lv4    Lv5    Lv6    Lv7    合計\r\n" +
                "レザーヘルム Lv7                                                          1,750z \r\n" +
                "                スロット －－－ －－－ －－－ ○－－ ○－－ ○－－ ○－－        \r\n" +
                "                  防御力 5      7      9      11     13     15     17            \r\n" +
                "  鉄鉱石                 1             2                                  (3)    \r\n" +
                "  ケルビの皮             2      1                           2             (5)    \r\n" +
                "  鎧玉                                        1      2      2      3      (8)    \r\n", all);

            // Totals-only output keeps just the name and 合計 columns.
            C<Button>(form, "buttonTotalOnly").PerformClick();
            string totals = Clipboard.GetText();
            Assert.Equal(
                "素材名                   合計\r\n" +
                "レザーヘルム Lv7         1,750z \r\n" +
                "  鉄鉱石                 (3)    \r\n" +
                "  ケルビの皮             (5)    \r\n" +
                "  鎧玉                   (8)    \r\n", totals);

            // Edit menu items 0 and 1 give the same texts as the two buttons.
            ToolStripMenuItem edit = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
            edit.DropDownItems[0].PerformClick();
            Assert.Equal(all, Clipboard.GetText());
            edit.DropDownItems[1].PerformClick();
            Assert.Equal(totals, Clipboard.GetText());
        }

        [Fact]
        public void ConfigXmlSetsStartOptions()
        {
            // Values are matched as text: ON for the box order, true and false for flags, OFF for
            // the total's parentheses.
            WriteConfig("性別", "男", "職業", "ガンナー", "部位", "腕", "派生元表示", "まとめて表示",
                "合計のカッコ", "OFF", "ボックス順", "ON", "性別区別", "false", "テストボタン出力", "true");
            MainForm form = OpenMain();

            Assert.True(C<RadioButton>(form, "radioButtonMale").Checked);
            Assert.True(C<RadioButton>(form, "radioButtonGunner").Checked);
            Assert.True(C<RadioButton>(form, "radioButtonPartsArm").Checked);
            Assert.True(C<RadioButton>(form, "radioButtonDerivAll").Checked);
            Assert.True(C<CheckBox>(form, "checkBoxItemBoxSort").Checked);
            Assert.True(C<Button>(form, "buttonTest").Visible);
            // 性別区別 false lists both sex variants, while gunner removes ランポスアーム.
            Assert.Contains("ギルドガードアーム(男)", Items(form));
            Assert.Contains("ギルドガードアーム(女)", Items(form));
            Assert.DoesNotContain("ランポスアーム", Items(form));

            Select(form, "レザーアーム");
            Assert.Equal(new[] { "  鉄鉱石", "  ケルビの皮", "  鎧玉" }, FirstColumn(form).Where(s => s.StartsWith("  ")).ToArray());
            // With 合計のカッコ OFF the total reads 8 instead of (8).
            Assert.Equal("8", Row(form, "  鎧玉")[9]);
        }

        [Fact]
        public void TestButtonStepsThroughTheList()
        {
            // A one millisecond output delay keeps the run short.
            WriteConfig("テストボタン出力", "true", "出力ミリ秒", "1");
            MainForm form = OpenMain();

            C<Button>(form, "buttonTest").PerformClick();
            // The test button steps the selection to the last of the six items and shows its
            // table.
            Assert.Equal(5, C<ListBox>(form, "listBoxProtection").SelectedIndex);
            Assert.Equal("ＳＰヘルム Lv7", FirstColumn(form)[0]);
        }

        [Fact]
        public void QuitMenuClosesTheWindow()
        {
            MainForm form = OpenMain();
            ToolStripMenuItem file = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
            // File menu item 3 closes and disposes the window.
            file.DropDownItems[3].PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
