/*
 * Shows Frm_Main and checks the login context it sets: the machine name, the admin alias and a
 * non-empty unit name. It then clicks every submenu item in menu order; each click must add
 * exactly one visible MDI child, and dialogs.Texts must stay empty throughout.
 */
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
                    var menu = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()).ToList();
                    for (int i = 0; i < menu.Count; i++)
                    {
                        menu[i].PerformClick();
                        Ui.Pump(100);
                        // After click i the count must be i + 1, so no item may reuse or close an
                        // earlier window.
                        Assert.Equal(i + 1, main.MdiChildren.Count(f => f.Visible));
                    }
                    Assert.Empty(dialogs.Texts);
                }
            });
        }
    }
}
