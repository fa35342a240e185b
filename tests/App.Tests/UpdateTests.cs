/*
 * Checks the update flow against the version stored in the Flag=1 row of BranchApplicationVersion.
 * SetVersion rewrites that row. Answering collects the message boxes raised by an action, then
 * keeps pumping in 60 ms sleeps so boxes raised after the action returns are also answered. The
 * newer-version test saves the stored version and restores it in finally, because the row is
 * shared by other tests.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QUADANIA.Tests
{
    [Collection("app")]
    public class UpdateTests
    {
        static void SetVersion(string version)
        {
            using (var con = new SqlConnection(module.ConnectionString))
            using (var cmd = new SqlCommand("update BranchApplicationVersion set AppVersion = @v where Flag = 1", con))
            {
                cmd.Parameters.AddWithValue("@v", version);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Answers the message boxes of an action and of the download it starts, until there are this many.</summary>
        static List<string> Answering(Action action, int count)
        {
            List<string> texts = Ui.AnsweringMessages(action);
            // The loop ends once enough texts arrive or after 20 s, so fewer texts can come back.
            for (var clock = Stopwatch.StartNew(); texts.Count < count && clock.ElapsedMilliseconds < 20000; )
            {
                texts.AddRange(Ui.AnsweringMessages(() => Thread.Sleep(60)));
            }
            return texts;
        }

        [Fact]
        public void UpdateWithEqualVersionsAnswersAlreadyUpdated()
        {
            Ui.LogInAsAdmin();
            var menu = Ui.ShowMenu();
            // When the versions are equal, the manual update asks for confirmation and then
            // reports it is current.
            Assert.Equal(new[] { "YOU ARE ABOUT TO UPDATE", "Application already updated" }, Ui.Choose(menu, "updateToolStripMenuItem"));
            menu.Close();
        }

        [Fact]
        public void NewerVersionPromptsThenStopsAtTheWindowsOnlyStep()
        {
            Ui.LogInAsAdmin();
            string shipped = module.GetData("BranchApplicationVersion", "AppVersion", "Where Flag=1");
            SetVersion("99.0.0.0");
            try
            {
                var menu = new Menu();
                // Showing the menu forces the update prompt. The download step then fails with the
                // text .NET gives a PlatformNotSupportedException.
                Assert.Equal(new[] { "YOU HAVE TO UPDATE APPLICATION TO CONTINUE", "Operation is not supported on this platform." }, Answering(() => menu.Show(), 2));
                Assert.Equal(new[] { "YOU ARE ABOUT TO UPDATE", "Operation is not supported on this platform." }, Answering(() => Ui.Press(menu, "updateToolStripMenuItem"), 2));
                menu.Close();
            }
            finally
            {
                SetVersion(shipped);
            }
        }
    }
}
