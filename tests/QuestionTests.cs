/*
 * Drives the question pages of the admin panel on the QuestionsSite data. Inserts are sent as
 * multipart forms, with or without a file, and the results are read back by listing the questions
 * of one type. Each test inserts under its own type name, so questions added by other tests in the
 * shared database do not show up in its listing. The paging and filter tests rely on the three
 * seeded questions.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace WRLJOB.Tests;

public class QuestionTests : IClassFixture<QuestionsSite>
{
    /// <summary>
    /// These bytes are the file sent as an upload; the test later downloads the stored file and
    /// compares it with them.
    /// </summary>
    static readonly byte[] Jpeg = [0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, 0x4A, 0x46, 0x49, 0x46];

    /// <summary>The question form filled in, sent by the Submit Question button or, with a target, by that link.</summary>
    static Dictionary<string, string> Question(string type, string text, string target = null)
    {
        // Every insert uses the same five options and answer "a", so assertions only vary by type
        // and text.
        var fields = new Dictionary<string, string>
        {
            ["txt_question_type"] = type, ["txt_question_text"] = text, ["txt_ans_a"] = "Paris", ["txt_ans_b"] = "Rome",
            ["txt_ans_c"] = "Oslo", ["txt_ans_d"] = "Bern", ["txt_ans_e"] = "Riga", ["ddl_answer"] = "a",
        };
        // A named submit button with its value makes ASP.NET raise that button's click. Otherwise
        // __EVENTTARGET names a link, such as lk_preview, as in a __doPostBack.
        if (target == null)
            fields["btn_submit"] = "Submit Question";
        else
            fields["__EVENTTARGET"] = target;
        return fields;
    }

    /// <summary>
    /// Opens the insert view, where the label shows the number the next question will get.
    /// </summary>
    static Browser InsertView() => new Browser().SignIn("admin", "admin123").PostBack("lnk_btn_insert_question");

    static string QuestionNo(Browser browser) => browser.Label("lbl_question_no");

    /// <summary>See Upload Question, then the questions of one type.</summary>
    static Browser OfType(Browser browser, string type) =>
        browser.PostBack("lnkbtn_admin_question").PostBack("ddl_question_type", "", new() { ["ddl_question_type"] = type });

    [Fact]
    public void Insert_stores_the_question_under_the_next_number()
    {
        var browser = InsertView();
        // The label's number is read before the insert, so the stored question can be matched to
        // it.
        var number = int.Parse(QuestionNo(browser));
        browser.PostWithFile(Question("INSERTED", "Capital of France?"));

        // The listing joins number, text, option letters, option texts and answer. For example,
        // number 4 gives "4 Capital of France? A B C D E Paris Rome Oslo Bern Riga Answer a".
        Assert.Contains(number + " Capital of France? A B C D E Paris Rome Oslo Bern Riga Answer a", OfType(browser, "INSERTED").Text);
        // A new insert view must now offer the following number, so numbering advances after a
        // successful insert.
        Assert.Equal((number + 1).ToString(), QuestionNo(InsertView()));
    }

    [Fact]
    public void Jpg_image_is_stored_and_served_other_types_are_refused()
    {
        // Only the .jpg upload gets the success message.
        var browser = InsertView().PostWithFile(Question("IMAGED", "With image?"), "test-question.jpg", Jpeg);
        Assert.Equal("File Uploaded Successfully", browser.Message);
        // With no file the message is "Select A File". The listing below still expects this
        // question to be stored, with an empty image.
        browser.PostWithFile(Question("IMAGED", "Without image?"));
        Assert.Equal("Select A File", browser.Message);
        browser.PostWithFile(Question("IMAGED", "With png?"), "test-question.png", Jpeg);
        Assert.Equal("Format Not Supported", browser.Message);
        // The refused png must not be written under src/Image.
        Assert.False(File.Exists(Path.Combine(Site.Root, "src", "Image", "test-question.png")));

        // This captures the src of each question image in listing order; the three IMAGED
        // questions are expected in the order they were sent.
        var images = Regex.Matches(OfType(browser, "IMAGED").Html, "<img id=\"[^\"]*Image_ques[^\"]*\" src=\"([^\"]*)\"");
        // The stored name keeps the upload's base name and appends an underscore and 32 hex
        // characters before .jpg. For example, test-question.jpg becomes Image\test-question_<32
        // hex>.jpg.
        Assert.Matches(@"^Image\\test-question_[0-9a-f]{32}\.jpg$", images[0].Groups[1].Value);
        Assert.Equal("", images[1].Groups[1].Value);
        Assert.Equal("", images[2].Groups[1].Value);
        // The stored file must come back byte for byte as uploaded.
        Assert.Equal(Jpeg, browser.Download(images[0].Groups[1].Value));
    }

    [Fact]
    public void Preview_shows_the_typed_question_and_its_image()
    {
        var browser = InsertView();
        var number = QuestionNo(browser);
        // Preview sends the same form with the lk_preview link as target instead of the submit
        // button.
        browser.PostWithFile(Question("PREVIEWED", "Largest ocean?", "lk_preview"), "preview.jpg", Jpeg);
        Assert.Contains("window.open('preview_question.aspx')", browser.Html);

        // The preview page is fetched with the same cookies, so it sees this session's typed
        // question.
        var preview = browser.Get("preview_question.aspx");
        // The preview shows the number from the insert view's label and labels each option "A :
        // Paris" and so on.
        Assert.Contains("Question No. " + number + " Largest ocean? A : Paris B : Rome C : Oslo D : Bern E : Riga", preview.Text);
        Assert.Matches(@"src=""Image\\preview_[0-9a-f]{32}\.jpg""", preview.Html);
    }

    [Fact]
    public void Uploaded_questions_show_two_a_page_with_next_and_previous()
    {
        // The seeded questions 1 to 3 are expected two to a page, so the first page holds 1 and 2.
        var browser = new Browser().SignIn("admin", "admin123").PostBack("lnkbtn_admin_question");
        Assert.Contains("1 First question?", browser.Text);
        Assert.Contains("2 Second question?", browser.Text);
        Assert.DoesNotContain("Third question?", browser.Text);

        browser.PostBack("lnkbtn_next");
        Assert.Contains("3 Third question?", browser.Text);
        Assert.DoesNotContain("First question?", browser.Text);

        // Another session signs in before Previous is clicked. The first browser is still expected
        // to go back to questions 1 and 2.
        new Browser().SignIn("admin", "admin123");
        browser.PostBack("lnkbtn_previous");
        Assert.Contains("1 First question?", browser.Text);
        Assert.DoesNotContain("Third question?", browser.Text);
    }

    [Fact]
    public void Choosing_a_type_shows_only_that_types_questions()
    {
        // Choosing CODE is expected to list only seeded question 2 with its options and answer
        // "b".
        var text = OfType(new Browser().SignIn("admin", "admin123"), "CODE").Text;

        Assert.Contains("2 Second question? A B C D E a2 b2 c2 d2 e2 Answer b", text);
        Assert.DoesNotContain("First question?", text);
        Assert.DoesNotContain("Third question?", text);
    }
}
