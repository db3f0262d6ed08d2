/*
 * Tests whether a string is all digits: a sign, a null or an empty string fails.
 */
using System.Text.RegularExpressions;

namespace WeighttSysDB
{
    //正则判断
    public class RegularFun
    {
        //是否为整数（仅数字）
        public bool IsInteger(string str)
        {
            return str != null && Regex.IsMatch(str, @"^\d+$");
        }
    }
}
