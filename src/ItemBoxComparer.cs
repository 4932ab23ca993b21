/*
 * Sorts string keys by a number looked up for each key in a dictionary of string arrays, where the
 * first element of a key's array is parsed as an int. Keys whose number parses come first in
 * ascending order, then keys without one, which are ordered by string comparison, while null keys
 * go before everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MHF_protmat
{
    public class ItemBoxComparer : IComparer<string>
    {
        // このクラス内だけで使用できる変数
        Dictionary<string, string[]> itemDict;

        /// <summary>
        /// The dictionary is kept by reference, so later changes to it are seen by Compare, and it
        /// must be non-null once Compare gets two non-null keys.
        /// </summary>
        public ItemBoxComparer(Dictionary<string, string[]> dict)
        {
            //仮引数dictを変数itemDictに代入
            itemDict = dict;
        }

        public int Compare(string x, string y)
        {
            //xとyの大小を比較し
            //xが大きい場合は正の値、同じ場合は0、yの方が大きい場合はマイナスの値を戻す
            int valueX = 0;
            int valueY = 0;
            //価格で比較できればtrue
            bool compareX = false;
            bool compareY = false;

            //xとyのnullチェック
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                // A null x ranks below any non-null y, so nulls gather at the start of an
                // ascending sort.
                return -1;
            }
            if (y == null)
            {
                return 1;
            }

            if (x == null || y == null)
            {
                throw new ArgumentException();
            }

            //変数itemDictに指定した要素があるかどうか
            if (itemDict.ContainsKey(x))
            {
                //配列値を変数valueArrayに取り出し
                string[] valueArray = itemDict[x];
                // Any SystemException from the parse, such as FormatException for text or
                // IndexOutOfRangeException for an empty array, leaves compareX false, so the key
                // joins the unnumbered group.
                try
                {
                    valueX = System.Convert.ToInt32(valueArray[0]);
                    compareX = true;
                }
                catch (System.SystemException) 
                {
                }
            }
            if (itemDict.ContainsKey(y))
            {
                string[] valueArray = itemDict[y];
                try
                {
                    valueY = System.Convert.ToInt32(valueArray[0]);
                    compareY = true;
                }
                catch (System.SystemException) 
                {
                }
            }
            if (compareX && compareY)
            {
                // Example: values 300 and 1200 give -900, so x sorts first.
                return valueX - valueY;
            }
            //価格で比較できる方を先にする
            if (compareX != compareY)
            {
                // Example: x parses and y does not, so -1 puts x ahead.
                return compareX ? -1 : 1;
            }
            // Neither key has a number: culture-sensitive String.CompareTo decides.
            return x.CompareTo(y);
        }
    }
}
