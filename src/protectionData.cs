/*
 * Builds one armour record from a comma-separated line, reading name, job and sex keywords,
 * rarity, space-separated per-level cost, defense and slot lists, resistances, skills, derivation
 * source and level, and material columns. Two column layouts are told apart by a column count of
 * exactly 18 or a ':' in column 7; the newer one sets csvFormatAdjust to 2, which shifts every
 * column read from index 11 onward two places left. Each field that fails to parse shows a message
 * box and keeps its default, and parsing carries on. The properties hand out the internal arrays
 * and lists themselves, so callers' writes change this record.
 */
using System;

namespace MHF_protmat
{
    //防具
    public class protectionData
    {
        private int jobType;
        private int maleFemale;
        private string protectionName = "";
        private int rareValue = 1;
        /// <summary>
        /// Fixed at MAX_LEVEL entries; values sit at their token index, and thisCostArraySize
        /// counts only non-empty tokens.
        /// </summary>
        private int[] costArray = new int[protectionData.MAX_LEVEL];
        private int thisCostArraySize;

        private int[] defenseArray = new int[protectionData.MAX_LEVEL];
        private int thisDefenseArraySize;

        private int[] slotArray = new int[protectionData.MAX_LEVEL];
        private int thisSlotArraySize;

        private int thisResistFire;
        private int thisResistWater;
        private int thisResistThunder;
        private int thisResistIce;
        private int thisResistDragon;

        private System.Collections.Generic.List<string> skillNameList
            = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<int> skillValueList
            = new System.Collections.Generic.List<int>();
        private int skillSize;

        private string createType = "";
        private string derivationFrom = "";
        /// <summary>
        /// Stays MAX_LEVEL (7) when the derivation text has no "LV" part or no derivation is found.
        /// </summary>
        private int derivationLevel = MAX_LEVEL;
        private string[] materialArray = new string[protectionData.MAX_LEVEL];

        public const int JOB_BOTH = 0;
        public const int JOB_BLADE = 1;
        public const int JOB_GUNNER = 2;

        public const int SEX_BOTH = 0;
        public const int SEX_MALE = 1;
        public const int SEX_FEMALE = 2;

        public const int MAX_LEVEL = 7;

        /// <summary>
        /// 0 for the old layout, 2 for the 2025 layout; subtracted from column indices 11 and 12
        /// onward.
        /// </summary>
        private int csvFormatAdjust;

        /// <summary>
        /// Leaves numbers 0, rarity 1, name "" and every material "" so callers can read an empty
        /// record.
        /// </summary>
        public protectionData()
        {
            for (int i = 0; i < MAX_LEVEL; i++)
            {
                materialArray[i] = "";
            }
        }

        public protectionData(string csvLine)
        {
            string[] tmpArray = csvLine.Split(',');
            // Split never returns null; with fewer than 18 columns the record keeps its field
            // defaults, and materialArray entries stay null, unlike the parameterless constructor.
            if (tmpArray == null || tmpArray.Length < 18)
            {
                return;
            }

            // The name is the text before the first "→", e.g. "A→B" gives "A".
            if (tmpArray[1].IndexOf("→") >= 0)
            {
                protectionName = tmpArray[1].Substring(0, tmpArray[1].IndexOf("→"));
            }
            else
            {
                protectionName = tmpArray[1];
            }

            // Job and sex are read independently from the same column; "剣士" is tested before the
            // gunner keyword, and no match means both.
            if (tmpArray[2].IndexOf("剣士") >= 0)
            {
                jobType = JOB_BLADE;
            }
            else if (tmpArray[2].IndexOf("ｶﾞﾝﾅｰ") >= 0)
            {
                jobType = JOB_GUNNER;
            }
            else
            {
                jobType = JOB_BOTH;
            }
            if (tmpArray[2].IndexOf("男") >= 0)
            {
                maleFemale = SEX_MALE;
            }
            else if (tmpArray[2].IndexOf("女") >= 0)
            {
                maleFemale = SEX_FEMALE;
            }
            else
            {
                maleFemale = SEX_BOTH;
            }

            try
            {
                // On failure rareValue keeps its default of 1.
                rareValue = System.Convert.ToInt32(tmpArray[3]);
            }
            catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[3]); }

