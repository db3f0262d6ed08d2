using System.Windows.Forms;
using Xunit;
namespace WeightSysDB.Tests {
public class UiSelfCheck { [Fact] public void Box() { Ui.Run(() => { using (var d = Ui.Answer(DialogResult.No)) { var r = MessageBox.Show("你好", "t", MessageBoxButtons.YesNo); Assert.Equal(DialogResult.No, r); Assert.Equal("你好", d.All); } }); } }
}
