/*
 * Logs in through the login form with the shipped admin account and with a wrong or empty
 * password, then opens the menu. Login fills and submits a freshly shown form and returns the
 * texts of the messages answered during the click.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class StartTests
    {
        static frmLogin Login(string user, string password, out System.Collections.Generic.List<string> messages)
        {
            var login = new frmLogin();
            login.Show();
            Ui.Find<TextBox>(login, "txtuser").Text = user;
            Ui.Find<TextBox>(login, "txtpassword").Text = password;
            messages = Ui.AnsweringMessages(() => Ui.Find<Button>(login, "btlogin").PerformClick());
            return login;
        }

        [Fact]
        public void ShippedUserLogsInAndMenuOpensTheDashboard()
        {
            // Reset first, so the 1 asserted below can only come from this login.
            module.Usercode = 0;
            var login = Login("admin", "admin123", out var messages);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Empty(messages);
            Assert.Equal(1, module.Usercode);
            Assert.Equal("ADMIN", module.UGType);
            Assert.Equal("A12", module.BranchmDay);
            Assert.Equal(4, module.branchcode);

            var menu = new Menu();
            // Showing the menu is wrapped so that any message it raises is answered. The dashboard
            // opens as one of its MDI children.
            Ui.AnsweringMessages(() => menu.Show());
            Assert.Contains(menu.MdiChildren, f => f is frmBranchDashboard);
            menu.Close();
        }

        [Fact]
        public void WrongPasswordOrEmptyFieldIsRefused()
        {
            var login = Login("admin", "wrong", out var messages);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal(new[] { "INVALID USER NAME OR PASSWORD" }, messages);
            login.Close();

            login = Login("admin", "", out messages);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            // An empty password gets a different message from a wrong one.
            Assert.Equal(new[] { "ENTER USER NAME AND PASSWORD" }, messages);
            login.Close();
        }
    }
}
