using Notifications;
using Xunit;

namespace OverSite.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowLoadsSites()
        {
            TestSettings.Load("site=Alpha", TestSettings.Pages("http://127.0.0.1:1/"));
            using (var form = new MainForm(AppSettings.SettingsPath))
            {
                Assert.Single(AppSettings.Sites);
                UserAnswers.MessageBox(System.Windows.Forms.DialogResult.Yes);
                Assert.True(form.Confirm(form, "sure?"));
                UserAnswers.MessageBox(System.Windows.Forms.DialogResult.No);
                Assert.False(form.Confirm(form, "sure?"));
            }
        }
    }
}
