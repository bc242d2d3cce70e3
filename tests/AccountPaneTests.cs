/*
 * Drives the account pane, UserControlAccount, as a user would: each test types an ID, password,
 * token path and cache period into the pane's text boxes by name. It then clicks a button and
 * checks either what a freshly made pane shows or which messages pop up.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace FileWrapper.Tests
{
    public class AccountPaneTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so AddIn.Open runs before every test.
        /// </summary>
        public AccountPaneTests()
        {
            AddIn.Open();
        }

        private static UserControlAccount Pane(string id, string password, string path, string cache)
        {
            UserControlAccount pane = new UserControlAccount();
            AddIn.Type(pane, "textBoxID", id);
            AddIn.Type(pane, "textBoxPassword", password);
            AddIn.Type(pane, "textBoxPath", path);
            AddIn.Type(pane, "textBoxCacheEffective", cache);
            return pane;
        }

        private static string Shown(Control pane, string name)
        {
            // Find with true also searches nested controls; if no control has that name, [0]
            // throws.
            return pane.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void OkStoresTheAccountThatANewPaneShows()
        {
            try
            {
                AddIn.Click(Pane("someone", "secret", "http://127.0.0.1:1/auth/token", "7"), "buttonOK");
                UserControlAccount again = new UserControlAccount();
                Assert.Equal("someone", Shown(again, "textBoxID"));
                Assert.Equal("secret", Shown(again, "textBoxPassword"));
                Assert.Equal("http://127.0.0.1:1/auth/token", Shown(again, "textBoxPath"));
                Assert.Equal("7", Shown(again, "textBoxCacheEffective"));

                // A cache period that is not a number, or is empty, comes back as "0", both in the
                // pane that was clicked and in a new one.
                foreach (string cache in new[] { "abc", "" })
                {
                    UserControlAccount typed = Pane("user", "pass", AddIn.TokenPath, cache);
                    AddIn.Click(typed, "buttonOK");
                    Assert.Equal("0", Shown(typed, "textBoxCacheEffective"));
                    Assert.Equal("0", Shown(new UserControlAccount(), "textBoxCacheEffective"));
                }
            }
            finally
            {
                // The stored account outlives this test, so the account the other tests use, with
                // a cache period of 0, is put back even when an assert fails.
                AddIn.Click(Pane("user", "pass", AddIn.TokenPath, "0"), "buttonOK");
            }
        }

        [Fact]
        public void GetTokenReportsTheTokenOfTheTypedAccount()
        {
            List<string> shown = Dialogs.Close(() => AddIn.Click(Pane("user", "pass", AddIn.TokenPath, "0"), "buttonGetToken"));
            // The 48 hex digits fit the server stub's token: 24 random bytes as lowercase hex with
            // the hyphens removed.
            Assert.Matches("^トークン取得に成功しました\r\n[0-9a-f]{48}$", Assert.Single(shown));
        }

        [Fact]
        public void GetTokenReportsThatNoneCameForAWrongPasswordOrNoServer()
        {
            Assert.Equal(new[] { "トークンが取得できませんでした。" },
                Dialogs.Close(() => AddIn.Click(Pane("user", "wrong", AddIn.TokenPath, "0"), "buttonGetToken")));
            Assert.Equal(new[] { "トークンが取得できませんでした。" },
                Dialogs.Close(() => AddIn.Click(Pane("user", "pass", "", "0"), "buttonGetToken")));
        }
    }
}
