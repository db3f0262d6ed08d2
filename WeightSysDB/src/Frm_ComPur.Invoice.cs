/*
 * Pulls text out of the XML that the tax-control invoice interface returns.
 */
using System.Windows.Forms;

namespace WeightSysDB
{
    public partial class Frm_ComPur : Form
    {
        //取税控返回 XML 中某元素的文本，如 GetCode(xml, "FPHM")；找不到返回空串
        private string GetCode(string xml, string tag)
        {
            int start = xml.IndexOf("<" + tag + ">");
            if (start < 0)
            {
                return "";
            }
            // Adding the tag length plus 2 skips the '<' and '>' of the opening tag. For example,
            // with "FPHM" found at index 10, start becomes 10+4+2=16, the first character of the
            // element text.
            start += tag.Length + 2;
            int end = xml.IndexOf("</" + tag + ">", start);
            return end < 0 ? "" : xml.Substring(start, end - start);
        }
    }
}
