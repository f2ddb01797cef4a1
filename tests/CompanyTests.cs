/*
 * Drives the admin panel's company and job grids on the JobsSite data through a Browser that signs
 * in and clicks links and grid buttons as post-backs. A grid is found by its id, and a job is
 * found by its id in a cell. Select, Deactivate and Delete change the shared class database, so
 * each of those tests works on its own job id. Each then reloads the page or uses a second session
 * to confirm that the change persisted. EmptyListTests loads only accounts.sql to check the labels
 * shown for empty grids.
 */
using Xunit;

namespace WRLJOB.Tests;

public class CompanyTests : IClassFixture<JobsSite>
{
    /// <summary>
    /// These are the grid ids the page renders, used to locate each table in the HTML.
    /// </summary>
    const string Applied = "GridView_company_applied_for_exam", Registered = "GridView_registered_company";

    [Fact]
    public void Admin_sees_paid_jobs_not_yet_active()
    {
        // The applied grid is shown on arrival after sign-in, with no link click.
        var browser = new Browser().SignIn("admin", "admin123");

        // For an admin, job 201 is expected but 202 and 203 are not.
        Assert.True(browser.Lists(Applied, 201));
        Assert.False(browser.Lists(Applied, 202));
        Assert.False(browser.Lists(Applied, 203));
    }

    [Fact]
    public void Super_admin_sees_every_paid_job_from_the_link()
    {
        // The super account must open the list through its link. Then 202 joins 201, while 203
        // stays hidden.
        var browser = new Browser().SignIn("super", "super123").PostBack("lnkbtn_applied_company_4_online_exam");

        Assert.True(browser.Lists(Applied, 201));
        Assert.True(browser.Lists(Applied, 202));
        Assert.False(browser.Lists(Applied, 203));
    }

    [Fact]
    public void Select_permits_the_job_which_then_shows_as_registered()
    {
        var browser = new Browser().SignIn("admin", "admin123");
        // RowCommand yields an argument such as "select$0", which is posted back with the grid as
        // the event target.
        browser.PostBack(Applied, browser.RowCommand(Applied, "select", 204));

        Assert.Equal("Welcome To Administrator Panel : admin", browser.Message);
        Assert.True(browser.PostBack("lnkbtn_company_registered").Lists(Registered, 204));
        // A fresh GET rebuilds the applied list, showing that the selected job left it in the data
        // and not only in the rendered grid.
        Assert.False(browser.Get("Administrator.aspx").Lists(Applied, 204));
    }

    [Fact]
    public void Deactivate_takes_the_job_off_the_registered_list_and_clears_its_payment()
    {
        var browser = new Browser().SignIn("admin", "admin123").PostBack("lnkbtn_company_registered");
        browser.PostBack(Registered, browser.RowCommand(Registered, "Deactivate", 205));

        Assert.False(browser.Lists(Registered, 205));
        Assert.True(browser.Lists(Registered, 202));
        // Job 205 is gone even from the super account's applied list, which otherwise shows every
        // paid job, so deactivation also cleared its payment.
        Assert.False(new Browser().SignIn("super", "super123").Lists(Applied, 205));
    }

    [Fact]
    public void Delete_job_takes_it_off_the_registered_list()
    {
        var browser = new Browser().SignIn("admin", "admin123").PostBack("lnkbtn_company_registered");
        browser.PostBack(Registered, browser.RowCommand(Registered, "Delete", 206));

        Assert.False(browser.Lists(Registered, 206));
        Assert.True(browser.Lists(Registered, 202));
        // Reloading and reopening the registered list confirms that the delete reached the
        // database.
        Assert.False(browser.Get("Administrator.aspx").PostBack("lnkbtn_company_registered").Lists(Registered, 206));
    }

    [Fact]
    public void Selected_candidates_show_company_job_and_marks()
    {
        var text = new Browser().SignIn("admin", "admin123").PostBack("lnkbtn_selected_candidate").Text;

        // Browser.Text collapses tags and whitespace into single spaces, so the row's cells read
        // as one spaced line.
        Assert.Contains("7 cand7 Meera Nair Beta Ltd 202 Coder 91", text);
    }
}

public class EmptyListTests : IClassFixture<AccountsSite>
{
    [Fact]
    public void Empty_lists_show_their_labels()
    {
        var browser = new Browser().SignIn("admin", "admin123");
        Assert.Contains("No Company Is Applied To Give Online Exam", browser.Text);

        Assert.Contains("*** There isn't any registered company ***", browser.PostBack("lnkbtn_company_registered").Text);
    }
}
