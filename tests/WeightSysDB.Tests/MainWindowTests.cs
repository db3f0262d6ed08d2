using System.Linq;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void EachMenuItemOpensItsScreenAsChild()
        {
            Ui.Run(() =>
            {
                using (var main = new Frm_Main())
                using (var dialogs = Ui.Answer())
                {
                    main.Show();
                    Assert.Equal(System.Environment.MachineName, GlobalDefination.LoginCP);
                    Assert.Equal("admin", GlobalDefination.UserAlias);
                    Assert.False(string.IsNullOrEmpty(GlobalDefination.DWMC));
                    var menu = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().ToList();
                    foreach (var item in menu)
                    {
                        item.PerformClick();
                        Ui.Pump(100);
                        Assert.Contains(main.MdiChildren, f => f.Text == item.Text);
                    }
                    Assert.Equal(menu.Count, main.MdiChildren.Length);
                    Assert.Empty(dialogs.Texts);
                }
            });
        }
    }
}
