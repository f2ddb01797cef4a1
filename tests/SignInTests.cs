/*
 * Checks sign-in, refusal and sign-out on the AccountsSite data, following redirects and reading
 * the final URL and the lbl_msg text.
 */
using Xunit;

namespace WRLJOB.Tests;

public class SignInTests : IClassFixture<AccountsSite>
{
    [Fact]
    public void Panel_without_a_session_redirects_to_home()
    {
        // A browser with no cookies stands for a request with no session.
        var browser = new Browser().Get("Administrator.aspx");

        Assert.EndsWith("/Home.aspx", browser.Url);
    }

    [Fact]
    public void Wrong_or_empty_password_is_refused_with_a_message()
    {
        // Both a wrong and an empty password must fail the same way.
        foreach (var password in new[] { "wrong", "" })
        {
            var browser = new Browser().SignIn("admin", password);

            Assert.EndsWith("/Home.aspx", browser.Url);
            Assert.Equal("Wrong User ID Or Password", browser.Message);
            // After a refused sign-in, the panel still redirects, so no session values were set.
            Assert.EndsWith("/Home.aspx", browser.Get("Administrator.aspx").Url);
        }
    }

    [Fact]
    public void Right_password_opens_the_panel_with_the_welcome()
    {
        var browser = new Browser().SignIn("admin", "admin123");

        Assert.EndsWith("/Administrator.aspx", browser.Url);
        // The welcome line ends with the signed-in user id.
        Assert.Equal("Welcome To Administrator Panel : admin", browser.Message);
    }

    [Fact]
    public void Sign_out_closes_the_panel()
    {
        // The link sits inside the SignOut1 user control, so its post-back target carries that
        // prefix and a "$" separator.
        var browser = new Browser().SignIn("admin", "admin123").PostBack("SignOut1$lnk_btn_signout");

        Assert.EndsWith("/Home.aspx", browser.Url);
        // Once the session is abandoned, a later request for the panel goes back to Home.
        Assert.EndsWith("/Home.aspx", browser.Get("Administrator.aspx").Url);
    }
}
