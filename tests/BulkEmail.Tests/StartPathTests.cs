/*
 * Drives login and start-up through the forms, as xUnit facts in the "Database" collection, so
 * they share the Login table with the other facts in that collection. Each user fact first empties
 * that table, then logs in through the FormDriver helper LogIn, which returns the main window, or
 * null when the login is refused. On an empty table the first login is accepted and gets role 1,
 * while a user that the administrator adds gets role 2. The balloon fact hosts the notifier and
 * waits for a message sent through the importer's UI helper to show up as the tray icon's balloon
 * text.
 */
using System.Windows.Forms;
using BaloonTips;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The start path behind the licence gate: login, users, the MDI main window, the balloon host.
    /// </summary>
    [Collection("Database")]
    public class StartPathTests
    {
        /// <summary>
        /// Sends a delete through Login.checkuser with empty credentials, so each fact starts with
        /// no stored users.
        /// </summary>
        static void NoUsers()
        {
            new Login("", "").checkuser("delete * from Login");
        }

        [Fact]
        public void FirstAdministratorIsCreatedAndOnlyTheRightPasswordOpensTheMainWindow()
        {
            NoUsers();
            // With no users stored, this login is accepted; role 1 and the Users menu item below
            // show that admin became the administrator.
            frmMain mdi = LogIn("admin", "secret");
            Assert.NotNull(mdi);
            Assert.True(mdi.IsMdiContainer);
            Assert.Equal(1, clsGlobalFields.loginRole);
            Assert.NotNull(Menu(mdi, "tsmUsers"));
            mdi.Dispose();
            // Once admin exists, a wrong password or an unknown name gets null from LogIn instead
            // of a window.
            Assert.Null(LogIn("admin", "wrong"));
            Assert.Null(LogIn("intruder", "secret"));
            mdi = LogIn("admin", "secret");
            // The global user name follows the latest successful login.
            Assert.Equal("admin", clsGlobalFields.loginUserName);
            mdi.Dispose();
        }

        [Fact]
        public void AdministratorAddsAUserWhoLogsInChangesThePasswordAndMayNotAddUsers()
        {
            NoUsers();
            frmMain mdi = LogIn("admin", "secret");
            // Opens the users form through the tsmUsers menu item of the administrator's window.
            frmUsers users = Open<frmUsers>(mdi, "tsmUsers");
            Ctl<TextBox>(users, "txtUserName").Text = "clerk";
            // The administrator's password: the clerk's change leaves the administrator's alone.
            Ctl<TextBox>(users, "txtPassword").Text = "secret";
            Click(Ctl<Button>(users, "btnAddUser"));
            mdi.Dispose();

            mdi = LogIn("clerk", "secret");
            // A user added by the administrator logs in with role 2.
            Assert.Equal(2, clsGlobalFields.loginRole);
            users = Open<frmUsers>(mdi, "tsmUsers");
            Ctl<TextBox>(users, "txtNewPassword").Text = "pw2";
            // The new password applies to the logged-in clerk: "secret" fails and "pw2" works
            // below.
            Click(Ctl<Button>(users, "btnChangePassword"));
            Ctl<TextBox>(users, "txtUserName").Text = "other";
            Ctl<TextBox>(users, "txtPassword").Text = "pw";
            // A role 2 user's attempt to add "other" stores nothing, as the refused login for
            // other/pw shows further down.
            Click(Ctl<Button>(users, "btnAddUser"));
            users.Dispose();
            mdi.Dispose();

            Assert.Null(LogIn("clerk", "secret"));
            Assert.Null(LogIn("other", "pw"));
            mdi = LogIn("clerk", "pw2");
            Assert.NotNull(mdi);
            mdi.Dispose();
            // The administrator still logs in with "secret" after the clerk's change.
            mdi = LogIn("admin", "secret");
            Assert.NotNull(mdi);
            mdi.Dispose();
        }

        [Fact]
        public void BalloonReachesTheHostedNotifierOverTcp()
        {
            frmMain mdi = new frmMain();
            mdi.Show();
            // Starts the balloon host before any message is sent, so it is already listening for
            // the message on the next line.
            clsBaloonTool.Host();
            ImporterAndExporter.GlobalClass.ui.Messageboxs("To : a@example.com", "From : b@example.com", 2);
            // WaitFor polls the condition up to its limit; the icon only becomes non-null once a
            // balloon has arrived.
            Assert.True(WaitFor(() => clsBaloonTool.notifyIcon != null, 10), "no balloon");
            // The second text given to Messageboxs becomes the balloon's text.
            Assert.Equal("From : b@example.com", clsBaloonTool.notifyIcon.BalloonTipText);
            mdi.Dispose();
        }
    }
}
