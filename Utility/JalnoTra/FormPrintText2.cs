/*
 * Supplies the sample receipt that the inherited FormPrintText form prints, passing the isUS flag
 * through to the base constructor and overriding only the list of lines.
 */
namespace JalnoTra
{
    /// <summary>The complex test print as a sample receipt (the main window's form).</summary>
    public class FormPrintText2 : FormPrintText
    {
        public FormPrintText2(bool isUS)
            : base(isUS)
        {
        }

        protected override string[] Sample(bool isUS)
        {
            // isUS picks English or Chinese text. Both lists hold the same ten entries, each a
            // style code, a bar and the text, with identical codes in the same order.
            return isUS
                ? new[] { "CWB|SAMPLE STORE", "C|123 Main Street", "|Receipt No: 000128", "U|Item         Qty    Price",
                    "|Coffee         2     7.00", "|Sandwich       1     5.50", "BW|TOTAL       12.50", "I| PAID BY CARD ",
                    "R|Thank you!", "CK|000128" }
                : new[] { "CWB|示例商店", "C|中山路123号", "|单号: 000128", "U|商品         数量    金额",
                    "|咖啡           2     7.00", "|三明治         1     5.50", "BW|合计        12.50", "I| 刷卡支付 ",
                    "R|谢谢惠顾!", "CK|000128" };
        }
    }
}
