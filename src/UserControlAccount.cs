/*
 * Lets the user view and edit the API account settings: the constructor fills the boxes from a new
 * Account, OK copies the boxes back into another Account, and the token button requests a token
 * with the values currently typed.
 */
using System;
using System.Windows.Forms;
using JpoApi;
using Newtonsoft.Json;

namespace FileWrapper
{
    public partial class UserControlAccount : UserControl
    {
        public UserControlAccount()
        {
            InitializeComponent();

            using( Account account = new Account())
            {
                textBoxID.Text = account.m_id;
                textBoxPassword.Text = account.m_password;
                textBoxPath.Text = account.m_path;
                textBoxCacheEffective.Text = account.m_cacheEffective.ToString();
                // Shows "0" if the cache value turns into empty text.
                if (textBoxCacheEffective.Text.Length == 0)
                {
                    textBoxCacheEffective.Text = "0";
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (Account account = new Account())
            {
                account.m_id = textBoxID.Text;
                account.m_password = textBoxPassword.Text;
                account.m_path = textBoxPath.Text;
                // An empty or non-numeric box is stored as 0 and also shown as "0".
                if (!int.TryParse(textBoxCacheEffective.Text, out int cacheEffective))
                {
                    textBoxCacheEffective.Text = "0";
                }
                // The value must be a whole number: "30" stores 30, while "30.5" fails to parse
                // and stores 0.
                account.m_cacheEffective = cacheEffective;
            }
        }

        private void buttonGetToken_Click(object sender, EventArgs e)
        {
            // The token request uses the typed text, so it can be tried before OK is pressed.
            AccessToken at = new AccessToken(textBoxID.Text, textBoxPassword.Text, textBoxPath.Text);
            // A non-empty access_token counts as success and is shown in the message.
            if( at.m_access_token.access_token.Length > 0)
            {
                MessageBox.Show(
                    "トークン取得に成功しました\r\n" + at.m_access_token.access_token,
                    "トークン取得");
            }
            else
            {
                MessageBox.Show(
                    "トークンが取得できませんでした。",
                    "トークン取得");
            }
        }
    }
}
