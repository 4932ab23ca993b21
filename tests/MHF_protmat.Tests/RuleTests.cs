/*
 * Checks, without forms, the three parsers and the comparer: protectionData reads one csv armour
 * line in two layouts, ItemBoxComparer orders material names by a box table, and saveListData
 * splits one tab-separated index line. Inputs are built inline so the field positions each parser
 * expects are visible.
 */
using System.Collections.Generic;
using MHF_protmat;
using Xunit;

namespace MHF_protmat.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ProtectionDataReadsDerivedLineOf2025Format()
        {
            // New layout: only the text before → is the name, an empty class gives both jobs and
            // sexes, resistances are 火:n pairs, skills are name:value pairs, and the first
            // material field opens with ←source LVn before its materials.
            protectionData pd = new protectionData("2,ハイレザーヘルム→レザーヘルム改,,2,500 550 600 650 700 750 800,20 22 24 26 28 30 32,1 1 1 2 2 2 2,火:2 水:-1 雷:0 氷:1 龍:0,採取:5 高速収集:3,派生,←レザーヘルムLV7 マカライト鉱石x2 鎧玉x1,マカライト鉱石x1,上鎧玉x1,上鎧玉x1 大地の結晶x1,上鎧玉x2,上鎧玉x2,上鎧玉x3,");

            Assert.Equal("ハイレザーヘルム", pd.name);
            Assert.Equal(protectionData.JOB_BOTH, pd.job);
            Assert.Equal(protectionData.SEX_BOTH, pd.sex);
            Assert.Equal(7, pd.costArraySize);
            Assert.Equal(800, pd.cost[6]);
            Assert.Equal(new[] { 2, -1, 0, 1, 0 }, new[] { pd.resistFire, pd.resistWater, pd.resistThunder, pd.resistIce, pd.resistDragon });
            Assert.Equal(new List<string> { "採取", "高速収集" }, pd.skillName);
            Assert.Equal(new List<int> { 5, 3 }, pd.skillValue);
            Assert.Equal("派生", pd.create);
            Assert.Equal("レザーヘルム", pd.derivation);
            Assert.Equal(7, pd.derivationLv);
            Assert.Equal("マカライト鉱石x2 鎧玉x1", pd.material[0]);
            Assert.Equal("上鎧玉x3", pd.material[6]);

            // Without an LVn part the source level defaults to 7.
            protectionData noLevel = new protectionData("3,レザーヘルム改,,3,1000,35,2,火:3 水:-1 雷:1 氷:1 龍:-1,,派生,←ハイレザーヘルム 大地の結晶x2,,,,,,,");
            Assert.Equal("ハイレザーヘルム", noLevel.derivation);
            Assert.Equal(7, noLevel.derivationLv);
            Assert.Equal("大地の結晶x2", noLevel.material[0]);
        }

        [Fact]
        public void ProtectionDataReadsOldFormatClassAndSameNameBySex()
        {
            // Old layout: half-width ｶﾞﾝﾅｰ女 gives gunner, female and a (女) suffix; resistances are
            // five bare numbers; skill names and values are separate fields, and 見切り with 0 is
            // dropped, leaving 2 skills.
            protectionData pd = new protectionData("1,ギルドガードキャップ,ｶﾞﾝﾅｰ女,5,100 200 300,10 11 12,0 1 2,,3 -2 1 0 4,攻撃 聴覚保護 見切り,3 5 0,生産,火竜の鱗x2,火竜の鱗x1 竜骨【小】x1,上鎧玉x2,,,,");

            Assert.Equal("ギルドガードキャップ(女)", pd.name);
            Assert.Equal(protectionData.JOB_GUNNER, pd.job);
            Assert.Equal(protectionData.SEX_FEMALE, pd.sex);
            Assert.Equal(3, pd.slotArraySize);
            Assert.Equal(new[] { 3, -2, 1, 0, 4 }, new[] { pd.resistFire, pd.resistWater, pd.resistThunder, pd.resistIce, pd.resistDragon });
            Assert.Equal(2, pd.skillMax);
            Assert.Equal(new List<string> { "攻撃", "聴覚保護" }, pd.skillName);
            Assert.Equal("生産", pd.create);
            Assert.Equal("", pd.derivation);
            Assert.Equal("火竜の鱗x1 竜骨【小】x1", pd.material[1]);

            // 剣士男 gives blade and a (男) suffix.
            protectionData blade = new protectionData("1,ギルドガードヘルム,剣士男,5,1,1,1,火:0 水:0 雷:0 氷:0 龍:0,,生産,,,,,,,,");
            Assert.Equal("ギルドガードヘルム(男)", blade.name);
            Assert.Equal(protectionData.JOB_BLADE, blade.job);
            // A line with too few fields gives an empty name instead of throwing.
            Assert.Equal("", new protectionData("1,短い行,,1").name);
        }

        [Fact]
        public void ItemBoxComparerOrdersByBoxThenByName()
        {
            Dictionary<string, string[]> table = new Dictionary<string, string[]>
            {
                { "鉄鉱石", new[] { "1", "鉱石" } },
                { "ケルビの皮", new[] { "4", "素材" } },
            };
            ItemBoxComparer comparer = new ItemBoxComparer(table);

            // Box table entries map a name to a number and a category; box 1 sorts before box 4.
            Assert.True(comparer.Compare("鉄鉱石", "ケルビの皮") < 0);
            // items of the box come before the others, which keep name order
            Assert.True(comparer.Compare("ケルビの皮", "アオキノコ") < 0);
            Assert.True(comparer.Compare("アオキノコ", "鉄鉱石") > 0);
            // Two names outside the table compare by string.CompareTo, and null sorts before any
            // name.
            Assert.Equal("アオキノコ".CompareTo("未登録"), comparer.Compare("アオキノコ", "未登録"));
            Assert.True(comparer.Compare(null, "鉄鉱石") < 0);
            Assert.True(comparer.Compare("鉄鉱石", null) > 0);
        }

        [Fact]
        public void SaveListDataReadsSixTabSeparatedFields()
        {
            // Fields are key, last update, derivation flag (1 gives DERIV_ON), name, path and
            // comment.
            saveListData sld = new saveListData("20261210120000123\t20261210130000456\t1\tリスト\tuser/savelist/20261210120000123_リスト.txt\tメモ");
            Assert.Equal("20261210120000123", sld.key);
            Assert.Equal("20261210130000456", sld.lastUpdate);
            Assert.Equal(saveListData.DERIV_ON, sld.derivation);
            Assert.Equal("リスト", sld.name);
            Assert.Equal("user/savelist/20261210120000123_リスト.txt", sld.path);
            Assert.Equal("メモ", sld.comment);

            // A line without tabs, such as a version header, gives an empty key.
            Assert.Equal("", new saveListData("Version=0.11").key);
        }
    }
}
