// Placeholders until issue 6 (DBOperate.Print.cs, Frm_ComPur.Invoice.cs) is merged; the lead drops this file then.
using System.Drawing.Printing;

namespace WeightSysDB
{
    public partial class Frm_ComPur
    {
        private string GetCode(string xml, string tag) { return ""; }
    }
}

namespace WeightSysDB.WeightSysDBClass
{
    partial class DBOperate
    {
        public void UpdInvoicedTag(string barcode) { }
        public string ConvertSum(string amount) { return ""; }
        public void printDocument_PrintInvoice(object sender, PrintPageEventArgs e) { }
        public void printDocument_PrintInvoiceNM(object sender, PrintPageEventArgs e) { }
        public void printDocument_PrintInvoiceOLD(object sender, PrintPageEventArgs e) { }
        public void printDocument_PrintInvoiceCustom(object sender, PrintPageEventArgs e) { }
        public void printDocument_CustomGrainInvoice(object sender, PrintPageEventArgs e) { }
        public void printDocument_PrintInvoicegc(object sender, PrintPageEventArgs e) { }
    }
}
