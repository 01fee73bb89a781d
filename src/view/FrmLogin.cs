/*
 * Logs in in two steps: a password login that must give an access_token, then a token login that
 * must give a user_id. Only when both succeed is the user stored in Runtime.userInfo and OK
 * returned to Program.Main.
 */
using System;
using System.Windows.Forms;
using resource_catcher_2020.model;
using resource_catcher_2020.service;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 用户名、密码登录
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            this.Text = Config.NameCn + " - 登录";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The username is trimmed but the password is not, so spaces count as part of the
            // password, and a username of only spaces counts as empty.
            string username = tbUsername.Text.Trim();
            string password = tbPassword.Text;
            if (username == "" || password == "")
            {
                MessageBox.Show("请输入用户名和密码");
                return;
            }
            PasswordLoginToken token = UserService.PasswordLogin(username, password);
            if (token == null || string.IsNullOrEmpty(token.access_token))
            {
                MessageBox.Show("登录失败，用户名或密码错误");
                return;
            }
            UserInfo userInfo = UserService.TokenLogin(token.access_token);
            if (userInfo == null || string.IsNullOrEmpty(userInfo.user_id))
            {
                MessageBox.Show("登录失败，取不到用户信息");
                return;
            }
            Runtime.userInfo = userInfo;
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK; every
            // failure path returns before this line, so the dialog stays open for another try.
            this.DialogResult = DialogResult.OK;
        }
    }
}