            try
            {
                // Blank tokens from double spaces are skipped but still advance i, e.g. "10  20"
                // stores 10 at [0] and 20 at [2] with size 2; more than MAX_LEVEL tokens throws,
                // stopping the loop.
                string[] valueArray = tmpArray[4].Split(' ');
                thisCostArraySize = valueArray.Length;
                for (int i = 0; i < valueArray.Length; i++)
                {
                    if (valueArray[i].Length != 0)
                    {
                        costArray[i] = System.Convert.ToInt32(valueArray[i]);
                    }
                    else
                    {
                        thisCostArraySize--;
                    }
                }
            }
            catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[4]); }

            try
            {
                string[] valueArray = tmpArray[5].Split(' ');
                thisDefenseArraySize = valueArray.Length;
                for (int i = 0; i < valueArray.Length; i++)
                {
                    if (valueArray[i].Length != 0)
                    {
                        defenseArray[i] = System.Convert.ToInt32(valueArray[i]);
                    }
                    else
                    {
                        thisDefenseArraySize--;
                    }
                }
            }
            catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[5]); }

            try
            {
                string[] valueArray = tmpArray[6].Split(' ');
                thisSlotArraySize = valueArray.Length;
                for (int i = 0; i < valueArray.Length; i++)
                {
                    if (valueArray[i].Length != 0)
                    {
                        slotArray[i] = System.Convert.ToInt32(valueArray[i]);
                    }
                    else
                    {
                        thisSlotArraySize--;
                    }
                }
            }
            catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[6]); }

            //2025フォーマット対応
            if (tmpArray.Length == 18
                    || (tmpArray[7].Length != 0 && tmpArray[7].IndexOf(":") >= 0))
            {
                //2025フォーマット
                try
                {
                    // Trim keeps a leading space from yielding an empty first token; the five
                    // "label:value" tokens are read in fixed order fire, water, thunder, ice,
                    // dragon, e.g. "a:3 b:-1 c:0 d:2 e:1" gives 3, -1, 0, 2, 1.
                    tmpArray[7] = tmpArray[7].Trim();
                    string[] resistArray = tmpArray[7].Split(' ');
                    string[] resistValue;
                    resistValue = resistArray[0].Split(':');
                    thisResistFire = System.Convert.ToInt32(resistValue[1]);
                    resistValue = resistArray[1].Split(':');
                    thisResistWater = System.Convert.ToInt32(resistValue[1]);
                    resistValue = resistArray[2].Split(':');
                    thisResistThunder = System.Convert.ToInt32(resistValue[1]);
                    resistValue = resistArray[3].Split(':');
                    thisResistIce = System.Convert.ToInt32(resistValue[1]);
                    resistValue = resistArray[4].Split(':');
                    thisResistDragon = System.Convert.ToInt32(resistValue[1]);
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[7]); }
                // Set outside the try, so later columns shift even if the resistances failed to
                // parse.
                csvFormatAdjust = 2;
            }
            else
            {
                //旧フォーマット
                try
                {
                    // The old layout keeps five bare numbers in column 8 in the same order; column
                    // 7 is not read.
                    string[] resistArray = tmpArray[8].Split(' ');
                    thisResistFire = System.Convert.ToInt32(resistArray[0]);
                    thisResistWater = System.Convert.ToInt32(resistArray[1]);
                    thisResistThunder = System.Convert.ToInt32(resistArray[2]);
                    thisResistIce = System.Convert.ToInt32(resistArray[3]);
                    thisResistDragon = System.Convert.ToInt32(resistArray[4]);
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[8]); }
            }

            if (tmpArray.Length == 18
                    || (tmpArray[8].Length != 0 && tmpArray[8].IndexOf(":") >= 0))
            {
                //2025フォーマット
                try
                {
                    // In the new layout column 8 holds "name:value" skill tokens, e.g. "x:10 y:-5"
                    // gives names x, y and values 10, -5; an empty column leaves skillSize 0.
                    tmpArray[8] = tmpArray[8].Trim(); 
                    if (tmpArray[8].Length != 0)
                    {
                        string[] tmpSkillArray = tmpArray[8].Split(' ');
                        skillSize = tmpSkillArray.Length;
                        for (int i = 0; i < skillSize; i++)
                        {
                            string[] tmpSkillItem = tmpSkillArray[i].Split(':');
                            skillNameList.Add(tmpSkillItem[0]);
                            skillValueList.Add(System.Convert.ToInt32(tmpSkillItem[1]));
                        }
                    }
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[8]); }
            }
            else
            {
                //旧フォーマット
                try
                {
                    // Old layout: values come from column 10, dropping blanks and "0", and
                    // skillSize becomes the count kept. Example: "10 0 5" gives [10, 5] and size
                    // 2.
                    string[] tmpSkillValueArray = tmpArray[10].Split(' ');
                    skillSize = tmpSkillValueArray.Length;
                    for (int i = 0; i < skillSize; i++)
                    {
                        if (tmpSkillValueArray[i].Length != 0 && tmpSkillValueArray[i] != "0")
                        {
                            skillValueList.Add(System.Convert.ToInt32(tmpSkillValueArray[i]));
                        }
                    }
                    skillSize = skillValueList.Count;
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[10]); }
                try
                {
                    // Names are the first skillSize tokens of column 9 taken by position; fewer
                    // tokens than skillSize throws and stops adding.
                    string[] tmpSkillNameArray = tmpArray[9].Split(' ');
                    for (int i = 0; i < skillSize; i++)
                    {
                        skillNameList.Add(tmpSkillNameArray[i]);
                    }
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpArray[9]); }
            }

            // Column 11 in the old layout, 9 in the new one.
            createType = tmpArray[11 - csvFormatAdjust];
            // A derivation is parsed when the create type contains "派生" or the next column starts
            // with "←".
            if (createType.Length != 0 && createType.IndexOf("派生") >= 0
                 || (tmpArray[12 - csvFormatAdjust].Length != 0 && tmpArray[12 - csvFormatAdjust].StartsWith("←")))
            {
                // The first space-separated token is the source, e.g. "←AbcLV5 m1" gives the
                // source token "←AbcLV5".
                string[] tmpDerivationArray = tmpArray[12 - csvFormatAdjust].Split(' ');
                string tmpDerivationFrom = tmpDerivationArray[0];
                string tmpDerivationLv = MAX_LEVEL.ToString();
                try
                {
                    // The source token is cut from the column, so it now holds only "m1"; this
                    // column is also material[0] below.
                    if (tmpArray[12 - csvFormatAdjust].Length > tmpDerivationFrom.Length)
                    {
                        tmpArray[12 - csvFormatAdjust] =
                                tmpArray[12 - csvFormatAdjust].Substring(tmpDerivationFrom.Length + 1);
                    }
                    else
                    {
                        // No text follows the source token, so material[0] becomes "".
                        tmpArray[12 - csvFormatAdjust] = "";
                    }
                    // TrimStart removes every leading "←". "AbcLV5" then splits into source "Abc"
                    // and level text "5".
                    tmpDerivationFrom = tmpDerivationFrom.TrimStart('←');
                    derivationFrom = tmpDerivationFrom;
                    if (tmpDerivationFrom.IndexOf("LV") >= 0)
                    {
                        derivationFrom = tmpDerivationFrom.Substring(0,
                                    tmpDerivationFrom.IndexOf("LV"));
                        tmpDerivationLv = tmpDerivationFrom.Substring(tmpDerivationFrom.IndexOf("LV") + 2);
                    }
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpDerivationArray[0]); }
                try
                {
                    // Text after "LV" that is not a number leaves derivationLevel at MAX_LEVEL.
                    derivationLevel = System.Convert.ToInt32(tmpDerivationLv);
                }
                catch (System.SystemException e) { ShowErrorMessage(e, tmpDerivationArray[0]); }
            }

            // Materials are the MAX_LEVEL consecutive columns starting at the derivation column:
            // 12–18 in the old layout, 10–16 in the new one.
            for (int i = 0; i < MAX_LEVEL; i++)
            {
                materialArray[i] = tmpArray[i + 12 - csvFormatAdjust];
            }
            // Done after all parsing, so error messages show the name without the sex suffix; the
            // derivation source gets this record's own sex.
            protectionName = checkSameNameBySex(protectionName, maleFemale);
            derivationFrom = checkSameNameBySex(derivationFrom, maleFemale);
        }

        //同名で別の性別の防具ならば、男女を文言の最後に付加する
        private string checkSameNameBySex(string str, int sex)
        {
            // Null or empty strings pass through. Only names containing either marker get "(女)" or
            // "(男)", and SEX_BOTH leaves them unchanged.
            if (str != null && str.Length != 0)
            {
                if (str.IndexOf("ギルドガード") >= 0 || str.IndexOf("Ｇ・ガード") >= 0)
                {
                    switch (sex)
                    {
                        case SEX_FEMALE:
                            str += "(女)";
                            break;
                        case SEX_MALE:
                            str += "(男)";
                            break;
                        default:
                            break;
                    }
                }
            }
            return str;
        }
        private void ShowErrorMessage(System.Exception ex, string extraMessage)
        {
            // Modal, so parsing pauses until the user closes it; shows whatever protectionName
            // holds so far.
            System.Windows.Forms.MessageBox.Show(
                    "【防具名称】\n" + protectionName
                            + "\n\n【該当データ】\n" + extraMessage
                            + "\n\n【エラー内容】\n" + ex.Message,
                    "データ不正");
        }
        /// <summary>
        /// Uses no instance state. Values 1–3 fill that many markers; 0, negatives and values above
        /// 3 all show as empty.
        /// </summary>
        public string getSlotStr(int slot)
        {
            string ret = "";
            switch (slot)
            {
                case 0:
                    ret = "－－－";
                    break;
                case 1:
                    ret = "○－－";
                    break;
                case 2:
                    ret = "○○－";
                    break;
                case 3:
                    ret = "○○○";
                    break;
                default:
                    ret = "－－－";
                    break;
            }
            return ret;
        }

        public string name { get { return this.protectionName; } }
        public int job { get { return this.jobType; } }
        public int sex { get { return this.maleFemale; } }
        public int rare { get { return this.rareValue; } }
        /// <summary>
        /// Arrays always have MAX_LEVEL entries; the matching *ArraySize property counts non-empty
        /// tokens, not the last filled index.
        /// </summary>
        public int[] cost { get { return this.costArray; } }
        public int costArraySize { get { return this.thisCostArraySize; } }
        public int[] defense { get { return this.defenseArray; } }
        public int defenseArraySize { get { return this.thisDefenseArraySize; } }
        public int[] slot { get { return this.slotArray; } }
        public int slotArraySize { get { return this.thisSlotArraySize; } }
        public int resistFire { get { return this.thisResistFire; } }
        public int resistWater { get { return this.thisResistWater; } }
        public int resistThunder { get { return this.thisResistThunder; } }
        public int resistIce { get { return this.thisResistIce; } }
        public int resistDragon { get { return this.thisResistDragon; } }
        /// <summary>
        /// In the old layout this equals the kept value count; in the new one it is the token count
        /// set before the skills are added.
        /// </summary>
        public int skillMax { get { return this.skillSize; } }
        public System.Collections.Generic.List<string> skillName { get { return this.skillNameList; } }
        public System.Collections.Generic.List<int> skillValue { get { return this.skillValueList; } }
        public string create { get { return this.createType; } }
        public string derivation { get { return this.derivationFrom; } }

        public int derivationLv { get { return this.derivationLevel; } }
        public string[] material { get { return this.materialArray; } }
    }
}
